namespace EmployeePortal.HR
{
    public partial class PG_EmployeeEvaluation
    {
        protected global::Telerik.Web.UI.RadCodeBlock block;

        protected global::System.Web.UI.UpdateProgress UpdateProgress1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::Telerik.Web.UI.RadNotification RadNotification1;

        protected global::System.Web.UI.WebControls.Label Label4;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.DropDownList DropDownList_EvalType;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.DropDownList DropDownList_Emp;

        protected global::System.Web.UI.WebControls.CompareValidator CompareValidator7;

        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;

        protected global::System.Web.UI.WebControls.LinkButton LinkButton2;

        protected global::System.Web.UI.WebControls.Label zLabel_1;

        protected global::System.Web.UI.WebControls.GridView GridView_EmployeeEvaluation;

        protected global::System.Web.UI.WebControls.DataList DataList_Questions;

        protected global::System.Web.UI.WebControls.LinkButton LinkButton_Cancel;

        protected global::System.Web.UI.WebControls.LinkButton LinkButton_Save;
    }
}
