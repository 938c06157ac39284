namespace EmployeePortal.HR
{
    public partial class PG_MyRequestStatus
    {
        protected global::Telerik.Web.UI.RadCodeBlock block;
        protected global::System.Web.UI.WebControls.Label xLabel_1;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.UpdatePanel Updatepanel1;
        protected global::System.Web.UI.WebControls.Label xLabel_2;
        protected global::System.Web.UI.WebControls.LinkButton Lbtn_PostRequest;
        protected global::System.Web.UI.WebControls.GridView GridView_Requests;
        protected global::Telerik.Web.UI.RadWindow RadWindow1;
        protected global::Telerik.Web.UI.RadBinaryImage RadBinaryImage1;
        protected global::System.Web.UI.WebControls.Panel Panel_RequestDetails;
        protected global::System.Web.UI.WebControls.Label xLabel_3;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton_Close;
        protected global::System.Web.UI.WebControls.GridView GridView_RequestDetails;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender_RequestDetails;
        protected global::System.Web.UI.WebControls.Panel Panel_RequestStatus;
        protected global::System.Web.UI.WebControls.Label xLabel_4;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        protected global::System.Web.UI.WebControls.GridView GridView_RequestStatus;
        protected global::System.Web.UI.WebControls.Button Button2;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender_RequestStatus;
    }
}
