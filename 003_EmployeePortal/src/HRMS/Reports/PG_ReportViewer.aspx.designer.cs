namespace HRMS.Reports
{
    public partial class PG_ReportViewer
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::DevExpress.XtraReports.Web.ReportToolbar ReportToolbar1;

        protected global::DevExpress.XtraReports.Web.ReportViewer ReportViewer1;
    }
}
