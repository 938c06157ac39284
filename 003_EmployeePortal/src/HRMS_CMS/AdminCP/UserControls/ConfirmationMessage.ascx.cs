/*
 * Shows a one-off popup message. Confirm sets the header text, gives the popup a CSS class named
 * after the message kind and fills in the message. AppendScript makes the popup visible, sets its
 * text direction and registers a jQuery startup script. The script places the popup at the top
 * left, fades it out and hides it on any click. Page_Load hides the popup on the first request.
 */
namespace HRMS_CMS.AdminCP.UserControls
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public partial class ConfirmationMessage : System.Web.UI.UserControl
    {
        /// <summary>
        /// The member names double as the popup's CSS class and as the script's jQuery selector.
        /// </summary>
        public enum EnumHeaderText
        {
            Success = 0,
            Error = 1,
            Warning = 2,
            Information = 3
        }

        /// <summary>
        /// Confirm compares the numeric value with 0, so English must stay 0.
        /// </summary>
        public enum EnumCurrentLanguage
        {
            English = 0,
            Arabic = 1
        }

        public EnumHeaderText HeaderText { set; get; }
        public EnumCurrentLanguage CurrentLanguage { set; get; }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                popuup_div.Visible = false;
            }            
        }

        public void Confirm(EnumHeaderText HeaderText, EnumCurrentLanguage CurrentLanguage, string alertMessageText)
        {
            switch (HeaderText)
            {
                case EnumHeaderText.Success:
                    // English gives the member name and any other language a fixed word. So
                    // Success reads "Success" or "Successful", while the other three kinds read
                    // the same in either language.
                    lbl_headerText.Text = (int)CurrentLanguage == 0 ? Convert.ToString(EnumHeaderText.Success) : "Successful";
                    popuup_div.Attributes.Add("class", Convert.ToString(EnumHeaderText.Success));
                    AppendScript(Convert.ToString(EnumHeaderText.Success), CurrentLanguage);
                    break;
                case EnumHeaderText.Error:
                    lbl_headerText.Text = (int)CurrentLanguage == 0 ? Convert.ToString(EnumHeaderText.Error) : "Error";
                    popuup_div.Attributes.Add("class", Convert.ToString(EnumHeaderText.Error));
                    AppendScript(Convert.ToString(EnumHeaderText.Error), CurrentLanguage);
                    break;
                case EnumHeaderText.Warning:
                    lbl_headerText.Text = (int)CurrentLanguage == 0 ? Convert.ToString(EnumHeaderText.Warning) : "Warning";
                    popuup_div.Attributes.Add("class", Convert.ToString(EnumHeaderText.Warning));
                    AppendScript(Convert.ToString(EnumHeaderText.Warning), CurrentLanguage);
                    break;
                case EnumHeaderText.Information:
                    lbl_headerText.Text = (int)CurrentLanguage == 0 ? Convert.ToString(EnumHeaderText.Information) : "Information";
                    popuup_div.Attributes.Add("class", Convert.ToString(EnumHeaderText.Information));
                    AppendScript(Convert.ToString(EnumHeaderText.Information), CurrentLanguage);
                    break;
                default:
                    break;
            }
            // A value outside the four members skips the switch. The message text is still set,
            // but the popup stays hidden and no script is registered.
            lbl_Message.Text = alertMessageText;
        }

        private void AppendScript(string x, EnumCurrentLanguage CurrentLanguage)
        {
            popuup_div.Visible = true;
          
            switch (CurrentLanguage)
            {
                case EnumCurrentLanguage.English:                   
                    popuup_div.Attributes.Add("dir", "ltr");                   
                    break;
                case EnumCurrentLanguage.Arabic:                  
                    popuup_div.Attributes.Add("dir", "rtl");                  
                    break;
                default:
                    break;
            }


            StringBuilder sb = new StringBuilder();

            // x is the class name passed in by Confirm. The fade lasts 10000 ms, and a click
            // anywhere in the document hides the popup at once.
            sb.Append("<script language=javascript type=text/javascript>" +
                  "\r\n$(function hi()\r\n      {\r\n     //getting height and width of the message box\r\n     var height = $('." 
                + x + "').height();\r\n     var width = $('." 
                + x + "').width();\r\n\r\n      //show the popup message and hide with fading effect\r\n    $('." 
                + x + "').css({ left: 0, top: 0 }).show().fadeOut(10000);" +

                "\r\n\r\n        });" +

                "\r\n\r\n        // When message is clicked, hide it" +
                "\r\n             $(document).click(function () {\r\n                $('."
                + x + "').hide();\r\n            }); " +
                "\r\n</script>"
            );

            // The type and the key "script" are fixed, so only the first registration in a request
            // is emitted. A second Confirm call updates the labels but adds no script.
            Page.ClientScript.RegisterStartupScript(GetType(), "script", sb.ToString(), false);
        }
    }
}
