namespace EmployeePortal.HR
{
    public partial class PG_Attendance_Machine
    {
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label Label_test;
        protected global::System.Web.UI.ScriptManager scriptmanager1;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.Label LabelMachineName0;
        protected global::System.Web.UI.WebControls.DropDownList DropDownListMachineNames;
        protected global::System.Web.UI.WebControls.CompareValidator CompareValidatorAttandanceMachine;
        protected global::System.Web.UI.WebControls.Label Label_EntryDateFrom;
        protected global::EmployeePortal.HR.UserControl.HijriGregDatePicker HijirCalender_From;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::EmployeePortal.HR.UserControl.HijriGregDatePicker HijriCalenderDrp_ToDate;
        protected global::System.Web.UI.WebControls.Button ButtonSync;
        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
