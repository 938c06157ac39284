/*
 * Master page for the employee portal. Page_Init sends anyone with no signed-in user, or whose
 * session marks them as a non-employee, to the login page. On first load, LoadEmpInfo fills the
 * header with the employee's name, photo, request counts and message count, and ViewAllWarning
 * opens a popup grid when there are new warnings. On every load, the menu is relabelled in Arabic
 * or English from the Culture cookie, and SetLanguage adds the matching stylesheets to the page
 * head. The header photo is read from a local folder and, when it is missing there, downloaded
 * over FTP using the address and credentials held in branch settings 1 to 3.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SecurityModule;
using DataLayer;
using BusinessControllers.Controllers;
using BusinessControllers;
using System.IO;
using System.Net;
using AjaxControlToolkit;

namespace EmployeePortal
{
    public partial class Site1 : System.Web.UI.MasterPage
    {
        #region Controllers

        private readonly EmployeeController _employeeController = new EmployeeController();
        OrganizationSettingsController _ConfigurationsController = new OrganizationSettingsController();
        MessagesController _messagesController = new MessagesController();
        /// <summary>
        /// Feeds the pending-request counts and the recent-requests list; ReqControl below serves
        /// only the executable-requests count.
        /// </summary>
        RequestsController _requestsController = new RequestsController();
        RequestsController ReqControl = new RequestsController();
        WarningController warningController = new WarningController();

        #endregion

        /// <summary>
        /// Set by LoadEmpInfo from the session's employee ID; it stays null on postbacks, because
        /// LoadEmpInfo runs only on first load.
        /// </summary>
        Employee _employee;

        #region PageEvents

        public void Page_Init(object sender, EventArgs e)
        {
            // Multipart encoding is what lets forms in content pages post file uploads.
            Page.Form.Enctype = "multipart/form-data";
            // Checked in Init so a request with no user is redirected before the load handlers
            // read CurrentUser.
            if (SecurityModule.SecurityModuleWeb.CurrentUser == null)
                Response.Redirect("~/AdminCP/Login.aspx");

            // Only the exact text "False" redirects; a missing session value converts to an empty
            // string and passes.
            if (Convert.ToString(Session["UserIsEmp"]) == "False")
                Response.Redirect("~/AdminCP/Login.aspx");

        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The header data and the warnings popup are built only on first load; on postbacks
            // the controls keep their values from view state.
            if (!IsPostBack)
            {
                LoadEmpInfo();

                // ViewAllWarning binds the grid as a side effect and returns 1 when there are new
                // warnings, so the popup shows only in that case.
                if (ViewAllWarning() == 1)
                {
                    ViewAllWarning();
                    ModalPopupExtender_UploadPhoto.Show();
                }
                else
                {
                    ModalPopupExtender_UploadPhoto.Hide();
                }
            }

            // With no Culture cookie, the menu labels keep their markup defaults (English) and
            // SetLanguage writes the English cookie.
            var cookie = this.Request.Cookies["Culture"];
            if (cookie != null)
            {
                string userCulture = Convert.ToString(cookie["CultureID"]);

                // "0" selects the Arabic labels; any other value, including "1", selects English.
                if (userCulture == "0")
                {
                    inboxSpan.InnerText = "البريد الوارد"; outboxSpan.InnerText = "البريد الصادر";
                    profileSpan.InnerText = "الملف الشخصي";
                    appointmentSapn.InnerText = "مواعيد الموظف";
                    complaintSpan.InnerText = "شكاوى واقتراحات";
                    filesSpan.InnerText = "عرض ملفاتي";
                    notificationsSpan.InnerText = "التنبيهات";
                    postReuestSpan.InnerText = "إرسال طلبات";
                    myRequestsSpan.InnerText = "طلباتي";
                    inRequestSpan.InnerText = "الطلبات الواردة";
                    executeRequestSpan.InnerText = "تنفيذ الطلبات";
                    warnSearchSpan.InnerText = "بحث إنذرات الموظفين";
                    payroll.InnerText = "مسير الرواتب";
                    warningSpan.InnerText = "ارسال إنذرات";
                    small_Rights.InnerText = "© جميع الحقوق محفوظة لشركة نموذج للبرمجيات 1435 هـ - 2015 م";
                    InternalRegulationSpan.InnerText = "اللائحة الداخلية"; Evaluation.InnerText = "التقيمات";
                    Attendance.InnerText = "الحضور والانصراف";
                    AssignVacation.InnerText = "طلب اجازة";
                }
                else
                {
                    inboxSpan.InnerText = "Inbox Messages"; outboxSpan.InnerText = "Outbox Messages";
                    profileSpan.InnerText = "My Profile";
                    appointmentSapn.InnerText = "My Appointments";
                    complaintSpan.InnerText = "My Complaints";
                    filesSpan.InnerText = "My Files";
                    notificationsSpan.InnerText = "Notifications";
                    postReuestSpan.InnerText = "Post Request";
                    myRequestsSpan.InnerText = "My Requests";
                    inRequestSpan.InnerText = "Incomming Requests";
                    executeRequestSpan.InnerText = "Excecute Rquests";
                    warnSearchSpan.InnerText = "EmplyeesWarnings";
                    payroll.InnerText = "Salaries";
                    warningSpan.InnerText = "Post Warning";
                    small_Rights.InnerText = "copyright Alosrah Medical Co";
                    InternalRegulationSpan.InnerText = "Internal Regulation";
                    Evaluation.InnerText = "Evaluation";
                    Attendance.InnerText = "Attendance";
                    AssignVacation.InnerText = "Vacation Request";
                }
            }
            // Called on every request, because header links added in code are not kept across
            // postbacks and must be added again each time.
            SetLanguage();
        }

        /// <summary>
        /// متغير عدد الإنذرات الجديدة
        /// </summary>
        private int ViewAllWarning()
        {
            // The query runs for the current user and their branch's organization. Only the count
            // is used here; the grid is bound from a second call, and when the count is zero the
            // grid is left as it was.
            int MWCount = warningController.NewMasterWarning(SecurityModuleWeb.CurrentUser.UserID, SecurityModuleWeb.CurrentUser.UserBranch.FK_Org_ID).Count;

            if (MWCount > 0)
            {
                GridView_WarningSearch.DataSource = null;
                GridView_WarningSearch.DataSource = warningController.NewMasterWarning(SecurityModuleWeb.CurrentUser.UserID, SecurityModuleWeb.CurrentUser.UserBranch.FK_Org_ID);
                GridView_WarningSearch.DataBind();

                return 1;
            }
            return 0;



        }

        #endregion

        #region header

        /// <summary>
        /// تحميل معلومات الموظف فى القائمة العلوية
        /// </summary>
        private void LoadEmpInfo()
        {
            // Every part of the header depends on the session's employee ID; without it, none of
            // it is filled in.
            if (HRMS.Common.CommonClasses.SessionData.Employee_ID != null)
            {

                // When no record matches, the name and photo are skipped, but the counts below
                // still run.
                _employee = _employeeController.SelectByID(HRMS.Common.CommonClasses.SessionData.Employee_ID.Value);

                if (_employee != null)
                {
                    var cookie = Request.Cookies["Culture"];
                    if (cookie != null)
                    {
                        string userCulture = Convert.ToString(cookie["CultureID"]);

                        // Only "0" and "1" set the greeting, so with no cookie the markup text
                        // stays. On a first visit the cookie does not exist yet, because
                        // SetLanguage writes it later in the same load.
                        if (userCulture == "0")
                        {
                            spanEmp_Name.InnerText =
                            _employee.Emp_First_Name + " " + _employee.Emp_Middle_Name + " " + _employee.Emp_Last_Name +
                            "  مرحبا";
                        }
                        else if (userCulture == "1")
                        {
                            spanEmp_Name.InnerText = "welcome " + _employee.Emp_First_Name + " " + _employee.Emp_Middle_Name + " " + _employee.Emp_Last_Name;
                        }
                    }


                    #region عرض الصورة

                    // An empty path shows the default avatar instead of trying the local cache or
                    // FTP.
                    if (_employee.Emp_PhotoPath != "")
                    {
                        ShowPhoto_EmpHeaderPhoto(_employee.Emp_PhotoPath);
                    }

                    else
                    {
                        imgEmp_HeaderPhoto.ImageUrl =
                     "~/HR/images/avatar.jpg ";

                    }
                    #endregion

                }


                #region عدد الطلبات قيد الإنتظار

                // The same pending-request query also gives newRequestCount and the three-item
                // list in BindListViewRequests, so all three always agree.
                int PendingRequestCount = _requestsController.SelectAllPendingReq(Convert.ToInt64(HRMS.Common.CommonClasses.SessionData.Employee_ID.Value)).Count();
                #endregion

                #region عدد الرسائل

                var readMessages = _messagesController.SelectMessageCountByEmpId();
                BMessageNumerNotify.InnerText = readMessages.ToString();

                #endregion

                #region عدد الطلبات الجديددة
                int newRequestCount = _requestsController.SelectAllPendingReq(Convert.ToInt64(HRMS.Common.CommonClasses.SessionData.Employee_ID.Value)).Count();

                #endregion

                #region عدد الطلبات المنفذة

                // The employee is read again here, apart from _employee, so a missing record
                // leaves Positions empty through the null-conditional below.
                Employee Emp_session = _employeeController.SelectByID(HRMS.Common.CommonClasses.SessionData.Employee_ID.Value);

                var Positions = new List<long>();

                // An employee whose record is gone has no positions, so no executable requests.
                Emp_session?.Employee_Position.Where(c => c.Emp_Position_Status == true).ToList().ForEach(c =>
                { if (c.FK_Position_ID != null) { Positions.Add(c.FK_Position_ID.Value); } });
                // Only positions with status true and a non-null FK_Position_ID are passed on. For
                // example, active positions 12 and 15 plus an inactive position 20 give [12, 15].
                int NewDoneCount = ReqControl.GetExecutRequests(Positions).Count();

                #endregion

                // BRequestNumerNotify and PendingRequestNew both show the pending count, since
                // both values come from SelectAllPendingReq.
                BRequestNumerNotify.InnerText = PendingRequestCount.ToString();


                PendingRequestNew.InnerText = newRequestCount.ToString();
                ExecuteRequ_New.InnerText = NewDoneCount.ToString();

                BindListViewRequests();




            }

        }

        private void ShowPhoto_EmpHeaderPhoto(string PhotoName)
        {
            // Any exception, including one rethrown from DrawImage, is swallowed here and leaves
            // the header image URL unchanged.
            try
            {
                // Downloaded photos are cached in this folder; when the file is already there, the
                // FTP step is skipped.
                string appFolderpath = "~/HR/LocalFiles/";
                bool? retValue = false;
                if (PhotoName.Length > 0)
                {
                    string fileName = PhotoName;
                    long branchID = HRMS.Common.CommonClasses.SessionData.Branch_ID.Value;
                    string ftpServerIP = _ConfigurationsController.SelectByID(1, Convert.ToInt64(branchID)).Branch_Sett_Value + "//EMPIMAGES/";
                    string outputName = appFolderpath + fileName;
                    // MapPath turns the virtual cache path into the physical file path that is
                    // checked on disk.
                    bool isExists = System.IO.File.Exists(Server.MapPath(outputName));
                    if (!isExists)
                    {


                        var cookie = HttpContext.Current.Request.Cookies["Culture"];
                        // DrawImage writes to the same cache path that was just checked, so later
                        // requests find the photo locally.
                        retValue = DrawImage(fileName, ftpServerIP,
                                    _ConfigurationsController.SelectByID(2, HRMS.Common.CommonClasses.SessionData.Branch_ID.Value).Branch_Sett_Value,
                                      _ConfigurationsController.SelectByID(3, HRMS.Common.CommonClasses.SessionData.Branch_ID.Value).Branch_Sett_Value, "~/HR/LocalFiles/" + fileName);

                        // null marks a connection failure and false marks a missing file. With no
                        // Culture cookie, neither branch returns, and the image URL below is
                        // still set.
                        if (retValue == null)
                        {
                            if (cookie != null)
                            {
                                string userCulture = Convert.ToString(cookie["CultureID"]);

                                if (userCulture == "1")
                                {
                                    RadNotification1.Title = "Error";
                                    RadNotification1.Text = "Sorry, FTP server connection is not established";
                                    RadNotification1.ContentIcon = "warning";
                                    RadNotification1.TitleIcon = "warning";
                                    RadNotification1.Show();
                                }
                                else if (userCulture == "0")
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
                        else if (retValue == false)
                        {
                            if (cookie != null)
                            {
                                string userCulture = Convert.ToString(cookie["CultureID"]);

                                if (userCulture == "1")
                                {
                                    RadNotification1.Title = "Attention";
                                    RadNotification1.Text = "Sorry, This File is Not Exist,please try to upload it again";
                                    RadNotification1.ContentIcon = "warning";
                                    RadNotification1.TitleIcon = "warning";
                                    RadNotification1.Show();
                                }
                                else if (userCulture == "0")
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
                    // Reached when the photo was already cached or was just downloaded, and also
                    // after a failure when there was no Culture cookie to choose a message
                    // language.
                    imgEmp_HeaderPhoto.ImageUrl = "~/HR/LocalFiles/" + fileName;
                    imgEmp_HeaderPhoto.DataBind();

                }
            }
            catch (Exception exp) { }
        }

        /// <summary>
        /// Downloads ftpServerIP followed by fileName with the given credentials and writes the
        /// bytes to outputName, overwriting any existing file, then returns true. A download or
        /// write failure is rethrown to the caller.
        /// </summary>
        private bool? DrawImage(string fileName, string ftpServerIP, string ftpUserID, string ftpPassword, string outputName)
        {
            bool? retValue = false;
            try
            {
                try
                {
                    FtpWebRequest reqFTP;
                    reqFTP = (FtpWebRequest)FtpWebRequest.Create(ftpServerIP);
                    reqFTP.Method = WebRequestMethods.Ftp.DownloadFile;
                    reqFTP.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
                    reqFTP.UseBinary = true;
                }
                catch (Exception exp)
                {
                    retValue = null;
                }

                using (WebClient request = new WebClient())
                {
                    request.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
                    // The URL is a plain concatenation, so ftpServerIP must end with a separator;
                    // the base built in ShowPhoto ends in "/".
                    byte[] fileData = request.DownloadData(string.Format("{0}{1}", ftpServerIP, fileName));
                    using (FileStream file = System.IO.File.Create(Server.MapPath(outputName)))
                    {
                        file.Write(fileData, 0, fileData.Length);
                    }

                    retValue = true;
                }
            }
            catch (Exception) { throw; }
            return retValue;

        }

        #endregion

        #region PGSite1
        private void BindListViewRequests()
        {
            // Shows the three pending requests with the highest Emp_Req_ID, highest first. For
            // example, IDs 5, 9, 7 and 2 show as 9, 7, 5.
            LVRequests.DataSource = _requestsController.SelectAllPendingReq(Convert.ToInt64(HRMS.Common.CommonClasses.SessionData.Employee_ID.Value)).OrderByDescending(c => c.Emp_Req_ID).Take(3).ToList();
            LVRequests.DataBind();
        }

        protected void LbtnLogout_Click(object sender, EventArgs e)
        {
            // The sign-out must come first, because Redirect ends the response.
            SecurityModuleWeb.SignOut();

            Response.Redirect("~/AdminCP/Login.aspx");
        }

        protected void LbtnRequestView_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/HR/PG_Employee_Request.aspx");
        }

        protected void LbtnInboxView_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/HR/PG_InBox.aspx");
        }

        /// <summary>
        /// اللغة العربية
        /// </summary>
        protected void LinkButton_Ar_OnClick(object sender, EventArgs e)
        {
            var cookie = this.Request.Cookies["Culture"];
            // A new cookie replaces whatever the request carried, so only CultureID is kept.
            cookie = new HttpCookie("Culture");
            cookie["CultureID"] = "0"; // 0: Arabic
            cookie.Expires = DateTime.Now.AddDays(30);
            this.Response.Cookies.Add(cookie);
            // Redirecting to the same URL makes the next request carry the new cookie, so the
            // labels and styles switch on that load.
            this.Response.Redirect(this.Request.RawUrl);
        }

        /// <summary>
        /// اللغة الإنجليزية
        /// </summary>
        protected void LinkButton_En_OnClick(object sender, EventArgs e)
        {
            var cookie = this.Request.Cookies["Culture"];
            cookie = new HttpCookie("Culture");
            // Same flow as the Arabic handler, but with the English value.
            cookie["CultureID"] = "1"; // 1: English
            cookie.Expires = DateTime.Now.AddDays(30);
            this.Response.Cookies.Add(cookie);
            this.Response.Redirect(this.Request.RawUrl);
        }

        private void SetLanguage()
        {
            var cookie = this.Request.Cookies["Culture"];
            // An unknown CultureID adds no stylesheet; only a missing cookie falls back to
            // English.
            if (cookie != null)
            {
                string userCulture = Convert.ToString(cookie["CultureID"]);

                if (userCulture == "1")
                    SetStyle(1);
                else if (userCulture == "0")
                    SetStyle(0);
            }
            else
            {
                // create
                cookie = this.Request.Cookies["Culture"];
                cookie = new HttpCookie("Culture");
                cookie["CultureID"] = "1";
                cookie.Expires = DateTime.Now.AddDays(30);
                // The cookie is only written to the response, so this request keeps the markup
                // labels and the next request reads the cookie.
                this.Response.Cookies.Add(cookie);

                SetStyle(1);
            }
        }

        private void SetStyle(int lang)
        {
            // Both languages load the icon font and differ only in the main stylesheet; any other
            // lang value adds nothing.
            switch (lang)
            {
                case 0: // Ar
                    AddStyle("css/qualenor.css");
                    AddStyle("css/font-awesome.min.css");
                    break;
                case 1: // En
                    AddStyle("css/qualenor-en.css");
                    AddStyle("css/font-awesome.min.css");
                    break;
            }
        }

        private void AddStyle(string path)
        {
            var link = new HtmlLink { Href = path };
            link.Attributes["rel"] = "stylesheet";
            link.Attributes["type"] = "text/css";
            link.Attributes["media"] = "all";
            // Page.Header is non-null only when the head element is marked runat="server".
            Page.Header.Controls.Add(link);
        }

        #endregion

        #region Warnings
        protected void CheckBox_ReadableStatus_CheckedChanged(object sender, EventArgs e)
        {
            // The event carries only the check box, so its row is found through its naming
            // container.
            GridViewRow grv = (GridViewRow)((CheckBox)sender).NamingContainer;
            int index = grv.RowIndex;
            // The label in the row holds the warning ID used to load the record.
            Label LabelEmp_Req_ID = (Label)GridView_WarningSearch.Rows[index].FindControl("LabelEmp_Req_ID");
            CheckBox CheckBox_ReadableStatus = (CheckBox)GridView_WarningSearch.Rows[index].FindControl("CheckBox_ReadableStatus");
            string ID = LabelEmp_Req_ID.Text;
            Employee_Warning empwar = warningController.SelectByID(Convert.ToInt64(ID));
            // Ticking stores the warning as read and disables the box so it can't be unticked;
            // unticking stores it as unread and keeps the box enabled.
            if (CheckBox_ReadableStatus.Checked)
            {
                empwar.IsReadable = true;
                CheckBox_ReadableStatus.Enabled = false;
            }
            else
            {
                empwar.IsReadable = false;
                CheckBox_ReadableStatus.Enabled = true;
            }

            // Update followed by Save persists the flag. ViewAllWarning then rebinds the grid from
            // a fresh query, but only while new warnings remain.
            warningController.Update(empwar);
            warningController.Save();
            if (ViewAllWarning() == 1)
            {
                ViewAllWarning();
            }

        }
        
        /// <summary>
        /// Shows the chosen page of the new warnings, with the popup kept open.
        /// </summary>
        protected void GridView_WarningSearch_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // PageIndex must be set before the rebind for the new page to show. If no new warnings
            // remain, the grid isn't rebound and the popup isn't shown.
            GridView_WarningSearch.PageIndex = e.NewPageIndex;
            if (ViewAllWarning() == 1)
                ModalPopupExtender_UploadPhoto.Show();
        }

        #endregion
    }
}
