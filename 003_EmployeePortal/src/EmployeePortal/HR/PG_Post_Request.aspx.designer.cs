namespace EmployeePortal.HR
{
    public partial class PG_Post_Request
    {
        protected global::Telerik.Web.UI.RadScriptManager RadScriptManager1;

        protected global::System.Web.UI.UpdateProgress UpdateProgress1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Label xLabel_1;

        protected global::System.Web.UI.WebControls.Label xLabel2;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.DropDownList DropDownList_RequestType;

        protected global::System.Web.UI.WebControls.Panel Panel_Controls;

        protected global::Telerik.Web.UI.RadNotification RadNotification1;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.FileUpload FileUploadControl;

        protected global::System.Web.UI.WebControls.Button Button1;

        protected global::System.Web.UI.WebControls.Button Button_New;
    }
}
