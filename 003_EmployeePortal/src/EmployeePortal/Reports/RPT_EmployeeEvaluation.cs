using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace EmployeePortal.Reports
{
    /// <summary>An employee's evaluation: the organization, then a row for each answer (question, option, mark).</summary>
    public class RPT_EmployeeEvaluation : XtraReport
    {
        public Parameter OrgName = new Parameter { Name = "OrgName", Description = "Organization" };

        public RPT_EmployeeEvaluation()
        {
            Parameters.Add(OrgName);
        }
    }
}
