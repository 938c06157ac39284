/*
 * Displays a single GridView and does nothing in Page_Load. Its only code runs the shared portal
 * localization setup in InitializeCulture, before the base culture step.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace EmployeePortal.HR
    {
    public partial class PG_Request_Process : System.Web.UI.Page
        {

        #region Protected Controls
        protected GridView GridView1;
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        #region Culture Localization

        readonly HRMS_CMS.PortalLocalization _PortalLocalization = new HRMS_CMS.PortalLocalization();

        /// <summary>
        /// overload InitializeCulture ( )
        /// </summary>
        protected override void InitializeCulture()
        {
            _PortalLocalization.InitializeCultureLocalization();
            base.InitializeCulture();
        }

        #endregion
    }
}
