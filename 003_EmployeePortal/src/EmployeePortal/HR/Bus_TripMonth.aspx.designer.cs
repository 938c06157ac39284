namespace EmployeePortal.HR
{
    public partial class PG_Vacation
    {
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label Label_Date;
        protected global::EmployeePortal.HR.UserControl.HijriGregDatePicker HijirCalender_EntryDateFrom;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::EmployeePortal.HR.UserControl.HijriGregDatePicker HijirCalender_To;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList_VacationType;
        protected global::System.Web.UI.WebControls.CompareValidator CompareValidator1;
        protected global::System.Web.UI.WebControls.Label Label10;
        protected global::System.Web.UI.WebControls.DropDownList DropDown_Employee;
        protected global::System.Web.UI.WebControls.CompareValidator CompareValidator7;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox TextBox_Duration;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender8;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton_Save;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton_Clear;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::EmployeePortal.HR.UserControl.HijriGregDatePicker HijirCalender_From;
        protected global::EmployeePortal.HR.UserControl.HijriGregDatePicker HijirCalender_vacTo;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton_Search;
        protected global::System.Web.UI.WebControls.GridView GridView_Vacation;
    }
}
