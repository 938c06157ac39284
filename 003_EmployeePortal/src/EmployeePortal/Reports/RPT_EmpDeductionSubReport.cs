using DevExpress.XtraReports.UI;

namespace Reports.Reports
{
    /// <summary>The payslip's deductions: the employee's deduction rows of the payroll and their amounts.</summary>
    public class RPT_EmpDeductionSubReport : XtraReport
    {
        public XRLabel xrLabel_Title = new XRLabel { Text = "Deductions / الخصومات" };
    }
}
