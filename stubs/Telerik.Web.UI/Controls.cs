// Stand-in for Telerik.Web.UI (no version is served): the web controls that the portal declares, with the
// members that its code calls, each rendering plainly.
namespace Telerik.Web.UI
{
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>A notification: its title and text show on the page when Show is called.</summary>
    public class RadNotification : WebControl
    {
        private bool shown;

        public string Title { get; set; }
        public string Text { get; set; }
        public string TitleIcon { get; set; }
        public string ContentIcon { get; set; }

        public void Show()
        {
            shown = true;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (!shown)
                return;
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "notification " + HttpUtility.HtmlAttributeEncode(ContentIcon));
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.RenderBeginTag(HtmlTextWriterTag.Strong);
            writer.WriteEncodedText(Title ?? "");
            writer.RenderEndTag();
            writer.Write(" ");
            writer.WriteEncodedText(Text ?? "");
            writer.RenderEndTag();
        }
    }

    /// <summary>An image shown from its ImageUrl.</summary>
    public class RadBinaryImage : Image
    {
        public string SavedImageName { get; set; }
    }

    /// <summary>A pop-up window; the page opens its content with window.open.</summary>
    public class RadWindow : WebControl
    {
        protected override void Render(HtmlTextWriter writer)
        {
        }
    }
}

namespace Telerik.Web.UI
{
    using System.Web.UI;

    /// <summary>A block of markup and code expressions, rendered as it is.</summary>
    public class RadCodeBlock : Control
    {
    }

    /// <summary>The page's script manager.</summary>
    public class RadScriptManager : ScriptManager
    {
    }
}
