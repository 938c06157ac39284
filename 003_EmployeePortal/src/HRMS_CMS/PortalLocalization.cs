/*
 * Sets the thread's UI culture for portal pages, either from a language code or from the "Culture"
 * cookie, and rewrites a URL's Lang query value to switch language. Only CurrentUICulture is set,
 * so number and date formatting culture is left unchanged.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
namespace HRMS_CMS
{
    public class PortalLocalization : System.Web.UI.Page
    {
        public void InitializeCultureLocalization(string QString)
        {
            // A null or empty code leaves the current UI culture as it is.
            if (!string.IsNullOrEmpty(QString))
            {
                string CultureID = "";
                if (QString == "ar")
                {
                    CultureID = "ar-SA";

                }
                else if (QString == "en")
                {
                    CultureID = "en-US";

                }
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(CultureID);
            }

        }


        public void InitializeCultureLocalization()
        {

            HttpCookie cookie = HttpContext.Current.Request.Cookies["Culture"];
            string CultureID = string.Empty;
            if (cookie != null)
            {
                string val = cookie["CultureID"];
                // Cookie value "0" selects ar-SA and "1" selects en-US; any other value, or no
                // cookie at all, falls back to ar-SA.
                if (val == System.Convert.ToString(0))
                {
                    CultureID = "ar-SA";
                }
                else if (val == System.Convert.ToString(1))
                {
                    CultureID = "en-US";
                }
                else
                {
                    CultureID = "ar-SA";
                }

            }
            else
            {
                CultureID = "ar-SA";



            }
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(CultureID);



        }

        /// <summary>
        /// Example: lagType 0 turns "/p.aspx?Lang=en&amp;x=1" into "/p.aspx?Lang=ar&amp;x=1", and
        /// any nonzero lagType does the reverse. Only a Lang that directly follows "?" is matched,
        /// so "&amp;Lang=en" stays unchanged.
        /// </summary>
        public static string URLAfterChangeLocalizationTo(int lagType, string URl)
        {
            if (lagType == 0)
            {
                if (URl.Contains("?Lang=en"))
                {
                    URl = URl.Replace("?Lang=en", "?Lang=ar");
                }

            }
            else
            {
                if (URl.Contains("?Lang=ar"))
                {
                    URl = URl.Replace("?Lang=ar", "?Lang=en");
                }
               


            }
            return URl;
        }


    }

}
