using DevExpress.XtraReports.UI;

namespace EmployeePortal.Reports
{
    /// <summary>
    /// The warning letter: its heading, then the warnings given as DataSource (title, message, date, type, creator, read state).
    /// </summary>
    public class RPT_EmpWarning : XtraReport
    {
        public XRLabel xrLabel_Title = new XRLabel { Name = "xrLabel_Title", Text = "Warning letter / خطاب إنذار" };
    }
}
