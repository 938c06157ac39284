namespace EmployeePortal.HR
{
    public partial class PG_EmployeeNotifications
    {
        protected global::System.Web.UI.WebControls.Label xLabel_1;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label xLabel_2;
        protected global::System.Web.UI.WebControls.GridView GridView_Notification;
    }
}
