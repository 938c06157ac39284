namespace EmployeePortal.HR
{
    public partial class PG_EmployeeComplaints
    {
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label Label_1;
        protected global::System.Web.UI.WebControls.Label Label_Date;
        protected global::System.Web.UI.WebControls.TextBox TextBoxTitle;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.TextBox TextBox_Body;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton_Save;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton_New;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.GridView GridView_Complaint;
    }
}
