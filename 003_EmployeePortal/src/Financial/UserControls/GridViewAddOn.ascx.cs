/*
 * A user control whose code-behind holds a single piece of state, the ControlID string.
 */
namespace Financial.UserControls
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using HRMS.Common;
    using HRMS.Common.Localization.Providers;

    public partial class GridViewAddOnascx : System.Web.UI.UserControl
    {
        /// <summary>
        /// Kept in ViewState so it survives postbacks. It reads as an empty string until it has
        /// been set.
        /// </summary>
        public string ControlID
        {
            get
            {
                if (ViewState["controlID"] != null)
                {
                    return ViewState["controlID"].ToString();
                }
                return string.Empty;
            }
            set {
                ViewState["controlID"] = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
