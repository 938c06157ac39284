/*
 * Lists the signed-in employee's files in a grid filtered by file type, and serves each one as a
 * download or a preview. A row command reads the file ID from the row's Label_ID, loads the file
 * record and passes its server name to DownloadAttachment or DownloadDocuments. When no local copy
 * is found, both methods fetch the file through Download from the branch's FTP folder into
 * ~/LocalFiles/. They then either stream it as an attachment or open it in a new browser window. A
 * file the server reports as unavailable has its record set inactive, and the grid is searched
 * again. The employee, branch and organization all come from SessionData, and ViewState["name"]
 * carries the row's displayed name to the download header.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;
using System.Net;
using System.IO;
using BusinessControllers.Controllers;
using BusinessControllers.Models;
using HRMS.Common.CommonClasses;
using Telerik.Web.UI;
using HRMS_CMS;

namespace EmployeePortal.HR
{
    public partial class PG_EmployeeFiles_View : System.Web.UI.Page
    {
        /// <summary>
        /// Sets the request culture in InitializeCulture and is used nowhere else on this page.
        /// </summary>
        HRMS_CMS.PortalLocalization _PortalLocalization = new PortalLocalization();
        /// <summary>
        /// Supplies the list of file types bound to the drop-down.
        /// </summary>
        BusinessControllers.DomainController domaincontroller = new BusinessControllers.DomainController();
        /// <summary>
        /// Reads branch settings by setting key and SessionData.Branch_ID: the FTP user name and
        /// password for both methods, and the FTP folder for DownloadAttachment.
        /// </summary>
        private BusinessControllers.Controllers.OrganizationSettingsController _ConfigurationsController = new BusinessControllers.Controllers.OrganizationSettingsController();
        BusinessControllers.EmployeeController empControl = new BusinessControllers.EmployeeController();
        /// <summary>
        /// Reads the FTP folder for DownloadDocuments by setting key alone, with no branch ID. Its
        /// name differs from _ConfigurationsController only in the case of its first letter, so
        /// check which one an edit touches.
        /// </summary>
        private readonly BranchSettingsController _configurationsController = new BranchSettingsController();

        /// <summary>
        /// Virtual folder for the downloaded copies. Joined with a file's server name, it forms the
        /// URL that preview opens.
        /// </summary>
        string OrgLogoFileLocalTempPath =  "~/LocalFiles/";
        /// <summary>
        /// Holds the record loaded by the last row command. DownloadDocuments and
        /// DownloadAttachment each declare a local named file that hides this field inside their
        /// missing-file branches.
        /// </summary>
        private DataLayer.File file;

        /// <summary>
        /// Applies the portal culture before the base call, so this request's controls and
        /// resources use it.
        /// </summary>
        protected override void InitializeCulture()
        {

            _PortalLocalization.InitializeCultureLocalization();

            base.InitializeCulture();

        }
        #region Default propeties

        /// <summary>
        /// Backed by SessionData.Organization_ID. Convert.ToInt64 turns a null session value into 0
        /// rather than failing.
        /// </summary>
        public long OrganizationId
        {
            get
            {
                return Convert.ToInt64(SessionData.Organization_ID);
            }
            set
            {
                SessionData.Organization_ID = value;
            }
        }

        #endregion

        #region  Events

        /// <summary>
        /// Fills the file-type list only on the first request, because view state keeps the items
        /// and the selection across postbacks. The grid stays empty until a search or a page change
        /// binds it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindFileTypesDDL();
            }
        }

        /// <summary>
        /// Shows each type's File_Type_Name and posts its File_Type_ID. SearchFiles treats the
        /// posted value "-1" as "all types".
        /// </summary>
        private void BindFileTypesDDL()
        {
            DropDownList_FileType.DataSource = null;
            DropDownList_FileType.DataSource = domaincontroller.SelectAllFile_Type();
            DropDownList_FileType.DataTextField = "File_Type_Name";
            DropDownList_FileType.DataValueField = "File_Type_ID";
            DropDownList_FileType.DataBind();
        }

        /// <summary>
        /// Every grid command goes through OnRowCommand, which acts only on "Download" and
        /// "Preview".
        /// </summary>
        protected void GridView_Files_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            OnRowCommand(e);
        }

        /// <summary>
        /// Both commands find the row through the clicked LinkButton's NamingContainer, read the
        /// file ID from its Label_ID and load the record with SelectFileByID. Download then streams
        /// the file as an attachment, and Preview opens it in a window.
        /// </summary>
        void OnRowCommand(GridViewCommandEventArgs e)
        {

            if (e.CommandName == "Download")
            {
                GridViewRow row = (GridViewRow)((LinkButton)e.CommandSource).NamingContainer;
                int rowIndex = row.RowIndex;
                Label attachJobOfferID = (Label)GridView_Files.Rows[rowIndex].FindControl("Label_ID");

                file = empControl.SelectFileByID(Convert.ToInt64(attachJobOfferID.Text));
                // The row's displayed name is kept in ViewState, and DownloadAttachment later
                // writes it as the file name in the Content-Disposition header.
                ViewState["name"] = ((Label)GridView_Files.Rows[rowIndex].FindControl("Label_Filename")).Text;
                DownloadAttachment(file.File_Server_Name,file.File_Name);
            }
            else if (e.CommandName == "Preview")
            {
                GridViewRow row = (GridViewRow)((LinkButton)e.CommandSource).NamingContainer;
                int rowIndex = row.RowIndex;
                Label attachJobOfferID = (Label)GridView_Files.Rows[rowIndex].FindControl("Label_ID");

                file = empControl.SelectFileByID(Convert.ToInt64(attachJobOfferID.Text));
                // Spaces become underscores here. Preview itself decides how to open the file from
                // File_Name, not from this value.
                ViewState["name"] = ((Label)GridView_Files.Rows[rowIndex].FindControl("Label_Filename")).Text.Replace(" ", "_");
                // Preview goes on only when a record exists for the ID.
                if (file != null)
                {
                    DownloadDocuments(file.File_Server_Name, file.File_Name, true);
                }

            }
        }


        /// <summary>
        /// photoName is the file's server name, used both for the FTP path and for the local copy;
        /// File_Name only chooses how the preview opens. When a Culture cookie is present, the
        /// download result works three ways. Null shows a connection error and stops. False shows a
        /// missing-file notice, sets the record inactive and stops. True goes on to open the local
        /// copy.
        /// </summary>
        private void DownloadDocuments(string photoName, string File_Name, bool preview = false)
        {
            string tempDirPath = "~/LocalFiles/";
            bool? successDownload = false;

            // An empty server name does nothing at all.
            if (photoName.Length > 0)
            {
                // Without an organization in session, nothing is fetched or opened.
                if (SessionData.Organization_ID != null)
                {
                    string newFileName = photoName;
                    var path = (_configurationsController.SelectByIDNew((long)(BranchSettings.Employee_FTP)).Branch_Sett_Value) + "//" + "EMPFILES/";

                    // When the copy is already present, the FTP server is not contacted and the
                    // method goes straight to opening it.
                    var file_exists = System.IO.File.Exists(tempDirPath + newFileName);

                    if (!file_exists)
                    {
                        var cultureCookie = System.Web.HttpContext.Current.Request.Cookies["Culture"];

                        // Downloads into ~/LocalFiles/ under the same server name, logging in with
                        // the branch's FTP user name and password.
                        successDownload = Download(newFileName, path, _ConfigurationsController.SelectByID((long)(BranchSettings.FTP_User), (long)(SessionData.Branch_ID)).Branch_Sett_Value, _ConfigurationsController.SelectByID((long)(BranchSettings.FTP_Pass), (long)(SessionData.Branch_ID)).Branch_Sett_Value, "~/LocalFiles/" + newFileName);
                        // Null means the server could not be reached or refused the log-in.
                        if (successDownload == null)
                        {
                            if (cultureCookie != null)
                            {
                                var culturID = Convert.ToString(cultureCookie["CultureID"]);
                                // CultureID "0" picks the Arabic notice text, while "1" and any
                                // other value pick the English text.
                                if (culturID == "1")
                                {

                                    RadNotification1.Title = "Error";
                                    RadNotification1.Text = "Sorry, FTP server connection is not established";
                                    RadNotification1.ContentIcon = "warning";
                                    RadNotification1.TitleIcon = "warning";
                                    RadNotification1.Show();
                                    return;
                                }
                                else if (culturID == "0")
                                {
                                    RadNotification1.Title = "خطأ";
                                    RadNotification1.Text = "عدم القدره علي الاتصال بسرفر FTP";
                                    RadNotification1.ContentIcon = "warning";
                                    RadNotification1.TitleIcon = "warning";
                                    RadNotification1.Show();
                                    return;
                                }
                                else
                                {
                                    RadNotification1.Title = "Error";
                                    RadNotification1.Text = "Sorry, FTP server connection is not established";
                                    RadNotification1.ContentIcon = "warning";
                                    RadNotification1.TitleIcon = "warning";
                                    RadNotification1.Show();
                                    return;
                                }
                            }

                        }
                        else if (!(bool)successDownload && successDownload != null)
                        {
                            if (cultureCookie != null)
                            {
                                var culturID = Convert.ToString(cultureCookie["CultureID"]);
                                if (culturID == "1")
                                {

                                    RadNotification1.Title = "Attention";
                                    RadNotification1.Text = "Sorry, This File is Not Exist,please try to upload it again";
                                    RadNotification1.ContentIcon = "warning";
                                    RadNotification1.TitleIcon = "warning";
                                    RadNotification1.Show();
                                }
                                else if (culturID == "0")
                                {
                                    RadNotification1.Title = "تنبيه";
                                    RadNotification1.Text = "هذا الملف غير صالح برجاء رفعه مرة اخري";
                                    RadNotification1.ContentIcon = "warning";
                                    RadNotification1.TitleIcon = "warning";
                                    RadNotification1.Show();
                                }
                                else
                                {
                                    RadNotification1.Title = "Attention";
                                    RadNotification1.Text = "Sorry, This File is Not Exist,please try to upload it again";
                                    RadNotification1.ContentIcon = "warning";
                                    RadNotification1.TitleIcon = "warning";
                                    RadNotification1.Show();
                                }

                                // Looks up the record by server name and the session's employee,
                                // saves it with File_Status false, then runs the search again so
                                // the grid reflects the change.
                                var file = empControl.GetFileByServerName(newFileName, Convert.ToInt64(SessionData.Employee_ID));
                                if (file != null)
                                {
                                    file.File_Status = false;
                                    empControl.Save();
                                    SearchFiles();
                                }
                                return;
                            }
                        }
                    }

                    // The local copy takes the file's server name, which is its own: another employee's file of the
                    // same name does not overwrite it.
                    string docFile = OrgLogoFileLocalTempPath + newFileName;

                    // Preview opens the local copy in a new window through a startup script
                    // registered for this postback.
                    if (preview)
                    {

                        var ext = Path.GetExtension(File_Name);
                        // The extension test is case-sensitive, so "report.PDF" does not match and
                        // falls to the image branch.
                        if (ext == ".pdf" || ext == ".docx" || ext == ".doc" || ext == ".xlsx")
                        {
                            // The resolved URL is JavaScript-escaped so that a quote or backslash
                            // in the server name cannot break the window.open string.
                            ScriptManager.RegisterStartupScript(Page, typeof(System.Web.UI.Page), "OpenWindow", string.Format("window.open('{0}');", HttpUtility.JavaScriptStringEncode(ResolveClientUrl(docFile))), true);
                            return;
                        }
                        else
                        {
                            // Any other extension is treated as an image. The image control points
                            // at the copy, and the script opens the copy in a new window and calls
                            // print on that window.
                            RadBinaryImage1.ImageUrl = docFile;
                            RadBinaryImage1.SavedImageName = File_Name;

                            ScriptManager.RegisterStartupScript(RadBinaryImage1, typeof(System.Web.UI.Page), "OpenWindow", @"var printImage=window.open('" + HttpUtility.JavaScriptStringEncode(ResolveClientUrl(docFile)) + "');printImage.print();", true);
                            return;
                        }

                    }
                    else
                    {
                        // Without preview, the window opens the FTP folder path rather than the
                        // local copy.
                        ScriptManager.RegisterStartupScript(Page, typeof(System.Web.UI.Page), "OpenWindow", string.Format("window.open('{0}');", path), true);

                    }

                }
            }
        }

        public string DownloadFile(string File_Name, string FtpUrl, string FileNameToDownload,
            string userName, string password, string tempDirPath)
        {
            string strPath = "";
            string tempPath = HttpContext.Current.Server.MapPath(tempDirPath + File_Name);
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(FtpUrl);
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.Credentials = new NetworkCredential(userName, password);
                request.UseBinary = true;
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse()) //Process received response
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (var fileStream = new FileStream(tempPath, FileMode.Create)) //Save response to file
                        {
                            var buffer = new byte[2048];
                            int read = stream.Read(buffer, 0, buffer.Length);
                            while (read > 0)
                            {
                                fileStream.Write(buffer, 0, read);
                                read = stream.Read(buffer, 0, buffer.Length);
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return strPath = string.Empty;
            }
            return strPath;
        }

        /// <summary>
        /// Fetches the file the same way as DownloadDocuments, but reads the FTP folder with the
        /// branch ID and sends the result as an attachment in place of the page. Any exception
        /// thrown here reaches the catch at the end.
        /// </summary>
        private void DownloadAttachment(string FilePath ,string File_Name)
        {
            try
            {
                string tempDirPath = "~/LocalFiles/";
                bool? successDownload = false;

                // An empty server name sends nothing.
                if (FilePath.Length > 0)
                {
                    string newFileName = FilePath;
                    var path = (_ConfigurationsController.SelectByID((long)(BranchSettings.Employee_FTP), (long)(SessionData.Branch_ID)).Branch_Sett_Value) + "//" + "EMPFILES/";

                    var file_exists = System.IO.File.Exists(tempDirPath + newFileName);

                    if (!file_exists)
                    {
                        var cultureCookie = System.Web.HttpContext.Current.Request.Cookies["Culture"];

                        successDownload = Download(newFileName, path, _ConfigurationsController.SelectByID((long)(BranchSettings.FTP_User), (long)(SessionData.Branch_ID)).Branch_Sett_Value, _ConfigurationsController.SelectByID((long)(BranchSettings.FTP_Pass), (long)(SessionData.Branch_ID)).Branch_Sett_Value, "~/LocalFiles/" + newFileName);
                        if (successDownload == null)
                        {
                            if (cultureCookie != null)
                            {
                                var culturID = Convert.ToString(cultureCookie["CultureID"]);
                                if (culturID == "1")
                                {

                                    RadNotification1.Title = "Error";
                                    RadNotification1.Text = "Sorry, FTP server connection is not established";
                                    RadNotification1.ContentIcon = "warning";
                                    RadNotification1.TitleIcon = "warning";
                                    RadNotification1.Show();
                                }
                                else if (culturID == "0")
                                {
                                    RadNotification1.Title = "خطأ";
                                    RadNotification1.Text = "عدم القدره علي الاتصال بسرفر FTP";
                                    RadNotification1.ContentIcon = "warning";
                                    RadNotification1.TitleIcon = "warning";
                                    RadNotification1.Show();
                                }
                                else
                                {
                                    RadNotification1.Title = "Error";
                                    RadNotification1.Text = "Sorry, FTP server connection is not established";
                                    RadNotification1.ContentIcon = "warning";
                                    RadNotification1.TitleIcon = "warning";
                                    RadNotification1.Show();
                                }
                                // Every connection notice ends the method without sending a file.
                                return;

                            }

                        }
                        else if (!(bool)successDownload && successDownload != null)
                        {
                            if (cultureCookie != null)
                            {
                                var culturID = Convert.ToString(cultureCookie["CultureID"]);

                                if (culturID == "1")
                                {

                                    RadNotification1.Title = "Attention";
                                    RadNotification1.Text = "Sorry, This File is Not Exist,please try to upload it again";
                                    RadNotification1.ContentIcon = "warning";
                                    RadNotification1.TitleIcon = "warning";
                                    RadNotification1.Show();
                                }
                                else if (culturID == "0")
                                {
                                    RadNotification1.Title = "تنبيه";
                                    RadNotification1.Text = "هذا الملف غير صالح برجاء رفعه مرة اخري";
                                    RadNotification1.ContentIcon = "warning";
                                    RadNotification1.TitleIcon = "warning";
                                    RadNotification1.Show();
                                }
                                else
                                {
                                    RadNotification1.Title = "Attention";
                                    RadNotification1.Text = "Sorry, This File is Not Exist,please try to upload it again";
                                    RadNotification1.ContentIcon = "warning";
                                    RadNotification1.TitleIcon = "warning";
                                    RadNotification1.Show();
                                }

                                // The record of the file the server reports as unavailable is
                                // saved with File_Status false, and the grid is searched again.
                                var file = empControl.GetFileByServerName(newFileName, Convert.ToInt64(SessionData.Employee_ID));
                                if (file != null)
                                {
                                    file.File_Status = false;
                                    empControl.Save();
                                    SearchFiles();
                                }
                                return;
                            }
                        }

                        // Mapped by Server.MapPath to the physical copy that Download has just
                        // written.
                        string newTempPath = tempDirPath + newFileName;

                        HttpResponse response = HttpContext.Current.Response;

                        // Drops any buffered page output so that only the file's bytes follow the
                        // headers.
                        response.ClearContent();
                        response.Clear();
                        Response.ContentType = ContentType;
                        // The file name shown in the browser's save dialog is the row's displayed
                        // name, taken from ViewState["name"], not the server name.
                        response.AddHeader("Content-Disposition", "attachment; filename=" + Convert.ToString(ViewState["name"])
                                                                  + ";");
                        // TransmitFile sends the file straight from disk without loading it into
                        // memory.
                        response.TransmitFile(Server.MapPath(newTempPath));
                        response.Flush();
                        // The page renders nothing after the file. End's thread abort, taken by the catch below,
                        // was left pending under Mono and failed a later request on this thread.
                        response.SuppressContent = true;
                        Context.ApplicationInstance.CompleteRequest();
                    }
                }
            }
            catch (Exception ex)
            {
                // Uses the Arabic error title whatever the culture, and shows the whole exception
                // text, stack trace included.
                RadNotification1.Title = "خطأ";
                RadNotification1.Text = ex.ToString();
                RadNotification1.ContentIcon = "warning";
                RadNotification1.TitleIcon = "warning";
                RadNotification1.Show();

            }
        }

        /// <summary>
        /// Joins ftpServerIP and fileName with no separator, so ftpServerIP must end in "/" (the
        /// callers' "EMPFILES/" does). It downloads with WebClient and writes the bytes to
        /// outputName mapped on the server. Returns true on success. In the catch it returns false
        /// (the starting value) when the FTP server answers 550, and null for any other exception,
        /// which callers show as a connection failure.
        /// </summary>
        private bool? Download(string fileName, string ftpServerIP,string ftpUserID ,string ftpPassword,string outputName)
        {
            bool? successDownload = false;

            try
            { 
                try
                {
                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpServerIP);
                    request.Method = WebRequestMethods.Ftp.DownloadFile;
                    request.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
                    request.UseBinary = true;
                }
                catch (Exception)
                {
                    successDownload = null;
                }
              
                using (WebClient ftpClient = new WebClient())
                {
                    ftpClient.Credentials = new System.Net.NetworkCredential(ftpUserID, ftpPassword);
                    // DownloadData holds the whole file in memory before it is written.
                    byte[] fileData = ftpClient.DownloadData(string.Format("{0}{1}", ftpServerIP, fileName));

                    // File.Create replaces any existing file of the same name.
                    using (FileStream file = System.IO.File.Create(Server.MapPath(outputName)))
                    {
                        file.Write(fileData, 0, fileData.Length);
                    }
                    successDownload = true;
                   
                }
            }
            catch (Exception ex)
            { 
                // Only the server's "file unavailable" (550) means the file is missing; a server that cannot be
                // reached or refuses the log-in is a failed connection (null).
                return ((ex as WebException)?.Response as FtpWebResponse)?.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable ? successDownload : null;
            }
            return successDownload;
        }

        /// <summary>
        /// The grid keeps no data between postbacks, so after the page index changes it has to be
        /// searched again.
        /// </summary>
        protected void GridView_Files_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView_Files.PageIndex = e.NewPageIndex;
            SearchFiles();
        }

        #endregion

        #region Util

        /// <summary>
        /// Runs the search with the file type currently selected.
        /// </summary>
        protected void LinkButton_Search_Click(object sender, EventArgs e)
        {
            SearchFiles();
        }

        /// <summary>
        /// Loads the session employee's files, of one type or of all types, and binds them as
        /// FileModel rows holding an ID, a name and a type name. With a type chosen, that same type
        /// is read once for each file. With none chosen, each file's own type is read by its
        /// FK_File_Type_ID, and a null key is passed on as null.
        /// </summary>
        void SearchFiles()
        {
            long? fileTypeID = null;

            // "-1" stands for all file types and leaves the filter null.
            if (DropDownList_FileType.SelectedValue != "-1")
            {
                fileTypeID = Convert.ToInt64(DropDownList_FileType.SelectedValue);
            }
            else
            {
                fileTypeID = null;
            }

            GridView_Files.DataSource = null;


            ICollection<DataLayer.File> Files =
                    empControl.SearchFilesByEmpIDAndFtype(SessionData.Employee_ID, fileTypeID);


            List<FileModel> fileModelList = new List<FileModel>();
            // An empty result still binds an empty list, which clears rows left from an earlier
            // search.
            if (Files.Count > 0)
            {
                foreach (DataLayer.File fileEntityItem in Files)
                {
                    FileModel fileModel = new FileModel();
                    fileModel.File_Type = new File_Type();
                    if (!fileTypeID.HasValue)
                    {
                        var fileType = empControl.GetFile_TypeByID(fileEntityItem.FK_File_Type_ID != null ? (long?)Convert.ToInt64(fileEntityItem.FK_File_Type_ID) : null);
                        fileModel.File_Type.File_Type_Name = fileType.File_Type_Name;
                    }
                    else
                    {
                        var type = empControl.GetFile_TypeByID(fileTypeID);
                        fileModel.File_Type.File_Type_Name = type.File_Type_Name;
                    }
                    fileModel.File_ID = fileEntityItem.File_ID;
                    fileModel.File_Name = fileEntityItem.File_Name;
                    fileModelList.Add(fileModel);
                }
            }
            // Rebinding here also keeps the page index set by PageIndexChanging.
            GridView_Files.DataSource = fileModelList;
            GridView_Files.DataBind();
        }


        #endregion
    }
}
