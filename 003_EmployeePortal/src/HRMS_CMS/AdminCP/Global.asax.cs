/*
 * Application-level event handlers for the AdminCP site; only Application_Error does any work,
 * serving not-found errors through the 404 page.
 */
namespace HRMS_CMS.AdminCP
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    using System.Net;

    using HRMS.Common.CommonClasses;
    using HRMS.Common.Localization.Providers;

    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
        }
        protected void Session_Start(object sender, EventArgs e)
        {
        }
        protected void Application_BeginRequest(object sender, EventArgs e)
        {
        }
        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {
        }
        protected void Application_Error(object sender, EventArgs e)
        {
            // The as-cast yields null for exceptions that are not HttpException. Those, like HTTP
            // errors with any code other than 404, go on to normal error handling.
            HttpException exception = Server.GetLastError() as HttpException;
            if (exception != null)
            {
                // Figure out what error to redirect to based on the code.
                int code = exception.GetHttpCode();
                if ((int)HttpStatusCode.NotFound == code)
                {
                    // Display the 404 page.
                    Server.ClearError();
                    Server.Transfer("404.aspx");
                }
            }
        }
        protected void Session_End(object sender, EventArgs e)
        {

        }
        protected void Application_End(object sender, EventArgs e)
        {
        }
    }
}
