// Stand-in for AjaxControlToolkit (no version is served): the controls that the portal declares, with the
// members that its code calls.
namespace AjaxControlToolkit
{
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Shows its popup panel (PopupControlID) in the page when Show is called on the server, and hides it otherwise.
    /// </summary>
    public class ModalPopupExtender : Control
    {
        private bool shown;

        public string TargetControlID { get; set; }
        public string PopupControlID { get; set; }
        public string BackgroundCssClass { get; set; }
        public string CancelControlID { get; set; }

        public void Show()
        {
            shown = true;
        }

        public void Hide()
        {
            shown = false;
        }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            var popup = NamingContainer.FindControl(PopupControlID) as WebControl;
            if (popup != null)
                popup.Style["display"] = shown ? "block" : "none";
        }
    }
}
