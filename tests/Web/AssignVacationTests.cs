/*
 * End-to-end tests of the vacation assignment page. A Browser logs in to the running portal and
 * posts Web Forms postbacks, and results are checked both in the returned HTML and in the portal's
 * HR database through HrDb. Act rebuilds each postback from the current page with Form, which
 * gathers the enabled inputs and selected options, applies the given changes and sets
 * __EVENTTARGET. RowControl finds a vacation's grid row by its start date, so a test can click
 * that row's buttons. The tests share the portal's data, which is why the sick-leave test removes
 * its rows in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;
using static Tests.Web.Browser;

namespace Tests.Web
{
    /// <summary>Job 25: HR assigns vacations to the manager (employee E001, contract 1: 30 days, 4 tickets) through the running portal.</summary>
    public class AssignVacationTests
    {
        private const string Page = "/HR/PG_AssignVacation.aspx";

        [Fact]
        public void HrPicksTheEmployeeByCodeOrFromTheListAndSeesContractAndBalance()
        {
            // The expected rest is read from the database rather than fixed, since other tests in
            // this class add or remove vacations of employee 1. It is 30 contract days less the
            // durations of the employee's active annual vacations.
            long left = (long)TestDatabase.Scalar(HrDb, "SELECT 30 - IFNULL(SUM(Vac_Duration), 0) FROM Vacation WHERE FK_Emp_ID = 1 AND Vac_Status = 1 AND FK_Vac_Type_ID = 1");
            using (var browser = new Browser().Login("hr", "hr123456"))
            {
                browser.Get(Page);
                // Typing a code posts back with the box itself as the event target, as its
                // auto-postback would.
                Act(browser, "TextBox_Employee_SearchByCode", "TextBox_Employee_SearchByCode", "E001");
                // Picking the employee by code is expected to select its contract in the list and
                // fill both the rest box and the balance box.
                Assert.Contains("<option selected=\"selected\" value=\"1\">2015/01/01-2027/12/31     Full time</option>", browser.Html);
                Assert.Equal(left.ToString(), browser.Value(Content + "Rest_Vac_Days"));
                Assert.Equal("30", browser.Value(Content + "txt_Rest_Vac_Balance"));

                browser.Get(Page);
                // Choosing the same employee from the list must write the code back into the box
                // and show the same rest and the earlier vacation in the grid.
                Act(browser, "DropDownList_Employees", "DropDownList_Employees", "1");
                Assert.Equal("E001", browser.Value(Content + "TextBox_Employee_SearchByCode"));
                Assert.Equal(left.ToString(), browser.Value(Content + "Rest_Vac_Days"));
                Assert.Contains("01/03/2026", browser.Html);                    // the earlier vacation
            }
        }

        [Fact]
        public void RecordedVacationLowersTheBalanceByItsDaysAndEditingAndDeletingRestoreIt()
        {
            // Sixty days ahead, in the day/month/year form the grid prints. That lets the date
            // identify the new row later.
            string start = DateTime.Today.AddDays(60).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            using (var browser = PickManager())
            {
                int before = int.Parse(browser.Value(Content + "Rest_Vac_Days"));
                int tickets = int.Parse(browser.Value(Content + "txt_RestVacationTickets"));
                // Start date and type go in one postback and the period in the next; after the
                // period the page is expected to show the same number as the duration.
                Act(browser, "VacationStart_Lbl2", "VacationStart_Lbl2", start, "DropDownList_VacationType", "1");
                Act(browser, "Period_Txt", "Period_Txt", "3");
                Assert.Equal("3", browser.Value(Content + "TextBox_Duration"));
                // One ticket asked for must lower the remaining tickets by one before anything is
                // saved.
                Act(browser, "txt_NoOfTickets", "txt_NoOfTickets", "1");
                Assert.Equal((tickets - 1).ToString(), browser.Value(Content + "txt_RestVacationTickets"));
                // Save sends an allowance of 2 with the ticket entitlement box ticked. The rest
                // then drops by the vacation's 3 days.
                Act(browser, "LinkButton_Save", "txtVacationAllowance", "2", Content + "CheckBox_TicketEntitiement", "on");
                Assert.Contains("saved successfully", browser.Html);
                Assert.Equal((before - 3).ToString(), browser.Value(Content + "Rest_Vac_Days"));
                // The row is looked up by its start date written as yyyy-MM-dd HH:mm:ss, the same
                // text form the seed rows use.
                string stored = DateTime.ParseExact(start, "dd/MM/yyyy", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd HH:mm:ss");
                Assert.Equal(1L, TestDatabase.Scalar(HrDb, "SELECT NoOfTickets FROM Vacation WHERE FK_Emp_ID = 1 AND Vac_Status = 1 AND Vac_Date_Start = @p0", stored));
                Assert.Equal(true, TestDatabase.Scalar(HrDb, "SELECT IsTicketEntitiement FROM Vacation WHERE FK_Emp_ID = 1 AND Vac_Status = 1 AND Vac_Date_Start = @p0", stored));

                // A fresh page and pick bring up the grid. Editing this row from 3 days to 1
                // leaves the rest 1 below where it began, and deleting the row restores it fully.
                browser.Get(Page);
                Act(browser, "DropDownList_Employees", "DropDownList_Employees", "1");
                Act(browser, RowControl(browser, start, "LinkButton_GeidEdit"));
                Assert.Equal("3", browser.Value(Content + "TextBox_Duration"));
                Act(browser, "Period_Txt", "Period_Txt", "1");
                Act(browser, "LinkButton_Save");
                Assert.Contains("updated successfully", browser.Html);
                Assert.Equal((before - 1).ToString(), browser.Value(Content + "Rest_Vac_Days"));

                Act(browser, RowControl(browser, start, "LinkButton_Geiddelete"));
                Assert.Contains("Vacation Deleted", browser.Html);
                Assert.Equal(before.ToString(), browser.Value(Content + "Rest_Vac_Days"));
                Assert.DoesNotContain("<td>" + start + "</td>", browser.Html);
            }
        }

        [Fact]
        public void VacationFormPrintsInTheReportViewer()
        {
            using (var browser = PickManager())
            {
                // The page carries the script that opens the report viewer in a new window. After
                // clicking print on the earlier vacation, the test fetches the viewer directly, as
                // that window would.
                Assert.Contains("window.open('/Reports/PG_ReportViewer.aspx', '_blank')", browser.Html);
                Act(browser, RowControl(browser, "01/03/2026", "lnk_GV_PrintVacation"));
                browser.Get("/Reports/PG_ReportViewer.aspx");
                // Each line is a report parameter that the viewer prints as its own paragraph,
                // covering organization, employee, contract and vacation values.
                foreach (string line in new[] { "Organization: Demo Company", "Employee: Omar Saleh", "Employee code: E001", "First work day: 01/01/2015", "Contract: Full time",
                    "Contract start: 01/01/2015", "Contract end: 31/12/2027", "Base salary: 20000", "Vacation from: 01/03/2026", "Vacation step: Approved" })
                    Assert.Contains("<p class=\"parameter\">" + line + "</p>", browser.Html);
            }
        }

        [Fact]
        public void BackToWorkDateIsRecordedOnceAndAfterTheStartOnly()
        {
            using (var browser = PickManager())
            {
                // The back-to-work picker is expected to open at the vacation's end, 05/03/2026.
                Act(browser, RowControl(browser, "01/03/2026", "LinkButton_ShowWorkDirectly"));
                Assert.Contains("05/03/2026", browser.Html);                    // the picker starts at the vacation's end
                // A return on 1 March, the vacation's own start day, is refused. 4 March, inside
                // the vacation, is accepted.
                PickDate(browser, "01");
                Act(browser, "LinkButton_WorkDirectly");
                Assert.Contains("Be Before Or Equal To Vaccation End Start", browser.Html);
                PickDate(browser, "04");
                Act(browser, "LinkButton_WorkDirectly");
                Assert.Contains("Work Decicion Made successfully", browser.Html);
                // The decision stores the return date and HR's user, and moves the vacation's end
                // to that date. A separate manager pick must then show 04/03/2026 in the row.
                Assert.Equal("2026-03-04", TestDatabase.Scalar(HrDb, "SELECT substr(WorkDirectly_ReturnDate, 1, 10) FROM WorkDirectly WHERE FK_WorkDirectly_Vac_ID = 1"));
                Assert.Equal(3L, TestDatabase.Scalar(HrDb, "SELECT WorkDirectly_UserID FROM WorkDirectly WHERE FK_WorkDirectly_Vac_ID = 1"));    // HR's user
                Assert.Equal("2026-03-04", TestDatabase.Scalar(HrDb, "SELECT substr(Vac_Date_End, 1, 10) FROM Vacation WHERE Vac_ID = 1"));
                Assert.Contains("<td>04/03/2026</td>", PickManager().Row("01/03/2026"));
                // A second decision for the same vacation is refused, and only one WorkDirectly
                // row exists.
                Act(browser, "LinkButton_WorkDirectly");
                Assert.Contains("Work Decision For This Vaccination Before That", browser.Html);
                Assert.Equal(1L, TestDatabase.Scalar(HrDb, "SELECT COUNT(*) FROM WorkDirectly WHERE FK_WorkDirectly_Vac_ID = 1"));

                // A vacation with a back-to-work decision cannot be deleted, and its status stays
                // true.
                Act(browser, RowControl(browser, "01/03/2026", "LinkButton_Geiddelete"));
                Assert.Contains("it has been worked directly before", browser.Html);
                Assert.Equal(true, TestDatabase.Scalar(HrDb, "SELECT Vac_Status FROM Vacation WHERE Vac_ID = 1"));
            }
        }

        [Fact]
        public void EditedSickLeaveCarriesTheBalanceToTheNextContract()
        {
            // Adds an inactive next contract for employee 3 with a balance of 7, and a 2-day sick
            // leave (type 2) on contract 3. Saving the leave unedited must rewrite the next
            // contract's balance to 30 rather than keep 7.
            TestDatabase.Execute(HrDb, "INSERT INTO Contract (Contract_ID, Contract_Name, FK_Emp_ID, Contract_StartDate, Contract_EndDate, Contract_Is_Active, Contract_Status, " +
                "Contract_VacationDays, Contract_Vac_Balance, FK_Contract_Type_ID) VALUES (90, 'Next E003', 3, '2028-01-01 00:00:00', '2028-12-31 00:00:00', 0, 0, 30, 7, 25);" +
                "INSERT INTO Vacation (FK_Vac_Type_ID, FK_Emp_ID, Fk_Contract_ID, Vac_Date_Start, Vac_Date_End, Vac_Duration, Vac_Status, FK_Vac_Step_ID, Vac_CreateDate, Is_Settelment) " +
                "VALUES (2, 3, 3, '2026-05-10 00:00:00', '2026-05-12 00:00:00', 2, 1, 3, '2026-01-01 00:00:00', 0)");
            try
            {
                using (var browser = new Browser().Login("hr", "hr123456"))
                {
                    browser.Get(Page);
                    Act(browser, "DropDownList_Employees", "DropDownList_Employees", "3");
                    Act(browser, RowControl(browser, "10/05/2026", "LinkButton_GeidEdit"));
                    Act(browser, "LinkButton_Save");
                    Assert.Contains("updated successfully", browser.Html);
                    Assert.Equal(30L, TestDatabase.Scalar(HrDb, "SELECT Contract_Vac_Balance FROM Contract WHERE Contract_ID = 90"));   // Huda's balance, less no days
                }
            }
            finally
            {
                // Runs even if an assertion fails. It removes the contract and cancels the leave
                // so neither counts in later tests.
                TestDatabase.Execute(HrDb, "DELETE FROM Contract WHERE Contract_ID = 90; UPDATE Vacation SET Vac_Status = 0 WHERE FK_Emp_ID = 3 AND Vac_Date_Start LIKE '2026-05-10%'");
            }
        }

        [Fact]
        public void DatePickerConvertsEachWayAndItsButtonClosesIt()
        {
            // picker prefixes the date picker's control names; shown is the start of the element
            // that displays the chosen Gregorian date.
            const string picker = "HijirCalender_From$";
            const string shown = "ctl00_ContentPlaceHolder1_HijirCalender_From_GreegNewDiv\">";
            using (var browser = new Browser().Login("hr", "hr123456"))
            {
                browser.Get(Page);
                // Each Toggle click opens or closes the picker's lists, so the second click leaves
                // them closed.
                Act(browser, picker + "Toggle");
                Act(browser, picker + "Toggle");
                Assert.DoesNotContain(picker + "hijriDay", browser.Html);                   // the second click closes the lists
                Act(browser, picker + "Toggle");
                // A Hijri day, month and year picked in one postback are expected to show as the
                // matching Gregorian date.
                Act(browser, picker + "hijriDay", picker + "hijriDay", "30", picker + "hijriMonth", "01", picker + "hijriYear", "1448");
                Assert.Contains(shown + "15/07/2026<", browser.Html);
                Act(browser, picker + "Toggle");
                // After 31 January is picked, changing only the month to February must bring the
                // day down to 28, the last day of February 2026.
                Act(browser, picker + "gregday", picker + "gregday", "31", picker + "gregMonth", "01", picker + "gregYear", "2026");
                Act(browser, picker + "Toggle");
                Act(browser, picker + "gregMonth", picker + "gregMonth", "02");
                Assert.Contains(shown + "28/02/2026<", browser.Html);

                Act(browser, picker + "Toggle");
                // Takes the year of the first option in the Hijri year list. Day 1 of month 12 of
                // that year must then show as .NET's HijriCalendar converts it.
                int last = int.Parse(Regex.Match(browser.Html, "hijriYear\".*?<option value=\"(\\d+)\"", RegexOptions.Singleline).Groups[1].Value);
                Act(browser, picker + "hijriDay", picker + "hijriDay", "01", picker + "hijriMonth", "12", picker + "hijriYear", last.ToString());
                Assert.Contains(shown + new HijriCalendar().ToDateTime(last, 12, 1, 0, 0, 0, 0).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "<", browser.Html);
            }
        }

        [Fact]
        public void HrEditsTheBalanceAndAUserWithoutTheActionCannot()
        {
            using (var browser = PickManager())
            {
                // The new balance is sent with the edit click, and the test expects it on the
                // employee row, not the contract.
                Act(browser, "LinkButton_EditVacBalance", "txt_Rest_Vac_Balance", "42");
                Assert.Contains("Edited successfully", browser.Html);
                Assert.Equal(42L, TestDatabase.Scalar(HrDb, "SELECT Emp_Vac_Balance FROM Employee WHERE Emp_ID = 1"));
            }
            // The manager account lacks the edit action, so the link is rendered disabled, with
            // the aspNetDisabled class and no href.
            using (var browser = new Browser().Login("manager", "manager123"))
            {
                browser.Get(Page);
                Assert.Contains("<a id=\"ctl00_ContentPlaceHolder1_LinkButton_EditVacBalance\" class=\"aspNetDisabled\">", browser.Html);
            }
        }

        [Fact]
        public void AttachmentGoesToTheFtpServer()
        {
            // A GUID's 16 bytes make the content unique, so the uploaded copy can be told apart
            // from files left by other runs.
            byte[] file = Guid.NewGuid().ToByteArray();
            using (var browser = PickManager())
            {
                // PostFile sends the fields Form builds, with the upload button as the event
                // target, together with the file.
                browser.PostFile(Content + "FileUploadJquery", "ticket.pdf", file, Form(browser, "LinkButton_Upload", "TextBox_FileDesc", "Ticket copy"));
                Assert.Contains("saved successfully", browser.Html);
                // The FTP server keeps the file under a server-side name in EMPFILES. That name
                // links it to the File row holding the original name.
                string uploaded = Directory.GetFiles(Path.Combine(Browser.Run, "ftp", "EMPFILES"), "*.pdf").Single(f => File.ReadAllBytes(f).SequenceEqual(file));
                Assert.Equal("ticket.pdf", TestDatabase.Scalar(HrDb, "SELECT File_Name FROM File WHERE FK_Emp_ID = 1 AND File_Server_Name = @p0", Path.GetFileName(uploaded)));
            }
            using (var manager = new Browser().Login("manager", "manager123"))
            {
                // The manager's own files view, searched with type -1 for all types, must list the
                // file with its type.
                manager.Get("/HR/PG_EmployeeFiles_View.aspx").Post("__EVENTTARGET", Content + "LinkButton_Search", Content + "DropDownList_FileType", "-1");
                Assert.Contains("<td>Vacation attachment</td>", manager.Row("ticket.pdf"));    // My Files on "All", with its type
            }
        }

        [Fact]
        public void MoreTicketsThanTheContractLeavesAreRefused()
        {
            // Rows are counted first so the test can show that the refused save adds none.
            long count = (long)TestDatabase.Scalar(HrDb, "SELECT COUNT(*) FROM Vacation");
            using (var browser = PickManager())
            {
                Act(browser, "VacationStart_Lbl2", "VacationStart_Lbl2", DateTime.Today.AddDays(90).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
                    "DropDownList_VacationType", "1");
                Act(browser, "Period_Txt", "Period_Txt", "2");
                // 9 tickets exceed what the contract has left, so Save must be refused with no row
                // written.
                Act(browser, "LinkButton_Save", "txt_NoOfTickets", "9");
                Assert.Contains("Number of Rest Tickets is less than Number of Required Tickets", browser.Html);
                Assert.Equal(count, TestDatabase.Scalar(HrDb, "SELECT COUNT(*) FROM Vacation"));
            }
        }

        /// <summary>
        /// The tests that work on employee 1 start here: an HR login, the page, and employee 1
        /// picked from the list. The caller disposes the browser.
        /// </summary>
        private static Browser PickManager()
        {
            var browser = new Browser().Login("hr", "hr123456");
            browser.Get(Page);
            Act(browser, "DropDownList_Employees", "DropDownList_Employees", "1");
            return browser;
        }

        /// <summary>Sets the back-to-work picker to that day of March 2026 as a user does: opens its lists, then picks.</summary>
        private static void PickDate(Browser browser, string day)
        {
            const string picker = "HijriCalender_WorkDecisionDate$";
            Act(browser, picker + "Toggle");
            Act(browser, picker + "gregday", picker + "gregday", day, picker + "gregMonth", "03", picker + "gregYear", "2026");
        }

        /// <summary>Posts the page as a browser does: every enabled text box, list and ticked box, these changes, and the event target.</summary>
        private static void Act(Browser browser, string target, params string[] changes)
        {
            browser.Post(Form(browser, target, changes));
        }

        private static string[] Form(Browser browser, string target, params string[] changes)
        {
            // Later entries overwrite earlier ones, so the changes win over the page's values and
            // the event target is always the one given.
            var fields = new Dictionary<string, string>();
            // Text boxes are sent with their value, or empty if they have none. Check boxes are
            // sent only when checked, as on if they carry no value. Disabled inputs are left out.
            foreach (Match input in Regex.Matches(browser.Html, "<input [^>]*type=\"(text|checkbox)\"[^>]*>"))
                if (!input.Value.Contains("disabled=") && (input.Groups[1].Value == "text" || input.Value.Contains("checked=")))
                    fields[Attribute(input.Value, "name")] = WebUtility.HtmlDecode(Attribute(input.Value, "value") ?? (input.Groups[1].Value == "text" ? "" : "on"));
            foreach (Match select in Regex.Matches(browser.Html, "<select name=\"([^\"]+)\".*?</select>", RegexOptions.Singleline))
            {
                // A list sends its selected option, or else its first one, as a browser does. A
                // list with no options sends nothing.
                Match option = Regex.Match(select.Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                option = option.Success ? option : Regex.Match(select.Value, "<option value=\"([^\"]*)\"");
                if (option.Success)
                    fields[select.Groups[1].Value] = WebUtility.HtmlDecode(option.Groups[1].Value);
            }
            for (int i = 0; i < changes.Length; i += 2)
                fields[changes[i].StartsWith("ctl00$") ? changes[i] : Content + changes[i]] = changes[i + 1];
            // The target gets the prefix too, so callers name controls without it.
            fields["__EVENTTARGET"] = Content + target;
            // Flattened back into name, value, name, value order for Post and PostFile.
            return fields.SelectMany(f => new[] { f.Key, f.Value }).ToArray();
        }

        private static string Attribute(string tag, string name)
        {
            // A word boundary before the attribute name, and a value taken up to the next quote.
            // Null when the attribute is absent.
            Match match = Regex.Match(tag, "\\b" + name + "=\"([^\"]*)\"");
            return match.Success ? match.Groups[1].Value : null;
        }

        /// <summary>A control in the grid row of the vacation that starts on that day, named as Act takes it (without the content's prefix).</summary>
        private static string RowControl(Browser browser, string start, string control)
        {
            // Matches a row whose first cell holds any text and whose second cell is exactly the
            // start date.
            Match row = Regex.Match(browser.Html, "<tr>\\s*<td>[^<]*</td><td>" + Regex.Escape(start) + "</td>");
            Assert.True(row.Success, "no vacation from " + start);
            // Browser.RowControl gives the full name with the content prefix. The prefix is cut
            // off because Act adds it again.
            return browser.RowControl(row.Value, control).Substring(Content.Length);
        }
    }
}
