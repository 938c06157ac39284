namespace EmployeePortal.HR
{
    public partial class PG_EmployeeFiles_View
    {
        protected global::Telerik.Web.UI.RadWindow RadWindow1;
        protected global::Telerik.Web.UI.RadBinaryImage RadBinaryImage1;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label Label_1;
        protected global::System.Web.UI.WebControls.Label Label33;
        protected global::System.Web.UI.WebControls.Label Label10;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList_FileType;
        protected global::System.Web.UI.WebControls.CompareValidator CompareValidator7;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton_Search;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.GridView GridView_Files;
        protected global::System.Web.UI.WebControls.Panel Panel_Controls;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
