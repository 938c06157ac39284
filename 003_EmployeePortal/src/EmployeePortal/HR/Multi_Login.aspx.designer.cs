namespace EmployeePortal.HR
{
    public partial class Multi_Login
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdateProgress prog;
        protected global::System.Web.UI.WebControls.TextBox txt_Mobile;
        protected global::System.Web.UI.WebControls.LinkButton Btn_Resend;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl span_Resend;
        protected global::System.Web.UI.WebControls.TextBox txt_Password;
        protected global::System.Web.UI.WebControls.LinkButton Btn_Login;
    }
}
