namespace HRMS_CMS.AdminCP.UserControls
{
    public partial class HijiriCalenderExtender
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.TextBox txtDate;
    }
}
