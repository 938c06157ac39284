using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace Reports.Reports
{
    /// <summary>
    /// An employee's payslip for one payroll: the employee's code and name, the payroll's addition rows, the
    /// additions and deductions subreports, and the net total that the page works out.
    /// </summary>
    public class RPT_EmpPayslip : XtraReport
    {
        public Parameter EmpCode = new Parameter { Name = "EmpCode", Description = "Employee code / رقم الموظف" };
        public Parameter EmpName = new Parameter { Name = "EmpName", Description = "Employee name / اسم الموظف" };
        public XRLabel xrLabel_TotalCaption = new XRLabel { Text = "Net salary / صافي الراتب" };
        public XRLabel xrLabel_TotalPayslip = new XRLabel();
        public XRSubreport xrSubreport_Additions = new XRSubreport();
        public XRSubreport xrSubreport_Deductions = new XRSubreport();

        public RPT_EmpPayslip()
        {
            Parameters.AddRange(new[] { EmpCode, EmpName });
        }
    }
}
