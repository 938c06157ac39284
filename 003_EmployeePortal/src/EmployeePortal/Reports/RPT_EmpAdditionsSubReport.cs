using DevExpress.XtraReports.UI;

namespace Reports.Reports
{
    /// <summary>The payslip's additions: each addition type (the basic salary included) and its amount.</summary>
    public class RPT_EmpAdditionsSubReport : XtraReport
    {
        public XRLabel xrLabel_Title = new XRLabel { Text = "Additions / الإضافات" };
    }
}
