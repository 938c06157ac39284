using DevExpress.XtraReports.UI;

namespace EmployeePortal.Reports
{
    /// <summary>
    /// The approval trace of a request (its DataSource: the request's Request_Trace rows); xrSubreport1 shows the
    /// request's values (Rpt_SubReport_RequestTrace).
    /// </summary>
    public class RPT_RequestTrace : XtraReport
    {
        public XRLabel xrLabel_Title = new XRLabel { Name = "xrLabel_Title", Text = "Request trace / مسار الطلب" };
        public XRSubreport xrSubreport1 = new XRSubreport { Name = "xrSubreport1" };
    }
}
