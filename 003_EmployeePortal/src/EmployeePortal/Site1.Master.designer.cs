namespace EmployeePortal
{
    public partial class Site1
    {
        protected global::Telerik.Web.UI.RadWindow RadWindow1;
        protected global::Telerik.Web.UI.RadBinaryImage RadBinaryImage1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;
        protected global::System.Web.UI.HtmlControls.HtmlForm formWeb;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton_Ar;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton_En;
        protected global::System.Web.UI.WebControls.Image imgEmp_HeaderPhoto;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl spanEmp_Name;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor a_PG_EmployeeProfile;
        protected global::System.Web.UI.WebControls.LinkButton LbtnLogout;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl BRequestNumerNotify;
        protected global::System.Web.UI.WebControls.ListView LVRequests;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl BMessageNumerNotify;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl profileSpan;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl appointmentSapn;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Attendance;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl complaintSpan;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl filesSpan;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl notificationsSpan;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl warningSpan;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl payroll;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl AssignVacation;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl postReuestSpan;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl myRequestsSpan;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl PendingRequestNew;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl inRequestSpan;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ExecuteRequ_New;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl executeRequestSpan;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl warnSearchSpan;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl inboxSpan;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl outboxSpan;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl InternalRegulationSpan;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Evaluation;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl small_Rights;
        protected global::System.Web.UI.WebControls.Button virtualButtonContac;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender_UploadPhoto;
        protected global::System.Web.UI.WebControls.Panel Panel_UploadPhoto1;
        protected global::System.Web.UI.WebControls.GridView GridView_WarningSearch;
        protected global::System.Web.UI.WebControls.Panel Panel_Controls;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
