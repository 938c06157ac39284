namespace EmployeePortal.HR
{
    public partial class PG_ExecuteRequest
    {
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label xLabel_1;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList_ReqType;
        protected global::System.Web.UI.WebControls.Label Label_Date;
        protected global::System.Web.UI.WebControls.TextBox txt_RequestTitle;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::EmployeePortal.HR.UserControl.HijriGregDatePicker HijirCalender_EntryDate;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList_ExcutionStatus;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton_Search;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton_VieawAll;
        protected global::System.Web.UI.WebControls.Label zLabel_1;
        protected global::System.Web.UI.HtmlControls.HtmlTable tbl_Appiontment;
        protected global::System.Web.UI.WebControls.GridView GridView_Requests;
        protected global::System.Web.UI.WebControls.Panel Panel_RequestDetails;
        protected global::System.Web.UI.WebControls.Label Label_1;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton_Close;
        protected global::System.Web.UI.WebControls.GridView GridView_RequestDetails;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender_RequestDetails;
        protected global::System.Web.UI.WebControls.Panel Panel_RequestStatus;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        protected global::System.Web.UI.WebControls.GridView GridView_RequestStatus;
        protected global::System.Web.UI.WebControls.Button Button2;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender_RequestStatus;
        protected global::System.Web.UI.WebControls.Panel Panel_Controls;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
