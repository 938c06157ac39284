using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests.Web
{
    /// <summary>Jobs 12 and 13 (internal mail: inbox, compose and sent items, attachments over FTP) through the running portal.</summary>
    public class MailTests
    {
        private const string Content = "ctl00$ContentPlaceHolder1$";
        private const string Omar = "عمر خالد صالح", Huda = "هدى أحمد ناصر";
        private static readonly string Attachments = Path.Combine(Browser.Run, "ftp", "MESSAGEATTACHMENTS");

        [Fact]
        public void EmployeeSendsToManagerAndHrWithTwoFilesAndDeletesFromSentItems()
        {
            string subject = "Budget " + Guid.NewGuid(), first = "%PDF " + Guid.NewGuid(), second = "PK " + Guid.NewGuid();
            using (var manager = new Browser().Login("manager", "manager123"))
            using (var employee = new Browser().Login("employee", "employee123"))
            {
                int unread = Unread(manager.Html);
                employee.Get("/HR/PG_OutBox.aspx");
                Pick(employee, "عمر", Omar);
                Pick(employee, "هدى", Huda);
                Send(employee, subject, "Please review the budget", "budget.pdf", first, "notes.docx", second);
                Assert.Contains("alert('تم الارسال بنجاح')", employee.Html);
                Assert.Equal(new[] { first, second }.OrderBy(s => s),
                    Directory.GetFiles(Attachments).Select(File.ReadAllText).Where(s => s == first || s == second).OrderBy(s => s));

                Assert.Contains("عمر صالح", Row(employee.Html, subject));
                Assert.Contains("هدى ناصر", Row(employee.Html, subject));
                employee.Post("__EVENTTARGET", Target(employee.Html, subject, "Lbtn_readbody"));
                Assert.Contains("Please review the budget</textarea>", employee.Html);
                employee.Post("__EVENTTARGET", Target(employee.Html, subject, "Lbtn_viewFile"));
                Assert.NotNull(Row(employee.Html, "budget.pdf"));
                Assert.NotNull(Row(employee.Html, "notes.docx"));

                Assert.Equal(unread + 1, Unread(manager.Get("/HR/PG_InBox.aspx").Html));
                Assert.NotNull(Row(manager.Html, subject));

                // Deleting from the sent items leaves the message in the recipients' inboxes.
                employee.Post("__EVENTTARGET", Target(employee.Html, subject, "Lbtn_DeleteMsg"));
                Assert.Contains("alert(' تم الحذف بنجاح')", employee.Html);
                Assert.Null(Row(employee.Get("/HR/PG_OutBox.aspx").Html, subject));
                Assert.NotNull(Row(manager.Get("/HR/PG_InBox.aspx").Html, subject));
            }
        }

        [Fact]
        public void ManagerFiltersOpensDownloadsAndDeletesInTheInbox()
        {
            string subject = "Leave plan " + Guid.NewGuid(), file = "%PDF " + Guid.NewGuid();
            using (var employee = new Browser().Login("employee", "employee123"))
            {
                employee.Get("/HR/PG_OutBox.aspx");
                Pick(employee, "عمر", Omar);
                Send(employee, subject, "My leave plan is attached", "plan.pdf", file);
            }
            // The site's own copy is gone, as on another server: the download must come from the FTP server.
            string stored = Path.GetFileName(Directory.GetFiles(Attachments).Single(f => File.ReadAllText(f) == file));
            File.Delete(Path.Combine(Browser.Run, "site", "TempFiles", stored));

            using (var manager = new Browser().Login("manager", "manager123"))
            {
                string today = DateTime.Today.ToString("dd/MM/yyyy"), tomorrow = DateTime.Today.AddDays(1).ToString("dd/MM/yyyy");
                manager.Get("/HR/PG_InBox.aspx");
                Assert.Contains("New / جديدة", Row(manager.Html, subject));
                Assert.NotNull(Row(Search(manager, today, tomorrow, false), subject));
                Assert.Null(Row(Search(manager, tomorrow, "", false), subject));
                Assert.Null(Row(Search(manager, "", "", true), subject));

                manager.Post("__EVENTTARGET", Content + "LinkButton_ViewAll");
                manager.Post("__EVENTTARGET", Target(manager.Html, subject, "Lbtn_readbody"));
                Assert.Contains("My leave plan is attached</textarea>", manager.Html);
                Assert.Contains("Read / مقروءة", Row(manager.Html, subject));
                Assert.NotNull(Row(Search(manager, "", "", true), subject));

                manager.Post("__EVENTTARGET", Target(manager.Html, subject, "Lbtn_DownFile"));
                manager.Post("__EVENTTARGET", Target(manager.Html, "plan.pdf", "Lbtn_DownloadFile"));
                Assert.Equal(Encoding.UTF8.GetBytes(file), Encoding.UTF8.GetBytes(manager.Html));

                manager.Get("/HR/PG_InBox.aspx");
                manager.Post("__EVENTTARGET", Target(manager.Html, subject, "Lbtn_DeleteMsg"));
                Assert.Null(Row(manager.Html, subject));
            }
            using (var hr = new Browser().Login("hr", "hr123456"))
                Assert.DoesNotContain(subject, hr.Get("/HR/PG_InBox.aspx").Html);
        }

        [Fact]
        public void FileOfAnotherKindIsRefusedAndNotSent()
        {
            string content = "MZ " + Guid.NewGuid();
            using (var employee = new Browser().Login("employee", "employee123").Get("/HR/PG_OutBox.aspx"))
            {
                employee.Post("__EVENTTARGET", Content + "Lbtn_Addfiles");
                employee.PostFile(Content + "FileUploadJquery", "tool.exe", Encoding.UTF8.GetBytes(content), "__EVENTTARGET", Content + "LinkButton_Upload");
                Assert.Contains("alert('Not allowed extension')", employee.Html);
                Assert.Null(Row(employee.Html, "tool.exe"));
                Assert.DoesNotContain(Directory.GetFiles(Attachments), f => File.ReadAllText(f) == content);
            }
        }

        private static int Unread(string html)
        {
            return int.Parse(Regex.Match(html, "<b id=\"ctl00_BMessageNumerNotify\">(\\d+)</b>").Groups[1].Value);
        }

        /// <summary>Picks an employee as a recipient through the recipients popup's name search.</summary>
        private static void Pick(Browser browser, string search, string name)
        {
            browser.Post("__EVENTTARGET", Content + "Lbtn_To");
            browser.Post("__EVENTTARGET", Content + "Lbtn_SearchEmp", Content + "Txt_empName", search);
            browser.Post("__EVENTTARGET", Content + "Lbtn_AddEmps", Target(browser.Html, name, "chkBenefSelect"), "on");
            Assert.Contains(name + "; ", browser.Html);
        }

        /// <summary>Attaches the files (name, content pairs) one by one, then sends the message.</summary>
        private static void Send(Browser browser, string subject, string body, params string[] files)
        {
            browser.Post("__EVENTTARGET", Content + "Lbtn_Addfiles");
            for (int i = 0; i < files.Length; i += 2)
                browser.PostFile(Content + "FileUploadJquery", files[i], Encoding.UTF8.GetBytes(files[i + 1]), "__EVENTTARGET", Content + "LinkButton_Upload");
            browser.Post("__EVENTTARGET", Content + "LinkButton_SendMessage", Content + "Txt_Sub", subject, Content + "Txt_body", body);
        }

        private static string Search(Browser browser, string from, string to, bool read)
        {
            var fields = new[] { "__EVENTTARGET", Content + "Lbtn_SearchInox", Content + "HijirCalender_EntryDateFrom$TextBox_Date", from,
                Content + "HijirCalender_To$TextBox_Date", to };
            return browser.Post(read ? fields.Concat(new[] { Content + "CheckBox_IsRead", "on" }).ToArray() : fields).Html;
        }

        /// <summary>The grid row that holds the text, or null.</summary>
        private static string Row(string html, string text)
        {
            return Regex.Matches(html, "<tr.*?</tr>", RegexOptions.Singleline).Cast<Match>().Select(m => m.Value).FirstOrDefault(r => r.Contains(text));
        }

        /// <summary>The form name of a control in the grid row that holds the text.</summary>
        private static string Target(string html, string text, string control)
        {
            return Regex.Match(Row(html, text), "ctl00\\$ContentPlaceHolder1\\$\\w+\\$ctl\\d+\\$" + control + "\\b").Value;
        }
    }
}
