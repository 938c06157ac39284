using DevExpress.XtraReports.UI;

namespace EmployeePortal.Reports
{
    /// <summary>
    /// The values of a request (its DataSource: the request's Requset_Value rows), shown under the trace.
    /// </summary>
    public class Rpt_SubReport_RequestTrace : XtraReport
    {
        public XRLabel xrLabel_Title = new XRLabel { Name = "xrLabel_Title", Text = "Request values / بيانات الطلب" };
    }
}
