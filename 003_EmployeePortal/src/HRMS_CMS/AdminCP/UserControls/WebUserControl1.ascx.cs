/*
 * A user control whose code-behind defines only an empty Page_Load handler, adding nothing beyond
 * the base UserControl.
 */
namespace HRMS_CMS.AdminCP.UserControls
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    using BusinessControllers;
    using DataLayer;

    using HRMS.Common.CommonClasses;

    public partial class WebUserControl1 : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
