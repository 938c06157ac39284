namespace EmployeePortal.HR
{
    public partial class PG_Employee_Request
    {
        protected global::System.Web.UI.WebControls.Label lbl_PageDefinition;

        protected global::System.Web.UI.UpdatePanel Updatepanel1;

        protected global::System.Web.UI.WebControls.Label lbl_RequestData;

        protected global::System.Web.UI.WebControls.Label Label3;

        protected global::System.Web.UI.WebControls.DropDownList DropDownList_ReqType;

        protected global::System.Web.UI.WebControls.CompareValidator CompareValidator1;

        protected global::System.Web.UI.WebControls.Panel Panel_Controls;

        protected global::Telerik.Web.UI.RadNotification RadNotification1;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.FileUpload FileUploadControl;

        protected global::System.Web.UI.WebControls.LinkButton LinkButton_New;

        protected global::System.Web.UI.WebControls.Button LinkButton_Save;

        protected global::System.Web.UI.WebControls.Label lbl_Data;

        protected global::System.Web.UI.WebControls.GridView GridView_Requests;
    }
}
