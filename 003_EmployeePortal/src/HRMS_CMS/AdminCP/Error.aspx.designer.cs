namespace HRMS_CMS.AdminCP
{
    public partial class Error
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lbl_Error404;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lbl_sorry;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lnks;
        protected global::System.Web.UI.WebControls.LinkButton LnkbtnHome;
        protected global::System.Web.UI.WebControls.LinkButton LnkbtnBack;
        protected global::System.Web.UI.WebControls.LinkButton lnkbtn_ShowErrorDesc;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Error_description_area;
        protected global::System.Web.UI.WebControls.Label label2;
        protected global::System.Web.UI.WebControls.Label tb_lblErrorDescription;
        protected global::System.Web.UI.WebControls.Label label1;
        protected global::System.Web.UI.WebControls.Label tb_lblExceptionDetails;
        protected global::System.Web.UI.WebControls.Label label3;
        protected global::System.Web.UI.WebControls.Label tb_lblSourceError;
        protected global::System.Web.UI.WebControls.Label label4;
        protected global::System.Web.UI.WebControls.Label tb_lblSourceFile;
        protected global::System.Web.UI.WebControls.Label label5;
        protected global::System.Web.UI.WebControls.Label tb_lblStackTrace;
    }
}
