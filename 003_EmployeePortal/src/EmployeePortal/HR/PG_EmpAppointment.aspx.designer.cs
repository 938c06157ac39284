namespace EmployeePortal.HR
{
    public partial class PG_EmpAppointment
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::DevExpress.Web.ASPxScheduler.ASPxScheduler ASPxScheduler1;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource_Appointment;
    }
}
