namespace EmployeePortal.HR
{
    public partial class PG_EmployeeWarning
    {
        protected global::System.Web.UI.WebControls.Label xLabel_1;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label xLabel_2;
        protected global::System.Web.UI.WebControls.Label Label_Employee;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList_Employees;
        protected global::System.Web.UI.WebControls.CompareValidator CompareValidator1;
        protected global::System.Web.UI.WebControls.Label Label10;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList_Warning_Type;
        protected global::System.Web.UI.WebControls.CompareValidator CompareValidator7;
        protected global::System.Web.UI.WebControls.Label Label_Date;
        protected global::System.Web.UI.WebControls.TextBox TextBoxTitle;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.TextBox TextBox_Body;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton_Save;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton_New;
        protected global::System.Web.UI.WebControls.Label xLabel_3;
        protected global::System.Web.UI.WebControls.GridView GridView_Warning;
    }
}
