/*
 * Sends the browser to a URL. A same-window request with no window features uses a server
 * redirect; any other target or any window features register a window.open script on the current
 * page instead.
 */
using System;
using System.Web;

namespace EmployeePortal.HR
{
    /// <summary>
    /// Helper class to help with page redirects.
    /// </summary>
    public static class ResponseHelper
    {
        public static void Redirect(string url, string target, string windowFeatures)
        {
            HttpContext context = HttpContext.Current;
            // A null, empty or "_self" target with no features means a plain Response.Redirect in
            // the same window.
            if ((string.IsNullOrEmpty(target) || target.Equals("_self", StringComparison.OrdinalIgnoreCase)) && string.IsNullOrEmpty(windowFeatures))
            {

                context.Response.Redirect(url);
            }
            else
            {
                // Opening another window needs a Page to register the script on; a handler that is
                // not a Page fails at this cast.
                System.Web.UI.Page page = (System.Web.UI.Page)context.Handler;

                if (page == null)
                {
                    throw new InvalidOperationException(
                        "Cannot redirect to new window outside Page context.");
                }
                url = page.ResolveClientUrl(url);

                string script;
                if (!string.IsNullOrEmpty(windowFeatures))
                {
                    script = @"window.open(""{0}"", ""{1}"", ""{2}"");";
                }
                else
                {
                    script = @"window.open(""{0}"", ""{1}"");";
                }

                // The two-argument template has no {2}, so empty windowFeatures drop out; the URL
                // has already been resolved by ResolveClientUrl.
                script = string.Format(script, url, target, windowFeatures);
                System.Web.UI.ScriptManager.RegisterStartupScript(page,
                    typeof(System.Web.UI.Page),
                    "Redirect",
                    script,
                    true);
            }
        }
    }
}
