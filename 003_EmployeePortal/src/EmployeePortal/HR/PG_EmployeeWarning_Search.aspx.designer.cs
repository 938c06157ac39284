namespace EmployeePortal.HR
{
    public partial class PG_EmployeeWarning_Search
    {
        protected global::System.Web.UI.WebControls.Label xLabel_1;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label xLabel_2;
        protected global::System.Web.UI.WebControls.Label Label_EntryDateFrom;
        protected global::EmployeePortal.HR.UserControl.HijriGregDatePicker HijirCalender_EntryDateFrom;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::EmployeePortal.HR.UserControl.HijriGregDatePicker HijirCalender_To;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton_Search;
        protected global::System.Web.UI.WebControls.Label xLabel_4;
        protected global::System.Web.UI.WebControls.GridView GridView_WarningSearch;
    }
}
