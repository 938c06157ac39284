/*
 * Lets a user pick employees as recipients, upload attachments to an FTP server, send a message,
 * and then list, read, hide and download attachments of the messages returned by
 * MessagesController.SelectAll. Pending recipients and attachments live in two Session lists,
 * "MsgToList" and "attachmentlist". LoadFunctions creates or empties them on the first,
 * non-postback request. Lbtn_AddEmps_Click and UploadAttachments fill them, Lbtn_Deletefile_Click
 * trims the attachment list, and BuildMessage copies both into a Message that SendMessage saves.
 * Uploads go to ~/TempFiles and then to FTP under a GUID name, while downloads are copied from FTP
 * into ~/LocalFiles once and then streamed to the browser. The FTP base path, user name and
 * password come from OrganizationSettingsController settings 1, 2 and 3 for the session's branch.
 */
using BusinessControllers;
using BusinessControllers.Controllers;
using DataLayer;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using HRMS_CMS;

namespace EmployeePortal.HR
{
    public class PG_OutBox : System.Web.UI.Page
    {
        EmployeeController empControl = new EmployeeController();

        MessagesController messagesController = new MessagesController();
        OrganizationSettingsController _ConfigurationsController = new OrganizationSettingsController();
        Message msg;
        Message_To msg_To;
        Message_Attachments msg_Attachment;
        /// <summary>
        /// Empty list that LoadFunctions stores in Session["attachmentlist"] when none exists. Each
        /// request builds a new page instance, so later requests reach the list only through
        /// Session, never through this field.
        /// </summary>
        List<Message_Attachments> attachmentlist = new List<Message_Attachments>();
        DataLayer.File file;
        /// <summary>
        /// Running ID counter for pending attachments, seeded in UploadAttachments from the largest
        /// ID already in the Session list.
        /// </summary>
        long attch_id;
        /// <summary>
        /// Empty list that LoadFunctions stores in Session["MsgToList"] when none exists; later
        /// requests use only the Session copy.
        /// </summary>
        List<Message_To> msg_To_List = new List<Message_To>();
        readonly PortalLocalization _PortalLocalization = new PortalLocalization();

        protected Telerik.Web.UI.RadWindow RadWindow1;
        protected Telerik.Web.UI.RadBinaryImage RadBinaryImage1;
        protected Label Label_1;
        protected UpdatePanel UpdatePanel1;
        protected Label lbl_MessageSent;
        protected Label Lbl_Sub;
        protected TextBox Txt_Sub;
        protected TextBox Txt_To;
        protected LinkButton Lbtn_To;
        protected Label Lbl_body;
        protected TextBox Txt_body;
        protected LinkButton Lbtn_Addfiles;
        protected GridView GridView_Files;
        protected GridView GridView_Message;
        protected LinkButton LinkButton_SendMessage;
        protected AjaxControlToolkit.ModalPopupExtender ModalPopupExtender_UploadPopUp;
        protected Panel Panel_UploadFilesPopUp;
        protected HtmlGenericControl modalDialogLabel1;
        protected Label Lbl_HeadUploadFiles;
        protected AjaxControlToolkit.AsyncFileUpload FileUploadJquery;
        protected LinkButton LinkButton_Upload;
        protected LinkButton btnCancel;
        protected HiddenField HFpopup;
        protected AjaxControlToolkit.ModalPopupExtender ModalPopupExtender_Downloadfile;
        protected HiddenField Hdmsgcontent;
        protected AjaxControlToolkit.ModalPopupExtender ModalPopupExtender_msgContent;
        protected Panel Panel_Downloadfile;
        protected GridView GridView_MsgFiles;
        protected LinkButton Lbtn_Closedownpopup;
        protected Panel Panel_MessageContent;
        protected Label Lbl_msgcontent;
        protected TextBox Txt_msgcontent;
        protected LinkButton LinkButton_Closemsgcontent;
        protected HiddenField HiddenField_pop;
        protected AjaxControlToolkit.ModalPopupExtender Popup_Emp;
        protected Panel Panel_Emps;
        protected HtmlGenericControl modalDialogLabel;
        protected Label Label_HeaderConnection;
        protected Label Lbl_EmpName;
        protected TextBox Txt_empName;
        protected GridView GridView_Employee;
        protected LinkButton Lbtn_SearchEmp;
        protected LinkButton Lbtn_AddEmps;
        protected LinkButton Lbtn_close;
        protected Panel Panel_Controls;
        protected Telerik.Web.UI.RadNotification RadNotification1;

        /// <summary>
        /// Applies the portal's culture before the base culture setup, so controls created
        /// afterwards use it.
        /// </summary>
        protected override void InitializeCulture()
        {
            _PortalLocalization.InitializeCultureLocalization();
            base.InitializeCulture();
        }

        #region functions

        /// <summary>
        /// Runs only on a first visit (see Page_Load). It binds the employee picker, then makes
        /// sure both Session lists exist and are empty, so a fresh visit never inherits recipients
        /// or files from an earlier visit in the same session. When a list is missing, the first
        /// block stores the field list and the second block empties it again, which leaves it empty
        /// either way.
        /// </summary>
        private void LoadFunctions()
        {
            BindEmployeeGrid();
            Session["Empname"] = null;
            if (Session["MsgToList"] == null)
            {
                Session["MsgToList"] = msg_To_List;
                ((List<Message_To>)Session["MsgToList"]).Clear();
            }
            if (Session["MsgToList"] != null)
            {
                ((List<Message_To>)Session["MsgToList"]).Clear();
            }
            if (Session["attachmentlist"] == null)
            {
                Session["attachmentlist"] = attachmentlist;
                ((List<Message_Attachments>)Session["attachmentlist"]).Clear();
            }
            if (Session["attachmentlist"] != null)
            {
                ((List<Message_Attachments>)Session["attachmentlist"]).Clear();
            }
            BindMessageGrid();
        }

        /// <summary>
        /// Fills the msg field from the form and the Session lists. It needs
        /// Session["attachmentlist"] to exist, because the cast in the attachment loop is not
        /// null-checked, so LoadFunctions must have run in this session. Recipients are copied by
        /// employee ID only. Attachments are copied as new objects with Path, Name and an active
        /// status, so the view-only MsgAtt_ID values from UploadAttachments do not reach the saved
        /// message.
        /// </summary>
        private void BuildMessage()
        {
            msg = msg ?? new Message();
            msg.Msg_Date = DateTime.Now;
            msg.Msg_Body = Txt_body.Text;
            msg.Msg_Subject = Txt_Sub.Text;
            // Both status flags start true; Lbtn_DeleteMsg_Click later clears only Msg_Out_Status.
            msg.Msg_Out_Status = true;
            msg.Msg_In_Status = true;
            msg.Msg_IsRead = false;
            // The sender is the logged-in employee taken from the common session data.
            msg.Msg_From = HRMS.Common.CommonClasses.SessionData.Employee_ID;
            if (Session["MsgToList"] != null)
            {
                for (int i = 0; i < ((List<Message_To>)Session["MsgToList"]).Count; i++)
                {
                    msg.Message_To.Add(new Message_To
                    {
                        MsgTo_EmpID = ((List<Message_To>)Session["MsgToList"])[i].MsgTo_EmpID
                    });
                }

            }
            foreach (Message_Attachments attch in (List<Message_Attachments>)Session["attachmentlist"])
            {
                msg_Attachment = new Message_Attachments();
                msg_Attachment.MsgAtt_Path = attch.MsgAtt_Path;
                msg_Attachment.MsgAtt_Name = attch.MsgAtt_Name;
                msg_Attachment.MsgAtt_Status = true;
                msg.Message_Attachments.Add(msg_Attachment);

            }
        }

        /// <summary>
        /// Loads every employee from SelectEmpsDDl; used on first load, on paging and for an empty
        /// search.
        /// </summary>
        private void BindEmployeeGrid()
        {
            GridView_Employee.DataSource = null;
            GridView_Employee.DataSource = empControl.SelectEmpsDDl();
            GridView_Employee.DataBind();
        }

        /// <summary>
        /// Builds and saves the message. On success the Session lists, the To box and the file grid
        /// are reset for the next message. On failure they stay as they were, so the same
        /// recipients and files can be sent again. The message grid is rebound in both cases.
        /// </summary>
        private void SendMessage()
        {
            BuildMessage();
            try
            {
                messagesController.Add(msg);
                messagesController.Save();
                ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "alert", "alert('تم الارسال بنجاح');", true);
                // The next message starts with no recipients and no files of this one.
                ((List<Message_To>)Session["MsgToList"]).Clear();
                ((List<Message_Attachments>)Session["attachmentlist"]).Clear();
                Txt_To.Text = string.Empty;
                GridView_Files.DataSource = Session["attachmentlist"];
                GridView_Files.DataBind();
            }
            catch (Exception)
            {
                ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "alert", "alert('حدث خطا اثناء الارسال');", true);
            }
            BindMessageGrid();
        }

        private void BindMessageGrid()
        {
            GridView_Message.DataSource = null;
            GridView_Message.DataSource = messagesController.SelectAll();
            GridView_Message.DataBind();
        }

        #endregion
        #region Events



        /// <summary>
        /// Postbacks skip LoadFunctions, so the Session lists and the To text built during this
        /// visit survive between clicks.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadFunctions();
            }
        }

        /// <summary>
        /// Paging rebinds from BindEmployeeGrid, that is the full employee list, not the result of
        /// the last name search.
        /// </summary>
        protected void GridView_Employee_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView_Employee.PageIndex = e.NewPageIndex;
            BindEmployeeGrid();

            // Keep the popup open
            Popup_Emp.Show();
        }

        protected void GridView_Employee_RowDataBound(object sender, GridViewRowEventArgs e)
        {

            // The header checkbox gets an onclick that calls the client function SelectAll1,
            // passing its own ClientID.
            if (e.Row.RowType == DataControlRowType.Header)
            {
                CheckBox chk = (CheckBox)e.Row.FindControl("chkBenefSelectAll");

                //scrip for lazy selection
                chk.Attributes.Add("onclick", "javascript:SelectAll1('" +
                    chk.ClientID + "')");
            }
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                CheckBox chk = (CheckBox)e.Row.FindControl("chkBenefSelect");

                //scrip for lazy selection
                chk.Attributes.Add("chkBenefSelect", "javascript:checkSelectedCk1('')");
            }
        }

        /// <summary>
        /// Adds each checked employee on the grid's current page to Session["MsgToList"], reading
        /// the ID from Label_EmpID and the name from Label_EmpName. Names are appended, each
        /// followed by "; ", to whatever Txt_To already holds. For example, with "A; " in the box
        /// and B newly checked, the box reads "A; B; ". This handler needs the Session list created
        /// by LoadFunctions.
        /// </summary>
        protected void Lbtn_AddEmps_Click(object sender, EventArgs e)
        {
            var ids = new List<string>();
            var sb1 = new StringBuilder();
            for (int i = 0; i < GridView_Employee.Rows.Count; i++)
            {
                // An employee already among the recipients is not added again.
                if (((CheckBox)(GridView_Employee.Rows[i].FindControl("chkBenefSelect"))).Checked
                    && !((List<Message_To>)Session["MsgToList"]).Any(m => m.MsgTo_EmpID == Convert.ToInt64(((Label)(GridView_Employee.Rows[i].FindControl("Label_EmpID"))).Text)))
                {
                    msg_To = new Message_To();
                    msg_To.MsgTo_EmpID = Convert.ToInt64(((Label)(GridView_Employee.Rows[i].FindControl("Label_EmpID"))).Text);
                    ((List<Message_To>)Session["MsgToList"]).Add(msg_To);
                    sb1.Append(((Label)(GridView_Employee.Rows[i].FindControl("Label_EmpName"))).Text);
                    sb1.Append("; ");
                    Session["Empname"] = ids;
                }
            }
            Txt_To.Text += sb1.ToString();
        }

        protected void Lbtn_Close_Click(object sender, EventArgs e)
        {
            Popup_Emp.Hide();
        }

        protected void Lbtn_Addfiles_Click(object sender, EventArgs e)
        {
            ModalPopupExtender_UploadPopUp.Show();
        }

        /// <summary>
        /// Saves the posted files, shows the updated pending list, and reopens the upload popup so
        /// more files can be added.
        /// </summary>
        protected void LinkButton_Upload_Click(object sender, EventArgs e)
        {
            HttpFileCollection files = Request.Files;
            UploadAttachments();
            GridView_Files.DataSource = null;
            GridView_Files.DataSource = Session["attachmentlist"];
            GridView_Files.DataBind();
            ModalPopupExtender_UploadPopUp.Show();
        }

        /// <summary>
        /// Walks every file part in the request: empty parts are skipped, files with an allowed
        /// extension are sent to FTP and added to Session["attachmentlist"], and the rest raise an
        /// alert.
        /// </summary>
        private void UploadAttachments()
        {
            HttpFileCollection file1 = Request.Files;
            // New IDs continue from the largest pending ID; an empty list yields 0 through
            // DefaultIfEmpty. For example, with pending IDs 1 and 2 and two posted files, the
            // files get 3 and 4.
            attch_id = ((List<Message_Attachments>)Session["attachmentlist"]).Select(a => a.MsgAtt_ID).DefaultIfEmpty().Max();

            for (int i = 0; i < file1.Count; i++)
            {
                // The counter advances for every posted part, including skipped or rejected ones,
                // so IDs can have gaps. They only need to be unique within the list for
                // Lbtn_Deletefile_Click.
                attch_id++;
                if (i < file1.Count)
                {
                    HttpPostedFile uploadfile = file1[i];
                    if (uploadfile.ContentLength > 0)
                    {
                        string ExtenstionName = System.IO.Path.GetExtension(uploadfile.FileName);
                        // The extension match is case-insensitive through ToLower, so "Report.PDF"
                        // passes as ".pdf".
                        if (ExtenstionName.ToLower() == ".jpeg" || ExtenstionName.ToLower() == ".jpg" || ExtenstionName.ToLower() == ".png" || ExtenstionName.ToLower() == ".gif" || ExtenstionName.ToLower() == ".bmp" || ExtenstionName.ToLower() == ".zip" || ExtenstionName.ToLower() == ".rar" || ExtenstionName.ToLower() == ".doc" || ExtenstionName.ToLower() == ".pdf" || ExtenstionName.ToLower() == ".xlsx" || ExtenstionName.ToLower() == ".docx")
                        {

                            String newName1;


                            // The stored name is a new GUID plus the original extension, so stored
                            // files do not collide, while the original file name is kept
                            // separately.
                            newName1 = Guid.NewGuid() + System.IO.Path.GetExtension(uploadfile.FileName);
                            string fileName = uploadfile.FileName;

                            Session["adsFile"] = ((object)newName1);
                            Session["Filename"] = ((object)fileName);

                            string FTP = null;
                            // The remote folder is the branch's setting 1 value plus
                            // "//MESSAGEATTACHMENTS/", and the file path appends the GUID name,
                            // e.g. <value>//MESSAGEATTACHMENTS/<guid>.pdf. Settings 2 and 3 are
                            // passed as the FTP user name and password.
                            FTP = _ConfigurationsController.SelectByID(1, HRMS.Common.CommonClasses.SessionData.Branch_ID.Value).Branch_Sett_Value + "//MESSAGEATTACHMENTS/";
                            UploadToFTP(newName1, FTP + newName1, Server.MapPath("~/TempFiles/" + newName1), _ConfigurationsController.SelectByID(2, HRMS.Common.CommonClasses.SessionData.Branch_ID.Value).Branch_Sett_Value, _ConfigurationsController.SelectByID(3, HRMS.Common.CommonClasses.SessionData.Branch_ID.Value).Branch_Sett_Value);
                            Session["adsFile"] = ((object)newName1);


                            Message_Attachments message_attachments = new Message_Attachments();

                            // Name holds the GUID storage name and Path the original file name.
                            // DownloadAttachment later fetches by Name and offers Path as the
                            // browser's file name.
                            message_attachments.MsgAtt_Name = (Convert.ToString(Session["adsFile"]));

                            message_attachments.MsgAtt_Path = (Convert.ToString(Session["Filename"]));

                            //for view
                            message_attachments.MsgAtt_ID = attch_id;
                            ((List<Message_Attachments>)Session["attachmentlist"]).Add(message_attachments);
                        }
                        else
                        {
                            ClientScript.RegisterStartupScript(Type.GetType("System.String"), "messagebox",
                                "<script type=\"text/javascript\">alert('Not allowed extension');</script>");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes each posted file to ~/TempFiles/&lt;GuidName&gt; on the web server, then sends it
        /// with an FTP STOR to strFTPFilePath using the given credentials. Exceptions from SaveAs
        /// or UploadFile are not caught here, so they rise through UploadAttachments to the upload
        /// click handler.
        /// </summary>
        private void UploadToFTP(string GuidName, string strFTPFilePath, string strLocalFilePath, string strUserName, string strPassword)
        {
            HttpRequest request = HttpContext.Current.Request;

            //Create a Web Client object.
            WebClient webclient = new WebClient();

            //Determine how many files are encoded in the form sent from the browser.
            if (request.Files.Count > 0)
            {
                //Create a temporary list containing URIs that
                //identify where each file will be stored on the FTP server. 
                List<string> uploadedFilesList = new List<string>();

                //Iterate the files.
                foreach (string inputTagName in request.Files)
                {
                    HttpPostedFile file = request.Files[inputTagName];

                    string strTempFile = HttpContext.Current.Server.MapPath("~/" + file.FileName);

                    //The physical path to the temporary file that
                    //the browser-sent file will be stored in before it
                    //is transferred to the FTP server.

                    string strTempFile2 = HttpContext.Current.Server.MapPath("~/TempFiles/" + GuidName);

                    //Programmatically save the browser-sent file
                    //onto the Web server.
                    file.SaveAs(strTempFile2);

                    //Record into the temporary list the FTP store location for the browser-sent file.
                    uploadedFilesList.Add(strFTPFilePath);

                    //Perform FTP authenticaion for the Web client.
                    webclient.Credentials = new NetworkCredential(strUserName, strPassword);

                    //Transfer the temporarily stored file to the
                    //FTP server.
                    string sFilename = (new FileInfo(strTempFile2).Name);

                    // STOR stores the temp file at the full FTP URI built by UploadAttachments.
                    webclient.UploadFile(strFTPFilePath, "STOR", strTempFile2);
                }

            }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            ModalPopupExtender_UploadPopUp.Hide();

        }
        /// <summary>
        /// A non-empty name filters through SelectEmpsByName, and an empty box shows every
        /// employee. The popup is shown again either way, as in paging, to keep it open after the
        /// postback.
        /// </summary>
        protected void Lbtn_SearchEmp_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Txt_empName.Text))
            {
                GridView_Employee.DataSource = null;
                GridView_Employee.DataSource = empControl.SelectEmpsByName(Txt_empName.Text);
                GridView_Employee.DataBind();
            }
            else
            {
                BindEmployeeGrid();
            }
            Popup_Emp.Show();
        }
        protected void LinkButton_SendMessage_Click(object sender, EventArgs e)
        {
            SendMessage();
        }
        protected void Lbtn_Closedownpopup_Click(object sender, EventArgs e)
        {
            ModalPopupExtender_Downloadfile.Hide();
        }
        /// <summary>
        /// Makes sure a copy of the attachment exists in ~/LocalFiles under filename, fetching it
        /// from FTP when missing, then streams it as a download named FilePath. Any exception is
        /// swallowed, so a failure shows nothing unless one of the notifications below was raised.
        /// </summary>
        private void DownloadAttachment(string FilePath, string filename)
        {
            try
            {
                string FTPLocalPath = "~/LocalFiles/";

                bool? result = false;

                if (FilePath.Length > 0)
                {

                    var requestFile = Request.Files;
                    var extentionName = System.IO.Path.GetExtension(FilePath);
                    string fi = filename;

                    var cent = _ConfigurationsController;

                    var FTP = cent.SelectByID(1, HRMS.Common.CommonClasses.SessionData.Branch_ID.Value).Branch_Sett_Value + "//MESSAGEATTACHMENTS/";
                    string DownloadPath = FTPLocalPath + fi;
                    // A file already copied by an earlier download is served from the local folder
                    // without contacting FTP.
                    if (!System.IO.File.Exists(Server.MapPath(DownloadPath)))
                    {
                        var cookie = System.Web.HttpContext.Current.Request.Cookies["Culture"];
                        // Download returns true on success, false when the server reports the file
                        // unavailable, and null for other failures.
                        result = Download(fi, FTP, cent.SelectByID(2, HRMS.Common.CommonClasses.SessionData.Branch_ID.Value).Branch_Sett_Value, cent.SelectByID(3, HRMS.Common.CommonClasses.SessionData.Branch_ID.Value).Branch_Sett_Value, "~/LocalFiles/" + fi);

                        // The notification text is chosen by the Culture cookie's CultureID: "0"
                        // gives the Arabic text, while "1" and any other value give the English
                        // one. Without the cookie no notification is set and nothing returns here,
                        // so execution goes on to the response step below.
                        if (result == null)
                        {
                            if (cookie != null)
                            {
                                string strCultureID = Convert.ToString(cookie["CultureID"]);
                                if (strCultureID == "1")
                                {
                                    RadNotification1.Title = "Error";
                                    RadNotification1.Text = "Sorry, FTP server connection is not established";
                                    RadNotification1.ContentIcon = "warning";
                                    RadNotification1.TitleIcon = "warning";
                                    RadNotification1.Show();
                                }
                                else if (strCultureID == "0")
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
                                return;
                            }
                        }
                        else
                        {

                            if (result == false)
                            {
                                if (cookie != null)
                                {
                                    string strCultureID = Convert.ToString(cookie["CultureID"]);
                                    if (strCultureID == "1")
                                    {
                                        RadNotification1.Title = "Attention";
                                        RadNotification1.Text = "Sorry, This File is Not Exist,please try to upload it again";
                                        RadNotification1.ContentIcon = "warning";
                                        RadNotification1.TitleIcon = "warning";
                                        RadNotification1.Show();
                                    }
                                    else if (strCultureID == "0")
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
                                    return;
                                }
                            }
                        }
                    }


                    // Headers and body are reset so that only the file bytes go out, and FilePath
                    // becomes the file name the browser suggests.
                    var Response = System.Web.HttpContext.Current.Response;
                    Response.ClearContent();
                    Response.Clear();
                    Response.ContentType = ContentType;
                    Response.AddHeader("Content-Disposition", "attachment; filename=" + FilePath + ";");
                    Response.TransmitFile(Server.MapPath(DownloadPath));
                    System.Web.HttpContext.Current.Response.Flush();
                    System.Web.HttpContext.Current.Response.SuppressContent = true;  //Gets or sets whether to send HTTP content to the client.
                    System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest(); //Causes ASP.NET to bypass all events and filtering in the HTTP pipeline chain of execution and directly execute the EndRequest event.

                }

            }
            catch (Exception x)
            {
                x.Message.ToString();
            }

        }
        /// <summary>
        /// Downloads ftpServerIP plus fileName with WebClient and writes the bytes to outputName
        /// under the site root, returning true on success. On an exception it returns the current
        /// result only when the FTP status is 550 (file unavailable): false, or null if creating
        /// the FtpWebRequest failed. Any other exception, such as an unreachable host, returns
        /// null.
        /// </summary>
        private bool? Download(string fileName, string ftpServerIP, string ftpUserID, string ftpPassword, string outputName)
        {
            bool? result = false;
            try
            {

                // Only a failure while creating this request changes the result, setting it to
                // null; a later successful download still replaces it with true.
                try
                {
                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpServerIP);
                    request.Method = "RETR";
                    request.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
                    request.UseBinary = true;
                }
                catch (Exception)
                {
                    result = null;
                }
                using (WebClient client = new WebClient())
                {
                    client.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
                    // The URI is plain concatenation, so ftpServerIP must end with a separator;
                    // DownloadAttachment passes a base ending in "/MESSAGEATTACHMENTS/".
                    byte[] fileData = client.DownloadData(string.Format("{0}{1}", ftpServerIP, fileName));
                    using (FileStream file = System.IO.File.Create(Server.MapPath(outputName)))
                        file.Write(fileData, 0, fileData.Length);
                    result = true;
                }

            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                // Only the server's "file unavailable" (550) means the file is missing; a server that cannot be
                // reached or refuses the log-in is a failed connection (null).
                return ((err as WebException)?.Response as FtpWebResponse)?.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable ? result : null;
            }
            return result;
        }
        /// <summary>
        /// Lists the attachments of the clicked message and stores its ID in ViewState, which
        /// Lbtn_Down_Click requires before it downloads. The popup opens even when
        /// Selectattachements returns null.
        /// </summary>
        protected void Lbtn_viewFile_Click(object sender, EventArgs e)
        {
            LinkButton lbt = sender as LinkButton;


            if (messagesController.Selectattachements(Convert.ToInt64(lbt.CommandArgument)) != null)
            {
                ViewState["msgid"] = Convert.ToInt64(lbt.CommandArgument);
                GridView_MsgFiles.DataSource = null;
                GridView_MsgFiles.DataSource = messagesController.Selectattachements(Convert.ToInt64(lbt.CommandArgument));
                GridView_MsgFiles.DataBind();

            }
            ModalPopupExtender_Downloadfile.Show();
        }
        /// <summary>
        /// Hides the message from this list by clearing Msg_Out_Status instead of deleting the
        /// record; Msg_In_Status is left untouched.
        /// </summary>
        protected void Lbtn_DeleteMsg_Click(object sender, EventArgs e)
        {
            LinkButton lbt = sender as LinkButton;
            if (lbt.CommandArgument != null)
            {
                var msges = messagesController.SelectByID(Convert.ToInt64(lbt.CommandArgument));
                msges.Msg_Out_Status = false;
                try
                {
                    messagesController.Update(msges);
                    messagesController.Save();
                    ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "alert", "alert(' تم الحذف بنجاح');", true);
                }
                catch (Exception)
                {
                    ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "alert", "alert('حدث خطا اثناء الحذف');", true);
                }
                BindMessageGrid();
            }
        }
        /// <summary>
        /// Opens the body popup only for a non-empty body; an empty body changes nothing on screen.
        /// </summary>
        protected void Lbtn_readbody_Click(object sender, EventArgs e)
        {
            LinkButton lbt = sender as LinkButton;
            if (lbt.CommandArgument != null)
            {
                var msges = messagesController.SelectByID(Convert.ToInt64(lbt.CommandArgument));

                if (!string.IsNullOrEmpty(msges.Msg_Body))
                {
                    Txt_msgcontent.Text = msges.Msg_Body.ToString();
                    ModalPopupExtender_msgContent.Show();
                }
            }
        }
        protected void LinkButton_Closemsgcontent_Click(object sender, EventArgs e)
        {
            ModalPopupExtender_msgContent.Hide();
        }
        /// <summary>
        /// Removes a pending attachment by the view-only ID set in UploadAttachments. An unknown ID
        /// finds null, and List.Remove then returns false and leaves the list unchanged. The copy
        /// already stored on FTP is not touched here.
        /// </summary>
        protected void Lbtn_Deletefile_Click(object sender, EventArgs e)
        {
            LinkButton btn = sender as LinkButton;
            var f = ((List<Message_Attachments>)Session["attachmentlist"]).FirstOrDefault(m => m.MsgAtt_ID == Convert.ToInt32(btn.CommandArgument));
            ((List<Message_Attachments>)Session["attachmentlist"]).Remove(f);
            GridView_Files.DataSource = null;
            GridView_Files.DataSource = Session["attachmentlist"];
            GridView_Files.DataBind();
        }
        /// <summary>
        /// Works only after a message's files were listed, that is once ViewState["msgid"] is set.
        /// It loads the attachment record and downloads it by its stored Name, offering Path as the
        /// browser's file name, or Name when Path is empty.
        /// </summary>
        protected void Lbtn_Down_Click(object sender, EventArgs e)
        {
            LinkButton lbt = sender as LinkButton;
            if (Convert.ToInt64(ViewState["msgid"]) > 0)
            {
                var attchid = Convert.ToInt64(lbt.CommandArgument);
                var at = messagesController.Selectattachement(attchid);
                if (at != null)
                {
                    string FilePath = messagesController.Selectattachement(attchid).MsgAtt_Path;
                    string filename = filename = messagesController.Selectattachement(attchid).MsgAtt_Name;
                    if (string.IsNullOrEmpty(FilePath))
                        FilePath = filename;
                    DownloadAttachment(FilePath, filename);
                }
            }
        }
        protected void Lbtn_To_Click(object sender, EventArgs e)
        {
            Popup_Emp.Show();
        }
        #endregion
       
    }
}
