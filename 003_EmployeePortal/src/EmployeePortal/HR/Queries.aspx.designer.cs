namespace EmployeePortal.HR
{
    public partial class Queries
    {
        protected global::System.Web.UI.WebControls.Label VacationBalance_Lbl;
        protected global::System.Web.UI.WebControls.TextBox VacationBalance_Txt;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox VacationDays_Txt;
        protected global::System.Web.UI.WebControls.GridView Grv_VacationDetails;
        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
