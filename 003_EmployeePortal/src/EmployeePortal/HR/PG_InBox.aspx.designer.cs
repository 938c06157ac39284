namespace EmployeePortal.HR
{
    public partial class PG_InBox
    {
        protected global::Telerik.Web.UI.RadWindow RadWindow1;
        protected global::Telerik.Web.UI.RadBinaryImage RadBinaryImage1;
        protected global::System.Web.UI.WebControls.Label lbl_PageDefinition;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lbl_IncomingMails;
        protected global::System.Web.UI.WebControls.Label Label_EntryDateFrom;
        protected global::EmployeePortal.HR.UserControl.HijriGregDatePicker HijirCalender_EntryDateFrom;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::EmployeePortal.HR.UserControl.HijriGregDatePicker HijirCalender_To;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox_IsRead;
        protected global::System.Web.UI.WebControls.Label lbl_Read;
        protected global::System.Web.UI.WebControls.LinkButton Lbtn_SearchInox;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton_ViewAll;
        protected global::System.Web.UI.WebControls.GridView GridView_MessageInbox;
        protected global::System.Web.UI.WebControls.HiddenField Hdmsgcontent;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender_msgContent;
        protected global::System.Web.UI.WebControls.Panel Panel_MessageContent;
        protected global::System.Web.UI.WebControls.Label Lbl_msgcontent;
        protected global::System.Web.UI.WebControls.TextBox Txt_msgcontent;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton_Closemsgcontent;
        protected global::System.Web.UI.WebControls.Panel Panel_UploadFilesPopUp;
        protected global::System.Web.UI.WebControls.GridView GridView_Files;
        protected global::System.Web.UI.WebControls.LinkButton btnCancel;
        protected global::System.Web.UI.WebControls.HiddenField HFpopup;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender_Downloadfile;
        protected global::System.Web.UI.WebControls.Panel Panel_Controls;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
