/*
 * Exercises the employee vacation page and the queries page by posting forms through Browser, then
 * checks alerts, grid rows and Vacation rows in the HR database. AddVacation seeds a leave for
 * employee 2 at a chosen approval step. Each test that seeds one sets that row's Vac_Status to 0
 * in finally, so it no longer blocks or counts toward other tests. Submit rebuilds the fields the
 * page currently shows from its HTML before adding the test's own fields, so each postback carries
 * the values a browser would send. Request wraps Submit to post a complete request in one save.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;
using static Tests.Web.Browser;

namespace Tests.Web
{
    /// <summary>Jobs 24 (my vacations) and 27 (vacation balance and list) through the running portal, as the employee (Sara).</summary>
    public class VacationsTests
    {
        /// <summary>
        /// Control names of the start and end date boxes; posting either one as __EVENTTARGET
        /// triggers the page's recalculation of TextBox_Duration.
        /// </summary>
        private const string From = Content + "HijirCalender_EntryDateFrom$TextBox_Date", To = Content + "HijirCalender_To$TextBox_Date";
        private const string Saved = "alert('تم الحفظ بنجاح')";

        [Fact]
        public void EmployeeRequestsEditsDeletesAndSearchesVacations()
        {
            // Step 2 is rejected, so unlike the pending request in a later test it does not block
            // the new request.
            AddVacation("2030-01-05", "2030-01-07", 2, 2); // an earlier, rejected request
            try
            {
                using (var browser = new Browser().Login("employee", "employee123"))
                {
                    browser.Get("/HR/PG_Vacation.aspx");
                    // Each date is posted as the event target in turn, and then the duration box
                    // is read: a start and end three days apart give 3.
                    Submit(browser, "__EVENTTARGET", From, From, "01/03/2040", Content + "DropDownList_VacationType", "2");
                    Submit(browser, "__EVENTTARGET", To, From, "01/03/2040", To, "04/03/2040", Content + "DropDownList_VacationType", "2");
                    Assert.Equal("3", browser.Value(Content + "TextBox_Duration"));
                    Submit(browser, "__EVENTTARGET", Content + "LinkButton_Save");
                    Assert.Contains(Saved, browser.Html);
                    Assert.Contains("<td>2040/03/01</td><td>2040/03/04</td><td>3</td>", browser.Html);

                    Submit(browser, "__EVENTTARGET", browser.RowControl("2040/03/01", "LinkButton_GridEdits"));
                    Assert.Equal("04/03/2040", browser.Value(To));
                    // Clearing the end date first checks that the duration is kept while the end
                    // is empty; a new end five days after the start then gives 5.
                    Submit(browser, "__EVENTTARGET", To, To, "");                   // the end date cleared before the new one
                    Assert.Equal("3", browser.Value(Content + "TextBox_Duration"));
                    Submit(browser, "__EVENTTARGET", To, To, "06/03/2040");
                    Assert.Equal("5", browser.Value(Content + "TextBox_Duration"));
                    Submit(browser, "__EVENTTARGET", Content + "LinkButton_Save");
                    Assert.Contains("alert('تم التعديل بنجاح')", browser.Html);
                    Assert.Contains("<td>2040/03/01</td><td>2040/03/06</td><td>5</td>", browser.Html);
                    Assert.DoesNotContain("2040/03/04", browser.Html);

                    // Deleting the rejected request only clears its status: the row stays with
                    // Vac_Status false, and the grid hides it.
                    Submit(browser, "__EVENTTARGET", browser.RowControl("2030/01/05", "LinkButton_Geiddelete"));
                    Assert.DoesNotContain("2030/01/05", browser.Html);
                    Assert.Equal(false, TestDatabase.Scalar(HrDb, "SELECT Vac_Status FROM Vacation WHERE Vac_Date_Start LIKE '2030-01-05%'"));

                    // Searching from a later start date must keep the edited request and leave out
                    // the seeded earlier vacation.
                    Submit(browser, "__EVENTTARGET", Content + "LinkButton_Search", Content + "HijirCalender_From$TextBox_Date", "01/01/2040");
                    Assert.Contains("<td>2040/03/01</td><td>2040/03/06</td>", browser.Html);
                    Assert.DoesNotContain("2025/03/09", browser.Html); // the seeded, earlier vacation
                }
            }
            finally
            {
                // The new request is retired rather than deleted, so it no longer blocks or counts
                // in other tests.
                TestDatabase.Execute(HrDb, "UPDATE Vacation SET Vac_Status = 0 WHERE FK_Emp_ID = 2 AND Vac_Date_Start LIKE '2040-03-01%'");
            }
        }

        [Fact]
        public void RequestPastTheAllowedDaysGetsTheMessage()
        {
            using (var browser = new Browser().Login("employee", "employee123"))
            {
                // A request for 25 days must get the allowed-days alert and save no row; the count
                // is compared with 0L because COUNT comes back as a 64-bit integer.
                Request(browser, "01/05/2041", "26/05/2041", "25");
                Assert.Contains("alert('عدد ايام الاجازة المطلوبة اكبر من عدد الايام المسموح بها')", browser.Html);
                Assert.Equal(0L, TestDatabase.Scalar(HrDb, "SELECT COUNT(*) FROM Vacation WHERE Vac_Date_Start LIKE '2041-05-01%'"));
            }
        }

        [Fact]
        public void RequestPastTheDaysLeftAfterApprovedVacationsIsRefused()
        {
            // An approved 15-day leave leaves too few remaining days for 10 more, so the
            // remaining-days alert appears instead of the save alert.
            AddVacation("2030-02-01", "2030-02-16", 3, 15);
            try
            {
                using (var browser = new Browser().Login("employee", "employee123"))
                {
                    Request(browser, "01/06/2041", "11/06/2041", "10");
                    Assert.Contains("alert('عدد ايام الاجازة المطلوبة اكبر من عدد الايام المتبقية')", browser.Html);
                    Assert.DoesNotContain(Saved, browser.Html);
                }
            }
            finally
            {
                TestDatabase.Execute(HrDb, "UPDATE Vacation SET Vac_Status = 0 WHERE Vac_Date_Start LIKE '2030-02-01%'");
            }
        }

        [Fact]
        public void PendingRequestBlocksANewOneAndAnApprovedOneIsNotEdited()
        {
            // A pending request at step 1 blocks any new request; afterwards, opening the seeded
            // approved vacation for editing must be refused, and the start box must stay empty.
            AddVacation("2030-03-01", "2030-03-03", 1, 2);
            try
            {
                using (var browser = new Browser().Login("employee", "employee123"))
                {
                    Request(browser, "01/07/2041", "03/07/2041", "2");
                    Assert.Contains("alert('عفوا , لا يمكن طلب اجازة حيث يوجد طلب مسبقا لم يتم الموافقة عليه')", browser.Html);
                    Assert.Equal(0L, TestDatabase.Scalar(HrDb, "SELECT COUNT(*) FROM Vacation WHERE Vac_Date_Start LIKE '2041-07-01%'"));

                    browser.Get("/HR/PG_Vacation.aspx");
                    Submit(browser, "__EVENTTARGET", browser.RowControl("2025/03/09", "LinkButton_GridEdits")); // seeded, approved
                    Assert.Contains("alert('لا يمكن تعديل الاجازة حيث تم قبولها ')", browser.Html);
                    Assert.Equal("", browser.Value(From));
                }
            }
            finally
            {
                TestDatabase.Execute(HrDb, "UPDATE Vacation SET Vac_Status = 0 WHERE Vac_Date_Start LIKE '2030-03-01%'");
            }
        }

        [Fact]
        public void QueriesShowTheBalanceTheDaysAndTheVacations()
        {
            AddVacation("2030-04-01", "2030-04-03", 2, 2);
            try
            {
                using (var browser = new Browser().Login("employee", "employee123"))
                {
                    browser.Get("/HR/Queries.aspx");
                    // The balance box must show the stored Emp_Vac_Balance as text.
                    Assert.Equal(Convert.ToString(TestDatabase.Scalar(HrDb, "SELECT Emp_Vac_Balance FROM Employee WHERE Emp_ID = 2")),
                        browser.Value(Content + "VacationBalance_Txt"));
                    Assert.Equal("21", browser.Value(Content + "VacationDays_Txt"));
                    // The rejected leave seeded above still appears in the vacation list, together
                    // with its duration.
                    Assert.Contains("<td>2030/04/01</td><td>2030/04/03</td><td>2</td>", browser.Html);
                }
            }
            finally
            {
                TestDatabase.Execute(HrDb, "UPDATE Vacation SET Vac_Status = 0 WHERE Vac_Date_Start LIKE '2030-04-01%'");
            }
        }

        /// <summary>A sick leave (not deducted from the balance) of the employee at the given step (1 new, 2 rejected, 3 approved).</summary>
        private static void AddVacation(string start, string end, int step, int days)
        {
            // Status 1 makes the row active, and midnight times are appended because the tests
            // find these rows with LIKE on the date prefix.
            TestDatabase.Execute(HrDb, "INSERT INTO Vacation (FK_Vac_Type_ID, FK_Emp_ID, Vac_Date_Start, Vac_Date_End, Vac_Duration, Vac_Status, " +
                "FK_Vac_Step_ID, Vac_CreateDate, Is_Settelment) VALUES (2, 2, @p0, @p1, @p2, 1, @p3, '2025-01-01 00:00:00', 0)",
                start + " 00:00:00", end + " 00:00:00", days, step);
        }

        private static void Request(Browser browser, string from, string to, string days)
        {
            browser.Get("/HR/PG_Vacation.aspx");
            // Everything is posted in one request with Save as the event target, so validation
            // runs on the typed duration without a recalculation postback first.
            Submit(browser, "__EVENTTARGET", Content + "LinkButton_Save", From, from, To, to, Content + "DropDownList_VacationType", "2",
                Content + "TextBox_Duration", days);
        }

        /// <summary>Posts the form as a browser does: with the text boxes' and lists' current values, then these fields.</summary>
        private static void Submit(Browser browser, params string[] nameValues)
        {
            var fields = new System.Collections.Generic.List<string>();
            // Each text input contributes its name and its current value as Browser.Value reports
            // it.
            foreach (Match input in Regex.Matches(browser.Html, "<input type=\"text\"[^>]* name=\"([^\"]*)\""))
                fields.AddRange(new[] { input.Groups[1].Value, browser.Value(input.Groups[1].Value) });
            // Singleline lets the lazy match run across the options. The selected option's value
            // is sent, or else the first option's, which is what a browser submits for a list with
            // no selection.
            foreach (Match select in Regex.Matches(browser.Html, "<select name=\"([^\"]*)\".*?</select>", RegexOptions.Singleline))
            {
                Match option = Regex.Match(select.Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                fields.AddRange(new[] { select.Groups[1].Value, option.Success ? option.Groups[1].Value : Regex.Match(select.Value, "<option value=\"([^\"]*)\"").Groups[1].Value });
            }
            fields.AddRange(nameValues);
            browser.Post(fields.ToArray());
        }
    }
}
