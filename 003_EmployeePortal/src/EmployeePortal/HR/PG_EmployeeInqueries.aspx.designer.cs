namespace EmployeePortal.HR
{
    public partial class PG_EmployeeInqueries
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Label Label_ShowPayroll;
        protected global::System.Web.UI.WebControls.TextBox TextBox1;
        protected global::System.Web.UI.WebControls.Label Label_PayrollSlip;
        protected global::System.Web.UI.WebControls.Label Label_SearchByYear;
        protected global::System.Web.UI.WebControls.TextBox TextBox_PayrollSearchByYear;
        protected global::System.Web.UI.WebControls.GridView GridView_PayrollSlip;
        protected global::System.Web.UI.WebControls.Label Label_Vacations;
        protected global::System.Web.UI.WebControls.GridView GridView_Vacations;
        protected global::System.Web.UI.WebControls.Label Label_VacationDays;
        protected global::System.Web.UI.WebControls.Label Label_VacationDaysCount;
    }
}
