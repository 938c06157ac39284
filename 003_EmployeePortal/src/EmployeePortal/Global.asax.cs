/*
 * Application-level event handlers for the employee portal; only Application_Error does any work.
 */
namespace EmployeePortal
{
    using System;
    using System.Web;
    using System.Web.SessionState;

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
            // Context.Session is null when an error occurs outside session state. In that case the
            // exception is not stored.
            Exception x = Server.GetLastError();
            // The error page (customErrors' defaultRedirect) shows the details kept here.
            if (Context.Session != null)
                Session["ErrorDetails"] = x;
        }



        protected void Session_End(object sender, EventArgs e)
        {

        }



        protected void Application_End(object sender, EventArgs e)
        {

        }
    }
}
