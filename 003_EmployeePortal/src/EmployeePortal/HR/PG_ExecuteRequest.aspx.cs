/*
 * Lets an employee list, filter, inspect and execute requests tied to the active positions they
 * hold, then notify the requester. The first load binds the request grid and the request-type
 * list. Search and view-all rebind the grid through the request controller, and
 * ViewState["Searched"] decides whether paging reruns the search or the plain listing. Executing a
 * request marks it executed and saves it, then sends an SMS when a contact record exists and calls
 * CreateMail. CreateMail checks three branch settings, turns the request values into an HTML table
 * via LINQToDataTable and ConvertDataTableToHTML, and passes it to SendEmail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BusinessControllers;
using EmployeePortal.Reports;
using DataLayer;
using SecurityModule;
using System.Globalization;
using System.Data;
using System.Net;
using System.Net.Mail;
using System.Reflection;
using BusinessControllers.Controllers;
using HRMS.Common.CommonClasses;
using CommonClasses = HRMS.Common.CommonClasses;
using DevExpress.XtraReports.UI;
namespace EmployeePortal.HR
{
    public partial class PG_ExecuteRequest : System.Web.UI.Page
    {
        /// <summary>
        /// Two EmployeeController instances exist: this one serves employee and position lookups,
        /// while _employeeController is used only for the contact lookup before the SMS.
        /// </summary>
        EmployeeController EmployeeController = new EmployeeController();
        RequestsController ReqControl = new RequestsController();
        OrganizationSettingsController _organizationSettingsController = new OrganizationSettingsController();
        /// <summary>
        /// Used only in InitializeCulture, to set the request culture before the controls are
        /// built.
        /// </summary>
        readonly HRMS_CMS.PortalLocalization _PortalLocalization = new HRMS_CMS.PortalLocalization();
        EmployeeController _employeeController = new EmployeeController();
        /// <summary>
        /// ASP.NET calls this early in the page life cycle, before Page_Load, so the culture chosen
        /// here applies to all formatting and resources for the request.
        /// </summary>
        protected override void InitializeCulture()
        {
            _PortalLocalization.InitializeCultureLocalization();
            // Update your page properties in this override if needed, for localization.
            base.InitializeCulture();
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first GET lets grid and drop-down state come back from view
            // state on postbacks; rebinding here would reset the selected filter and page.
            if (!IsPostBack)
            {
                LoadFunctions();
            }
        }
        protected void LinkButton_ViewRequestStatus_Click(object sender, EventArgs e)
        {
            // The request ID travels in the button's CommandArgument, so the sender must be a
            // LinkButton and the argument numeric text, or the conversion throws.
            long Reqid = Convert.ToInt64((sender as LinkButton).CommandArgument);
            var requests = ReqControl.Select_AllRequestTrace_ByRequestId(Reqid);
            // An ID of zero or less ends the handler without any message.
            if (Reqid > 0)
            {
                if (requests.Count > 0)
                {
                    // The trace rows are queried again for the report's data source, and the
                    // report object is stored in Session under "Report" before the redirect to the
                    // viewer page.
                    RPT_RequestTrace reports = new RPT_RequestTrace();
                    reports.DataSource = ReqControl.Select_AllRequestTrace_ByRequestId(Reqid);
                    HttpContext.Current.Session["Report"] = reports;
                    ResponseHelper.Redirect("~/Reports/PG_ReportViewer.aspx", "mywindow", "menubar=1,resizable=1,width=750,height=550,scrollBars=1");
                }
                else
                {

                    // With no trace rows the request has not passed through any workflow step yet,
                    // so a notice is shown instead of the report.
                    RadNotification1.Title = "عفواً";
                    RadNotification1.Text = "لا يوجد حاله طلب لهذا الطلب لأنه لم يمر بمسير أعمال";
                    RadNotification1.ContentIcon = "أوك";
                    RadNotification1.TitleIcon = "أوك";
                    RadNotification1.Show();
                }
            }
        }
        protected void GridView_Requests_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new page index is set before rebinding so that the next DataBind shows that
            // page.
            GridView_Requests.PageIndex = e.NewPageIndex;
            // After a search the filter controls are read again, so paging applies the filter as
            // it stands in the controls now; otherwise the unfiltered list is rebound.
            if (ViewState["Searched"] != null)
                LinkButton_Search_Click(sender, e);
            else
                BindRequests();
        }
        private void BindRequests()
        {
            // Binding an empty source first clears the grid, so if the lookups below throw, no
            // rows from the earlier binding are left showing.
            GridView_Requests.DataSource = null;
            GridView_Requests.DataBind();
            // The signed-in employee comes from the session's Employee_ID, and that employee's
            // positions decide which requests are listed.
            Employee emp = EmployeeController.Select_EmployeeByID(CommonClasses.SessionData.Employee_ID);

            List<long> Positions = new List<long>();
            // Only positions flagged active and carrying a position ID are kept; for example
            // (active, 5), (inactive, 7) and (active, no ID) give the list {5}.
            emp.Employee_Position.Where(c => c.Emp_Position_Status == true).ToList().ForEach(c =>
            {
                if (c.FK_Position_ID != null)
                {
                    Positions.Add(c.FK_Position_ID.Value);
                }
            });

            GridView_Requests.DataSource = ReqControl.GetExecutRequests(Positions).ToList();
            GridView_Requests.DataBind();
        }
        private void LoadFunctions()
        {
            // Any exception from either binding step is shown in the notification as the full
            // exception text instead of an error page; if BindRequests throws, BindDDLs does not
            // run.
            try
            {
                BindRequests();
                BindDDLs();
            }
            catch (Exception ex)
            {
                RadNotification1.Title = "خطأ";
                RadNotification1.Text = ex.ToString();
                RadNotification1.ContentIcon = "warning";
                RadNotification1.TitleIcon = "warning";
                RadNotification1.Show();
            }
        }
        #region DDls
        private void BindDDLs()
        {
            // Values are Req_Type_ID and texts Req_Type_Name; LinkButton_Search_Click treats index
            // 0 as no filter, so the first item listed here is never sent as a type filter.
            FillDDl(DropDownList_ReqType, ReqControl.SelectRequestType(), "Req_Type_ID", "Req_Type_Name");
        }
        void FillDDl(DropDownList DDL, object datasource, string valuefield, string TxtFiled)
        {
            // The value and text fields are set before DataBind because binding reads them to
            // build each list item.
            DDL.DataSource = null;
            DDL.DataSource = datasource;
            DDL.DataValueField = valuefield;
            DDL.DataTextField = TxtFiled;
            DDL.DataBind();
        }
        #endregion
        protected void GridView_Requests_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // The first cell must hold the request ID as text; a non-numeric value there
                // throws during binding.
                string reqid = e.Row.Cells[0].Text;
                // One trace query runs for each data row, so binding a page of N rows makes N
                // calls.
                var requests = ReqControl.Select_AllRequestTrace_ByRequestId(Convert.ToInt64(reqid));
                // Every cell of the row gets the same colour: light blue when the request has
                // trace rows, light pink when it has none.
                foreach (TableCell cell in e.Row.Cells)
                {
                    if (requests.Count > 0)
                    {

                        cell.BackColor = System.Drawing.ColorTranslator.FromHtml("#CAF4F8");
                    }
                    else
                    {
                        cell.BackColor = System.Drawing.ColorTranslator.FromHtml("#ffe7e7");
                    }
                }
                
                Label _execution = (Label)e.Row.FindControl("Label_Exec");
                // A request already flagged executed gets its Execute button disabled;
                // LinkButton_ExecuteRequest_Click still checks the flag on its own.
                if (_execution.Text == "True")
                {
                    LinkButton _btnExec = (LinkButton)e.Row.FindControl("LinkButton_ExecuteRequest");
                    _btnExec.Enabled = false;
                }

                Label _FinalApprove = (Label)e.Row.FindControl("Label_FinalApprove");
                // Raw bound text becomes display text: empty or "NULL" becomes the pending text,
                // "True" becomes accepted and "False" becomes rejected; any other text is left as
                // it is.
                switch (_FinalApprove.Text)
                {
                    case "": _FinalApprove.Text = "تحت الطلب"; break;
                    case "NULL": _FinalApprove.Text = "تحت الطلب"; break;
                    case "True": _FinalApprove.Text = " مقبولة"; break;
                    case "False": _FinalApprove.Text = "مرفوضة"; break;
                }
            }
        }
        protected void GridView_RequestStatus_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {

                    Label _label_Status = (Label)e.Row.FindControl("Lbl_RequestStatus");
                    // Applies the same status mapping as the final-approval label in the request
                    // grid to each trace row in the status popup.
                    switch (_label_Status.Text)
                    {
                        case "": _label_Status.Text = "تحت الطلب"; break;
                        case "NULL": _label_Status.Text = "تحت الطلب"; break;
                        case "True": _label_Status.Text = " مقبولة"; break;
                        case "False": _label_Status.Text = "مرفوضة"; break;
                    }
                }

            }
        }
        protected void LinkButton_ViewRequest_Click(object sender, EventArgs e)
        {
            long Id = Convert.ToInt64((sender as LinkButton).CommandArgument);
            if (Id > 0)
            {
                // This tests the request's stored values rather than its trace; with none, the
                // same notice as the status buttons is shown, otherwise the details popup is
                // filled.
                var requests = ReqControl.Select_RequsetValue_ByRequestId(Id);
                if (requests.Count > 0)
                {
                    BindDetailsModalPopup(Id);
                }
                else
                {
                    RadNotification1.Title = "عفواً";
                    RadNotification1.Text = "لا يوجد حاله طلب لهذا الطلب لأنه لم يمر بمسير أعمال";
                    RadNotification1.ContentIcon = "أوك";
                    RadNotification1.TitleIcon = "أوك";
                    RadNotification1.Show();
                }
            }
        }

        protected void LinkButton_RequestStatus_Click(object sender, EventArgs e)
        {
            long Id = Convert.ToInt64((sender as LinkButton).CommandArgument);
            if (Id > 0)
            {
                // The trace is fetched here only to test for rows; BindStatusModalPopup fetches it
                // again to fill the grid.
                var requests = ReqControl.Select_AllRequestTrace_ByRequestId(Id);
                if (requests.Count > 0)
                {
                    BindStatusModalPopup(Id);
                }
                else
                {
                    RadNotification1.Title = "عفواً";
                    RadNotification1.Text = "لا يوجد حاله طلب لهذا الطلب لأنه لم يمر بمسير أعمال";
                    RadNotification1.ContentIcon = "أوك";
                    RadNotification1.TitleIcon = "أوك";
                    RadNotification1.Show();
                }
            }
        }
        private void BindStatusModalPopup(long Id)
        {
            // The popup grid is bound before Show so that the modal opens with this request's
            // trace rather than the one from the last request opened.
            GridView_RequestStatus.DataSource = null;
            GridView_RequestStatus.DataSource = ReqControl.Select_AllRequestTrace_ByRequestId(Id);
            GridView_RequestStatus.DataBind();
            ModalPopupExtender_RequestStatus.Show();
        }
        private void BindDetailsModalPopup(long Id)
        {
            // Same pattern as BindStatusModalPopup, with the request's attribute values as the
            // source.
            GridView_RequestDetails.DataSource = null;
            GridView_RequestDetails.DataSource = ReqControl.Select_RequsetValue_ByRequestId(Id);
            GridView_RequestDetails.DataBind();
            ModalPopupExtender_RequestDetails.Show();
        }
        protected void LinkButton_ExecuteRequest_Click(object sender, EventArgs e)
        {
            long Id = Convert.ToInt64((sender as LinkButton).CommandArgument);
            if (Id > 0)
            {
                // A zero or negative ID, or an ID with no matching request, ends the handler
                // without any message.
                var req = ReqControl.SelectByID(Id);

                if (req != null)
                {
                   
                    // An executed request stops here with a notice, so a repeated click or an old
                    // page neither updates it again nor resends the SMS and email.
                    if (req.Emp_Req_Executed == true && req.Emp_Req_Executed != null)
                    {
                        RadNotification1.Title = "عفواً";
                        RadNotification1.Text = "عفواً ، تم تنفيذ هذا الطلب قبل ذلك";
                        RadNotification1.ContentIcon = "ok";
                        RadNotification1.TitleIcon = "ok";
                        RadNotification1.Show();
                        return;
                    }

                    // The execution flag and Req_Approval_Date are set together on the loaded
                    // entity; Save is called only when Update reports success.
                    req.Emp_Req_Executed = true;
                    req.Req_Approval_Date = DateTime.Now;
                    if (ReqControl.Update(req))
                    {
                        ReqControl.Save();
                        string _num;
                        // When a contact record is found, its value receives an SMS with the
                        // request number, and the lookup is repeated to read that value. With no
                        // record the SMS is skipped and only the email path runs.
                        if (_employeeController.SelectEmployee_ContactByEmpID(req.Employee.Emp_ID) != null)
                        {
                            _num = _employeeController.SelectEmployee_ContactByEmpID(req.Employee.Emp_ID).Emp_Contact_Contact;
                            // Save has already run at this point, so an exception from the SMS
                            // call leaves the request executed without any success notice.
                            SecurityModule.CommonFunctions.SendSMS("تم تنفيذ طلبك رقم " + req.Emp_Req_ID, _num, "ar");

                            // The result of CreateMail only changes the wording: the request
                            // counts as executed either way, and on false the notice says the
                            // email was not sent because the sending data is incomplete.
                            if (CreateMail(req.Emp_Req_ID))
                            {

                                RadNotification1.Title = "تمت";
                                RadNotification1.Text = "تم تنفيذ الطلب بنجاح و ارسال الايميل";
                                RadNotification1.ContentIcon = "ok";
                                RadNotification1.TitleIcon = "ok";
                                RadNotification1.Show();
                            }
                            else
                            {

                                RadNotification1.Title = "تمت";
                                RadNotification1.Text = "تم تنفيذ الطلب بنجاح ولم يتم الرسال الايميل لعدم أكتمال بيانات الارسال";
                                RadNotification1.ContentIcon = "ok";
                                RadNotification1.TitleIcon = "ok";
                                RadNotification1.Show();
                            }
                            // Rebinding the unfiltered list shows the new state, and RowDataBound
                            // then disables this row's Execute button.
                            BindRequests();
                        }
                        else
                        {
                            // Same email attempt, notices and rebinding as the branch above,
                            // without the SMS.
                            if (CreateMail(req.Emp_Req_ID))
                            {
                                RadNotification1.Title = "تمت";
                                RadNotification1.Text = "تم تنفيذ الطلب بنجاح و ارسال الايميل";
                                RadNotification1.ContentIcon = "ok";
                                RadNotification1.TitleIcon = "ok";
                                RadNotification1.Show();
                            }
                            else
                            {

                                RadNotification1.Title = "تمت";
                                RadNotification1.Text = "تم تنفيذ الطلب بنجاح ولم يتم الرسال الايميل لعدم أكتمال بيانات الارسال";
                                RadNotification1.ContentIcon = "ok";
                                RadNotification1.TitleIcon = "ok";
                                RadNotification1.Show();
                            }
                            BindRequests();
                        }
                    }
                    else
                    {
                        // When Update reports failure, Save is not called and no SMS or email is
                        // sent; only the error notice appears.
                        RadNotification1.Title = "خطأ";
                        string Error_error = "حدث خطأ أثناء تنفيذ الطلب";
                        RadNotification1.Text = Error_error;

                        RadNotification1.ContentIcon = "warning";
                        RadNotification1.TitleIcon = "warning";
                        RadNotification1.Show();
                    }
                }
            }

        }
        /// <summary>
        /// Returns true only when every check passes and SendEmail reports success; a missing
        /// request, recipient or setting, or an exception inside the send block, gives false.
        /// </summary>
        public bool CreateMail(long Emp_Req_ID)
        {
            #region Check Properties
            // check collects every failed condition; one true is enough to stop before the body is
            // built.
            bool check = false;
            // Settings 15, 16 and 17 are used below as the sender address and SMTP login name
            // (15), the SMTP port (16) and the SMTP server host (17); all three must be
            // non-empty or no mail is attempted.
            Branch_Setting setting = _organizationSettingsController.SelectByID(15L, (long)SessionData.Branch_ID);
            Branch_Setting setting1 = _organizationSettingsController.SelectByID(16L, (long)SessionData.Branch_ID);
            Branch_Setting setting2 = _organizationSettingsController.SelectByID(17L, (long)SessionData.Branch_ID);
            // The request is loaded again by ID, so the employee comes from its FK_Emp_ID rather
            // than from the caller's entity.
            Employee_Request emp_req = ReqControl.SelectByID(Emp_Req_ID);
            if (emp_req == null) return false;
            Employee emp = EmployeeController.Select_EmployeeByID(emp_req.FK_Emp_ID);

            // The recipient is the first contact with contact type 1; an employee without one, or
            // with an empty value in it, gets no email.
            Employee_Contact empContact = emp.Employee_Contact.Where(c => c.FK_Contact_Type_ID == 1).FirstOrDefault();
            string _to = null;
            if (empContact != null)
            {
                _to = empContact.Emp_Contact_Contact;
            }
            if (string.IsNullOrEmpty(_to))
            {
                check = true;
            }
            if (setting == null)
            {
                check = true;
            }
            else if (string.IsNullOrEmpty(setting.Branch_Sett_Value))
            {
                check = true;
            }

            if (setting1 == null)
            {
                check = true;
            }
            else if (string.IsNullOrEmpty(setting1.Branch_Sett_Value))
            {
                check = true;
            }

            if (setting2 == null)
            {
                check = true;
            }
            else if (string.IsNullOrEmpty(setting2.Branch_Sett_Value))
            {
                check = true;
            }

            if (check)
            {
                return false;
            }
            #endregion
            #region Build Body

            // Each stored value becomes an Attribute/value pair of the attribute's label and its
            // value; these property names become the table's header cells. For example, two stored
            // values give a header row plus two data rows.
            var List = ReqControl.Select_RequsetValue_ByRequestId(Emp_Req_ID).ToList().Select(c => new { Attribute = c.Request_Attribute.Req_Attrib_Lable, value = c.Req_Val_Value });

            // ConvertDataTableToHTML encodes names and values, so characters such as < or & in
            // labels or values appear as text in the message.
            string _tableHTM = ConvertDataTableToHTML(LINQToDataTable(List));

            // The body is laid out right to left and centred; its heading is completed by the
            // request number in _serial, so the pieces must be joined in the order built below.
            String htmlSkeleton_start = "<!DOCTYPE html>\r\n<html>\r\n<head>\r\n    <meta content=text/html; charset=UTF-8http-equiv=Content-Type>\r\n    <style>\r\n        td {\r\n            border: 1px solid #49a7d9;\r\n            font-weight: bold;\r\n            padding: 7px;\r\n        }\r\n\r\n    </style>\r\n</head>\r\n<body style='direction: rtl;  padding: 1px 19px;'>\r\n    <div style='margin: 0px auto; text-align: center; width: 500px;'>\r\n<h1>تم تنفيذ طلبك رقم</h1>";
            string _serial = "<p style='color: rgb(198, 49, 39); font-size: 21px;'>" + Emp_Req_ID + "</p>";

            string _title = "<p style='font-size: 22px; color: rgb(39, 111, 198); font-family: monospace; font-weight: bold;'>تفاصيل الطلب</p>\r\n";

            String htmlSkeleton_end = "</div>\r\n</body>\r\n</html>";
            // The pieces join as: opening markup and heading, request number, details title,
            // values table, closing tags.
            String htmlSkeleton = htmlSkeleton_start + _serial + _title + _tableHTM + htmlSkeleton_end;
            #endregion
            #region Send Mail
            // The sender name passed below is the organisation name of the current user's branch,
            // and the recipient name is the first, middle and last names joined by spaces; a null
            // part only leaves an extra space.
            try
            {
                // SendEmail reports a failed send by returning false; the catch takes errors raised
                // while building its arguments (for example a null CurrentUser or UserBranch).
                if (!SendEmail(setting.Branch_Sett_Value, SecurityModule.SecurityModuleWeb.CurrentUser.UserBranch.Organization.Org_Name, _to, emp.Emp_First_Name + " " + emp.Emp_Middle_Name + " " + emp.Emp_Last_Name, "تم تنفيذ طلبك", htmlSkeleton, true, null, setting2.Branch_Sett_Value, setting.Branch_Sett_Value, setting1.Branch_Sett_Value))
                    return false;

            }
            catch (Exception)
            {

                return false;
            }
            #endregion
            return true;
        }
        #region Helper Functions
        /// <summary>
        /// Builds a DataTable whose columns mirror the public properties of the items, with one row
        /// per item; a null or empty sequence gives a table with no columns and no rows.
        /// </summary>
        public DataTable LINQToDataTable<T>(IEnumerable<T> varlist)
        {
            DataTable dtReturn = new DataTable();
            // column names 
            PropertyInfo[] oProps = null;
            if (varlist == null) return dtReturn;
            foreach (T rec in varlist)
            {
                // Use reflection to get property names, to create table, Only first time, others  
                //will follow 
                if (oProps == null)
                {
                    // The schema comes from the first item's runtime type, so every later item
                    // must expose properties with the same names or the column lookup below
                    // throws.
                    oProps = ((Type)rec.GetType()).GetProperties();
                    foreach (PropertyInfo pi in oProps)
                    {
                        Type colType = pi.PropertyType;
                        // DataColumn does not accept Nullable<T>, so a nullable property becomes a
                        // column of its underlying type; for example int? becomes an int column.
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
                    // Null property values are stored as DBNull.Value, which is how a DataRow
                    // holds an empty field.
                    dr[pi.Name] = pi.GetValue(rec, null) == null ? DBNull.Value :
                    pi.GetValue(rec, null);
                }
                dtReturn.Rows.Add(dr);
            }
            return dtReturn;
        }
        /// <summary>
        /// Writes a header row from the column names and one row per data row, HTML-encoding every
        /// name and value; DBNull converts to an empty string, so null fields give empty cells.
        /// </summary>
        public static string ConvertDataTableToHTML(DataTable dt)
        {
            string html = "<table style='width: 540px; border: 1px solid rgb(28, 106, 179); border-radius: 7px; box-shadow: 5px 0px 5px rgb(191, 195, 198);'>";
            //add header row
            html += "<tr style='background: none repeat scroll 0% 0% rgb(58, 124, 184); color: rgb(255, 255, 255); font-family: serif;'>";
            for (int i = 0; i < dt.Columns.Count; i++)
                html += "<td style='+width: 28%;'>" + HttpUtility.HtmlEncode(dt.Columns[i].ColumnName) + "</td>";
            html += "</tr>";
            //add rows
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                html += "<tr>";
                for (int j = 0; j < dt.Columns.Count; j++)
                    html += "<td>" + HttpUtility.HtmlEncode(dt.Rows[i][j].ToString()) + "</td>";
                html += "</tr>";
            }
            html += "</table>";
            return html;
        }
        /// <summary>
        /// Reports failure by returning false instead of throwing: a bad address, an unreadable
        /// attachment, a non-numeric port or a failed connection is written to the console and
        /// gives false.
        /// </summary>
        public bool SendEmail(
        string fromEmail,
        string fromName,
        string toEmail,
        string toName,
        string subject,
        string emailBody,
        bool isBodyHtml,
        string[] attachments,
        string emailServer,
        string loginName,
        string loginPassword)
        {
            try
            {
                MailMessage message = new MailMessage();
                message.From = new MailAddress(fromEmail, fromName);
                message.To.Add(new MailAddress(toEmail, toName));
                message.Subject = subject;
                message.Body = emailBody;
                message.IsBodyHtml = isBodyHtml;
                // Each attachment entry is a file path opened by Attachment; a null or empty array
                // adds none.
                if (attachments != null && attachments.Length > 0)
                {
                    foreach (string file in attachments)
                    {
                        message.Attachments.Add(new Attachment(file));
                    }
                }
                // The port is setting 16, passed in as loginPassword; the local SMTP server takes
                // plain SMTP.
                SmtpClient smtpClient = new SmtpClient(emailServer);
                // The port text must parse as an integer, otherwise Convert.ToInt32 throws and the
                // catch returns false.
                smtpClient.Port = Convert.ToInt32(loginPassword);
                smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                NetworkCredential credentials = new NetworkCredential(loginName, loginPassword);
                // UseDefaultCredentials is turned off before Credentials is assigned, because
                // setting that property replaces the Credentials value.
                smtpClient.UseDefaultCredentials = false;
                smtpClient.EnableSsl = false;
                smtpClient.Credentials = credentials;
                smtpClient.Send(message);
                // Disposing releases the message and the file handles of any attachments once the
                // send has returned.
                message.Dispose();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception caught in process: {0}", ex);
                return false;
            }
            return true;
        }
        #endregion
        protected void LinkButton_Search_Click(object sender, EventArgs e)
        {
            #region Properties
            // Each filter left null is passed unset to searchRequests, so none of them is
            // required.
            int? ReqType = null;
           bool? state = null;
            DateTime? CreateDate = null;
            string ReqTitle = null;
            #endregion
            #region DDL checked
            if (DropDownList_ReqType.SelectedIndex > 0)
            {
                ReqType = Convert.ToInt32(DropDownList_ReqType.SelectedValue);
            }
            // A selected value of "1" passes true and "2" passes false as the execution-state
            // filter; any other item past the first leaves that filter off.
            if (DropDownList_ExcutionStatus.SelectedIndex > 0)
            {
                if (DropDownList_ExcutionStatus.SelectedValue == "1")
                {
                    state = true;
                }
                if (DropDownList_ExcutionStatus.SelectedValue == "2")
                {
                    state = false;
                }
            }
            // The date filter applies only when the picker holds something other than
            // DateTime.MinValue, in either of its two string forms, and has Gregorian text.
            if (HijirCalender_EntryDate.SelectedCalendareDate.ToString() != "0001-01-01T00:00:00" && HijirCalender_EntryDate.SelectedCalendareDate.ToString() != "1/1/0001 12:00:00 AM" && HijirCalender_EntryDate.getGregorianDateText != "")
            {
                // The Gregorian text must be in day/month/year form with a two-digit day and month
                // and a four-digit year; any other shape throws FormatException, which this
                // handler does not catch.
                CreateDate = DateTime.ParseExact(HijirCalender_EntryDate.getGregorianDateText, "dd/MM/yyyy", new CultureInfo("en-US"));
            }
            if (txt_RequestTitle.Text != string.Empty)
            {
                ReqTitle = txt_RequestTitle.Text;
            }
            #endregion

            GridView_Requests.DataSource = null;
            GridView_Requests.DataBind();
            // The same active-position list that BindRequests builds is passed to the search.
            Employee emp = EmployeeController.Select_EmployeeByID(CommonClasses.SessionData.Employee_ID);

            List<long> Positions = new List<long>();
            emp.Employee_Position.Where(c => c.Emp_Position_Status == true).ToList().ForEach(c =>
            {
                if (c.FK_Position_ID != null)
                {
                    Positions.Add(c.FK_Position_ID.Value);
                }
            });
            GridView_Requests.DataSource = ReqControl.searchRequests(Positions, ReqType, state, CreateDate, ReqTitle);
            GridView_Requests.DataBind();
            // Marks the grid as filtered so that GridView_Requests_PageIndexChanging reruns this
            // handler on page changes.
            ViewState["Searched"] = true;
        }

        protected void LinkButton_VieawAll_Click(object sender, EventArgs e)
        {
            // Clearing the grid first follows the same pattern as BindRequests, before the
            // unfiltered search is bound.
            GridView_Requests.DataSource = null;
            GridView_Requests.DataBind();
            Employee emp = EmployeeController.Select_EmployeeByID(CommonClasses.SessionData.Employee_ID);

            List<long> Positions = new List<long>();
            emp.Employee_Position.Where(c => c.Emp_Position_Status == true).ToList().ForEach(c =>
            {
                if (c.FK_Position_ID != null)
                {
                    Positions.Add(c.FK_Position_ID.Value);
                }
            });
            // Every filter is passed as null, and clearing the flag afterwards makes later page
            // changes rebind through BindRequests instead of rerunning the search.
            GridView_Requests.DataSource = ReqControl.searchRequests(Positions, null, null, null, null);
            GridView_Requests.DataBind();
            ViewState["Searched"] = null;
        }
    }
}
