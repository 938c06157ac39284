/*
 * Shows a localized message on the client by registering a script on the current ASP.NET page.
 * Each method reads CultureID from the Culture cookie: "1" selects the English message and labels,
 * any other value selects the Arabic ones, and a missing cookie falls back to a fixed choice per
 * method. Messages pass through JavaScriptStringEncode before they are placed inside single-quoted
 * JavaScript literals. The methods differ in the script they emit (a ShowMessage call, a plain
 * alert, or a swal popup) and in whether it is registered as a client script block or as a startup
 * script.
 */
using System;

namespace Shared
{
    public static class MessageAlert
    {
        /// <summary>
        /// Emits a call to the page's ShowMessage function as a client script block, which is
        /// rendered near the start of the form, so that function must already be defined at that
        /// point. It must run while a Page is handling the request, because otherwise the cast of
        /// Handler throws.
        /// </summary>
        public static void ShowAlert(MsgType type, string msg_Ar, string msg_En)
        {
            // A missing cookie takes the else branch at the end of the method, while a cookie
            // without a CultureID value gives a value other than "1" and so selects Arabic.
            System.Web.HttpCookie _Cookie = System.Web.HttpContext.Current.Request.Cookies["Culture"];
            System.Web.UI.Page page = (System.Web.UI.Page)System.Web.HttpContext.Current.Handler;
            if (_Cookie != null)
            {
                string CultureID = System.Convert.ToString(_Cookie["CultureID"]);
                if (CultureID == "1")
                {
                    // In the English branch the enum name, for example "error", is passed as both
                    // the title (first argument) and the type (third argument), with "OK" as the
                    // button label.
                    string str = string.Format("<script type=\"text/javascript\"> ShowMessage('{0}','{1}','{2}','{3}');</script>", type.ToString(), System.Web.HttpUtility.JavaScriptStringEncode(msg_En), type.ToString(), "OK");
                    // A second registration in the same request with the same page type and key is
                    // treated as a duplicate and is not emitted again, so only the first message
                    // appears.
                    System.Web.UI.ScriptManager.RegisterClientScriptBlock(page, page.GetType(), "ShowMessage", str, false);
                }
                else
                {
                    // Any CultureID other than "1" replaces the title with an Arabic label, while
                    // the third argument still carries the enum name as in the English branch.
                    string _type = "";
                    switch (type)
                    {
                        case MsgType.info:
                            _type = "معلومة";
                            break;
                        case MsgType.error:
                            _type = "خطأ";
                            break;
                        case MsgType.warning:
                            _type = "تحذير";
                            break;
                        case MsgType.success:
                            _type = "نجاح";
                            break;
                    }
                    string str = string.Format("<script type=\"text/javascript\"> ShowMessage('{0}','{1}','{2}','{3}');</script>", _type, System.Web.HttpUtility.JavaScriptStringEncode(msg_Ar), type, "موافق");
                    System.Web.UI.ScriptManager.RegisterClientScriptBlock(page, page.GetType(), "ShowMessage", str, false);

                }
            }
            else
            {
                // Without the cookie only three arguments are passed, so ShowMessage gets no
                // button label, and the English message is used.
                string str = string.Format("<script type=\"text/javascript\"> ShowMessage('{0}','{1}','{2}');</script>", type.ToString(), System.Web.HttpUtility.JavaScriptStringEncode(msg_En), type.ToString());
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(page, page.GetType(), "ShowMessage", str, false);
            }
        }
        /// <summary>
        /// Shows a plain browser alert with only the message text, with no type, title or button
        /// label.
        /// </summary>
        public static void ShowAlertSimple(string msg_Ar, string msg_En)
        {
            System.Web.HttpCookie _Cookie = System.Web.HttpContext.Current.Request.Cookies["Culture"];
            System.Web.UI.Page page = (System.Web.UI.Page)System.Web.HttpContext.Current.Handler;
            if (_Cookie != null)
            {
                string CultureID = System.Convert.ToString(_Cookie["CultureID"]);
                if (CultureID == "1")
                {
                    string str = string.Format("<script type=\"text/javascript\"> alert('" + System.Web.HttpUtility.JavaScriptStringEncode(msg_En) + "');</script>");
                    System.Web.UI.ScriptManager.RegisterClientScriptBlock(page, page.GetType(), "ShowMessage", str, false);
                }
                else
                {
                    string str = string.Format("<script type=\"text/javascript\"> alert('" + System.Web.HttpUtility.JavaScriptStringEncode(msg_Ar) + "');</script>");
                    System.Web.UI.ScriptManager.RegisterClientScriptBlock(page, page.GetType(), "ShowMessage", str, false);

                }
            }
            else
            {
                // With no cookie this method uses the Arabic message, whereas the other three
                // methods use the English one.
                string str = string.Format("<script type=\"text/javascript\"> alert('" + System.Web.HttpUtility.JavaScriptStringEncode(msg_Ar) + "');</script>");
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(page, page.GetType(), "ShowMessage", str, false);
            }
        }
        /// <summary>
        /// Produces the same ShowMessage calls as ShowAlert, but registers them as startup scripts.
        /// These render at the end of the form, so the call runs after the page's elements exist.
        /// </summary>
        public static void ShowAlert3(MsgType type, string msg_Ar, string msg_En)
        {
            System.Web.HttpCookie _Cookie = System.Web.HttpContext.Current.Request.Cookies["Culture"];
            System.Web.UI.Page page = (System.Web.UI.Page)System.Web.HttpContext.Current.Handler;
            if (_Cookie != null)
            {
                string CultureID = System.Convert.ToString(_Cookie["CultureID"]);
                if (CultureID == "1")
                {
                    string str = string.Format("<script type=\"text/javascript\"> ShowMessage('{0}','{1}','{2}','{3}');</script>", type.ToString(), System.Web.HttpUtility.JavaScriptStringEncode(msg_En), type.ToString(), "OK");
                    System.Web.UI.ScriptManager.RegisterStartupScript(page, page.GetType(), "ShowMessage", str, false);
                }
                else
                {
                    string _type = "";
                    switch (type)
                    {
                        case MsgType.info:
                            _type = "معلومة";
                            break;
                        case MsgType.error:
                            _type = "خطأ";
                            break;
                        case MsgType.warning:
                            _type = "تحذير";
                            break;
                        case MsgType.success:
                            _type = "نجاح";
                            break;
                    }
                    string str = string.Format("<script type=\"text/javascript\"> ShowMessage('{0}','{1}','{2}','{3}');</script>", _type, System.Web.HttpUtility.JavaScriptStringEncode(msg_Ar), type, "موافق");
                    System.Web.UI.ScriptManager.RegisterStartupScript(page, page.GetType(), "ShowMessage", str, false);

                }
            }
            else
            {
                string str = string.Format("<script type=\"text/javascript\"> ShowMessage('{0}','{1}','{2}');</script>", type.ToString(), System.Web.HttpUtility.JavaScriptStringEncode(msg_En), type.ToString());
                System.Web.UI.ScriptManager.RegisterStartupScript(page, page.GetType(), "ShowMessage", str, false);
            }
        }
        /// <summary>
        /// Shows a swal popup that closes itself after 3000 ms. The enum name goes into the type
        /// option in every branch.
        /// </summary>
        public static void ShowAlert2(MsgType type, string msg_Ar, string msg_En)
        {
            System.Web.HttpCookie _Cookie = System.Web.HttpContext.Current.Request.Cookies["Culture"];
            System.Web.UI.Page page = (System.Web.UI.Page)System.Web.HttpContext.Current.Handler;
            if (_Cookie != null)
            {
                string CultureID = System.Convert.ToString(_Cookie["CultureID"]);
                if (CultureID == "1")
                {
                    // The doubled braces become literal braces after string.Format. This branch
                    // registers the call under the key "swal" with addScriptTags true, so the text
                    // contains no script tags of its own.
                    string str = string.Format(@"swal({{
                title: '{0}',
                text: '{1}',
                type: '{2}',
                timer: 3000,
                allowEscapeKey: true,
                showConfirmButton: true,
                animation: true,
                closeOnConfirm: true ,
                confirmButtonText: '{3}'
            }});", type.ToString(), System.Web.HttpUtility.JavaScriptStringEncode(msg_En.ToString()), type.ToString(), "OK");
                    System.Web.UI.ScriptManager.RegisterStartupScript(page, page.GetType(), "swal", str, true);
                }
                else
                {
                    string _type = "";
                    switch (type)
                    {
                        case MsgType.info:
                            _type = "معلومة";
                            break;
                        case MsgType.error:
                            _type = "خطأ";
                            break;
                        case MsgType.warning:
                            _type = "تحذير";
                            break;
                        case MsgType.success:
                            _type = "نجاح";
                            break;
                    }
                    // The Arabic branch and the no-cookie branch wrap the same call in their own
                    // script tags and register it as a client script block under "ShowMessage", so
                    // swal must already be loaded at that point in the page.
                    string str = string.Format("<script type=\"text/javascript\"> swal({{ title: '{0}', text: '{1}', type: '{2}', timer: 3000, allowEscapeKey: true, showConfirmButton: true, animation: true, closeOnConfirm: true, confirmButtonText: '{3}' }});</script>",
                        _type, System.Web.HttpUtility.JavaScriptStringEncode(msg_Ar), type.ToString(), "موافق");
                    System.Web.UI.ScriptManager.RegisterClientScriptBlock(page, page.GetType(), "ShowMessage", str, false);

                }
            }
            else
            {
                // With no cookie the English message, the enum-name title and the "OK" label are
                // used, the same values as the CultureID "1" branch.
                string str = string.Format("<script type=\"text/javascript\"> swal({{ title: '{0}', text: '{1}', type: '{2}', timer: 3000, allowEscapeKey: true, showConfirmButton: true, animation: true, closeOnConfirm: true, confirmButtonText: '{3}' }});</script>",
                    type.ToString(), System.Web.HttpUtility.JavaScriptStringEncode(msg_En), type.ToString(), "OK");
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(page, page.GetType(), "ShowMessage", str, false);
            }
        }
    }
    /// <summary>
    /// Member names are sent to the client as text through ToString, so renaming a member changes
    /// the type string the scripts receive.
    /// </summary>
    public enum MsgType
    {
        success,
        error,
        info,
        warning
    }
}
