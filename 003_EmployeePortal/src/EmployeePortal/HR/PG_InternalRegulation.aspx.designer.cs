namespace EmployeePortal.HR
{
    public partial class PG_InternalRegulation
    {
        protected global::System.Web.UI.WebControls.Label Label_1;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divInternalRegulation;
    }
}
