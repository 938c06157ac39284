/*
 * Shows attendance records for one chosen attendance machine and date range, limited by the
 * session's employee and branch, in a paged grid. On first load, Page_Load fills the machine
 * dropdown and keeps the name-display setting in ViewState, which GridView1_RowDataBound reads to
 * choose the name columns. ButtonSync_Click, and BindGrid when the grid changes page, both turn
 * the two Hijri/Gregorian pickers into Gregorian dates. They stop with a notification if a date is
 * missing or the end comes before the start; otherwise they query AttendanceController and bind
 * the list. Messages follow the Culture cookie, except ButtonSync_Click's missing-date messages,
 * which are always Arabic.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.Collections;
using HRMS.Common;
using CommonClasses = HRMS.Common.CommonClasses;
using System.Globalization;
using BusinessControllers;
using BusinessControllers.Controllers;
using BusinessControllers.CustomizedObjects;
using System.Web;


namespace EmployeePortal.HR
{
    public partial class PG_Attendance_Machine : System.Web.UI.Page
    {
        /// <summary>
        /// employeeController supplies the machine list and the name-display setting, and
        /// attendanceController runs the attendance query; both are created anew with each page
        /// instance.
        /// </summary>
        EmployeeController employeeController = new EmployeeController();
        AttendanceController attendanceController = new AttendanceController();
        ShiftEmployeeController _shiftEmployeeController = new ShiftEmployeeController();
        private readonly HRMS_CMS.PortalLocalization _PortalLocalization = new HRMS_CMS.PortalLocalization();

        /// <summary>
        /// The portal helper runs before base.InitializeCulture, and both run early in the request,
        /// before the page's controls are initialized.
        /// </summary>
        protected override void InitializeCulture()
        {
            _PortalLocalization.InitializeCultureLocalization();
            base.InitializeCulture();
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request: postbacks bring the dropdown items and the ViewState
            // flag back through view state, and refilling would clear Items and lose the machine
            // the user picked.
            if (!this.Page.IsPostBack)
            {
                // Stored boxed; GridView1_RowDataBound compares its ToString() with "0" and "1" on
                // each data row.
                this.ViewState["isDisplayFNameAndLName"] = (object)this.employeeController.getDiplayFnameAndLName();
                // Machine_ID becomes each item's value and User_Machine_Name its text.
                this.FillDDl(this.DropDownListMachineNames, (object)this.employeeController.SelectAllMachines(), "Machine_ID", "User_Machine_Name");
            }
        }

        protected void DropDownListMachineNames_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Both icons are set to the enum member's name, so NotificationIcon.Error gives the text
        /// "Error"; without an icon argument, Alert is used.
        /// </summary>
        private void ShowNotification(string title, string msg, CommonClasses.NotificationIcon icon = CommonClasses.NotificationIcon.Alert)
        {
            this.RadNotification1.TitleIcon = icon.ToString();
            this.RadNotification1.ContentIcon = icon.ToString();
            this.RadNotification1.Title = title;
            this.RadNotification1.Text = msg;
            this.RadNotification1.Show();
        }
        /// <summary>
        /// Clearing DataSource and Items first means a repeated fill starts from an empty dropdown
        /// instead of adding to old entries.
        /// </summary>
        private void FillDDl(DropDownList DDL, object datasource, string valuefield, string TxtFiled)
        {

            DDL.DataSource = null;
            DDL.Items.Clear();
            DDL.DataSource = datasource;
            DDL.DataValueField = valuefield;
            DDL.DataTextField = TxtFiled;
            // Value "-1" marks that no machine is chosen; if it is still selected when the query
            // runs, Convert.ToInt32 passes -1 as the machine ID.
            DDL.Items.Add(new ListItem("--Select--", "-1"));
            DDL.DataBind();
        }

        /// <summary>
        /// The grid holds no data between postbacks, so each page change reruns BindGrid; it reads
        /// the pickers as they are now, so dates changed since the last Sync are used for the new
        /// page.
        /// </summary>
        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            this.GridView1.PageIndex = e.NewPageIndex;
            this.BindGrid();
        }

        private void BindGrid()
        {
            long? Employee_ID = CommonClasses.SessionData.Employee_ID;
            long _Branch = 0;
            DateTime? date_From;
            // A picker date equal to DateTime.MinValue, which "s" formats as 0001-01-01T00:00:00,
            // counts as not chosen. A chosen date is then read from getGregorianDateText with
            // ParseExact in dd/MM/yyyy, day first, and text in any other shape throws
            // FormatException.
            if (this.HijirCalender_From.SelectedCalendareDate.ToString("s") != "0001-01-01T00:00:00")
                date_From = new DateTime?(DateTime.ParseExact(this.HijirCalender_From.getGregorianDateText, "dd/MM/yyyy", (IFormatProvider)new CultureInfo("en-US")));
            else
            {
                // The Culture cookie's CultureID picks the message language: "0" gives Arabic;
                // "1", any other value or no cookie gives English.
                HttpCookie _Culter_cookie = HttpContext.Current.Request.Cookies["Culture"];
                if (_Culter_cookie != null)
                {
                    string Culter = System.Convert.ToString(_Culter_cookie["CultureID"]);
                    if (Culter == "1")
                        this.ShowNotification("error", "must enter start date", CommonClasses.NotificationIcon.Error);
                    else if (Culter == "0")
                        this.ShowNotification("خطأ", "برجاء ادخال تاريخ البدء", CommonClasses.NotificationIcon.Error);
                    else
                        this.ShowNotification("error", "must enter start date", CommonClasses.NotificationIcon.Error);
                }
                else
                    this.ShowNotification("error", "must enter start date", CommonClasses.NotificationIcon.Error);
                // Returning here leaves the grid bound as it was, and the end date is not checked.
                return;
            }
            DateTime? date_To;
            // Same check and parse as for the start date, applied to the end-date picker.
            if (this.HijriCalenderDrp_ToDate.SelectedCalendareDate.ToString("s") != "0001-01-01T00:00:00")
                date_To = new DateTime?(DateTime.ParseExact(this.HijriCalenderDrp_ToDate.getGregorianDateText, "dd/MM/yyyy", (IFormatProvider)new CultureInfo("en-US")));
            else
            {
                HttpCookie _Culter_cookie = HttpContext.Current.Request.Cookies["Culture"];
                if (_Culter_cookie != null)
                {
                    string Culter = System.Convert.ToString(_Culter_cookie["CultureID"]);
                    if (Culter == "1")
                        this.ShowNotification("error", "must enter end date ", CommonClasses.NotificationIcon.Error);
                    else if (Culter == "0")
                        this.ShowNotification("خطأ", "برجاء ادخال تاريخ الانتهاء", CommonClasses.NotificationIcon.Error);
                    else
                        this.ShowNotification("error", "must enter end date ", CommonClasses.NotificationIcon.Error);
                }
                else
                    this.ShowNotification("error", "must enter end date ", CommonClasses.NotificationIcon.Error);
                return;
            }
            DateTime? nullable1 = date_To;
            DateTime? nullable2 = date_From;
            // Both dates are set once control gets here, so only the comparison decides: a start
            // on the 10th with an end on the 5th of the same month shows the error and binds
            // nothing, while equal dates go on to the query.
            if (nullable1.GetValueOrDefault() < nullable2.GetValueOrDefault() && nullable1.HasValue && nullable2.HasValue)
            {
                HttpCookie _Culter_cookie = HttpContext.Current.Request.Cookies["Culture"];
                if (_Culter_cookie != null)
                {
                    string Culter = System.Convert.ToString(_Culter_cookie["CultureID"]);
                    if (Culter == "1")
                        this.ShowNotification("error", "start date is greatr than end date ", CommonClasses.NotificationIcon.Error);
                    else if (Culter == "0")
                        this.ShowNotification("خطأ", "تاريخ البدأ كبر من تاريخ الانتهاء", CommonClasses.NotificationIcon.Error);
                    else
                        this.ShowNotification("error", "start date is greatr than end date  ", CommonClasses.NotificationIcon.Error);
                }
                else
                    this.ShowNotification("error", "start date is greatr than end date  ", CommonClasses.NotificationIcon.Error);
            }
            else
            {
                // Convert.ToInt64 of a null session value gives 0, so a missing Branch_ID or
                // Employee_ID is sent to the controller as 0.
                _Branch = System.Convert.ToInt64((object)CommonClasses.SessionData.Branch_ID);
                // ToList runs the query at once and hands the grid a list, which it pages through
                // by PageIndex.
                this.GridView1.DataSource = (object)((IEnumerable<AttendanceCustomObject>)this.attendanceController.SelectAttendanace(System.Convert.ToInt32(this.DropDownListMachineNames.SelectedValue), date_From, date_To, System.Convert.ToInt64((object)CommonClasses.SessionData.Employee_ID), _Branch)).ToList<AttendanceCustomObject>();
                this.GridView1.DataBind();
            }
        }

        /// <summary>
        /// Runs once per bound row; header, footer and pager rows return at once. "1" shows columns
        /// 2 and 4, while "0" and any other value show columns 1 and 3. Each data row sets the same
        /// columns again, so the result is the same as setting them once.
        /// </summary>
        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType != DataControlRowType.DataRow)
                return;
            if (this.ViewState["isDisplayFNameAndLName"].ToString() == "0")
            {
                this.GridView1.Columns[1].Visible = true;
                this.GridView1.Columns[3].Visible = true;
            }
            else if (this.ViewState["isDisplayFNameAndLName"].ToString() == "1")
            {
                this.GridView1.Columns[2].Visible = true;
                this.GridView1.Columns[4].Visible = true;
            }
            else
            {
                this.GridView1.Columns[1].Visible = true;
                this.GridView1.Columns[3].Visible = true;
            }
        }

        protected void ButtonGetEmployeeReport_Click(object sender, EventArgs e)
        {
            string str = string.Empty;
        }
        /// <summary>
        /// Repeats BindGrid's checks and query, but its missing-date messages ignore the Culture
        /// cookie and are always Arabic. It does not reset GridView1.PageIndex, so new results open
        /// on the page the grid was already showing.
        /// </summary>
        protected void ButtonSync_Click(object sender, EventArgs e)
        {
            DateTime? date_From = new DateTime?();
            DateTime? date_To = new DateTime?();
            if (this.HijirCalender_From.SelectedCalendareDate.ToString("s") != "0001-01-01T00:00:00")
                date_From = new DateTime?(DateTime.ParseExact(this.HijirCalender_From.getGregorianDateText, "dd/MM/yyyy", (IFormatProvider)new CultureInfo("en-US")));
            else
            {
                this.ShowNotification("خطأ", "برجاء ادخال تاريخ البدء ", CommonClasses.NotificationIcon.Error);
                return;
            }
            if (this.HijriCalenderDrp_ToDate.SelectedCalendareDate.ToString("s") != "0001-01-01T00:00:00")
                date_To = new DateTime?(DateTime.ParseExact(this.HijriCalenderDrp_ToDate.getGregorianDateText, "dd/MM/yyyy", (IFormatProvider)new CultureInfo("en-US")));
            else
            {
                this.ShowNotification("خطأ", "برجاء ادخال تاريخ الانتهاء ", CommonClasses.NotificationIcon.Error);
                return;
            }
            DateTime? nullable1 = date_To;
            DateTime? nullable2 = date_From;
            // As in BindGrid, both dates are set by now, so only the end-before-start comparison
            // can stop the query.
            if (nullable1.GetValueOrDefault() < nullable2.GetValueOrDefault() && nullable1.HasValue && nullable2.HasValue)
            {
                HttpCookie _Culter_cookie = HttpContext.Current.Request.Cookies["Culture"];
                if (_Culter_cookie != null)
                {
                    string Culter = System.Convert.ToString(_Culter_cookie["CultureID"]);
                    if (Culter == "1")
                        this.ShowNotification("error", "start date is greater than end date ", CommonClasses.NotificationIcon.Error);
                    else if (Culter == "0")
                        this.ShowNotification("خطأ", " تاريخ البدأ كبر من تاريخ الانتهاء", CommonClasses.NotificationIcon.Error);
                    else
                        this.ShowNotification("error", "start date is greater than end date ", CommonClasses.NotificationIcon.Error);
                }
                else
                    this.ShowNotification("error", "start date is greater than end date ", CommonClasses.NotificationIcon.Error);
            }
            else
            {
                long _Branch = System.Convert.ToInt64((object)CommonClasses.SessionData.Branch_ID);
                this.GridView1.DataSource = (object)((IEnumerable<AttendanceCustomObject>)this.attendanceController.SelectAttendanace(System.Convert.ToInt32(this.DropDownListMachineNames.SelectedValue), date_From, date_To, System.Convert.ToInt64((object)CommonClasses.SessionData.Employee_ID), _Branch)).ToList<AttendanceCustomObject>();
                this.GridView1.DataBind();
            }
        }

    }
}
