/*
 * Drives the pending-requests and execute-requests pages of the running portal through Browser
 * sessions, then checks both the returned HTML and the HR database. The tests seed their own
 * requests with NewRequest, which inserts an Employee_Request row for employee 2 plus two
 * Requset_Value rows. Where a workflow step must be waiting, a test also inserts a Request_Trace
 * row with a null status for that step's approver. RowButton finds a request's row by its number
 * through Row, paging the grid forward as needed, and returns the control name to post as
 * __EVENTTARGET. Accept and reject posts need a confirm code, which ResentCode gets by asking for
 * a resend and reading the newest SMS. MailedTo looks in the local mail drop for the outgoing
 * mail.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;
using static Tests.Web.Browser;

namespace Tests.Web
{
    /// <summary>
    /// Jobs 8 (incoming requests) and 9 (execute requests) through the running portal, over the seeded request type 1
    /// (direct manager, then HR's position, which also executes it). Requests are put in the database as posted.
    /// </summary>
    public class IncomingRequestsTests
    {
        /// <summary>
        /// Serves both the approver's waiting requests and the decision-history search over
        /// GridView_RequestTrace, so a test can reach both without changing pages.
        /// </summary>
        private const string Pending = "/HR/Admin/PG_PendingRequests.aspx";
        /// <summary>
        /// HR's list of approved requests waiting to be carried out; executed ones drop out of it.
        /// </summary>
        private const string Execute = "/HR/PG_ExecuteRequest.aspx";

        [Fact]
        public void ManagerAcceptsWithTheSmsCodeAndHrAcceptsTheLastStep()
        {
            // The GUID keeps the title unique, because NewRequest reads the new row's id back by
            // title alone, and a repeated title could return an older request's id.
            string title = "Rent " + Guid.NewGuid().ToString("N");
            long id = NewRequest(title, 1, null, false, DateTime.Now);
            // Opens workflow step 1 for employee 1, the employee the manager login acts as; the
            // omitted Req_Trace_Status stays null, which is what marks the step as still waiting.
            TestDatabase.Execute(HrDb, "INSERT INTO Request_Trace (FK_Emp_Req_ID, FK_Req_WF_ID, FK_Emp_ID) VALUES (@p0, 1, 1)", id);
            using (var manager = new Browser().Login("manager", "manager123"))
            {
                // Get loads the pending grid first, so RowButton has HTML to search and to page
                // through.
                manager.Get(Pending).Post("__EVENTTARGET", RowButton(manager, "GridView_PendingRequests", id, "LinkButton_RequestDetails"));
                Assert.Contains("<td>Amount / المبلغ</td><td>750</td>", manager.Html);
                // position, shift, the department's employees, those on vacation today (Sara's vacations have ended) and the others
                Assert.Contains("<td>Accountant</td><td>محاسب</td><td>01/02/2020</td><td>Morning</td><td>2</td><td>0</td><td>2</td>", manager.Html);
                // A vacation for employee 1 running from yesterday to tomorrow makes one of the
                // department's two employees absent today; the details are posted again so the
                // counts are computed anew.
                long vacation = (long)TestDatabase.Scalar(HrDb, "INSERT INTO Vacation (FK_Vac_Type_ID, FK_Emp_ID, Vac_Date_Start, Vac_Date_End, Vac_Duration, Vac_Status, " +
                    "Vac_CreateDate, Is_Settelment) VALUES (2, 1, date('now', '-1 day'), date('now', '+1 day'), 3, 1, date('now', '-2 days'), 0); SELECT last_insert_rowid();");
                manager.Post("__EVENTTARGET", RowButton(manager, "GridView_PendingRequests", id, "LinkButton_RequestDetails"));
                // The vacation is switched off right after the reload, so it no longer counts for
                // later requests; the HTML checked on the next line was already fetched with it
                // active.
                TestDatabase.Execute(HrDb, "UPDATE Vacation SET Vac_Status = 0 WHERE Vac_ID = @p0", vacation);
                // The cells read 2 in the department, 1 on vacation today and 1 left, against the
                // 2, 0, 2 shown before the vacation existed.
                Assert.Contains("<td>Morning</td><td>2</td><td>1</td><td>1</td>", manager.Html);    // Omar is on vacation today
                // Deactivating employee 2's position makes the requester one with no active
                // position; the finally block restores it even if the post throws, because the
                // other tests rely on the seeded position.
                TestDatabase.Execute(HrDb, "UPDATE Employee_Position SET Emp_Position_Status = 0 WHERE FK_Emp_ID = 2");
                try
                {
                    manager.Post("__EVENTTARGET", RowButton(manager, "GridView_PendingRequests", id, "LinkButton_RequestDetails"));
                }
                finally
                {
                    TestDatabase.Execute(HrDb, "UPDATE Employee_Position SET Emp_Position_Status = 1 WHERE FK_Emp_ID = 2");
                }
                Assert.Contains("<td>Amount / المبلغ</td><td>750</td>", manager.Html);     // a requester without a position: the details show all the same

                // LinkButton_Excute opens the decision popup, which the next assertion checks is
                // rendered visible.
                manager.Post("__EVENTTARGET", RowButton(manager, "GridView_PendingRequests", id, "LinkButton_Excute"));
                Assert.Contains("id=\"ctl00_ContentPlaceHolder1_Panel_Excute\" class=\"popup\" style=\"display:block;\"", manager.Html);
                // A code of 0000 is refused, and the step's trace row must keep its null status,
                // so the count of waiting rows is still 1.
                manager.Post("__EVENTTARGET", Content + "Lbtn_AcceptRequest", Content + "TextBox_ConfirmCode", "0000", Content + "txt_Reason", "ok");
                Assert.Contains("الرمز التأكيدي غير صحيح!", manager.Html);
                Assert.Equal(1L, TestDatabase.Scalar(HrDb, "SELECT COUNT(*) FROM Request_Trace WHERE FK_Emp_Req_ID = @p0 AND Req_Trace_Status IS NULL", id));

                // The row's execute button is posted again to reopen the popup before a fresh code
                // is requested.
                manager.Post("__EVENTTARGET", RowButton(manager, "GridView_PendingRequests", id, "LinkButton_Excute"));
                string code = ResentCode(manager, "0500000002");
                manager.Post("__EVENTTARGET", Content + "Lbtn_AcceptRequest", Content + "TextBox_ConfirmCode", code, Content + "txt_Reason", "Fine by me");
                // Accepting step 1 adds a waiting trace row for workflow step 2 assigned to
                // employee 3, the HR login, so the request moves on instead of being decided.
                Assert.Equal(3L, TestDatabase.Scalar(HrDb, "SELECT FK_Emp_ID FROM Request_Trace WHERE FK_Emp_Req_ID = @p0 AND Req_Trace_Status IS NULL AND FK_Req_WF_ID = 2", id));
                // Emp_FinalApprove IS NULL yields 1 in SQLite while no final decision exists;
                // SQLite returns the boolean expression as an integer, hence 1L.
                Assert.Equal(1L, TestDatabase.Scalar(HrDb, "SELECT Emp_FinalApprove IS NULL FROM Employee_Request WHERE Emp_Req_ID = @p0", id)); // HR's step waits
            }
            using (var hr = new Browser().Login("hr", "hr123456"))
            {
                // The count taken before the decision lets Skip below compare only the messages
                // this approval sends.
                int sms = Sms("0500000001").Count;
                hr.Get(Pending).Post("__EVENTTARGET", RowButton(hr, "GridView_PendingRequests", id, "LinkButton_Excute"));
                // The HR approver sees the earlier step's decision, listing the direct manager by
                // name.
                Assert.Contains("<td>Direct manager</td><td>عمر صالح</td><td>", hr.Html);
                string code = ResentCode(hr, "0500000003");
                hr.Post("__EVENTTARGET", Content + "Lbtn_AcceptRequest", Content + "TextBox_ConfirmCode", code, Content + "txt_Reason", "Approved");

                Assert.Contains("تم الموافقة علي الطلب بنجاح وارسال الايميل", hr.Html);
                // Accepting the last step of type 1 is final: Emp_FinalApprove now reads back
                // true.
                Assert.Equal(true, TestDatabase.Scalar(HrDb, "SELECT Emp_FinalApprove FROM Employee_Request WHERE Emp_Req_ID = @p0", id));
                Assert.Equal(new[] { "تم قبول طلبك" }, Sms("0500000001").Skip(sms));
                Assert.True(MailedTo("employee@hrms.local", id));
            }
        }

        [Fact]
        public void RejectedRequestShowsTheReasonInTheRequestersStatus()
        {
            long id = NewRequest("Car " + Guid.NewGuid().ToString("N"), 1, null, false, DateTime.Now);
            TestDatabase.Execute(HrDb, "INSERT INTO Request_Trace (FK_Emp_Req_ID, FK_Req_WF_ID, FK_Emp_ID) VALUES (@p0, 1, 1)", id);
            string reason = "Budget closed " + Guid.NewGuid().ToString("N");
            using (var manager = new Browser().Login("manager", "manager123"))
            {
                manager.Get(Pending).Post("__EVENTTARGET", RowButton(manager, "GridView_PendingRequests", id, "LinkButton_Excute"));
                string code = ResentCode(manager, "0500000002");
                // A reject at step 1 decides the whole request, so Emp_FinalApprove becomes false
                // rather than staying null.
                manager.Post("__EVENTTARGET", Content + "Lbtn_RejectRequest", Content + "TextBox_ConfirmCode", code, Content + "txt_Reason", reason);
                Assert.Equal(false, TestDatabase.Scalar(HrDb, "SELECT Emp_FinalApprove FROM Employee_Request WHERE Emp_Req_ID = @p0", id));
            }
            using (var employee = new Browser().Login("employee", "employee123"))
            {
                employee.Get("/HR/PG_MyRequestStatus.aspx");
                // RowButton runs before the regex check so that, if the request sits on a later
                // page, the grid has already been paged to it.
                string status = RowButton(employee, "GridView_Requests", id, "LinkButton_RequestStatus");
                // The pattern runs from the row's start to the rejected-state text without
                // crossing a closing </tr>, so the state must be in this request's own row.
                Assert.Matches(Row(id) + "(?:(?!</tr>)[\\s\\S])*مرفوضة", employee.Html);
                employee.Post("__EVENTTARGET", status);
                Assert.Contains("مرفوضة</span></td><td>" + reason + "</td>", employee.Html);
            }
        }

        /// <summary>A step whose reject goes back to an earlier step: the request waits there for that step's approver.</summary>
        [Fact]
        public void RejectedStepWithARejectTargetGoesBackToThatStepsApprover()
        {
            int type = NewRequestType("Loan " + Guid.NewGuid().ToString("N"));
            // Step 1 of the new type goes to the requester's direct manager (Req_Direct_Manager
            // 1); its rowid becomes the reject target.
            long back = (long)TestDatabase.Scalar(HrDb, "INSERT INTO Request_WorkFlow (Req_WF_StepName, Req_WF_Order, FK_Req_Type_ID, Req_WF_Status, Req_Direct_Manager) " +
                "VALUES ('Manager', 1, @p0, 1, 1); SELECT last_insert_rowid();", type);
            // Step 2 goes to position 1 and names step 1 in Req_WF_Reject, so rejecting here sends
            // the request back instead of ending it.
            long hrStep = (long)TestDatabase.Scalar(HrDb, "INSERT INTO Request_WorkFlow (Req_WF_StepName, FK_Position_ID, Req_WF_Order, Req_WF_Reject, FK_Req_Type_ID, " +
                "Req_WF_Status) VALUES ('HR', 1, 2, @p1, @p0, 1); SELECT last_insert_rowid();", type, back);
            long id = NewRequest("Loan " + Guid.NewGuid().ToString("N"), type, null, false, DateTime.Now);
            // The request starts at the HR step with employee 3 as its approver; no trace exists
            // for step 1, so any row there after the reject comes from the reject target.
            TestDatabase.Execute(HrDb, "INSERT INTO Request_Trace (FK_Emp_Req_ID, FK_Req_WF_ID, FK_Emp_ID) VALUES (@p0, @p1, 3)", id, hrStep);
            using (var hr = new Browser().Login("hr", "hr123456"))
            {
                hr.Get(Pending).Post("__EVENTTARGET", RowButton(hr, "GridView_PendingRequests", id, "LinkButton_Excute"));
                string code = ResentCode(hr, "0500000003");
                hr.Post("__EVENTTARGET", Content + "Lbtn_RejectRequest", Content + "TextBox_ConfirmCode", code, Content + "txt_Reason", "Ask your manager first");
            }
            // The reject created a waiting row at step 1 for employee 1, and Emp_FinalApprove
            // stays null because the request is undecided.
            Assert.Equal(1L, TestDatabase.Scalar(HrDb, "SELECT FK_Emp_ID FROM Request_Trace WHERE FK_Emp_Req_ID = @p0 AND FK_Req_WF_ID = @p1 AND Req_Trace_Status IS NULL", id, back));
            Assert.Equal(1L, TestDatabase.Scalar(HrDb, "SELECT Emp_FinalApprove IS NULL FROM Employee_Request WHERE Emp_Req_ID = @p0", id));
        }

        [Fact]
        public void HistorySearchByDateListsTheDecisionsAndPrintsTheTrace()
        {
            string reason = "Too late " + Guid.NewGuid().ToString("N");
            // Two requests share the reason: one dated today and one from 2019, each with a trace
            // decided on its own date.
            long today = NewRequest("Today " + reason, 1, false, false, DateTime.Now);
            long old = NewRequest("Old " + reason, 1, true, false, new DateTime(2019, 7, 16));
            // Today's trace has status 0 and today's time, and the old one has status 1 on
            // 2019-07-17; both times use the yyyy-MM-dd HH:mm:ss text form the database holds.
            TestDatabase.Execute(HrDb, "INSERT INTO Request_Trace (FK_Emp_Req_ID, FK_Req_WF_ID, FK_Emp_ID, Req_Trace_Status, Req_Trace_Reason, Req_Trace_DateTime) " +
                "VALUES (@p0, 1, 1, 0, @p2, @p3), (@p1, 1, 1, 1, @p2, '2019-07-17 10:00:00')", today, old, reason, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            using (var manager = new Browser().Login("manager", "manager123"))
            {
                // The search takes dates as dd/MM/yyyy; using today for both ends must still
                // include a trace made earlier today.
                string day = DateTime.Now.ToString("dd/MM/yyyy");
                // Status filter 2 lists today's trace, whose status is 0, and leaves out the 2019
                // one, whose status is 1.
                manager.Get(Pending).Post("__EVENTTARGET", Content + "LinkButton_Search", Content + "DropDownList_ExcutionStatus", "2",
                    Content + "HijirCalender_From$TextBox_Date", day, Content + "HijriCalenderDrp_ToDate$TextBox_Date", day);
                Assert.Matches(Row(today), manager.Html);
                Assert.DoesNotMatch(Row(old), manager.Html);

                // Filter -1 leaves out the status, so only the date range 17/07/2019 decides, and
                // today's trace drops out.
                manager.Post("__EVENTTARGET", Content + "LinkButton_Search", Content + "DropDownList_ExcutionStatus", "-1",
                    Content + "HijirCalender_From$TextBox_Date", "17/07/2019", Content + "HijriCalenderDrp_ToDate$TextBox_Date", "17/07/2019");
                Assert.Matches(Row(old), manager.Html);
                Assert.DoesNotMatch(Row(today), manager.Html);

                // Viewing a trace makes the page open the report viewer with window.open; the test
                // then fetches the viewer with the same Browser to read the reason.
                manager.Post("__EVENTTARGET", RowButton(manager, "GridView_RequestTrace", old, "LinkButton_ViewRequestStatus"));
                Assert.Contains("window.open(\"../../Reports/PG_ReportViewer.aspx\"", manager.Html);
                Assert.Contains("<td>" + reason + "</td>", manager.Get("/Reports/PG_ReportViewer.aspx").Html);

                // A from-date later than the to-date is refused with a message instead of a
                // search.
                manager.Get(Pending).Post("__EVENTTARGET", Content + "LinkButton_Search", Content + "DropDownList_ExcutionStatus", "-1",
                    Content + "HijirCalender_From$TextBox_Date", "18/07/2019", Content + "HijriCalenderDrp_ToDate$TextBox_Date", "17/07/2019");
                Assert.Contains("start date is greatr than end date", manager.Html);
            }
        }

        [Fact]
        public void HrExecutesAnApprovedRequestAndTheRequesterGetsTheSmsAndTheMail()
        {
            // The request is approved but not executed, which is what puts it in HR's execute
            // list.
            long id = NewRequest("Letter " + Guid.NewGuid().ToString("N"), 1, true, false, DateTime.Now);
            using (var hr = new Browser().Login("hr", "hr123456"))
            {
                int sms = Sms("0500000001").Count;
                hr.Get(Execute).Post("__EVENTTARGET", RowButton(hr, "GridView_Requests", id, "LinkButton_ViewRequest"));
                Assert.Contains("<td>Amount / المبلغ</td><td>750</td>", hr.Html);
                hr.Post("__EVENTTARGET", RowButton(hr, "GridView_Requests", id, "LinkButton_ExecuteRequest"));

                Assert.Contains("تم تنفيذ الطلب بنجاح و ارسال الايميل", hr.Html);
                Assert.Equal(true, TestDatabase.Scalar(HrDb, "SELECT Emp_Req_Executed FROM Employee_Request WHERE Emp_Req_ID = @p0", id));
                Assert.Equal(new[] { "تم تنفيذ طلبك رقم " + id }, Sms("0500000001").Skip(sms));
                Assert.True(MailedTo("employee@hrms.local", id));
                Assert.DoesNotMatch(Row(id), hr.Html);   // executed requests leave the list

                long unmailed = NewRequest("Letter " + Guid.NewGuid().ToString("N"), 1, true, false, DateTime.Now);
                // The current value of setting 16 is read first, so the finally block can restore
                // it whether or not the post fails.
                object port = TestDatabase.Scalar(HrDb, "SELECT Branch_Sett_Value FROM Branch_Setting WHERE FK_Sett_ID = 16");
                TestDatabase.Execute(HrDb, "UPDATE Branch_Setting SET Branch_Sett_Value = '1' WHERE FK_Sett_ID = 16");   // no SMTP server there
                try
                {
                    // Get reloads the execute list, because the previous execute post changed its
                    // rows.
                    hr.Get(Execute).Post("__EVENTTARGET", RowButton(hr, "GridView_Requests", unmailed, "LinkButton_ExecuteRequest"));
                }
                finally
                {
                    TestDatabase.Execute(HrDb, "UPDATE Branch_Setting SET Branch_Sett_Value = @p0 WHERE FK_Sett_ID = 16", port);
                }
                // The execute still succeeds, but the page reports that the mail was not sent.
                Assert.Contains("تم تنفيذ الطلب بنجاح ولم يتم الرسال الايميل", hr.Html);
            }
        }

        [Fact]
        public void ExecuteSearchFindsRequestsByTypeDateAndState()
        {
            string tag = Guid.NewGuid().ToString("N");
            // Done is approved and executed, type 1, today; Waiting is approved, type 2, dated
            // 2025-03-04 09:30; Stamp is approved under a new type whose name holds the tag.
            long executed = NewRequest("Done " + tag, 1, true, true, DateTime.Now);
            long waiting = NewRequest("Waiting " + tag, 2, true, false, new DateTime(2025, 3, 4, 9, 30, 0));
            long visaRequest = NewRequest("Stamp " + tag, NewRequestType("Visa " + tag), true, false, DateTime.Now);
            using (var hr = new Browser().Login("hr", "hr123456"))
            {
                // Type 1, state 1 and today's date list the executed request and leave out the
                // type 2 one.
                hr.Get(Execute).Post("__EVENTTARGET", Content + "LinkButton_Search", Content + "DropDownList_ReqType", "1",
                    Content + "DropDownList_ExcutionStatus", "1", Content + "HijirCalender_EntryDate$TextBox_Date", DateTime.Now.ToString("dd/MM/yyyy"));
                Assert.Matches(Row(executed), hr.Html);
                Assert.DoesNotMatch(Row(waiting), hr.Html);

                hr.Post("__EVENTTARGET", Content + "LinkButton_Search", Content + "DropDownList_ReqType", "2",
                    Content + "DropDownList_ExcutionStatus", "2", Content + "HijirCalender_EntryDate$TextBox_Date", "04/03/2025");
                Assert.Matches(Row(waiting), hr.Html);
                Assert.DoesNotMatch(Row(executed), hr.Html);

                // With type, state and date cleared, the title box matches on the request type's
                // name, so the visa request shows, while the executed request, whose own title
                // holds the tag but whose type name does not, stays out.
                hr.Post("__EVENTTARGET", Content + "LinkButton_Search", Content + "DropDownList_ReqType", "-1",
                    Content + "DropDownList_ExcutionStatus", "-1", Content + "HijirCalender_EntryDate$TextBox_Date", "", Content + "txt_RequestTitle", tag);
                Assert.Matches(Row(visaRequest) + "<td[^>]*>Visa " + tag + "</td>", hr.Html);           // the title column shows the type's name
                Assert.DoesNotMatch(Row(executed), hr.Html);

                hr.Post("__EVENTTARGET", Content + "LinkButton_Search", Content + "DropDownList_ReqType", "-1",
                    Content + "DropDownList_ExcutionStatus", "-1", Content + "HijirCalender_EntryDate$TextBox_Date", "", Content + "txt_RequestTitle", "No such type " + tag);
                Assert.DoesNotMatch(Row(visaRequest), hr.Html);

                string paged = "Paged " + Guid.NewGuid().ToString("N");
                int pagedType = NewRequestType(paged);
                // Eleven requests of one new type fill more than a page; page 2 holding exactly
                // one of them shows the grid lists ten rows a page, since 11 − 10 = 1.
                long[] found = Enumerable.Range(0, 11).Select(i => NewRequest(paged + " " + i, pagedType, true, false, DateTime.Now)).ToArray();
                hr.Get(Execute).Post("__EVENTTARGET", Content + "LinkButton_Search", Content + "DropDownList_ReqType", "-1",
                    Content + "DropDownList_ExcutionStatus", "-1", Content + "HijirCalender_EntryDate$TextBox_Date", "", Content + "txt_RequestTitle", paged);
                // The grid itself is posted with Page$2; the search filter must survive paging, or
                // other requests would fill page 2.
                hr.Post("__EVENTTARGET", Content + "GridView_Requests", "__EVENTARGUMENT", "Page$2");
                Assert.Single(found, request => Regex.IsMatch(hr.Html, Row(request)));      // the eleventh found request, alone on the search's second page
                // Counts rows whose first cell is a number, proving that no other request shares
                // that page.
                Assert.Single(Regex.Matches(hr.Html, "<tr[^>]*>\\s*<td[^>]*>\\d+</td>").Cast<Match>());
            }
        }

        /// <summary>A request of Sara's with the values Amount 750 and Purpose its title.</summary>
        private static long NewRequest(string title, int type, bool? approved, bool executed, DateTime date)
        {
            // Status 1 and message 'Please' are fixed; the date is stored as yyyy-MM-dd HH:mm:ss
            // text, and approved may be null for an undecided request.
            TestDatabase.Execute(HrDb, "INSERT INTO Employee_Request (FK_Emp_ID, FK_Req_Type_ID, Emp_Req_Status, Emp_Req_Title, Emp_Req_Message, Emp_Req_Date, " +
                "Emp_FinalApprove, Emp_Req_Executed) VALUES (2, @p0, 1, @p1, 'Please', @p2, @p3, @p4)", type, title, date.ToString("yyyy-MM-dd HH:mm:ss"), approved, executed);
            // The id is read back by title, so callers must pass a unique title.
            long id = (long)TestDatabase.Scalar(HrDb, "SELECT Emp_Req_ID FROM Employee_Request WHERE Emp_Req_Title = @p0", title);
            // Attribute 1 gets 750 and attribute 2 gets the title, which is the Amount 750 the
            // details pages are checked for.
            TestDatabase.Execute(HrDb, "INSERT INTO Requset_Value (FK_Req_Attrib_ID, FK_Emp_Req_ID, Req_Val_Value) VALUES (1, @p0, '750'), (2, @p0, @p1)", id, title);
            return id;
        }

        /// <summary>The name of a row's button in a grid, paging forward until the row with that request number shows.</summary>
        private static string RowButton(Browser browser, string grid, long id, string button)
        {
            // Paging starts at 2 because the first pass reads the page already loaded; the loop
            // ends only by returning or by the Assert failing when no next-page link exists, so a
            // missing row fails instead of looping forever.
            for (int page = 2; ; page++)
            {
                Match row = Regex.Match(browser.Html, Row(id));
                if (row.Success)
                    return browser.RowControl(row.Value, button);
                // The pager link is rendered as HTML-encoded JavaScript, with &#39; standing for
                // each single quote.
                Assert.Contains(grid + "&#39;,&#39;Page$" + page + "&#39;", browser.Html);
                browser.Post("__EVENTTARGET", Content + grid, "__EVENTARGUMENT", "Page$" + page);
            }
        }

        /// <summary>The start of a grid row whose first cell is the request number.</summary>
        private static string Row(long id)
        {
            // Requiring </td> right after the number keeps id 12 from matching a row numbered 123.
            return "<tr[^>]*>\\s*<td[^>]*>" + id + "</td>";
        }

        /// <summary>Asks for the confirm code again; the new code comes by SMS to the user's mobile.</summary>
        private static string ResentCode(Browser browser, string mobile)
        {
            // The count before resending proves exactly one new SMS arrived; the code is the text
            // after ConfirmCode=.
            int sent = Sms(mobile).Count;
            browser.Post("__EVENTTARGET", Content + "Button_Resend");
            List<string> messages = Sms(mobile);
            Assert.Equal(sent + 1, messages.Count);
            Assert.StartsWith("ConfirmCode=", messages.Last());
            return messages.Last().Substring("ConfirmCode=".Length);
        }

        /// <summary>Whether the local SMTP server holds a mail to the address whose (base64) body names the request.</summary>
        private static bool MailedTo(string address, long id)
        {
            // The local mail server keeps each received message as a file in inbox/new.
            string inbox = Path.Combine(Browser.Run, "mail", "inbox", "new");
            // Mails to the address with a base64 body are decoded from the part after the first
            // blank line, with whitespace removed first; a match needs the request number alone
            // inside a paragraph.
            return Directory.Exists(inbox) && Directory.GetFiles(inbox).Select(File.ReadAllText)
                .Where(mail => mail.Contains("X-RcptTo: " + address) && mail.Contains("Content-Transfer-Encoding: base64"))
                .Select(mail => Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Replace(Regex.Split(mail, "\r?\n\r?\n")[1], "\\s", ""))))
                .Any(body => body.Contains(">" + id + "</p>"));
        }
    }
}
