/*
 * Shows a general error page, localized from the Culture cookie, with a collapsible area that
 * describes the exception stored in Session["ErrorDetails"]. Page_init sets the texts. On the
 * first request Page_Load fills the detail labels from the exception's InnerException and hides
 * the area. The toggle handler opens or closes the area, using the link's CommandArgument as the
 * current state. The back link returns only to local rooted paths; otherwise it and the home link
 * go to the employee profile.
 */
namespace HRMS_CMS.AdminCP
{
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// General Error page.
    /// </summary>
    public partial class Error : System.Web.UI.Page
    {
        PortalLocalization _PortalLocalization = new PortalLocalization();

        protected override void InitializeCulture()
        {
            _PortalLocalization.InitializeCultureLocalization();
            base.InitializeCulture();
        }
        protected void Page_init(object sender, EventArgs e)
        {
            HttpCookie keyDirection = HttpContext.Current.Request.Cookies["Culture"];
            if (keyDirection != null)
            {
                string CookieID = Convert.ToString(keyDirection["CultureID"]);

                // CultureID "1" selects English texts and "0" Arabic ones; any other case keeps
                // the markup texts. On postbacks the details-link text is left to the toggle
                // handler.
                if (CookieID == "1")
                {
                    LnkbtnHome.Text = "Home Page ";      
                    LnkbtnBack.Text = "Pervious Page ";                    
                    lbl_sorry.InnerText = "Sorry, UnExpected Error Occured!";
                    lbl_Error404.InnerText = "Error 404 !";
                    if (!IsPostBack)
                        lnkbtn_ShowErrorDesc.Text = "Show Details";
                }
                else if (CookieID == "0")
                {

                    LnkbtnHome.Text = "الصفحة الرئيسية";
                    LnkbtnBack.Text = "الصفحة السابقة";
                    lbl_Error404.InnerText ="خطأ 404 !";
                    if (!IsPostBack)
                        lnkbtn_ShowErrorDesc.Text = "إظهار التفاصيل";
                    lbl_sorry.InnerText = "عفواَ ، حدث خطأ غير مقصود !";
                }

            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The cast yields null when nothing was stored, for example when the page is
                // opened directly.
                Exception error = (Exception)Session["ErrorDetails"];
                if (error!= null)
                {
                    tb_lblErrorDescription.Text = "An unhandled exception occurred during the execution of the current web request. Please review the stack trace for more information about the error and where it originated in the code.";
                    tb_lblExceptionDetails.Text = error.InnerException.Message;
                    string x = tb_lblStackTrace.Text = error.InnerException.StackTrace;
                    // Example: "   at A.M()\r\n   at B.N()" becomes "  -A.M()\r\n  -B.N()". That
                    // splits into a blank piece plus one piece per frame. Skip(2) drops the blank
                    // piece and A.M(), leaving B.N().
                    string a = x.Replace(" at ", "-");
                    string[] b = a.Split('-');
                    // Up to four frames after the first, as many as the trace has.
                    tb_lblSourceError.Text = string.Join("<br>", b.Skip(2).Take(4));
                    // TargetSite is the method that threw, so this label shows a method name.
                    tb_lblSourceFile.Text = error.InnerException.TargetSite.Name;
                    tb_lblStackTrace.Text = error.InnerException.StackTrace;
                    Error_description_area.Visible = false;
                }
            }
        }

        /// <summary>
        /// Navigates users to the web home page.
        /// </summary>
        protected void LnkbtnHome_OnClick(object sender, EventArgs e)
        {
            Response.Redirect("~/HR/PG_EmployeeProfile.aspx");
        }

        /// <summary>
        /// Navigates users to the previous page they where at.
        /// </summary>
        protected void LnkbtnBack_OnClick(object sender, EventArgs e)
        {

            try
            {
                string Return_URL = Request.QueryString["aspxerrorpath"];

                // aspxerrorpath is the value that ASP.NET custom errors append to the error-page
                // URL. The path must be present, must not be /Auth/Error404.aspx, and must pass
                // IsLocalPath. The "~" prefix then makes it app-relative.
                if (Return_URL != null && Return_URL != @"/Auth/Error404.aspx" && IsLocalPath(Return_URL))
                {
                    Return_URL = "~" + Return_URL;
                    Response.Redirect(Return_URL);
                }
                else
                {
                    Response.Redirect("~/HR/PG_EmployeeProfile.aspx");
                }
        }
            catch (Exception s)
            {
    
                throw s;
            }
        }

        /// <summary>
        /// "/HR/x.aspx" passes. "", "HR/x", "//host/x" and "/\host" fail, as does any path
        /// containing a control character such as a newline.
        /// </summary>
        private static bool IsLocalPath(string path)
        {
            if (path.Length == 0 || path[0] != '/')
                return false;
            if (path.Length > 1 && (path[1] == '/' || path[1] == '\\'))
                return false;
            foreach (char c in path)
            {
                if (char.IsControl(c))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Show and hide the Error Description Area.
        /// </summary>
        protected void lnkbtn_ShowErrorDesc_Click(object sender, EventArgs e)
        {
            LinkButton btn = sender as LinkButton;
            string ArguValue = Convert.ToString(btn.CommandArgument);
            // The value "ShowDetails" opens the area and switches the link to hide; any other
            // value closes the area. In both branches, a missing cookie or an unknown CultureID
            // falls back to English text.
            if (ArguValue == "ShowDetails")
            {
                HttpCookie keyDirection = HttpContext.Current.Request.Cookies["Culture"];
                if (keyDirection != null)
                {
                    string CookieID = Convert.ToString(keyDirection["CultureID"]);

                    if (CookieID == "1")
                    {
                        lnkbtn_ShowErrorDesc.Text = "Hide Details";
                    }
                    else if (CookieID == "0")
                    {
                        lnkbtn_ShowErrorDesc.Text = "إخفاء التفاصيل";
                    }

                    else
                        lnkbtn_ShowErrorDesc.Text = "Hide Details";
                }

                else
                    lnkbtn_ShowErrorDesc.Text = "Hide Details";

                lnkbtn_ShowErrorDesc.CommandArgument = "HideDetails";
                Error_description_area.Visible = true;
            }
            else
            {

                HttpCookie keyDirection = HttpContext.Current.Request.Cookies["Culture"];
                if (keyDirection != null)
                {
                    string CookieID = Convert.ToString(keyDirection["CultureID"]);
                    if (CookieID == "1")
                    {
                        lnkbtn_ShowErrorDesc.Text = "Show Details";
                    }
                    else if (CookieID == "0")
                    {
                        lnkbtn_ShowErrorDesc.Text = "إظهار التفاصيل";
                    }

                    else
                        lnkbtn_ShowErrorDesc.Text = "Show Details";
                }
                else
                    lnkbtn_ShowErrorDesc.Text = "Show Details";

                lnkbtn_ShowErrorDesc.CommandArgument = "ShowDetails";
                Error_description_area.Visible = false;
            }
        }
    }
}
