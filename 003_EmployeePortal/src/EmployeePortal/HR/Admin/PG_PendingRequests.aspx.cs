/*
 * Code-behind for an approver's page that lists requests waiting on the signed-in employee, lets
 * that employee accept or reject one, and shows the history of the employee's own requests with
 * status and date filters. Each decision loads the approver's trace row for the request and marks
 * it with a status, a reason and a time. It then either ends the request (on acceptance, with an
 * email and an SMS to the requester) or adds a new trace row for the approver of the next workflow
 * step. Search criteria and the confirmation-code switch live in Session, and the chosen request
 * ids live in ViewState between postbacks. Attachments are copied from an FTP store into a temp
 * folder before the browser opens them, either from a postback handler or from a static page
 * method that returns a URL or a status code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Security;
using System.Runtime.InteropServices;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using System.Net.Mail;
using BusinessControllers;
using DataLayer;
using HRMS_CMS;
using DevExpress.Web.ASPxGridView;
using System.Net;
using System.IO;
using Shared;
using EmployeePortal.Reports;
using HRMS.Common.CommonClasses;
using BusinessControllers.Controllers;
using Telerik.Web.UI;
using SecurityModule;

namespace EmployeePortal.HR.Admin
{
    public class PG_PendingRequests : System.Web.UI.Page
    {
        /// <summary>
        /// Server controls declared in the page markup; ASP.NET assigns them before Page_Load, and
        /// the handlers below bind, show and hide them.
        /// </summary>
        protected ScriptManager ScriptManager1;
        protected UpdateProgress UpdateProgress1;
        protected UpdatePanel UpdatePanel1;
        protected Label Label_1;
        protected Label lbl_RequestsSent;
        protected GridView GridView_PendingRequests;
        protected RadWindow RadWindow1;
        protected RadBinaryImage RadBinaryImage1;
        protected Panel Panel_details;
        protected LinkButton linkButton_Close;
        protected GridView GridView_Details;
        protected GridView GridView_Position;
        protected Panel Panel_Excute;
        protected LinkButton linkButton1;
        protected GridView GridView_RequestStatus;
        protected Label Label_Reason;
        protected TextBox txt_Reason;
        protected Label Label3;
        protected Label Label2;
        protected TextBox TextBox_ConfirmCode;
        protected RequiredFieldValidator ConfirmValidator;
        protected LinkButton Button_Resend;
        protected LinkButton Lbtn_AcceptRequest;
        protected LinkButton Lbtn_RejectRequest;
        protected Button Button1;
        protected ModalPopupExtender ModalPopupExtender_RequestDetails;
        protected Button Button2;
        protected ModalPopupExtender ModalPopupExtender_RequestExcute;
        protected Button Button3;
        protected Panel Panel_Controls;
        protected RadNotification RadNotification1;
        protected Label Label6;
        protected Label Label5;
        protected DropDownList DropDownList_ExcutionStatus;
        protected Label Label_Req_Trace_DateFrom;
        /// <summary>
        /// Date pickers with Hijri and Gregorian entry; the search handler reads only their
        /// Gregorian text and their selected date.
        /// </summary>
        protected EmployeePortal.HR.UserControl.HijriGregDatePicker HijirCalender_From;
        protected Label Label_Req_Trace_DateTo;
        protected EmployeePortal.HR.UserControl.HijriGregDatePicker HijriCalenderDrp_ToDate;
        protected LinkButton LinkButton_Search;
        protected LinkButton LinkButton_VieawAll;
        protected GridView GridView_RequestTrace;

        #region الاعلانات

        /// <summary>
        /// Used only in InitializeCulture, so the portal culture is applied before the page
        /// processes its controls.
        /// </summary>
        readonly  HRMS_CMS.PortalLocalization _PortalLocalization = new HRMS_CMS.PortalLocalization();
        /// <summary>
        /// Every controller is created per page instance, so each request of the page works with
        /// its own set of controllers.
        /// </summary>
        RequestsController _requestsController = new RequestsController();
        EmployeeController _employeeController = new EmployeeController();
        DepartmentController _departmentController = new DepartmentController();
        AttendanceController _AttendanceController = new AttendanceController();
        /// <summary>
        /// Set by AcceptRequest and RejectRequest to the trace being decided; CreateMail reads its
        /// Employee_Request, so it must be loaded before CreateMail runs.
        /// </summary>
        DataLayer.Request_Trace request_Trace;
        /// <summary>
        /// Scratch holder for the position used to find the next approver in AcceptRequest and
        /// RejectRequest.
        /// </summary>
        DataLayer.Employee_Position employee_Position;
        /// <summary>
        /// Workflow step of the trace being decided; its Req_WF_Accept and Req_WF_Reject ids point
        /// at the next step for each outcome, and null means that outcome ends the request.
        /// </summary>
        DataLayer.Request_WorkFlow request_WorkFlow;
        Branch_Department _Branch_Department = new Branch_Department();
        /// <summary>
        /// Entity context queried directly by BindEmpPostionGridview for department head counts,
        /// apart from the controllers.
        /// </summary>
        HRMSNewEntities context = new HRMSNewEntities();

        /// <summary>
        /// Branch settings by id: 15 is the sender address, 16 the port value and 17 the mail
        /// server for CreateMail, and 40 is the confirmation-code switch read in Page_Load.
        /// </summary>
        OrganizationSettingsController _organizationSettingsController = new OrganizationSettingsController();
        /// <summary>
        /// Setting 1 is the FTP base folder, and settings 2 and 3 are the FTP user name and
        /// password passed to the download methods.
        /// </summary>
        readonly BranchSettingsController _configurationsController = new BranchSettingsController();

        SecurityBusinessControllers.OrganizationController _OrganizationController = new SecurityBusinessControllers.OrganizationController();
        /// <summary>
        /// Virtual temp folder under the site root; downloaded attachments are written here and
        /// browser URLs are built from it.
        /// </summary>
        string OrgLogoFileLocalTempPath = "~/TempFiles/";
    
        #endregion

        /// <summary>
        /// The culture is set before base.InitializeCulture, so resource lookups for this request
        /// already see it.
        /// </summary>
        protected override void InitializeCulture()
        {
            _PortalLocalization.InitializeCultureLocalization();
            base.InitializeCulture();
        }

        /// <summary>
        /// Kept in Session, so the value read on first load survives postbacks; it reads as false
        /// when the key is absent.
        /// </summary>
        public bool ExecuteRequestRequireConfirming
        {
            get
            {
                return Session["ExecuteRequestRequireConfirming"] != null && (bool)Session["ExecuteRequestRequireConfirming"];
            }
            set
            {
                Session["ExecuteRequestRequireConfirming"] = value;
            }
        }

        /// <summary>
        /// Binds the pending list, then the employee's own trace list. Any exception is swallowed,
        /// so a failure in BindGrid also skips the trace list and the page renders with whatever
        /// was already bound.
        /// </summary>
        void LoadFunctions()
        {
            try
            {
                BindGrid();
                BindGridView_RequestTrace();
            }
            catch { }
        }


        /// <summary>
        /// Rebinds the pending grid from the controller on each page change rather than from the
        /// Session copy kept by BindGrid.
        /// </summary>
        protected void GridView_PendingRequests_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView_PendingRequests.PageIndex = e.NewPageIndex;
            BindGrid();
        }

        #region الطلب الخاص بي

        /// <summary>
        /// Binds every trace of the signed-in employee's own requests, with no filter.
        /// </summary>
        public void BindGridView_RequestTrace()
        {
        // Marks the list as unfiltered, so GridView_Requests_PageIndexChanging pages through this
        // method instead of repeating a search.
        Session["Search_Or_All"] = "1";
     
        GridView_RequestTrace.DataSource = null;
            

              
            Emp_Request_Attachment AttachmentNullObject = new Emp_Request_Attachment();
            // SessionData.Employee_ID must hold a value, because .Value on an empty nullable
            // throws InvalidOperationException.
            var _temp = _requestsController.SelectAllEmpReqTrace(Convert.ToInt64(HRMS.Common.CommonClasses.SessionData.Employee_ID.Value));

            foreach (Request_Trace item in _temp)
            {
                // Each row gets its newest attachment (the last one in collection order) in
                // Emp_Request_Attachment1. When there is none it gets the one empty placeholder
                // created above, which is shared by all such rows, so every row has an attachment
                // object to bind.
                if (item.Employee_Request.Emp_Request_Attachment == null || item.Employee_Request.Emp_Request_Attachment.Count == 0)
                    item.Employee_Request.Emp_Request_Attachment1 = AttachmentNullObject;
                else
                    item.Employee_Request.Emp_Request_Attachment1 = item.Employee_Request.Emp_Request_Attachment.ToList().LastOrDefault();
            
            }
            
            GridView_RequestTrace.DataSource = _temp;
            GridView_RequestTrace.DataBind();
        }
        #endregion

        /// <summary>
        /// Paging must rebind from the same source the user last chose: either the full list, or
        /// the search with its criteria restored from Session.
        /// </summary>
        protected void GridView_Requests_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            #region Declaretion

            DateTime? DateFrom = null;
            DateTime? DateTo = null; ;
            bool? excuted = null;
          

            #endregion

            GridView_RequestTrace.PageIndex = e.NewPageIndex;
          
            // Search_Or_All is "1" after a full bind and "0" after a search that passed
            // validation.
            if (Session["Search_Or_All"] == "1")
                  BindGridView_RequestTrace();
            else
            {
                if (Session["excuted"] != null)
                    excuted = (bool)Session["excuted"];
                // The dates were stored as boxed DateTime values; they make a round trip through
                // ToString and DateTime.Parse under the current culture.
                if (Session["DateFrom"] != null)
                    DateFrom = DateTime.Parse(Session["DateFrom"].ToString());
                if (Session["DateTo"] != null)
                    DateTo = DateTime.Parse(Session["DateTo"].ToString());
                BindSearchGrid(excuted, DateFrom, DateTo);
            }
        }


        /// <summary>
        /// Replaces the raw FinalApprove text of each data row with a display word. Empty text or
        /// "NULL" becomes the pending word, "True" the accepted word and "False" the rejected word;
        /// any other text is left as it is.
        /// </summary>
        protected void GridView_Requests_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {

                // Cell 0 must hold the numeric request id, because Convert.ToInt64 throws on any
                // other text.
                string Id = e.Row.Cells[0].Text;
                var _TraceReason = _requestsController.Select_AllRequestTrace_ByRequestId(Convert.ToInt64(Id));
                switch (((Label)e.Row.FindControl("Label_FinalApprove")).Text)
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
                }
            }
        }

        /// <summary>
        /// Validates the chosen filters, saves them in Session for paging, and binds the
        /// own-requests grid with the search results.
        /// </summary>
        protected void LinkButton_Search_Click(object sender, EventArgs e)
        {
            #region دقالرة
            bool? excuted = null;
       
            DateTime? Date_From = null;
            DateTime? Date_To = null;  
            #endregion

            // Index 0 is the no-filter entry. Value "1" filters on executed requests, "2" on
            // requests not executed, and any other value leaves the filter null.
            if (DropDownList_ExcutionStatus.SelectedIndex > 0)
            {
                if (DropDownList_ExcutionStatus.SelectedValue == "1")
                    excuted = true;
                if (DropDownList_ExcutionStatus.SelectedValue == "2")
                    excuted = false;
            }

            var cookie = System.Web.HttpContext.Current.Request.Cookies["Culture"];

          

            // Either text form of DateTime.MinValue, or an empty Gregorian text, counts as no
            // date, so that end of the range stays null.
            if (HijirCalender_From.SelectedCalendareDate.ToString() != "0001-01-01T00:00:00" && HijirCalender_From.SelectedCalendareDate.ToString() != "1/1/0001 12:00:00 AM" && HijirCalender_From.getGregorianDateText != "")
            {
                // The Gregorian text is parsed strictly as two-digit day, two-digit month and
                // four-digit year, separated by slashes; any other shape throws FormatException.
                Date_From = System.DateTime.ParseExact(HijirCalender_From.getGregorianDateText, "dd/MM/yyyy", new System.Globalization.CultureInfo("en-US"));
            }

            if (HijriCalenderDrp_ToDate.SelectedCalendareDate.ToString() != "0001-01-01T00:00:00" && HijriCalenderDrp_ToDate.SelectedCalendareDate.ToString() != "1/1/0001 12:00:00 AM" && HijriCalenderDrp_ToDate.getGregorianDateText != "")
            {
                Date_To = System.DateTime.ParseExact(HijriCalenderDrp_ToDate.getGregorianDateText, "dd/MM/yyyy", new System.Globalization.CultureInfo("en-US"));
            }

            // The range is checked only when both ends are set; a single date or none goes
            // straight to the search.
            if (Date_To.HasValue && Date_From.HasValue)
            {
                if (Date_To < Date_From)
                {
                    // Every branch uses the Arabic title. Culture id "1" gets the English text,
                    // while "0", any other value or a missing cookie gets the Arabic text.
                    if (cookie != null)
                    {


                        string culture = Convert.ToString(cookie["CultureID"]);
                        if (culture == "1")
                        {
                            RadNotification1.Title = "خطأ";
                            RadNotification1.Text = "start date is greatr than end date";
                            RadNotification1.ContentIcon = "warning";
                            RadNotification1.TitleIcon = "warning";
                            RadNotification1.Show();

                        }
                        else if (culture == "0")
                        {
                            RadNotification1.Title = "خطأ";
                            RadNotification1.Text = "تاريخ البدأ كبر من تاريخ الانتهاء";
                            RadNotification1.ContentIcon = "warning";
                            RadNotification1.TitleIcon = "warning";
                            RadNotification1.Show();

                        }
                        else
                        {
                            RadNotification1.Title = "خطأ";
                            RadNotification1.Text = "تاريخ البدأ كبر من تاريخ الانتهاء";
                            RadNotification1.ContentIcon = "warning";
                            RadNotification1.TitleIcon = "warning";
                            RadNotification1.Show();

                        }

                    }

                    else
                    {
                        RadNotification1.Title = "خطأ";
                        RadNotification1.Text = "تاريخ البدأ كبر من تاريخ الانتهاء";
                        RadNotification1.ContentIcon = "warning";
                        RadNotification1.TitleIcon = "warning";
                        RadNotification1.Show();
                    }

                    // Returning here leaves the Session criteria and the grid as they were.
                    return;


                }

            }
            // The criteria are saved only after validation, so the paging handler reuses exactly
            // what was searched.
            Session["Search_Or_All"] = "0";
            Session["excuted"] = excuted;
            
            Session["DateFrom"] = Date_From;
            Session["DateTo"] = Date_To;
            BindSearchGrid(excuted, Date_From, Date_To);
        }

        /// <summary>
        /// This method is use to get the link of an attachment, downloading it first when needed.
        /// </summary>
        /// <param name="filePath">The attachment path on the server.</param>
        /// <param name="str1">The attachment file name.</param>
        /// <returns>The attachment url, or an error code.</returns>
        [WebMethod]
        public static string DownloadAttachment1(string filePath,string str1, bool preview = false)
        {
            #region Declaration
            // A static page method has no page instance, so the controllers and the temp path are
            // created locally instead of using the fields.
            EmployeeController _employeeController = new EmployeeController();
            DomainController _domainController = new DomainController();
            BranchSettingsController _configurationsController = new BranchSettingsController();
            string OrgLogoFileLocalTempPath = "~/TempFiles/";
            // Starts as false. DownloadFile1 returns null when the FTP address can't be used,
            // false on any other failure and true on success.
            bool? DownloadFileResult = false;
            string errorString = null;
            #endregion

            // An empty filePath, or a session without Organization_ID, makes the method return
            // null. A null filePath throws here.
            if (filePath.Length > 0)
            {
                string fileNameInFolder = filePath;
                if (SessionData.Organization_ID != null)
                {
                    string EmployeeImagesPath = _configurationsController.SelectByID(1).Branch_Sett_Value + "//EMPIMAGES/";
                    // When either name already exists in the temp folder, no download happens. If
                    // both exist, the str1 check runs last, so its URL is the one returned.
                    if (System.IO.File.Exists(OrgLogoFileLocalTempPath + fileNameInFolder) || System.IO.File.Exists(OrgLogoFileLocalTempPath + str1))
                    {
                        if(System.IO.File.Exists(OrgLogoFileLocalTempPath+fileNameInFolder))
                        errorString = (HttpContext.Current.Handler as Page).ResolveUrl(OrgLogoFileLocalTempPath + fileNameInFolder);
                        if (System.IO.File.Exists(OrgLogoFileLocalTempPath + str1))
                        errorString = (HttpContext.Current.Handler as Page).ResolveUrl(OrgLogoFileLocalTempPath + str1);
                    }
                    else
                    {
                        var cookie = System.Web.HttpContext.Current.Request.Cookies["Culture"];

                        // The FTP base is setting 1 plus "//EMPIMAGES/", and the credentials are
                        // settings 2 and 3. The file is fetched by filePath and saved in the temp
                        // folder under str1.
                        DownloadFileResult = DownloadFile1(str1, EmployeeImagesPath, filePath, _configurationsController.SelectByID(2).Branch_Sett_Value,
                            _configurationsController.SelectByID(3).Branch_Sett_Value, OrgLogoFileLocalTempPath);
                        // Status codes are returned instead of a URL. A null result gives "3" for
                        // culture "0" and "2" otherwise, or "-1" without a culture cookie. A false
                        // result gives "0" for culture "0" and "1" otherwise, or null without a
                        // cookie.
                        if (DownloadFileResult == null)
                        {
                            errorString = "-1";
                            if (cookie != null)
                            {


                                string culture = Convert.ToString(cookie["CultureID"]);
                                if (culture == "1")
                                {
                                    errorString = "2";
                                }
                                else if (culture == "0")
                                {
                                    errorString = "3";
                                }
                                else
                                {
                                    errorString = "2";
                                }

                            }

                        }
                        else if (DownloadFileResult == false)
                        {
                            if (cookie != null)
                            {


                                string culture = Convert.ToString(cookie["CultureID"]);
                                if (culture == "1")
                                {
                                    errorString = "1";
                                }
                                else if (culture == "0")
                                {
                                    errorString = "0";

                                }
                                else
                                {
                                    errorString = "1";
                                }

                            }

                        }
                        else
                        {
                            // On success the caller gets the site-relative URL of the temp file
                            // just written under str1.
                            errorString = (HttpContext.Current.Handler as Page).ResolveUrl(OrgLogoFileLocalTempPath + str1);
                           
                        }

                    }


                    string localPath = OrgLogoFileLocalTempPath + filePath;

                }

            }



            return errorString;

        }//DownloadAttachment

        /// <summary>
        /// This method is use to bind the request trace grid with the search results.
        /// </summary>
        private void BindSearchGrid(bool? excuted,DateTime? Date_From,DateTime? Date_To)
        {
            // Prepares attachments the same way as BindGridView_RequestTrace, but the rows come
            // from searchRequestsTrace with the executed flag and the date range. The grid is
            // bound empty once before the query runs.
            GridView_RequestTrace.DataSource = null;
            
            Emp_Request_Attachment AttachmentNullObject = new Emp_Request_Attachment();
            GridView_RequestTrace.DataBind();

            var _temp = _requestsController.searchRequestsTrace(excuted,  Convert.ToInt64(HRMS.Common.CommonClasses.SessionData.Employee_ID.Value), Date_From, Date_To);

            foreach (Request_Trace item in _temp)
            {
                if (item.Employee_Request.Emp_Request_Attachment == null || item.Employee_Request.Emp_Request_Attachment.Count == 0)
                    item.Employee_Request.Emp_Request_Attachment1 = AttachmentNullObject;
                else
                    item.Employee_Request.Emp_Request_Attachment1 = item.Employee_Request.Emp_Request_Attachment.ToList().LastOrDefault();

            }
            GridView_RequestTrace.DataSource = _temp;
            GridView_RequestTrace.DataBind();
        }


        /// <summary>
        /// Loads the requests waiting on the signed-in employee and fills Emp_Request_Attachment1
        /// as the trace lists do. Besides binding the list, it stores it in Session under the
        /// grid's name.
        /// </summary>
        private void BindGrid()
        {
            

                GridView_PendingRequests.DataSource = null;
            
           
            Emp_Request_Attachment AttachmentNullObject = new Emp_Request_Attachment();
            var _requests = _requestsController.SelectAllPendingReq(Convert.ToInt64(HRMS.Common.CommonClasses.SessionData.Employee_ID.Value));

            foreach (Employee_Request item in _requests)
            {
                if (item.Emp_Request_Attachment == null || item.Emp_Request_Attachment.Count == 0)
                    item.Emp_Request_Attachment1 = AttachmentNullObject;
                else
                    item.Emp_Request_Attachment1 = item.Emp_Request_Attachment.ToList().LastOrDefault();

            }

            Session["GridView_PendingRequests"] = _requests;
            GridView_PendingRequests.DataSource = _requests;
            GridView_PendingRequests.DataBind();
            
          

        }

      
        /// <summary>
        /// Resets the status dropdown to "-1" and clears both pickers, then rebinds the full list.
        /// That rebind also sets Search_Or_All back to "1", so paging stops reusing the old search.
        /// </summary>
        protected void LinkButton_VieawAll_Click(object sender, EventArgs e)
        {
            DropDownList_ExcutionStatus.SelectedValue = "-1";
            HijirCalender_From.Clear();
            HijriCalenderDrp_ToDate.Clear();
            BindGridView_RequestTrace();
        }

        /// <summary>
        /// CommandArgument is expected as "folder;file". Part 0 is the FTP-relative path to fetch
        /// and part 1 the local temp name; fewer than two parts throws IndexOutOfRangeException.
        /// </summary>
        protected void LinkButton_Prev_OnClick(object sender, EventArgs e)
        {
            LinkButton lnk = sender as LinkButton;
            string fname = null;
            string folderpath = null;
            if (lnk != null)
            {
                GridViewRow gvr = lnk.NamingContainer as GridViewRow;
                if (gvr != null)
                {
                    // The row's file label is kept in ViewState, with spaces replaced by
                    // underscores.
                    ViewState["name"] = ((Label)gvr.FindControl("Label_Filename")).Text.Replace(" ", "_");
                }

                string[] commandArgs = lnk.CommandArgument.Split(new string[] { ";" }, StringSplitOptions.None);
                folderpath = commandArgs[0];
                fname = commandArgs[1];
            }

     
            // Nothing happens when the sender is not a LinkButton, because folderpath then stays
            // null.
            if (folderpath != null)
                DownloadAttachment(folderpath, fname, true);
            
 
        }

     
        /// <summary>
        /// Postback counterpart of DownloadAttachment1. It makes sure the file is in the temp
        /// folder, reports FTP problems through RadNotification1, then opens the file on the client
        /// with a startup script.
        /// </summary>
        private void DownloadAttachment(string filePath, string Filename, bool preview = false)
        {

            bool? DownloadFileResult = false;

            if (filePath.Length > 0)
            {
                string fileNameInFolder = filePath;
                if (HRMS.Common.CommonClasses.SessionData.Organization_ID != null)
                {
                    string EmployeeImagesPath = _configurationsController.SelectByID(1).Branch_Sett_Value + "//EMPIMAGES/";
                    // A download is tried only when filePath is not already present in the temp
                    // folder; otherwise the existing file is opened directly.
                    if (!System.IO.File.Exists(OrgLogoFileLocalTempPath + fileNameInFolder))
                    {
                        var cookie = System.Web.HttpContext.Current.Request.Cookies["Culture"];

                        DownloadFileResult = DownloadFile(Filename, EmployeeImagesPath, filePath, _configurationsController.SelectByID(2).Branch_Sett_Value,
                            _configurationsController.SelectByID(3).Branch_Sett_Value, OrgLogoFileLocalTempPath);
                        // Null means the FTP address could not be used, and false means the
                        // transfer failed. Each message depends on the culture cookie, and the
                        // early return happens only when the cookie exists; without it, no message
                        // is shown and the method goes on to the open step.
                        if (DownloadFileResult == null)
                        {
                            if (cookie != null)
                            {


                                string culture = Convert.ToString(cookie["CultureID"]);
                                if (culture == "1")
                                {
                                    RadNotification1.Title = "Error";
                                    RadNotification1.Text = "Sorry, FTP server connection is not established";
                                    RadNotification1.ContentIcon = "warning";
                                    RadNotification1.TitleIcon = "warning";
                                    RadNotification1.Show();

                                }
                                else if (culture == "0")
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
                        else if (!Convert.ToBoolean(DownloadFileResult))
                        {
                            if (cookie != null)
                            {


                                string culture = Convert.ToString(cookie["CultureID"]);
                                if (culture == "1")
                                {
                                    RadNotification1.Title = "Attention";
                                    RadNotification1.Text = "Sorry, This File is Not Exist,please try to upload it again";
                                    RadNotification1.ContentIcon = "warning";
                                    RadNotification1.TitleIcon = "warning";
                                    RadNotification1.Show();

                                }
                                else if (culture == "0")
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


                    string localPath = OrgLogoFileLocalTempPath + filePath;

                    string FullPath = OrgLogoFileLocalTempPath + Filename;




                    // In preview, .xlsx, .pdf, .docx and .doc files open in a new window. Any
                    // other extension, compared case-sensitively so ".PDF" also lands here, is
                    // treated as an image: RadBinaryImage1 points at it, and a new window opens
                    // and prints it.
                    if (preview)
                    {
                        string fileExtension = System.IO.Path.GetExtension(FullPath);

                        if (fileExtension == ".xlsx" || fileExtension == ".pdf" || fileExtension == ".docx" || fileExtension == ".doc")
                        {
                            ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "OpenWindow", string.Format("window.open('{0}');", ResolveClientUrl(FullPath)), true);
                            return;
                        }
                        else
                        {
                         
                            RadBinaryImage1.ImageUrl = FullPath;
                            RadBinaryImage1.SavedImageName = Filename;

                            string script = "function f(){$find(\"" + RadWindow1.ClientID + "\").show(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                            // Add the script to the Page and tell the ScriptManager to run it during an async postback
                            ScriptManager.RegisterStartupScript(RadBinaryImage1, typeof(Page), "OpenWindow", "var printImage=window.open('" + this.ResolveClientUrl(FullPath) + "');printImage.print();", true);
                            ResolveClientUrl(FullPath);
                            return;
                        }
                    }
                    else
                    {
                        // Without preview, every file type opens in a new window in the same way.
                        ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "OpenWindow", string.Format("window.open('{0}');", ResolveClientUrl(FullPath)), true);
                    }
                }
            }

        }//DownloadAttachment


        /// <summary>
        /// This method is use to download an image.
        /// </summary>
        /// <param name="FileNameToDownload">An image that you want to be downloaded.</param>
        /// <returns>True if downloaded successfully.</returns>
        public bool? DownloadFile(string FileName, string FtpUrl, string FileNameToDownload, string userName, string password, string tempDirPath)
        {
            #region Declaration
            // Stays false unless changed. It becomes null only when the request for the bare
            // FtpUrl can't be created, for example from an empty or malformed setting, or from a
            // scheme other than ftp that fails the FtpWebRequest cast.
            bool? isSuccessed = false;
            // The local target is the temp folder plus FileName, mapped to a physical path, so
            // FileName rather than the FTP name decides where the bytes land.
            string localpath = System.Web.HttpContext.Current.Server.MapPath(tempDirPath + FileName);
            #endregion

            try
            {
                // A target that resolves outside the mapped temp folder, such as a name with "..\"
                // segments, returns false before any network call.
                if (!IsInsideFolder(localpath, System.Web.HttpContext.Current.Server.MapPath(tempDirPath)))
                    return isSuccessed;

                #region Check File if Exist

                FtpWebRequest request;
                try
                {
                    request = (FtpWebRequest)WebRequest.Create(FtpUrl);
                    request.Method = WebRequestMethods.Ftp.DownloadFile;
                    request.Credentials = new NetworkCredential(userName, password);
                    request.UseBinary = true;
                }
                catch (Exception ex)
                {
                    isSuccessed = null;

                }
                #endregion
                // The transfer joins FtpUrl and FileNameToDownload by plain concatenation; the
                // callers pass a base that ends in "/".
                FtpWebRequest request1 = (FtpWebRequest)WebRequest.Create(FtpUrl + FileNameToDownload);
                request1.Method = WebRequestMethods.Ftp.DownloadFile;
                request1.Credentials = new NetworkCredential(userName, password);
                request1.UseBinary = true;

                // FileMode.Create overwrites any earlier copy. The body is copied in 2048-byte
                // chunks until Read returns 0, which marks the end of the stream.
                using (FtpWebResponse response = (FtpWebResponse)request1.GetResponse())
                {
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        using (FileStream fs = new FileStream(localpath, FileMode.Create))
                        {
                            byte[] buffer = new byte[2048];
                            int read = responseStream.Read(buffer, 0, buffer.Length);
                            while (read > 0)
                            {
                                fs.Write(buffer, 0, read);
                                read = responseStream.Read(buffer, 0, buffer.Length);
                            }
                            //Stream writes the streamed data into the file stream buffer and read the 
                            //next chunck of stream and assign it to buffer and then write the file stream to 
                            //the file.
                        }
                    }
                    isSuccessed = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including an FTP error response thrown by GetResponse, returns the
                // current value: false normally, or null after the first request could not be
                // created.
                System.Console.WriteLine(ex.Message);


                return isSuccessed;


            }

            return isSuccessed;
        }//DownloadFile


        /// <summary>
        /// This method is use to download an image.
        /// </summary>
        /// <param name="FileNameToDownload">An image that you want to be downloaded.</param>
        /// <returns>True if downloaded successfully.</returns>
        public static bool? DownloadFile1(string FileName, string FtpUrl, string FileNameToDownload, string userName, string password, string tempDirPath)
        {
            #region Declaration
            bool? isSuccessed = false;
            string localpath = System.Web.HttpContext.Current.Server.MapPath(tempDirPath + FileName);
            #endregion

            try
            {
                // Besides the temp-folder check, the FTP name is URL-unescaped and refused if it
                // contains / or \. For example, "a%2Fb.pdf" unescapes to "a/b.pdf" and returns
                // false without any request.
                if (!IsInsideFolder(localpath, System.Web.HttpContext.Current.Server.MapPath(tempDirPath)) || Uri.UnescapeDataString(FileNameToDownload).IndexOfAny(new[] { '/', '\\' }) >= 0)
                    return isSuccessed;

                #region Check File if Exist

                FtpWebRequest request;
                try
                {
                    request = (FtpWebRequest)WebRequest.Create(FtpUrl);
                    request.Method = WebRequestMethods.Ftp.DownloadFile;
                    request.Credentials = new NetworkCredential(userName, password);
                    request.UseBinary = true;
                }
                catch (Exception ex)
                {
                    isSuccessed = null;
                }
                #endregion
                // From here on, the method matches DownloadFile step for step and gives the same
                // result values.
                FtpWebRequest request1 = (FtpWebRequest)WebRequest.Create(FtpUrl + FileNameToDownload);
                request1.Method = WebRequestMethods.Ftp.DownloadFile;
                request1.Credentials = new NetworkCredential(userName, password);
                request1.UseBinary = true;

                using (FtpWebResponse response = (FtpWebResponse)request1.GetResponse())
                {
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        using (FileStream fs = new FileStream(localpath, FileMode.Create))
                        {
                            byte[] buffer = new byte[2048];
                            int read = responseStream.Read(buffer, 0, buffer.Length);
                            while (read > 0)
                            {
                                fs.Write(buffer, 0, read);
                                read = responseStream.Read(buffer, 0, buffer.Length);
                            }
                            //Stream writes the streamed data into the file stream buffer and read the 
                            //next chunck of stream and assign it to buffer and then write the file stream to 
                            //the file.
                        }
                    }
                    isSuccessed = true;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);


                return isSuccessed;


            }

            return isSuccessed;
        }//DownloadFile

        /// <summary>
        /// Normalizes both paths with Path.GetFullPath and gives the folder exactly one trailing
        /// separator, so a sibling folder such as "TempFiles2" does not match the "TempFiles\"
        /// prefix. The comparison ignores case.
        /// </summary>
        private static bool IsInsideFolder(string path, string folder)
        {
            string fullFolder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// This method is use to bind and open request details modal popup.
        /// </summary>
        /// <param name="Id">Request Id.</param>
        /// <param name="EmployeeID">Employee Id.</param>
        private void BindDetailsModalPopup(long Id, long EmployeeID)
        {
            // Fills the request's attribute values and the requester's position summary before the
            // popup is shown, so both grids are bound when it opens.
            GridView_Details.DataSource = null;
            GridView_Details.DataSource = _requestsController.Select_RequsetValue_ByRequestId(Id);
            GridView_Details.DataBind();
            BindEmpPostionGridview(EmployeeID);
            ModalPopupExtender_RequestDetails.Show();
        }

        /// <summary>
        /// This method is use to bind an employee current position.
        /// </summary>
        /// <param name="EmployeeID">Employee Id.</param>
        private void BindEmpPostionGridview(long EmployeeID)
        {
            GridView_Position.DataSource = null;
            var _Position = _employeeController.SelectEmployeePositionsByEmpID(EmployeeID);
            // The position rows become a DataTable through reflection, so four computed columns
            // can be added. With no positions, the table has only those four columns and no rows.
            DataTable _PositionDTable = new DataTable();
            _PositionDTable = LINQToDataTable(_Position);
            _PositionDTable.Columns.Add("EmpShift");
            _PositionDTable.Columns.Add("EmpCount");
            _PositionDTable.Columns.Add("empInVacation");
            _PositionDTable.Columns.Add("empnotInVacation");

            try
            {
                // The department comes from the requester's first position. It is null when there
                // is none, and then the counts below cover every active employee of the branch.
                var DepartmentId = _Position.Where(a => a.FK_Emp_ID == EmployeeID).Select(a => a.Branch_Department.FK_Dept_ID).FirstOrDefault();

              

                #region Reauest of Vacation

              
                // All vacations are fetched once and then filtered in memory for each employee
                // below.
                var all = _employeeController.SearchVacationByEmpId(null, null, null);
                #endregion


               // Counts active employees of the session's organization and branch who hold an
               // active position in that department.
               var x = ( from Employee in context.Employees
                          where Employee.FK_Org_ID == HRMS.Common.CommonClasses.SessionData.Organization_ID && Employee.Emp_Status==true &&
                      Employee.FK_Branch_ID == HRMS.Common.CommonClasses.SessionData.Branch_ID
                          &&(Employee.Employee_Position.Any(p => p.Branch_Department.FK_Dept_ID == DepartmentId && p.Emp_Position_IsActive == true && p.Emp_Position_Status == true) || DepartmentId == null)
                          select new {  Employeeids = Employee.Emp_ID } ).Count();


         
                int outside = 0;
                int insidevaction = 0;
                var emp = ( from Employee in context.Employees
                                where Employee.FK_Org_ID == HRMS.Common.CommonClasses.SessionData.Organization_ID && Employee.Emp_Status==true
                    && Employee.FK_Branch_ID == HRMS.Common.CommonClasses.SessionData.Branch_ID
                            && (Employee.Employee_Position.Any(p => p.Branch_Department.FK_Dept_ID == DepartmentId && p.Emp_Position_IsActive == true && p.Emp_Position_Status == true) || DepartmentId == null)
                            select new { Employeeids = Employee.Emp_ID });
                              
                foreach (var item in emp)
                {
                    // An employee counts as on vacation when a record starts at or before now and
                    // ends on or after today's date. For example, 10 matching employees with 3
                    // such records give EmpCount 10, empInVacation 3 and empnotInVacation 7.
                    var result = all.Where(a => a.FK_Emp_ID == item.Employeeids
                                        && a.Vac_Date_Start <= System.DateTime.Now &&
                                        a.Vac_Date_End >= System.DateTime.Now.Date);
                    if (result.Count() > 0)
                    {
                        insidevaction++;
                        
                    }
                    else
                    {
                        outside++;

                    }
                }
                var _Shift = _AttendanceController.SelectAllShiftEmployeeByID(EmployeeID);
                // The computed values go into the first row only; any other position rows keep
                // those columns empty. The shift name is set only when a shift record is found.
                if ((_PositionDTable != null) && (_PositionDTable.Rows.Count > 0))
                {
                    if (_Shift != null)
                        _PositionDTable.Rows[0]["EmpShift"] = _Shift.Shift.Shift_Name;
                    _PositionDTable.Rows[0]["EmpCount"] = x;
                    _PositionDTable.Rows[0]["empInVacation"] = insidevaction;
                    _PositionDTable.Rows[0]["empnotInVacation"] = outside;
                }
                GridView_Position.DataSource = _PositionDTable;
                GridView_Position.DataBind();
            }

            catch (Exception ex)
            {
                // Any failure shows the exception message and leaves the position grid without a
                // new DataBind for this postback.
                RadNotification1.Title = "خطأ";
                RadNotification1.Text = ex.Message;
                RadNotification1.ContentIcon = "warning";
                RadNotification1.TitleIcon = "warning";
                RadNotification1.Show();
            }
        }

        /// <summary>
        /// This method is use to Accept Request.
        /// </summary>
        private void AcceptRequest()
        {
            // RId is the request id stored by LinkButton_Excute_Click. Without it, the method only
            // hides the popup and rebinds the grids.
            if (ViewState["RId"] != null)
            {

                // With confirming on, the typed code must exactly equal the current user's
                // ConfirmCode; a mismatch stops before anything is loaded or changed.
                if (ExecuteRequestRequireConfirming && TextBox_ConfirmCode.Text != SecurityModule.SecurityModuleWeb.CurrentUser.ConfirmCode)
                {
                    RadNotification1.Title = "خطأ";
                    RadNotification1.Text = "الرمز التأكيدي غير صحيح!";
                    RadNotification1.ContentIcon = "warning";
                    RadNotification1.TitleIcon = "warning";
                    RadNotification1.Show();
                    return;
                }

                long? employeeId = null;

                // Loads the trace row assigned to the signed-in employee for this request, then
                // that trace's workflow step.
                request_Trace = _requestsController.Select_RequestTrace_ByID(Convert.ToInt64(ViewState["RId"]), Convert.ToInt64(SessionData.Employee_ID));
                request_WorkFlow = _requestsController.Select_RequestWorkFlow_ByID(request_Trace.FK_Req_WF_ID);
                // A step with Req_WF_Accept has a next step, so the current trace is closed and a
                // new trace is opened for that step's approver. Without Req_WF_Accept, this
                // acceptance is final.
                if (request_WorkFlow.Req_WF_Accept != null)
                {
                    DataLayer.Request_WorkFlow _WorkFlow;
                    DataLayer.Request_WorkFlow _WorkFlow2;
                    _WorkFlow = _requestsController.Select_RequestWorkFlow_ByID(request_Trace.FK_Req_WF_ID); ;
                    _WorkFlow2 = _WorkFlow.Req_WF_Accept != null ? _requestsController.GetRequestWorkFlowById(_WorkFlow.Req_WF_Accept.Value) : null;
                    if (_WorkFlow2 != null)
                    {
                        // The next approver depends on the kind of the next step, checked in this
                        // order: the department head of the requester's first position, the
                        // requester's direct manager, a fixed employee in Req_Emp_ID (neither -1
                        // nor null), or whoever holds FK_Position_ID. If none applies, employeeId
                        // stays null and the new trace has no assignee.
                        if (_WorkFlow2.Req_Head_Manager == true)
                        {
                            employee_Position = _employeeController.SelectEmployeePositionsByEmpID(Convert.ToInt64(request_Trace.Employee_Request.FK_Emp_ID))?.FirstOrDefault();
                            if (employee_Position != null)
                            {
                                employeeId = _departmentController.SelectDepartment_Head(employee_Position.Branch_Department.Branch_Dept_ID).FK_Emp_ID;
                            }
                            else
                            {
                                RadNotification1.Title = "خطأ";
                                RadNotification1.Text = "لا يوجد موظف في الموقع الوظيفي التالي مخول بالموافقة";
                                RadNotification1.ContentIcon = "warning";
                                RadNotification1.TitleIcon = "warning";
                                RadNotification1.Show();
                                return;
                            }
                        }
                        else if (_WorkFlow2.Req_Direct_Manager == true)
                        {
                            // For example, requester 120 with FK_Manager_Emp_ID 45 gives
                            // employeeId 45. A requester without a manager leaves employeeId null
                            // without any notification.
                            Employee e = _employeeController.SelectByID(Convert.ToInt64(request_Trace.Employee_Request.FK_Emp_ID)) ;

                            if (e != null)
                            {
                                if (e.FK_Manager_Emp_ID != null)
                                {
                                    employeeId = _employeeController.SelectByID(Convert.ToInt64(request_Trace.Employee_Request.FK_Emp_ID)).FK_Manager_Emp_ID;
                                }
                                }

                            else
                            {

                                RadNotification1.Title = "خطأ";
                                RadNotification1.Text = "لا يوجد موظف في الموقع الوظيفي التالي مخول بالموافقة";
                                RadNotification1.ContentIcon = "warning";
                                RadNotification1.TitleIcon = "warning";
                                RadNotification1.Show();
                                return;
                            }
                        }
                        else
                        {
                            if (_WorkFlow2.Req_Emp_ID != -1 && _WorkFlow2.Req_Emp_ID != null)
                            {
                                employeeId = _WorkFlow2.Req_Emp_ID;
                            }
                            else if (_WorkFlow2.FK_Position_ID > 0)
                            {
                                 employee_Position = _employeeController.SelectEmployeePositionByPositionID(Convert.ToInt64(_WorkFlow2.FK_Position_ID)) ;
                                if (employee_Position == null)
                                {
                                    RadNotification1.Title = "خطأ";
                                    RadNotification1.Text = "لا يوجد موظف في الموقع الوظيفي التالي مخول بالموافقة";
                                    RadNotification1.ContentIcon = "warning";
                                    RadNotification1.TitleIcon = "warning";
                                    RadNotification1.Show();
                                    return;
                                }
                                employeeId = employee_Position.FK_Emp_ID;
                            }
                        }
                    }


                    // The current trace is marked accepted with the typed reason and the current
                    // time, and the request's final flag is reset to null while it moves on.
                    var ingtem = _requestsController.SelectByID(request_Trace.FK_Emp_Req_ID.Value);
                    request_Trace.Req_Trace_Status = true;
                    request_Trace.Req_Trace_Reason = txt_Reason.Text;
                    request_Trace.Req_Trace_DateTime = DateTime.Now;
                    ingtem.Emp_FinalApprove = null;
                   
                    _requestsController.UpdateRequestTrace(request_Trace);
                    _requestsController.Save();
                       
                        // The new trace carries only the next approver, the accept step and the
                        // request id; its status stays unset until that approver acts.
                        request_Trace = new DataLayer.Request_Trace();
                        request_Trace.FK_Emp_ID = employeeId;
                        request_Trace.FK_Req_WF_ID = request_WorkFlow.Req_WF_Accept;
                        request_Trace.FK_Emp_Req_ID = Convert.ToInt64(ViewState["RId"]);
                        // Only adding the next trace is guarded. Exceptions from the loads and the
                        // first save above propagate to the caller.
                        try
                        {
                            _requestsController.AddRequestTrace(request_Trace);
                            _requestsController.Save();
                           MessageAlert.ShowAlert(MsgType.success, "تم قبول الطلب", "Request Accepted");
                        }
                        catch (Exception ex)
                        {
                            MessageAlert.ShowAlert(MsgType.error, "حدث خطا عند قبول الطلب", "UnExpected Error Occured");

                        }


                }
                else
                {
                    // Final acceptance: the trace and the request are both marked approved and
                    // saved, then the requester is told by email and by SMS.
                    var emid = _requestsController.SelectByID(request_Trace.FK_Emp_Req_ID.Value);
                    long SendingEmpID = (long)emid.FK_Emp_ID;
                    request_Trace.Req_Trace_Status = true;
                    request_Trace.Req_Trace_Reason = txt_Reason.Text;
                    request_Trace.Req_Trace_DateTime = DateTime.Now;
                    request_Trace.Employee_Request.Emp_FinalApprove = true;
                    emid.Emp_FinalApprove = true;

                    _requestsController.UpdateRequestTrace(request_Trace);
                    _requestsController.Save();

                    // CreateMail uses the request_Trace field loaded above for the request id and
                    // the values table, and returns false when mail settings or the recipient
                    // address are missing.
                    if (CreateMail(SendingEmpID))
                    {
                        RadNotification1.Title = "تمت";
                        RadNotification1.Text = "تم الموافقة علي الطلب بنجاح وارسال الايميل";
                        RadNotification1.ContentIcon = "ok";
                        RadNotification1.TitleIcon = "ok";
                        RadNotification1.Show();
                    }
                    else
                    {
                        RadNotification1.Title = "تمت";
                        RadNotification1.Text = "تم الموافقة علي الطلب بنجاح ولم يتم ارسال الايميل لعدم أكتمال بيانات الارسال";
                        RadNotification1.ContentIcon = "ok";
                        RadNotification1.TitleIcon = "ok";
                        RadNotification1.Show();


                    }
                    // The SMS goes to the contact returned by SelectEmployee_ContactByEmpID. A
                    // send failure overwrites the email notification text with a warning before
                    // the single shown notification.
                    if (_employeeController.SelectEmployee_ContactByEmpID(SendingEmpID) != null)
                    {

                        var mobileNum = _employeeController.SelectEmployee_ContactByEmpID(SendingEmpID).Emp_Contact_Contact;

                        try
                        {
                            SecurityModule.CommonFunctions.SendSMS("تم قبول طلبك", mobileNum, "ar");
                        }
                        catch (Exception ex)
                        {
                            RadNotification1.Title = "تنبيه";
                            RadNotification1.Text = "تم الموافقة علي الطلب بنجاح ولكن حدث خطا عند ارسال رسالة ";
                            RadNotification1.ContentIcon = "ok";
                            RadNotification1.TitleIcon = "ok";
                            RadNotification1.Show();

                        }

                    }
                    else
                    {
                        RadNotification1.Title = "تنبيه";
                        RadNotification1.Text = "تم الموافقة علي الطلب بنجاح ولم يتم ارسال رسالة  لعدم أكتمال بيانات الاتصال";
                        RadNotification1.ContentIcon = "ok";
                        RadNotification1.TitleIcon = "ok";
                        RadNotification1.Show();
                    }
                }
            }
            // Reached after every path except the early returns above, so both grids show the new
            // trace state.
            ModalPopupExtender_RequestExcute.Hide();
            BindGrid();
            BindGridView_RequestTrace();
        }

        /// <summary>
        /// This method is use to send a request notification to an employee.
        /// </summary>
        /// <param name="SendingEmpID">Employee ID which is receiving email.</param>
        public bool CreateMail(long SendingEmpID)
        {
            #region المتغيرات
            bool hasError = false;
            #endregion

            #region جلب الإعدادات
            // Settings 15, 16 and 17 of the session branch give the sender address, the port value
            // and the mail server.
            DataLayer.Branch_Setting MailFrom = _organizationSettingsController.SelectByID(15, (long)SessionData.Branch_ID);
            DataLayer.Branch_Setting ServicePort = _organizationSettingsController.SelectByID(16, (long)SessionData.Branch_ID);
            DataLayer.Branch_Setting ServiceURL = _organizationSettingsController.SelectByID(17, (long)SessionData.Branch_ID);
            DataLayer.Employee _Employee = _employeeController.Select_EmployeeByID(SendingEmpID);
            // The recipient address is the requester's contact of type 1. A null Employee from
            // Select_EmployeeByID throws here.
            DataLayer.Employee_Contact PhoneNum = _Employee.Employee_Contact.
                FirstOrDefault(c => c.FK_Contact_Type_ID == 1);
            string MailTo = null;
            if (PhoneNum != null)
                MailTo = PhoneNum.Emp_Contact_Contact;
            #endregion

            //Check if an email is empty
            if (String.IsNullOrEmpty(MailTo))
                hasError = true;

            // A missing recipient, sender, port or server value makes the method return false
            // without sending; AcceptRequest then reports the approval as done without email.
            if (MailFrom == null)
                hasError = true;
            else
                if (String.IsNullOrEmpty(MailFrom.Branch_Sett_Value))
                    hasError = true;
            if (ServicePort == null)
                hasError = true;
            else
                if (String.IsNullOrEmpty(ServicePort.Branch_Sett_Value))
                    hasError = true;

            if (ServiceURL == null)
                hasError = true;
            else if (String.IsNullOrEmpty(ServiceURL.Branch_Sett_Value))
                hasError = true;
            if (hasError)
            {
                return false;
            }
            //Create body email

            var requestValuelist = _requestsController.Select_RequsetValue_ByRequestId(request_Trace.Employee_Request.Emp_Req_ID).ToList().Select
                (c => new { c.Request_Attribute.Req_Attrib_Lable, c.Req_Val_Value });

            // The request's attribute labels and values become a two-column HTML table, through
            // LINQToDataTable and then ConvertDataTableToHTML.
            string valueHTMLTable = ConvertDataTableToHTML(LINQToDataTable(requestValuelist));

            // The body is right-to-left HTML: a heading, the request id in red, a details caption
            // and the values table.
            string BodyEmail = @"<!DOCTYPE html>
<html>
<head>
    <meta content=text/html; charset=UTF-8http-equiv=Content-Type>
    <style>
        td {
            border: 1px solid #49a7d9;
            font-weight: bold;
            padding: 7px;
        }

    </style>
</head>
<body style='direction: rtl;  padding: 1px 19px;'>
    <div style='margin: 0px auto; text-align: center; width: 500px;'>
<h1>تم تنفيذ طلبك رقم</h1>";


            BodyEmail = BodyEmail + "<p style='color: rgb(198, 49, 39); font-size: 21px;'>" + request_Trace.Employee_Request.Emp_Req_ID + "</p>";

            BodyEmail = BodyEmail + @"<p style='font-size: 22px; color: rgb(39, 111, 198); font-family: monospace; font-weight: bold;'>تفاصيل الطلب</p>
";

            BodyEmail = BodyEmail + valueHTMLTable;

            BodyEmail = BodyEmail + @"</div>
</body>
</html>";
            //Send default unless the email is doesn't exist
            try
            {
                // A false result from SendEmail, or any exception while sending, becomes false
                // here; true is returned only after a send that reported success.
                if (!SendEmail(MailFrom.Branch_Sett_Value,
                    SecurityModule.SecurityModuleWeb.CurrentUser.UserBranch.Organization.Org_Name,
                    MailTo,
                    _Employee.Emp_First_Name + " " + _Employee.Emp_Middle_Name + " " + _Employee.Emp_Last_Name,
                    "تم الموافقة علي طلبك",
                    BodyEmail,
                    true,
                    null,
                    ServiceURL.Branch_Sett_Value,
                    MailFrom.Branch_Sett_Value,
                    ServicePort.Branch_Sett_Value
                    ))
                    return false;
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;


        }

        /// <summary>
        /// Builds columns from the public properties of the first record's runtime type, unwrapping
        /// Nullable&lt;T&gt; so that an int? property becomes an int column. It then adds one row
        /// per record, storing nulls as DBNull. A null or empty sequence gives a table with no
        /// columns; anonymous records with Req_Attrib_Lable and Req_Val_Value give two columns of
        /// those names.
        /// </summary>
        public System.Data.DataTable LINQToDataTable<T>(IEnumerable<T> varlist)
        {
            System.Data.DataTable dtReturn = new System.Data.DataTable();

            // column names 
            PropertyInfo[] oProps = null;

            if (varlist == null) return dtReturn;

            foreach (T rec in varlist)
            {
                // Use reflection to get property names, to create table, Only first time, others  
                //will follow 
                if (oProps == null)
                {
                    oProps = (rec.GetType()).GetProperties();
                    foreach (PropertyInfo pi in oProps)
                    {
                        Type colType = pi.PropertyType;

                        if ((colType.IsGenericType) && (colType.GetGenericTypeDefinition()
                        == typeof(Nullable<>)))
                        {
                            colType = colType.GetGenericArguments()[0];
                        }

                        dtReturn.Columns.Add(new DataColumn(pi.Name, colType));
                    }
                }

                DataRow dr = dtReturn.NewRow();

                foreach (PropertyInfo pi in oProps)
                {
                    // GetValue runs twice per property: once for the null test and once for the
                    // stored value.
                    dr[pi.Name] = ReferenceEquals(pi.GetValue(rec, null), null) ? DBNull.Value :
                    pi.GetValue
                    (rec, null);
                }

                dtReturn.Rows.Add(dr);
            }
            return dtReturn;
        }

        /// <summary>
        /// This method is use to get all table view.
        /// </summary>
        /// <param name="grid">ASPxGridView</param>
        /// <returns>DataTable</returns>
        private DataTable GetDataView(ASPxGridView grid)
        {
            // Copies an ASPxGridView's visible data columns and visible rows into a DataTable
            // whose columns are named after the field names. Each cell is read with GetRowValues;
            // columns that are not data columns, such as command columns, are skipped.
            DataTable table = new DataTable();
            foreach (GridViewColumn col in grid.VisibleColumns)
            {
                GridViewDataColumn dataColumn = col as GridViewDataColumn;
                if (dataColumn == null) continue;
                table.Columns.Add(dataColumn.FieldName);
            }

            for (int i = 0; i < grid.VisibleRowCount; i++)
            {
                DataRow row = table.Rows.Add(new object[0]);
                foreach (DataColumn col in table.Columns)
                    row[col.ColumnName] = grid.GetRowValues(i, col.ColumnName);
            }
            return table;
        }
        /// <summary>
        /// This method is use to convert datatable to html.
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns>string</returns>
        ///     
        public static string ConvertDataTableToHTML(DataTable dt)
        {

            // Header cells come from the column names, followed by one row per DataRow with each
            // value's ToString text inserted as it is. The string grows with +=, so the work grows
            // with the size of the table.
            string html = "<table style='width: 540px; border: 1px solid rgb(28, 106, 179); border-radius: 7px; box-shadow: 5px 0px 5px rgb(191, 195, 198);'>";
            //add header row
            html += "<tr style='background: none repeat scroll 0% 0% rgb(58, 124, 184); color: rgb(255, 255, 255); font-family: serif;'>";
            for (int i = 0; i < dt.Columns.Count; i++)
                html += "<td style='+width: 28%;'>" + dt.Columns[i].ColumnName + "</td>";
            html += "</tr>";
            //add rows
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                html += "<tr>";
                for (int j = 0; j < dt.Columns.Count; j++)
                    html += "<td>" + dt.Rows[i][j].ToString() + "</td>";
                html += "</tr>";
            }
            html += "</table>";
            return html;
        }

        /// <summary>
        /// This method is use to send an email.
        /// </summary>
        public bool SendEmail(string fromEmail, string fromName, string toEmail, string toName,
                     string subject, string emailBody,
                     bool isBodyHtml, string[] attachments, string emailServer,
                     string loginName, string loginPassword)
        {
            try
            {
                // Builds one message to one recipient, adds each attachments entry as a file path,
                // and sends over SMTP with explicit credentials. Any exception, including a
                // malformed address or a port text that doesn't parse, returns false.
                MailMessage msg = new MailMessage
                {
                    From = new MailAddress(fromEmail, fromName)
                };
                msg.To.Add(new MailAddress(toEmail, toName));

                msg.Subject = subject;
                msg.Body = emailBody;
                msg.IsBodyHtml = isBodyHtml;
                if (attachments != null && attachments.Length > 0)
                {
                    foreach (string attachment in attachments)
                    {
                        msg.Attachments.Add(new Attachment(attachment));
                    }
                }

                //define the smtp client
                SmtpClient client = new SmtpClient(emailServer)
                {
                    Port = Convert.ToInt32(loginPassword), // setting 16 (ServicePort) is the SMTP port
                    DeliveryMethod = SmtpDeliveryMethod.Network
                };
                NetworkCredential loginInfo = new NetworkCredential(loginName, loginPassword);
                client.UseDefaultCredentials = false;
                client.EnableSsl = false; // the local SMTP server takes plain SMTP
                client.Credentials = loginInfo;
                client.Send(msg);
                msg.Dispose();
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Handles a rejection like AcceptRequest handles an acceptance: it checks the confirmation
        /// code, closes the signed-in employee's trace as rejected, and either ends the request or
        /// sends it to the workflow's reject step.
        /// </summary>
        private void RejectRequest()
        {
            if (ViewState["RId"] != null)
            {
                if (ExecuteRequestRequireConfirming && TextBox_ConfirmCode.Text != SecurityModule.SecurityModuleWeb.CurrentUser.ConfirmCode)
                {
                    RadNotification1.Title = "خطأ";
                    RadNotification1.Text = "الرمز التأكيدي غير صحيح!";
                    RadNotification1.ContentIcon = "warning";
                    RadNotification1.TitleIcon = "warning";
                    RadNotification1.Show();
                    return;
                }

                request_Trace = _requestsController.Select_RequestTrace_ByID(Convert.ToInt64(ViewState["RId"]), Convert.ToInt64(SessionData.Employee_ID));
                request_WorkFlow = _requestsController.Select_RequestWorkFlow_ByID(request_Trace.FK_Req_WF_ID);
                var ingtem = _requestsController.SelectByID(Convert.ToInt64(ViewState["RId"]));
                // The closed trace is reassigned to the signed-in employee before it is saved.
                request_Trace.FK_Emp_ID = SessionData.Employee_ID;
                request_Trace.Req_Trace_Status = false;
                request_Trace.Req_Trace_Reason = txt_Reason.Text;
                request_Trace.Req_Trace_DateTime = DateTime.Now;
                // The final flag is null when a reject step exists, because the request is still
                // in progress, and false when this rejection ends it. For example, Req_WF_Reject 9
                // gives null and a new trace at step 9, while Req_WF_Reject null gives false.
                ingtem.Emp_FinalApprove = request_WorkFlow != null && request_WorkFlow.Req_WF_Reject != null ? (bool?)null : false;
                // When the workflow step itself is not found, no update or save call is made here.
                if (request_WorkFlow != null)
                {
                    if (request_WorkFlow.Req_WF_Reject == null)
                    {
                        request_Trace.Employee_Request.Emp_FinalApprove = false;
                        _requestsController.UpdateRequestTrace(request_Trace);
                        _requestsController.Save();
                    }

                    else
                    {
                        _requestsController.UpdateRequestTrace(request_Trace);
                        _requestsController.Save();
                        request_Trace = new DataLayer.Request_Trace();
                        request_Trace.FK_Req_WF_ID = request_WorkFlow.Req_WF_Reject;
                        request_Trace.FK_Emp_Req_ID = Convert.ToInt64(ViewState["RId"]);
                        // The step's approver, found as for an accepted step.
                        DataLayer.Request_WorkFlow rejectStep = _requestsController.GetRequestWorkFlowById(request_WorkFlow.Req_WF_Reject.Value);
                        long requesterId = Convert.ToInt64(ingtem.FK_Emp_ID);
                        // Unlike AcceptRequest, a missing position, head or position holder leaves
                        // FK_Emp_ID null and the trace is still added, with no notification; the
                        // direct-manager branch dereferences the requester directly.
                        if (rejectStep.Req_Head_Manager == true)
                        {
                            employee_Position = _employeeController.SelectEmployeePositionsByEmpID(requesterId)?.FirstOrDefault();
                            request_Trace.FK_Emp_ID = employee_Position == null ? null : _departmentController.SelectDepartment_Head(employee_Position.Branch_Department.Branch_Dept_ID)?.FK_Emp_ID;
                        }
                        else if (rejectStep.Req_Direct_Manager == true)
                            request_Trace.FK_Emp_ID = _employeeController.SelectByID(requesterId).FK_Manager_Emp_ID;
                        else if (rejectStep.Req_Emp_ID != -1 && rejectStep.Req_Emp_ID != null)
                            request_Trace.FK_Emp_ID = rejectStep.Req_Emp_ID;
                        else if (rejectStep.FK_Position_ID > 0)
                            request_Trace.FK_Emp_ID = _employeeController.SelectEmployeePositionByPositionID(Convert.ToInt64(rejectStep.FK_Position_ID))?.FK_Emp_ID;
                        try
                        {
                            _requestsController.AddRequestTrace(request_Trace);
                            _requestsController.Save();
                            // The outcome is shown with a plain alert script registered through
                            // ClientScript rather than RadNotification1.
                            ClientScript.RegisterStartupScript(Type.GetType("System.String"), "messagebox",
"<script type=\"text/javascript\">alert('تم رفض الطلب');</script>");

                        }
                        catch (Exception ex)
                        {
                            ClientScript.RegisterStartupScript(Type.GetType("System.String"), "messagebox",
  "<script type=\"text/javascript\">alert('حدث خطا عند رفض الطلب');</script>");
                        }
                    }

                }
            }
            BindGrid();
            BindGridView_RequestTrace();
        }
        

        #region event

        protected void Page_Load(object sender, EventArgs e)
        {

            // Only the first request binds the grids and reads setting 40; postbacks rely on view
            // state and the Session flag.
            if (!IsPostBack)
            {
                LoadFunctions();
                try
                {
                    // The flag becomes true only when the branch's setting 40 value is "1". Any
                    // exception leaves the Session flag as it was.
                    if (_organizationSettingsController.SelectByID(40).Branch_Sett_Value != null)
                    {
                        long branchId = (long)SessionData.Branch_ID;
                        ExecuteRequestRequireConfirming = _organizationSettingsController.SelectByID(
                              40, branchId)
                              .Branch_Sett_Value.ToString() == "1";
                    }
                }
                catch (Exception e3)
                {
                }

            }

        }
        /// <summary>
        /// CommandArgument is the request id, and zero or negative ids are ignored. The id and the
        /// requester are kept in ViewState, so GridView_Details paging can rebuild the popup.
        /// </summary>
        protected void LinkButton_RequestDetails_Click(object sender, EventArgs e)
        {

            long Id = Convert.ToInt64((sender as LinkButton).CommandArgument);
            if (Id > 0)
            {
                DataLayer.Employee_Request _Request = _requestsController.SelectByID(Id);
                // The (long) cast throws when the request has no FK_Emp_ID.
                long EmployeeID = (long)_Request.FK_Emp_ID;
                ViewState["Id"] = Id;
                ViewState["EmployeeID"] = EmployeeID;
                BindDetailsModalPopup(Id, EmployeeID);
            }
        }
        /// <summary>
        /// Stores the request id as RId for AcceptRequest and RejectRequest, binds the request's
        /// trace history, and opens the execute popup.
        /// </summary>
        protected void LinkButton_Excute_Click(object sender, EventArgs e)
        {
            ViewState["RId"] = Convert.ToInt64((sender as LinkButton).CommandArgument); ;
            GridView_RequestStatus.DataSource = null;
            GridView_RequestStatus.DataSource = _requestsController.Select_AllRequestTrace_ByRequestId(Convert.ToInt64((sender as LinkButton).CommandArgument));
            GridView_RequestStatus.DataBind();
            // With confirming on, a code is generated and the code box, its validator and the
            // resend button are shown. Otherwise they are hidden and the validator is disabled, so
            // an empty box doesn't stop the accept and reject buttons.
            if (ExecuteRequestRequireConfirming)
            {
                SecurityModule.SecurityModuleWeb.CurrentUser.GenerateConfirmCode(false);
                ConfirmValidator.Enabled = true;
                Label2.Visible = true;
                TextBox_ConfirmCode.Visible = true;
                Button_Resend.Visible = true;
            }
            else
            {
                ConfirmValidator.Enabled = false;
                Label2.Visible = false;
                TextBox_ConfirmCode.Visible = false;
                Button_Resend.Visible = false;
            }
            ModalPopupExtender_RequestExcute.Show();
        }

        protected void Lbtn_AcceptRequest_Click(object sender, EventArgs e)
        {
            AcceptRequest();
        }
        protected void Lbtn_RejectRequest_Click(object sender, EventArgs e)
        {
            RejectRequest();
        }
        /// <summary>
        /// Applies the same text mapping as GridView_Requests_RowDataBound to Lbl_RequestStatus in
        /// the trace history grid.
        /// </summary>
        protected void GridView_RequestStatus_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow && e.Row.RowType == DataControlRowType.DataRow)
            {

                switch (((Label)e.Row.FindControl("Lbl_RequestStatus")).Text)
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
                }
            }

        }
        /// <summary>
        /// Builds the trace-history report, hands it over through Session["Report"], and sends the
        /// user to the report viewer page with the given window name and features.
        /// </summary>
        protected void LinkButton_ViewRequestStatus_Click(object sender, EventArgs e)
        {
            long Id = Convert.ToInt64((sender as LinkButton).CommandArgument);
            if (Id > 0)
            {

                RPT_RequestTrace _report = new RPT_RequestTrace();
                _report.DataSource = _requestsController.Select_AllRequestTrace_ByRequestId(Id);

                Session["Report"] = _report;
                ResponseHelper.Redirect("~/Reports/PG_ReportViewer.aspx", "mywindow", "menubar=1,resizable=1,width=750,height=550,scrollBars=1");
            }





        }
        /// <summary>
        /// Generates the code again, passing true, and reopens the execute popup after the
        /// postback.
        /// </summary>
        protected void Button_Resend_Click(object sender, EventArgs e)
        {
            SecurityModule.SecurityModuleWeb.CurrentUser.GenerateConfirmCode(true);
            ModalPopupExtender_RequestExcute.Show();
        }
        /// <summary>
        /// Paging the details grid rebuilds the whole popup from the ViewState ids, which also
        /// recomputes the position summary and shows the popup again.
        /// </summary>
        protected void GridView_Details_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView_Details.PageIndex = e.NewPageIndex;
            BindDetailsModalPopup(Convert.ToInt64(ViewState["Id"]), Convert.ToInt64(ViewState["EmployeeID"]));
        }
        #endregion
    }
}
