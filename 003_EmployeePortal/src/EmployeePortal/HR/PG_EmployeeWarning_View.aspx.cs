/*
 * Shows the signed-in employee their warnings within an optional date range and records when they
 * read or print one. SearchWarnings binds the grid from Search with the session employee ID and
 * branch organization. Each row's bind loads its warning by ID to set the read checkbox. Read and
 * Print both set IsReadable and save; Print then places a one-item report in Session["Report"] and
 * redirects to the report viewer page.
 */
using BusinessControllers.Controllers;
using DataLayer;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using HRMS.Common;
using CommonClasses = HRMS.Common.CommonClasses;
using HRMS_CMS;

namespace EmployeePortal.HR
{
    public partial class PG_EmployeeWarning_View : System.Web.UI.Page
    {
        #region//Atributes
        WarningController warningController = new WarningController();
        readonly PortalLocalization _PortalLocalization = new PortalLocalization();
        #endregion
        protected override void InitializeCulture()
        {
            /*
             * Reset Localization 
             */
            _PortalLocalization.InitializeCultureLocalization();
            base.InitializeCulture();
        }

        #region//All Events
        /// <summary>
        /// Nothing is bound here, and the grid fills only from the search button.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void LinkButton_Search_Click(object sender, EventArgs e)
        {
            SearchWarnings();
        }
        private void SearchWarnings()
        {
            DateTime? EntryDateFrom, EntryDateTo;

            // Uses the same unset test as the search page: MinValue means no bound, and otherwise
            // the picker's Gregorian text parses as dd/MM/yyyy.
            if (HijirCalender_EntryDateFrom.SelectedCalendareDate.ToString("s") != "0001-01-01T00:00:00")
            {
                EntryDateFrom = DateTime.ParseExact(HijirCalender_EntryDateFrom.getGregorianDateText, "dd/MM/yyyy", new System.Globalization.CultureInfo("en-US"));
            }
            else
            {
                EntryDateFrom = null;
            }

            if (HijirCalender_To.SelectedCalendareDate.ToString("s") != "0001-01-01T00:00:00")
            {
                EntryDateTo = DateTime.ParseExact(HijirCalender_To.getGregorianDateText, "dd/MM/yyyy", new System.Globalization.CultureInfo("en-US"));
            }
            else
            {
                EntryDateTo = null;
            }

            GridView_WarningSearch.DataSource = null;
            GridView_WarningSearch.DataSource = warningController.Search(CommonClasses.SessionData.Employee_ID, SecurityModule.SecurityModuleWeb.CurrentUser.UserBranch.FK_Org_ID, EntryDateFrom, EntryDateTo);
            GridView_WarningSearch.DataBind();

        }

        #endregion

        protected void GridView_WarningSearch_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView_WarningSearch.PageIndex = e.NewPageIndex;
            // The search reruns after the page index changes, because the results are not kept
            // between postbacks.
            SearchWarnings();
        }

        protected void lnk_Print_Click(object sender, EventArgs e)
        {
            LinkButton lb = sender as LinkButton;
            long id = Convert.ToInt64(lb.CommandArgument.ToString());
            List<Employee_Warning> ListViolations = new List<Employee_Warning>();
            Employee_Warning employee_Warning = warningController.SelectByID(id);
            // The warning is marked read and saved before the report is built, so printing it
            // counts as reading it.
            employee_Warning.IsReadable = true;
            warningController.Update(employee_Warning);
            warningController.Save();
            ListViolations.Add(employee_Warning);
            // The report takes a list as its data source, which here holds only this warning. The
            // report is handed over through Session["Report"] before the redirect.
            Reports.RPT_EmpWarning rPT_EmpWarning = new Reports.RPT_EmpWarning();

            rPT_EmpWarning.DataSource = ListViolations;
            Session["Report"] = rPT_EmpWarning;
            Response.Redirect("~/Reports/PG_ReportViewer.aspx");
        }

        protected void lnk_Read_Click(object sender, EventArgs e)
        {
            LinkButton lb = sender as LinkButton;
            long id = Convert.ToInt64(lb.CommandArgument.ToString());
            Employee_Warning employee_Warning;
            employee_Warning = warningController.SelectByID(id);
            employee_Warning.IsReadable = true;
            warningController.Update(employee_Warning);
            warningController.Save();
            // The search reruns so that the row's read checkbox shows the saved state.
            SearchWarnings();
        }

        protected void GridView_WarningSearch_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            LinkButton lb = (LinkButton)e.Row.FindControl("lnk_Print");
            // Only rows that contain lnk_Print are handled, which leaves out rows without it. Its
            // CommandArgument is the warning ID, and each handled row costs one SelectByID call.
            if (lb != null)
            {
                //read status
                long EWarningID = Convert.ToInt64(lb.CommandArgument);
                Employee_Warning ew= warningController.SelectByID(EWarningID);
                // IsReadable is nullable, and a null shows as unread.
                if (ew.IsReadable!=null)
                {
                    ((CheckBox)e.Row.FindControl("chk_Readable")).Checked = ew.IsReadable.Value;

                }
                else
                {
                    ((CheckBox)e.Row.FindControl("chk_Readable")).Checked = false;
                }
            }
        }
    }
}
