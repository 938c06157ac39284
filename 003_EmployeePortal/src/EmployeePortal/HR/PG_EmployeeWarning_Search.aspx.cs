/*
 * Lets a user search warnings by an optional date range and mark each listed one as read.
 * SearchWarnings turns the two date pickers into nullable bounds and binds the grid from SearchNew
 * with the current user's ID and branch organization. Paging reruns the same search. A row
 * checkbox saves IsReadable for that row's warning at once.
 */
using BusinessControllers;
using BusinessControllers.Controllers;
using DataLayer;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using HRMS.Common;
using SecurityModule;
using HRMS_CMS;

namespace EmployeePortal.HR
{
    public partial class PG_EmployeeWarning_Search : System.Web.UI.Page
    {
        #region//Atributes
        EmployeeController employeeController = new EmployeeController();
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
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadFunctions();
            }
        }

        protected void LinkButton_Search_Click(object sender, EventArgs e)
        {
            SearchWarnings();
        }
        #endregion
        #region//All Methoded
        /// <summary>
        /// Nothing is bound on first load, so the grid stays empty until a search.
        /// </summary>
        private void LoadFunctions()
        {

        }
        private void ViewAllWarning()
        {
            GridView_WarningSearch.DataSource = null;
            GridView_WarningSearch.DataSource = warningController.SelectAll();
            GridView_WarningSearch.DataBind();
        }

        private void SearchWarnings()
        {
            DateTime? EntryDateFrom, EntryDateTo;

            // An unset picker reports DateTime.MinValue, whose sortable form is
            // 0001-01-01T00:00:00, and that bound is passed as null. Otherwise the Gregorian text
            // is read as day/month/year, so 05/03 means day 5 of month 3.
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
            GridView_WarningSearch.DataSource = warningController.SearchNew(SecurityModuleWeb.CurrentUser.UserID, SecurityModuleWeb.CurrentUser.UserBranch.FK_Org_ID, EntryDateFrom, EntryDateTo);
            GridView_WarningSearch.DataBind();

        }
        #endregion

        protected void GridView_WarningSearch_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The search reruns after the page index changes, because the bound results are not
            // kept between postbacks.
            GridView_WarningSearch.PageIndex = e.NewPageIndex;
            SearchWarnings();
        }
        protected void Unnamed_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox's naming container is its grid row, and that row's index locates
            // LabelEmp_Req_ID, which holds the warning key.
            GridViewRow row = (GridViewRow)((CheckBox)sender).NamingContainer;
            int rowindex = row.RowIndex;
            Label lbreqid = (Label)GridView_WarningSearch.Rows[rowindex].FindControl("LabelEmp_Req_ID");
            CheckBox ch = (CheckBox)GridView_WarningSearch.Rows[rowindex].FindControl("CheckBox_ReadableStatus");
            string reqid = lbreqid.Text;
            Employee_Warning w = warningController.SelectByID(Convert.ToInt64(reqid));
            // Checking disables the box, so a warning marked read cannot be unmarked from this
            // grid. The change is saved at once through Update and Save.
            if (ch.Checked)
            {
                w.IsReadable = true;
                ch.Enabled = false;
            }
            else
            {
                w.IsReadable = false;
                ch.Enabled = true;
            }
            warningController.Update(w);
            warningController.Save();

        }
    }
}
