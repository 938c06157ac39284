using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace Tests.Web
{
    /// <summary>
    /// Uses the portal as a browser does: GET a page, then post its form back with the hidden ASP.NET fields, keeping cookies.
    /// The site is the one that test.sh starts (HRMS_URL).
    /// </summary>
    public sealed class Browser : IDisposable
    {
        public static readonly string Site = Environment.GetEnvironmentVariable("HRMS_URL") ?? "http://127.0.0.1:8080";
        public static readonly string Run = Environment.GetEnvironmentVariable("HRMS_RUN") ?? Path.Combine(TestDatabase.Root, ".run");
        public static readonly string HrDb = Path.Combine(Run, "site", "App_Data", "hrms.db");
        public static readonly string SecurityDb = Path.Combine(Run, "site", "App_Data", "security.db");

        /// <summary>The prefix of the form names of the controls in the master page's content.</summary>
        public const string Content = "ctl00$ContentPlaceHolder1$";

        private readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });

        public string Url { get; private set; }
        public string Html { get; private set; }
        public int Status { get; private set; }

        public Browser Get(string path)
        {
            return Done(client.GetAsync(Site + path).Result);
        }

        /// <summary>Posts the current page's form with its hidden fields and these fields.</summary>
        public Browser Post(params string[] nameValues)
        {
            return Done(client.PostAsync(Url, new FormUrlEncodedContent(Fields(nameValues))).Result);
        }

        /// <summary>Posts the current page's form as multipart/form-data, with a file in the field fileField.</summary>
        public Browser PostFile(string fileField, string fileName, byte[] content, params string[] nameValues)
        {
            var form = new MultipartFormDataContent();
            foreach (var field in Fields(nameValues))
                form.Add(new StringContent(field.Value), field.Key);
            form.Add(new ByteArrayContent(content), fileField, fileName);
            return Done(client.PostAsync(Url, form).Result);
        }

        /// <summary>Logs in on the login page, with the language first chosen as a user does.</summary>
        public Browser Login(string user, string password, string language = "en")
        {
            Get("/AdminCP/Login.aspx").Post("__EVENTTARGET", "DropDownList_lang", "DropDownList_lang", language);
            return Post("DropDownList_lang", language, "TextBox_Username", user, "TextBox_Password", password, "Button_Login", "Login");
        }

        public byte[] Download(string path)
        {
            return client.GetByteArrayAsync(new Uri(new Uri(Url), path)).Result;
        }

        /// <summary>The value of the input with that form name ("" when it has none).</summary>
        public string Value(string name)
        {
            string input = Regex.Match(Html, "<input [^>]*name=\"" + Regex.Escape(name) + "\"[^>]*>").Value;
            return WebUtility.HtmlDecode(Regex.Match(input, "\\bvalue=\"([^\"]*)\"").Groups[1].Value);
        }

        /// <summary>The first table row that holds the text, or null.</summary>
        public string Row(string text)
        {
            return Regex.Matches(Html, "<tr.*?</tr>", RegexOptions.Singleline).Cast<Match>().Select(m => m.Value).FirstOrDefault(r => r.Contains(text));
        }

        /// <summary>The form name of a control of the content (a link button's post-back target or an input's name) in the row that holds the text.</summary>
        public string RowControl(string text, string control)
        {
            string row = Row(text) ?? throw new Xunit.Sdk.XunitException("no row holds " + text);
            Match name = Regex.Match(row, Regex.Escape(Content) + "[\\w$]*\\$" + control + "\\b");
            return name.Success ? name.Value : throw new Xunit.Sdk.XunitException("no " + control + " in the row that holds " + text);
        }

        /// <summary>The number in a badge of the frame (e.g. unread messages).</summary>
        public int Badge(string id)
        {
            return int.Parse(Regex.Match(Html, "<b id=\"ctl00_" + id + "\">(\\d+)</b>").Groups[1].Value);
        }

        /// <summary>The texts of the SMS messages that the gateway stand-in took for a number.</summary>
        public static List<string> Sms(string number)
        {
            string file = Path.Combine(Run, "sms-messages.jsonl");
            return !File.Exists(file) ? new List<string>() : File.ReadAllLines(file)
                .Where(line => line.Contains("\"numbers\": \"" + number + "\""))
                .Select(line => Regex.Match(line, "\"message\": \"(.*)\"}").Groups[1].Value).ToList();
        }

        /// <summary>A new active request type of that name that the employee may post, executed by HR's position (1).</summary>
        public static int NewRequestType(string name)
        {
            int type = Convert.ToInt32(TestDatabase.Scalar(HrDb, "INSERT INTO Request_Type (Req_Type_Name, Req_Type_Status, FK_Position_ID, FK_BranchID) " +
                "VALUES (@p0, 1, 1, 1); SELECT last_insert_rowid();", name));
            TestDatabase.Execute(HrDb, "INSERT INTO EmployeeRequest_Type (FK_Emp_ID, FK_Req_Type_ID) VALUES (2, @p0)", type);
            return type;
        }

        private Dictionary<string, string> Fields(string[] nameValues)
        {
            var fields = new Dictionary<string, string>();
            foreach (Match hidden in Regex.Matches(Html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                fields[hidden.Groups[1].Value] = WebUtility.HtmlDecode(hidden.Groups[2].Value);
            for (int i = 0; i < nameValues.Length; i += 2)
                fields[nameValues[i]] = nameValues[i + 1];
            return fields;
        }

        private Browser Done(HttpResponseMessage response)
        {
            Url = response.RequestMessage.RequestUri.ToString();
            Status = (int)response.StatusCode;
            Html = response.Content.ReadAsStringAsync().Result;
            return this;
        }

        public void Dispose()
        {
            client.Dispose();
        }
    }
}
