/*
 * Drives the internal mail pages of the running portal, checking the pages, the database and the
 * folder the FTP server stores attachments in. The helpers build actions from posts: Pick adds a
 * recipient through the search popup, Attach opens the upload panel and uploads each name and
 * content pair in its own request, and Send attaches files and then posts the subject and body.
 * WithFtpRefused sets a wrong FTP password around one step and restores it in a finally block.
 * Search posts the inbox date filter, with the read-only flag as an option.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;
using static Tests.Web.Browser;

namespace Tests.Web
{
    /// <summary>Jobs 12 and 13 (internal mail: inbox, compose and sent items, attachments over FTP) through the running portal.</summary>
    public class MailTests
    {
        /// <summary>
        /// Full names as the recipients popup lists them; sent-item rows show a shorter form of
        /// each name.
        /// </summary>
        private const string Omar = "عمر خالد صالح", Huda = "هدى أحمد ناصر";
        /// <summary>
        /// The FTP server's attachment folder; attachment contents carry a GUID, so the tests find
        /// their files by content, not by stored name.
        /// </summary>
        private static readonly string Attachments = Path.Combine(Browser.Run, "ftp", "MESSAGEATTACHMENTS");

        [Fact]
        public void EmployeeSendsToManagerAndHrWithTwoFilesAndDeletesFromSentItems()
        {
            string subject = "Budget " + Guid.NewGuid(), first = "%PDF " + Guid.NewGuid(), second = "PK " + Guid.NewGuid();
            using (var manager = new Browser().Login("manager", "manager123"))
            using (var employee = new Browser().Login("employee", "employee123"))
            {
                // The unread count before sending, so the badge check later expects exactly one
                // more.
                int unread = manager.Badge("BMessageNumerNotify");
                employee.Get("/HR/PG_OutBox.aspx");
                Pick(employee, "عمر", Omar);
                Pick(employee, "هدى", Huda);
                Send(employee, subject, "Please review the budget", "budget.pdf", first, "notes.docx", second);
                Assert.Contains("alert('تم الارسال بنجاح')", employee.Html);
                // Both uploads reach the FTP folder; ordering both sides makes the comparison
                // independent of upload order and file names.
                Assert.Equal(new[] { first, second }.OrderBy(s => s),
                    Directory.GetFiles(Attachments).Select(File.ReadAllText).Where(s => s == first || s == second).OrderBy(s => s));

                Assert.Contains("عمر صالح", employee.Row(subject));
                Assert.Contains("هدى ناصر", employee.Row(subject));
                employee.Post("__EVENTTARGET", employee.RowControl(subject, "Lbtn_readbody"));
                Assert.Contains("Please review the budget</textarea>", employee.Html);
                employee.Post("__EVENTTARGET", employee.RowControl(subject, "Lbtn_viewFile"));
                Assert.NotNull(employee.Row("budget.pdf"));
                Assert.NotNull(employee.Row("notes.docx"));
                // Downloading while FTP refuses the log-in shows the connection error instead of
                // the file.
                WithFtpRefused(() => employee.Post("__EVENTTARGET", employee.RowControl("notes.docx", "Lbtn_Down")));
                Assert.Contains("Sorry, FTP server connection is not established", employee.Html);

                Assert.Equal(unread + 1, manager.Get("/HR/PG_InBox.aspx").Badge("BMessageNumerNotify"));
                Assert.NotNull(manager.Row(subject));

                // A second message from the same page goes to its own recipients, each once, without the first one's files.
                string again = "Budget again " + Guid.NewGuid();
                Pick(employee, "عمر", Omar);
                // Picking the same employee twice must still leave a single entry in the To box,
                // whose entries are separated by "; ".
                Pick(employee, "عمر", Omar);
                Assert.Equal(Omar + "; ", employee.Value(Content + "Txt_To"));
                Send(employee, again, "One more figure");
                // One Message_To row and no attachment rows show the page cleared the first
                // message's recipients and files.
                Assert.Equal(1L, TestDatabase.Scalar(HrDb, "SELECT COUNT(*) FROM Message_To t JOIN Message m ON m.Msg_ID = t.FK_Msg_ID WHERE m.Msg_Subject = @p0", again));
                Assert.Equal(0L, TestDatabase.Scalar(HrDb, "SELECT COUNT(*) FROM Message_Attachments a JOIN Message m ON m.Msg_ID = a.Fk_Msg_ID WHERE m.Msg_Subject = @p0", again));

                // Deleting from the sent items leaves the message in the recipients' inboxes.
                employee.Post("__EVENTTARGET", employee.RowControl(subject, "Lbtn_DeleteMsg"));
                Assert.Contains("alert(' تم الحذف بنجاح')", employee.Html);
                Assert.Null(employee.Get("/HR/PG_OutBox.aspx").Row(subject));
                Assert.NotNull(manager.Get("/HR/PG_InBox.aspx").Row(subject));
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
                Attach(employee, "plan.pdf", file, "draft.pdf", "%PDF draft");
                // Removing a file before sending keeps it out of the message.
                employee.Post("__EVENTTARGET", employee.RowControl("draft.pdf", "Lbtn_Deletefile"));
                Assert.NotNull(employee.Row("plan.pdf"));
                Assert.Null(employee.Row("draft.pdf"));
                Send(employee, subject, "My leave plan is attached");
            }
            // The site's own copy is gone, as on another server: the download must come from the FTP server.
            string stored = Path.GetFileName(Directory.GetFiles(Attachments).Single(f => File.ReadAllText(f) == file));
            File.Delete(Path.Combine(Browser.Run, "site", "TempFiles", stored));

            using (var manager = new Browser().Login("manager", "manager123"))
            {
                // Dates go to the search as dd/MM/yyyy, and an empty string leaves that bound
                // open.
                string today = DateTime.Today.ToString("dd/MM/yyyy"), tomorrow = DateTime.Today.AddDays(1).ToString("dd/MM/yyyy");
                manager.Get("/HR/PG_InBox.aspx");
                Assert.Contains("New / جديدة", manager.Row(subject));
                // A new message is listed from today to today and not from tomorrow on, and the
                // read-only search leaves it out until it is opened.
                Assert.NotNull(Search(manager, today, today, false).Row(subject));   // the end day counts whole
                Assert.Null(Search(manager, tomorrow, "", false).Row(subject));
                Assert.Null(Search(manager, "", "", true).Row(subject));

                // View all clears the filter before the message is opened.
                manager.Post("__EVENTTARGET", Content + "LinkButton_ViewAll");
                manager.Post("__EVENTTARGET", manager.RowControl(subject, "Lbtn_readbody"));
                Assert.Contains("My leave plan is attached</textarea>", manager.Html);
                Assert.Contains("Read / مقروءة", manager.Row(subject));
                Assert.NotNull(Search(manager, "", "", true).Row(subject));

                manager.Post("__EVENTTARGET", manager.RowControl(subject, "Lbtn_DownFile"));
                // The draft removed before sending is not among the message's files.
                Assert.Null(manager.Row("draft.pdf"));
                WithFtpRefused(() => manager.Post("__EVENTTARGET", manager.RowControl("plan.pdf", "Lbtn_DownloadFile")));
                Assert.Contains("Sorry, FTP server connection is not established", manager.Html);
                // With FTP back, the response body is the file's own bytes.
                manager.Post("__EVENTTARGET", manager.RowControl("plan.pdf", "Lbtn_DownloadFile"));
                Assert.Equal(Encoding.UTF8.GetBytes(file), Encoding.UTF8.GetBytes(manager.Html));

                // The manager's other messages were deleted elsewhere: once this last one goes, a search lists none.
                TestDatabase.Execute(HrDb, "UPDATE Message SET Msg_In_Status = 0 WHERE Msg_Subject <> @p0 AND Msg_ID IN (SELECT FK_Msg_ID FROM Message_To WHERE MsgTo_EmpID = 1)", subject);
                manager.Get("/HR/PG_InBox.aspx");
                manager.Post("__EVENTTARGET", manager.RowControl(subject, "Lbtn_DeleteMsg"));
                Assert.Null(manager.Row(subject));
                Assert.Null(Search(manager, "", "", true).Row(subject));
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
                // The .exe upload is refused with an alert, and neither the file list nor the FTP
                // folder gains it.
                employee.PostFile(Content + "FileUploadJquery", "tool.exe", Encoding.UTF8.GetBytes(content), "__EVENTTARGET", Content + "LinkButton_Upload");
                Assert.Contains("alert('Not allowed extension')", employee.Html);
                Assert.Null(employee.Row("tool.exe"));
                Assert.DoesNotContain(Directory.GetFiles(Attachments), f => File.ReadAllText(f) == content);
            }
        }

        /// <summary>Picks an employee as a recipient through the recipients popup's name search.</summary>
        private static void Pick(Browser browser, string search, string name)
        {
            browser.Post("__EVENTTARGET", Content + "Lbtn_To");
            browser.Post("__EVENTTARGET", Content + "Lbtn_SearchEmp", Content + "Txt_empName", search);
            // The found employee's checkbox is posted as checked together with the add button.
            browser.Post("__EVENTTARGET", Content + "Lbtn_AddEmps", browser.RowControl(name, "chkBenefSelect"), "on");
            Assert.Contains(name + "; ", browser.Html);
        }

        /// <summary>Attaches the files (name, content pairs) one by one, then sends the message.</summary>
        private static void Send(Browser browser, string subject, string body, params string[] files)
        {
            Attach(browser, files);
            browser.Post("__EVENTTARGET", Content + "LinkButton_SendMessage", Content + "Txt_Sub", subject, Content + "Txt_body", body);
        }

        /// <summary>Attaches the files (name, content pairs) one by one, each upload a request of its own.</summary>
        private static void Attach(Browser browser, params string[] files)
        {
            browser.Post("__EVENTTARGET", Content + "Lbtn_Addfiles");
            // Files come as name and content pairs, so the index steps by two and the array length
            // must be even.
            for (int i = 0; i < files.Length; i += 2)
                browser.PostFile(Content + "FileUploadJquery", files[i], Encoding.UTF8.GetBytes(files[i + 1]), "__EVENTTARGET", Content + "LinkButton_Upload");
        }

        /// <summary>Does the step while the FTP server refuses the site's log-in (a wrong password in setting 3).</summary>
        private static void WithFtpRefused(Action step)
        {
            // Setting 3 is read first so the finally block can restore it even when the step
            // throws.
            object password = TestDatabase.Scalar(HrDb, "SELECT Branch_Sett_Value FROM Branch_Setting WHERE FK_Sett_ID = 3");
            TestDatabase.Execute(HrDb, "UPDATE Branch_Setting SET Branch_Sett_Value = 'wrong' WHERE FK_Sett_ID = 3");
            try
            {
                step();
            }
            finally
            {
                TestDatabase.Execute(HrDb, "UPDATE Branch_Setting SET Branch_Sett_Value = @p0 WHERE FK_Sett_ID = 3", password);
            }
        }

        /// <summary>
        /// From and to take dd/MM/yyyy dates or empty strings; read adds a checked CheckBox_IsRead
        /// field, which the tests show keeps unread messages out.
        /// </summary>
        private static Browser Search(Browser browser, string from, string to, bool read)
        {
            // Fields alternate name and value, as Browser.Post takes them.
            var fields = new[] { "__EVENTTARGET", Content + "Lbtn_SearchInox", Content + "HijirCalender_EntryDateFrom$TextBox_Date", from,
                Content + "HijirCalender_To$TextBox_Date", to };
            return browser.Post(read ? fields.Concat(new[] { Content + "CheckBox_IsRead", "on" }).ToArray() : fields);
        }
    }
}
