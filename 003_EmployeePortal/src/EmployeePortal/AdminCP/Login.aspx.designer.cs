namespace EmployeePortal.AdminCP
{
    public partial class Login
    {
        protected global::System.Web.UI.WebControls.TextBox TextBox_Username;
        protected global::System.Web.UI.WebControls.TextBox TextBox_Password;
        protected global::System.Web.UI.WebControls.Button Button_Login;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList_lang;
        protected global::System.Web.UI.WebControls.Label lbl_Msg;
    }
}
