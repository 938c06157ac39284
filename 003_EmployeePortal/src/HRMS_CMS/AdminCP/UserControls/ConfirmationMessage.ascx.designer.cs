namespace HRMS_CMS.AdminCP.UserControls
{
    public partial class ConfirmationMessage
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl popuup_div;
        protected global::System.Web.UI.WebControls.Label lbl_headerText;
        protected global::System.Web.UI.WebControls.Label lbl_Message;
    }
}
