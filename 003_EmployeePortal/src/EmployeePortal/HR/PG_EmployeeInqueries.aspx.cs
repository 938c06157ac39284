/*
 * Shows the signed-in employee's payroll slips and vacations, and builds a printable payslip
 * report for a chosen payroll. Employee_ID is read from the session on every load and filters the
 * payroll data. The grids are bound on the first request and bound again on paging or a year
 * search. Printing fills a payslip report and its additions and deductions subreports, computes
 * the net total, stores the report in session and redirects to the report viewer page.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BusinessControllers.Controllers;
using DataLayer;
using Reports.Reports;
using DevExpress.XtraReports.UI;
using HRMS_CMS;

namespace EmployeePortal.HR
{
    public partial class PG_EmployeeInqueries : System.Web.UI.Page
    {
        /// <summary>
        /// Sets the request culture in InitializeCulture only.
        /// </summary>
        readonly HRMS_CMS.PortalLocalization _PortalLocalization = new PortalLocalization();
        BusinessControllers.EmployeeController _EmployeeController = new BusinessControllers.EmployeeController();
        PayrollController _PayrollController = new PayrollController();
        /// <summary>
        /// Filled from the session on every Page_Load, postbacks included, because the event
        /// handlers run after Page_Load and use it. BindPayrollSlip needs it to have a value.
        /// </summary>
        long? Employee_ID;

        protected override void InitializeCulture()
        {

            _PortalLocalization.InitializeCultureLocalization();

            base.InitializeCulture();

        }

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            Employee_ID = HRMS.Common.CommonClasses.SessionData.Employee_ID;
            if (!IsPostBack)
            {
                PageLoad();
            }
        }

        /// <summary>
        /// The clicked button's CommandArgument is the payroll ID, and its grid row supplies the
        /// employee's code and name for the report.
        /// </summary>
        protected void LinkButton_PayrollPrint_Click(object sender, EventArgs e)
        {
            LinkButton linkBtnPayrollPrint = (sender as LinkButton);
            var PYRLID = Convert.ToInt64(linkBtnPayrollPrint.CommandArgument);

            RPT_EmpDeductionSubReport rpt_EmpDeductionSubReport = new RPT_EmpDeductionSubReport();
            RPT_EmpAdditionsSubReport rpt_EmpAdditionsSubReport = new RPT_EmpAdditionsSubReport();
            RPT_EmpPayslip rpt_EmpPayslip = new RPT_EmpPayslip();


            GridViewRow row = (sender as LinkButton).NamingContainer as GridViewRow;
            rpt_EmpPayslip.EmpCode.Value = ((Label)row.FindControl("Label_Emp_Code")).Text;

            var cultureCookie = Request.Cookies["Culture"];
            // CultureID "0" takes the Arabic name label and "1" the English one. Any other value,
            // or no cookie, leaves the name unset.
            if (cultureCookie != null)
            {
                if (cultureCookie["CultureID"] == "0")
                {
                    rpt_EmpPayslip.EmpName.Value = ((Label)row.FindControl("Label_Emp_Name_Ar")).Text;
                }
                else if (cultureCookie["CultureID"] == "1")
                {
                    rpt_EmpPayslip.EmpName.Value = ((Label)row.FindControl("Label_Emp_Name_En")).Text;
                }
            }

            // Additions for this payroll and employee. An entry with no AdditionType gets the
            // Arabic label before binding.
            var EmployeeAdditionsCustomList = _PayrollController.SelectAllPayrollEmployeeAdditionCustom(PYRLID, Employee_ID);

            foreach (var employeeAdditionsCustomItem in EmployeeAdditionsCustomList)
            {
                if (employeeAdditionsCustomItem.AdditionType == null)
                {
                    employeeAdditionsCustomItem.AdditionType = "الراتب الاساسي"; //Basic Salary
                }
            }

            rpt_EmpAdditionsSubReport.DataSource = EmployeeAdditionsCustomList;


            // Deductions are loaded for the whole payroll and narrowed to this employee in memory.
            var emp_empDed = _PayrollController.SelectAllPayrollEmployeeDeductionByPYRLID(PYRLID).Where(p => p.FK_Emp_ID == Employee_ID);
            rpt_EmpDeductionSubReport.DataSource = emp_empDed;
            rpt_EmpPayslip.DataSource = _PayrollController.SelectAllPayrollEmployeeAddition(PYRLID).Where(p => p.FK_Emp_ID == Employee_ID);
            rpt_EmpPayslip.xrSubreport_Additions.ReportSource = rpt_EmpAdditionsSubReport;
            rpt_EmpPayslip.xrSubreport_Deductions.ReportSource = rpt_EmpDeductionSubReport;

            var emp_empAddSum = EmployeeAdditionsCustomList.ToList();
            // Net is the sum of additions minus the sum of deductions, with nulls counted as 0.
            // For example, additions of 5000 and 750 and a deduction of 400 give 5750 - 400 =
            // 5350.
            decimal? totalSum = emp_empDed.Sum(d => d.PYRL_Emp_Ded_Amount);
            rpt_EmpPayslip.xrLabel_TotalPayslip.Text = (Convert.ToDecimal(emp_empAddSum.Sum(d => d.Amount)) - Convert.ToDecimal(totalSum)).ToString();
            // The finished report reaches the viewer page through Session["Report"].
            Session["Report"] = rpt_EmpPayslip;
            Response.Redirect("~/Reports/PG_ReportViewer.aspx");
        }

        protected void GridView_PayrollSlip_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView_PayrollSlip.PageIndex = e.NewPageIndex;
            BindPayrollSlip();
        }

        protected void GridView_Vacations_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView_Vacations.PageIndex = e.NewPageIndex;
            BindVacations();
        } 

        /// <summary>
        /// An empty box shows every slip, and any other text filters by year. Text that does not
        /// parse leaves the year at 0.
        /// </summary>
        protected void TextBox_PayrollSearchByYear_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(((TextBox)sender).Text))
            {
                BindPayrollSlip();
            }
            else
            {
                BindPayrollSlip(((TextBox)sender).Text);
            }

        }
        #endregion

        #region Util

        void PageLoad()
        {

            BindVacations();
            BindPayrollSlip();
        }

        /// <summary>
        /// Binds only when slips exist; with none, the grid keeps whatever it showed before.
        /// </summary>
        void BindPayrollSlip()
        {
            var listt = _PayrollController.SelectPayroll(Employee_ID.Value);
            if (listt.Count > 0)
            {
                GridView_PayrollSlip.DataSource = null;
                GridView_PayrollSlip.DataSource = listt;
                GridView_PayrollSlip.DataBind();

            }

        }
        /// <summary>
        /// Unlike the overload above, this one binds even when nothing matches, so an unmatched
        /// year empties the grid.
        /// </summary>
        void BindPayrollSlip(string yearToSearch)
        {
            GridView_PayrollSlip.DataSource = null;
            var lists = _PayrollController.SelectPayroll(Employee_ID.Value);
            if (lists.Count > 0)
            {
                int year;
                int.TryParse(yearToSearch, out year);
                var listss = lists.Where(p => p.PYRL_Year == year).ToList();
                if (listss.Count > 0)
                {
                    GridView_PayrollSlip.DataSource = listss;
                }
            }
            GridView_PayrollSlip.DataBind();

        }

        /// <summary>
        /// With no vacations, the label gets " No data found!" appended and the balance is skipped.
        /// The text is appended again on each such call.
        /// </summary>
        void BindVacations()
        {

            var list = _EmployeeController.SelectAllVacation();
            if (list.Count < 1)
            {
                Label_Vacations.Text = Label_Vacations.Text + " No data found!";
                return;
            }
            GridView_Vacations.DataSource = null;
            GridView_Vacations.DataSource = list;
            GridView_Vacations.DataBind();
            // The balance is computed for the session's employee.
            Label_VacationDaysCount.Text = _EmployeeController.EmployeeVacationBalance(Employee_ID).ToString();
        }
        #endregion

    }
}
