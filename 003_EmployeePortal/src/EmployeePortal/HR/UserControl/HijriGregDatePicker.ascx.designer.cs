namespace EmployeePortal.HR.UserControl
{
    public partial class HijriGregDatePicker
    {
        protected global::System.Web.UI.WebControls.TextBox TextBox_Date;
    }
}
