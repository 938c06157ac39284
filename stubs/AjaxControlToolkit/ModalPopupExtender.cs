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

namespace AjaxControlToolkit
{
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>A file upload that posts with its form; UploadedComplete is raised when a posted file arrives.</summary>
    public class AsyncFileUpload : FileUpload
    {
        public event EventHandler<AsyncFileUploadEventArgs> UploadedComplete;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Page.IsPostBack && HasFile && UploadedComplete != null)
                UploadedComplete(this, new AsyncFileUploadEventArgs(PostedFile.FileName, PostedFile.ContentLength));
        }
    }

    public class AsyncFileUploadEventArgs : EventArgs
    {
        public AsyncFileUploadEventArgs(string fileName, int fileSize)
        {
            FileName = fileName;
            FileSize = fileSize.ToString();
        }

        public string FileName { get; private set; }
        public string FileSize { get; private set; }
    }

    /// <summary>Limits what can be typed into its target text box; the server takes the text as it comes.</summary>
    public class FilteredTextBoxExtender : Control
    {
        public string TargetControlID { get; set; }
        public string FilterType { get; set; }
        public string ValidChars { get; set; }
    }
}
