/*
 * Shows a report kept in session state in a report viewer, after setting the request's UI culture
 * from the culture cookie; the viewer gets the report on each load and drops it on unload.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web;

namespace HRMS.Reports
{
    public partial class PG_ReportViewer : System.Web.UI.Page
    {

        private readonly HRMS_CMS.PortalLocalization _PortalLocalization = new HRMS_CMS.PortalLocalization();

        private global::BusinessControllers.Controllers.ReportController reportController = new global::BusinessControllers.Controllers.ReportController();

        protected override void InitializeCulture()
        {
            // This runs before base and before controls are built, so localized resources follow
            // the chosen culture.
            _PortalLocalization.InitializeCultureLocalization();
            base.InitializeCulture();
        }
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // A missing session entry gives a null report; an object of another type throws
            // InvalidCastException.
            ReportViewer1.Report = (XtraReport)Session["Report"];

            ReportViewer1.DataBind();
        }

        protected void ReportViewer1_Unload(object sender, System.EventArgs e)
        {
            ReportViewer1.Report = null;
        }

    }
}
