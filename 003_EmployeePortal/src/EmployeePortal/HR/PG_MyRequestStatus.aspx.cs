/*
 * Lists the requests returned for the session's employee in a paged grid. Each row can open a
 * popup with the request's values, a popup with its approval trace, or a printable trace report in
 * a separate window. Request attachments are fetched from FTP into TempFiles and opened in the
 * browser. BindRequests is the only path that binds the main grid, used on first load and on each
 * page change, and it gives every request one attachment object for its row. The row-bound
 * handlers replace the raw approval text with Arabic labels for pending, accepted and rejected.
 */
using DataLayer;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace EmployeePortal.HR
{
    public partial class PG_MyRequestStatus : System.Web.UI.Page
    {
        private readonly HRMS_CMS.PortalLocalization _PortalLocalization = new HRMS_CMS.PortalLocalization();
        BusinessControllers.Controllers.RequestsController ReqControl = new BusinessControllers.Controllers.RequestsController();
        /// <summary>
        /// SelectByID here takes only a setting id: 1 gives the FTP folder base URL, 2 the user
        /// name and 3 the password.
        /// </summary>
        private readonly BusinessControllers.Controllers.BranchSettingsController _configurationsController = new BusinessControllers.Controllers.BranchSettingsController();
        /// <summary>
        /// Virtual folder where fetched attachments are saved and from which their browser URLs are
        /// built.
        /// </summary>
        readonly string OrgLogoFileLocalTempPath = "~/TempFiles/";

        #region Events
        /// <summary>
        /// Runs before the controls are built, so the culture set here applies to every resource
        /// lookup in the request.
        /// </summary>
        protected override void InitializeCulture()
        {
            _PortalLocalization.InitializeCultureLocalization();

            base.InitializeCulture();
        }
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                LoadFunctions();
            }
        }
        /// <summary>
        /// The grid's data is not kept between postbacks. After the new page index is set, the
        /// requests are fetched and bound again.
        /// </summary>
        protected void GridView_Requests_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView_Requests.PageIndex = e.NewPageIndex;
            BindRequests();
        }
        protected void LinkButton_ViewRequest_Click(object sender, EventArgs e)
        {
            // Convert.ToInt64 turns a null argument into 0, which the check below then ignores.
            long request_id = Convert.ToInt64((sender as LinkButton).CommandArgument);

            if (request_id > 0)
            {
                BindDetailsModalPopup(request_id);
            }
        }

        #endregion

        #region Methods
        private void LoadFunctions()
        {
            try
            {
                BindRequests();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Binds the employee's requests and sets Emp_Request_Attachment1 on each one before
        /// binding, so grid templates can read a single attachment per row.
        /// </summary>
        private void BindRequests()
        {
            GridView_Requests.DataSource = null;

            // One empty attachment object is shared by every request that has no attachments, so
            // bindings to Emp_Request_Attachment1 find an object instead of null.
            Emp_Request_Attachment emp_att = new Emp_Request_Attachment();

            ICollection<Employee_Request> emps_requests = ReqControl.SelectAllReq(Convert.ToInt64(HRMS.Common.CommonClasses.SessionData.Employee_ID.Value));

            foreach (var emp_req in emps_requests)
            {
                if (emp_req.Emp_Request_Attachment == null || emp_req.Emp_Request_Attachment.Count == 0)
                {
                    emp_req.Emp_Request_Attachment1 = emp_att;
                }
                else
                {
                    // Otherwise the row takes the last attachment in the collection's enumeration
                    // order. With three attachments, for example, the third one enumerated is
                    // used.
                    emp_req.Emp_Request_Attachment1 = emp_req.Emp_Request_Attachment.ToList().LastOrDefault();
                }
            }


            GridView_Requests.DataSource = emps_requests;
            GridView_Requests.DataBind();
        }
        /// <summary>
        /// CommandArgument must contain at least one semicolon. The part before it is the remote
        /// file fetched from FTP, and the part after it is the local name it is saved and opened
        /// as. For example, "x.pdf;y.pdf" fetches x.pdf and opens TempFiles/y.pdf.
        /// </summary>
        protected void LinkButton_Prev_OnClick(object sender, EventArgs e)
        {
            var LinkBtnObj = sender as LinkButton;
            string FileName = null, dirPath = null;

            if (LinkBtnObj != null)
            {
                var gvr = LinkBtnObj.NamingContainer as GridViewRow;
                if (gvr != null)
                {
                    #region SetingSessions
                    // The row's file-name label, with spaces replaced by underscores, is kept in
                    // ViewState under "name".
                    ViewState["name"] = ((Label)gvr.FindControl("Label_Filename")).Text.Replace(" ", "_");
                    #endregion

                }
                var str = LinkBtnObj.CommandArgument.Split(';');
                dirPath = str[0];
                FileName = str[1];
            }

            if (LinkBtnObj != null) DownloadAttachment(dirPath, FileName, true);
        }


        #region DownloadingFiles

        /// <summary>
        /// Does nothing unless filePath is non-empty and the session holds an organization. It
        /// fetches filePath from the EMPIMAGES folder over FTP, saves it in TempFiles as Filename,
        /// then registers startup script that opens the saved copy's URL. In preview mode, document
        /// types open in a new window and any other file is treated as an image and sent to the
        /// print dialog.
        /// </summary>
        private void DownloadAttachment(string filePath, string Filename, bool preview = false)
        {
            #region URL Info for upload

            var f = "~/TempFiles/";
            #endregion


            if (filePath.Length > 0)
            {
                var OrgLogoFile = filePath;
                bool? flag;

                if ((HRMS.Common.CommonClasses.SessionData.Organization_ID != null))
                {
                    var FtpUrlFolderPath = _configurationsController.SelectByID(1).Branch_Sett_Value + "//EMPIMAGES/";

                    if (!System.IO.File.Exists(f + OrgLogoFile))
                    {
                        var httpCkie = HttpContext.Current.Request.Cookies["Culture"];
                        // filePath names the remote file, and Filename names the local copy under
                        // OrgLogoFileLocalTempPath.
                        flag = DownloadFile(Filename,
                                    FtpUrlFolderPath,
                                    filePath,
                                    _configurationsController.SelectByID(2).Branch_Sett_Value,
                                    _configurationsController.SelectByID(3).Branch_Sett_Value,
                                    OrgLogoFileLocalTempPath);
                    }

                    var OrgLogoFilepath = OrgLogoFileLocalTempPath + filePath;

                    // The browser is always pointed at the local copy named Filename.
                    var OrgLogoFilepath1 = OrgLogoFileLocalTempPath + Filename;
                    if (preview)
                    {


                        var imagesExte = Path.GetExtension(OrgLogoFilepath1);

                        // The extension match is exact and case-sensitive, so ".PDF" or ".XLSX"
                        // takes the image branch.
                        if (imagesExte == ".xlsx" || imagesExte == ".pdf" || imagesExte == ".docx" || imagesExte == ".doc")
                        {

                            // JavaScriptStringEncode escapes quotes and backslashes in the
                            // resolved URL before it is placed inside the single-quoted script
                            // literal.
                            ScriptManager.RegisterStartupScript(Page, typeof(Page), "OpenWindow",
                        string.Format("window.open('{0}');", HttpUtility.JavaScriptStringEncode(ResolveClientUrl(OrgLogoFilepath1))), true);
                        }
                        else
                        {
                            // Image branch: RadBinaryImage1 gets the local URL and the saved name.
                            RadBinaryImage1.ImageUrl = OrgLogoFilepath1;
                            RadBinaryImage1.SavedImageName = Filename;
                            string jsFun = "function f(){$find(\"" + RadWindow1.ClientID + "\").show(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";

                            // This script opens the image in a new window and calls print on it.
                            // It is registered against RadBinaryImage1, under the same OpenWindow
                            // key that the other branches register on Page.
                            ScriptManager.RegisterStartupScript(RadBinaryImage1, typeof(Page), "OpenWindow", "var printImage=window.open('" + HttpUtility.JavaScriptStringEncode(ResolveClientUrl(OrgLogoFilepath1)) + "');printImage.print();", true);


                            ResolveClientUrl(OrgLogoFilepath1);


                        }
                    }
                    else
                    {
                        // Without preview, every file type is simply opened in a new window.
                        ScriptManager.RegisterStartupScript(Page, typeof(Page), "OpenWindow",
                        string.Format("window.open('{0}');", HttpUtility.JavaScriptStringEncode(ResolveClientUrl(OrgLogoFilepath1))), true);
                    }

                }
            }


        }

        /// <summary>
        /// The same FTP transfer as the inbox page's helper, with two differences. The local path
        /// is tempDirPath plus FileName. Every failure returns the current flag: false, or null if
        /// building the first request failed.
        /// </summary>
        public bool? DownloadFile(string FileName, string FtpUrl, string FileNameToDownload, string userName, string password, string tempDirPath)
        {
            bool? flag = false;
            try
            {
                #region Code for check Url
                FtpWebRequest request;

                try
                {
                    // This request is never sent. Only a failure while building it matters, and
                    // that failure sets flag to null.
                    request = (FtpWebRequest)WebRequest.Create(FtpUrl);
                    request.Method = WebRequestMethods.Ftp.DownloadFile;
                    request.Credentials = new NetworkCredential(userName, password);
                    request.UseBinary = true;
                }
                catch (Exception)
                {
                    flag = null;
                }
                #endregion
                #region Download file
                // Maps the virtual folder plus the local name to a physical path. For example,
                // "~/TempFiles/" plus "y.pdf" gives the site's TempFiles\y.pdf.
                string path = HttpContext.Current.Server.MapPath(tempDirPath + FileName);  //path of folder in  server where file will save

                FtpWebRequest Nrequest = (FtpWebRequest)WebRequest.Create(FtpUrl + FileNameToDownload); //url path and filename
                Nrequest.Method = WebRequestMethods.Ftp.DownloadFile;
                Nrequest.Credentials = new NetworkCredential(userName, password);
                Nrequest.UseBinary = true;

                using (FtpWebResponse response = (FtpWebResponse)Nrequest.GetResponse())
                {
                    using (var ReadStream = response.GetResponseStream())
                    using (FileStream WriteStream = new FileStream(path, FileMode.Create))
                    {
                        // Copies in 2048-byte chunks until Read returns 0. FileMode.Create
                        // replaces any earlier copy.
                        Byte[] buffer = new Byte[2048];
                        int Length = ReadStream.Read(buffer, 0, buffer.Length);
                        while (Length > 0)
                        {
                            WriteStream.Write(buffer, 0, Length);
                            Length = ReadStream.Read(buffer, 0, buffer.Length);
                        }
                    }

                    flag = true;
                }
                #endregion



            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                // No status code is examined here, so a missing file and a failed connection both
                // return the same value.
                return flag;

            }
            return flag;

        }
        #endregion


        /// <summary>
        /// Binds the request's values to the details grid and shows its popup. Nothing is cached,
        /// so every click queries again.
        /// </summary>
        private void BindDetailsModalPopup(long Id)
        {
            GridView_RequestDetails.DataSource = null;
            GridView_RequestDetails.DataSource = ReqControl.Select_RequsetValue_ByRequestId(Id);
            GridView_RequestDetails.DataBind();

            ModalPopupExtender_RequestDetails.Show();

        }

        protected void GridView_RequestStatus_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    var item = ((Label)e.Row.FindControl("Lbl_RequestStatus")).Text;

                    // The label holds the bound value as text. Empty or "NULL" becomes the Arabic
                    // word for pending, "True" becomes accepted and "False" becomes rejected; any
                    // other text is left as bound.
                    switch (item)
                    {
                        case "":
                            ((Label)e.Row.FindControl("Lbl_RequestStatus")).Text = "تحت الطلب";
                            break;
                        case "NULL":
                            ((Label)e.Row.FindControl("Lbl_RequestStatus")).Text = "تحت الطلب";
                            break;
                        case "True":
                            ((Label)e.Row.FindControl("Lbl_RequestStatus")).Text = " مقبولة";
                            break;
                        case "False":
                            ((Label)e.Row.FindControl("Lbl_RequestStatus")).Text = "مرفوضة";
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        protected void LinkButton_RequestStatus_Click(object sender, EventArgs e)
        {
            long request_id = Convert.ToInt64((sender as LinkButton).CommandArgument);

            if (request_id > 0)
            {
                BindStatusModalPopup(request_id);
            }
        }
        /// <summary>
        /// Binds the request's trace rows to the status grid and shows that popup.
        /// </summary>
        private void BindStatusModalPopup(long Id)
        {
            GridView_RequestStatus.DataSource = null;
            GridView_RequestStatus.DataSource = ReqControl.Select_AllRequestTrace_ByRequestId(Id);
            GridView_RequestStatus.DataBind();

            ModalPopupExtender_RequestStatus.Show();

        }
        protected void GridView_Requests_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Uses the same text mapping as the status popup, applied to the final-approval
                // label of each request row.
                var item = ((Label)e.Row.FindControl("Label_FinalApprove")).Text;

                switch (item)
                {
                    case "":
                        ((Label)e.Row.FindControl("Label_FinalApprove")).Text = "تحت الطلب";
                        break;
                    case "NULL":
                        ((Label)e.Row.FindControl("Label_FinalApprove")).Text = "تحت الطلب";
                        break;
                    case "True":
                        ((Label)e.Row.FindControl("Label_FinalApprove")).Text = " مقبولة";
                        break;
                    case "False":
                        ((Label)e.Row.FindControl("Label_FinalApprove")).Text = "مرفوضة";
                        break;
                    default:
                        break;
                }
            }
        }
        protected void Lbtn_PostRequest_Click(object sender, EventArgs e)
        {
            string dir = "~/HR/PG_Post_Request.aspx";
            // Response.Redirect ends the current response, so nothing after it in the request
            // runs.
            Response.Redirect(dir);
        }

        protected void LinkButton_ViewRequestStatus_Click(object sender, EventArgs e)
        {
            long request_id = Convert.ToInt64((sender as LinkButton).CommandArgument);

            if (request_id > 0)
            {
                // The main report is built on the trace rows, and the subreport is built on the
                // request's values.
                Reports.RPT_RequestTrace report = new Reports.RPT_RequestTrace();
                report.DataSource = ReqControl.Select_AllRequestTrace_ByRequestId(request_id);

                Reports.Rpt_SubReport_RequestTrace datasorce = new Reports.Rpt_SubReport_RequestTrace();
                datasorce.DataSource = ReqControl.Select_RequsetValue_ByRequestId(request_id);

                report.xrSubreport1.ReportSource = datasorce;

                // The finished report is handed over through the session under the key "Report".
                Session["Report"] = report;
                // Passes the viewer page URL, the window name and the window features for a 750 by
                // 550 resizable window.
                ResponseHelper.Redirect("~/Reports/PG_ReportViewer.aspx",
                                        "mywindow",
                                        "menubar=1,resizable=1,width=750,height=550,scrollBars=1");
            }
        }
        #endregion

    }
}
