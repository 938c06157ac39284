namespace HRMS_CMS.AdminCP
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Net;
    /// <summary>
    /// Page dedicated to show the 404 errors, occured in the portal against missing web pages.
    /// </summary>
    public partial class _404 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.TrySkipIisCustomErrors = true;
            Response.StatusCode = (int)HttpStatusCode.NotFound;
        }
    }
}
