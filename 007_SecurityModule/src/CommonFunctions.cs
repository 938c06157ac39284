/*
 * Sends an SMS through an HTTP gateway whose address and account come from web.config app
 * settings, then turns the gateway's numeric reply into a short status text. SendSMS is the public
 * entry point: it hands the request to ExtendSendSMS and maps the returned code. Any exception
 * from configuration, the request or parsing reaches SendSMS's caller unchanged.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using BusinessController;
using SecurityBusinessControllers;

namespace SecurityModule
{
    public class CommonFunctions
    {
        #region Variables

        /// <summary>
        /// Static, so one value is shared by every caller and request in the process.
        /// </summary>
        public static long BeanchID;

        #endregion  Variables

        #region SMS Methods

        /// <summary>
        /// Maps the gateway code to text; ResponseText and url come back from ExtendSendSMS but are
        /// dropped here.
        /// </summary>
        public static string SendSMS(string sendSMSText, string sendSMSMobNos, string culture)
        {
            int Response = 0;
            string ResponseText, url;
            ExtendSendSMS(sendSMSText, sendSMSMobNos, out Response, out ResponseText, out url);
            switch (Response)
            {
                case 1:
                    return "Wrong Username";
                case 2:
                    return "Wrong Password";
                // GetResponse throws for HTTP error statuses, so 404, 403 and 504 here come from
                // the reply body, not from the HTTP status.
                case 404:
                    return "Server Error";
                case 403:
                    return "Tries Limit Reach";
                case 504:
                    return "Suspended";
                case 3:
                    return "Send Successfully";
                case 4:
                    return "No Numbers";
                case 5:
                    return "No Message";
                case 6:
                    return "Wrong Sender Number"; //Sender Number or Source Address is Wrong
                case 7:
                    return "Un Active Sender";
                case 8:
                    return "Bad Keywords";
                case 9:
                    return "No Balance"; //Msg to Admin
                case 10:
                    return "Wrong Date";
                case 11:
                    return "Wrong Time";
                // Any code not listed, including 0, reads as success: a reply of 12 returns "Send
                // Successfully".
                default:
                    return "Send Successfully";
            }
        }

        private static void ExtendSendSMS(string sendSMSText, string sendSMSMobNo, out int iResp, out string ResponseText, out string urlString)
        {

            ConfigrationController cont = new ConfigrationController();
            iResp = 0;
            ResponseText = "";
            string UserName = "";
            string UserPassword = "";
            string SecurityCode = "";
            string Sender = "";
            string UserActivated = "";
            urlString = "";

            // AppSettings returns null for a missing key, so ToString throws
            // NullReferenceException before any request is sent.
            UserName = System.Web.Configuration.WebConfigurationManager.AppSettings["UserName"].ToString();
            UserPassword = System.Web.Configuration.WebConfigurationManager.AppSettings["UserPassword"].ToString();
            SecurityCode = System.Web.Configuration.WebConfigurationManager.AppSettings["SecurityCode"].ToString();
            Sender = System.Web.Configuration.WebConfigurationManager.AppSettings["Sender"].ToString();
            UserActivated = System.Web.Configuration.WebConfigurationManager.AppSettings["UserActivated"].ToString();
            urlString = System.Web.Configuration.WebConfigurationManager.AppSettings["urlString"].ToString();

            string url = urlString;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            // The message text is URL-escaped, with a null message sent as empty text.
            request = (HttpWebRequest)WebRequest.Create(url + "?send_sms&username=" + UserName + "&password=" + UserPassword
                                    + "&numbers=" + sendSMSMobNo + "&sender=" + Sender + "&message=" + Uri.EscapeDataString(sendSMSText ?? string.Empty));
            request.Credentials = CredentialCache.DefaultCredentials;

            // Get the response.
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            // Get the stream containing content returned by the server.
            Stream dataStream = response.GetResponseStream();
            // Open the stream using a StreamReader for easy access.
            StreamReader reader = new StreamReader(dataStream, Encoding.UTF8);
            // Read the content.
            string responseFromServer = reader.ReadToEnd();

            // The body must be a bare integer such as "3"; surrounding whitespace is allowed, but
            // any other text throws FormatException.
            iResp = Convert.ToInt32(responseFromServer);
            // Closing the response releases the connection for later requests.
            response.Close();
            reader.Close();
        }
        #endregion
    }
}
