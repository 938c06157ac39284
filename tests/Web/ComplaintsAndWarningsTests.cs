/*
 * Drives the running portal over HTTP through Browser sessions to check complaints, warnings that
 * the manager posts, the employee's views, searches and acknowledgement of them, and the printed
 * warning letter, asserting both on the returned HTML and on rows read from the HR database. Each
 * test makes its titles unique with a GUID, so text checks cannot match rows from earlier runs or
 * other tests. The private helpers build on Browser's form posting: PostWarning fills the warning
 * page, Search posts a date range, Grid cuts one grid's markup out of a page, and With adds the
 * text boxes and ticked boxes that Browser.Post leaves out.
 */
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;
using static Tests.Web.Browser;

namespace Tests.Web
{
    /// <summary>
    /// Jobs 14-17 and 28 through the running portal: complaints, posting warnings, employees' warnings, my warnings and
    /// the printed warning letter. Warnings that a test posts to the employee end read or deleted, so that the frame's
    /// popup of new warnings keeps to what other tests put there.
    /// </summary>
    public class ComplaintsAndWarningsTests
    {
        /// <summary>
        /// Dates are formatted as the date text boxes take them; Today as both bounds takes in a
        /// warning posted during the test, while Tomorrow as the lower bound leaves it out.
        /// </summary>
        private static readonly string Today = DateTime.Now.ToString("dd/MM/yyyy");
        private static readonly string Tomorrow = DateTime.Now.AddDays(1).ToString("dd/MM/yyyy");

        [Fact]
        public void EmployeeAddsEditsAndDeletesAComplaint()
        {
            // The "N" format gives 32 hex digits with no hyphens, so the title is unique and
            // Contains checks match only this test's complaint.
            string title = "Parking " + Guid.NewGuid().ToString("N");
            using (var browser = new Browser().Login("employee", "employee123"))
            {
                // Naming LinkButton_Save as __EVENTTARGET makes ASP.NET raise that button's click,
                // and Browser adds the hidden fields of the page just loaded.
                browser.Get("/HR/PG_EmployeeComplaints.aspx").Post("__EVENTTARGET", Content + "LinkButton_Save",
                    Content + "TextBoxTitle", title, Content + "TextBox_Body", "More parking, please");
                // The save answers with a script that sets window.location rather than with an
                // HTTP redirect, so the new complaint's ID is read from that script text.
                string id = Regex.Match(browser.Html, @"window.location ='PG_EmployeeComplaints.aspx\?ID=(\d+)'").Groups[1].Value;
                Assert.Contains("<td>" + title + "</td><td>More parking, please</td>", browser.Get("/HR/PG_EmployeeComplaints.aspx?ID=" + id).Html);
                // Opened by ?ID=, the form holds the saved complaint, so the save that follows
                // must update it; the count of 1 shows that no second row was inserted.
                Assert.Contains("value=\"" + title + "\"", browser.Html);                 // the saved complaint, open to edit
                browser.Post("__EVENTTARGET", Content + "LinkButton_Save", Content + "TextBoxTitle", title, Content + "TextBox_Body", "More parking, please!");
                Assert.Equal(1L, TestDatabase.Scalar(HrDb, "SELECT COUNT(*) FROM Employee_Complaint WHERE Emp_Comp_Title = @p0", title));

                // RowControl finds the generated form name of the edit link inside the grid row
                // that holds the title, and posting it as the event target opens that complaint.
                browser.Post("__EVENTTARGET", browser.RowControl(title, "LinkButton_Edit"));
                Assert.Contains("value=\"" + title + "\"", browser.Html);
                browser.Post("__EVENTTARGET", Content + "LinkButton_Save", Content + "TextBoxTitle", title + " (edited)",
                    Content + "TextBox_Body", "More parking, please");
                Assert.Contains("alert('تم التعديل بنجاح')", browser.Html);
                Assert.Contains("<td>" + title + " (edited)</td>", browser.Get("/HR/PG_EmployeeComplaints.aspx?ID=" + id).Html);

                string next = "Canteen " + Guid.NewGuid().ToString("N");      // a new complaint after the edit, from the menu
                // Loading the page again from the menu clears the complaint being edited, so this
                // save must insert a new row; the page then lists both the edited complaint and
                // the new one.
                browser.Get("/HR/PG_EmployeeComplaints.aspx").Post("__EVENTTARGET", Content + "LinkButton_Save",
                    Content + "TextBoxTitle", next, Content + "TextBox_Body", "Longer hours");
                Assert.Equal(1L, TestDatabase.Scalar(HrDb, "SELECT COUNT(*) FROM Employee_Complaint WHERE Emp_Comp_Title = @p0", next));
                Assert.Contains("<td>" + title + " (edited)</td>", browser.Get("/HR/PG_EmployeeComplaints.aspx").Html);
                Assert.Contains("<td>" + next + "</td>", browser.Html);

                // Only the complaint grid's markup is checked, so the title showing anywhere else
                // on the page does not fail the test.
                browser.Post("__EVENTTARGET", browser.RowControl(title, "LinkButton_delete"));
                Assert.DoesNotContain(title, Grid(browser.Html, "GridView_Complaint"));
            }
        }

        [Fact]
        public void ManagerPostsEditsAndDeletesWarnings()
        {
            string title = "Late " + Guid.NewGuid().ToString("N"), other = "Other " + Guid.NewGuid().ToString("N");
            using (var browser = new Browser().Login("manager", "manager123"))
            {
                PostWarning(browser, title);
                Assert.Contains("alert('تم الحفظ بنجاح')", browser.Html);
                // The row shows, in order, the employee's name, the label of type 2 that
                // PostWarning sends, the title and the body.
                Assert.Contains("<td>Sara Ali</td><td>Second warning / إنذار ثاني</td><td>" + title + "</td><td>Late three times</td>", browser.Html);

                browser.Post("__EVENTTARGET", browser.RowControl(title, "LinkButton_Edit"));
                // The new title keeps the old one as a prefix, and Row matches by Contains, so
                // RowControl(title, ...) still finds this row after the rename.
                browser.Post("__EVENTTARGET", Content + "LinkButton_Save", Content + "DropDownList_Employees", "2",
                    Content + "DropDownList_Warning_Type", "3", Content + "TextBoxTitle", title + " (final)", Content + "TextBox_Body", "Late four times");
                Assert.Contains("alert('تم التعديل بنجاح')", browser.Html);

                // New starts another warning: saving it adds a second one and leaves the first as it is.
                browser.Post("__EVENTTARGET", Content + "LinkButton_New");
                PostWarning(browser, other);
                Assert.Contains("<td>" + other + "</td>", browser.Html);
                // Deleting the second warning leaves the first one, which the next request
                // confirms with its new type, title and body.
                browser.Post("__EVENTTARGET", browser.RowControl(other, "LinkButton_delete"));
                Assert.DoesNotContain(other, Grid(browser.Html, "GridView_Warning"));
                Assert.Contains("<td>Final warning / إنذار نهائي</td><td>" + title + " (final)</td><td>Late four times</td>",
                    browser.Get("/HR/PG_EmployeeWarning.aspx").Html);
                Assert.Contains("Absence without notice", browser.Html); // the seeded warning that the manager posted

                // The ID is kept as the object the query returns and is used both in the URL and
                // as the parameter of the next query.
                object id = TestDatabase.Scalar(HrDb, "SELECT Emp_Warn_ID FROM Employee_Warning WHERE Emp_Warn_Title = @p0", title + " (final)");
                Assert.Contains("value=\"" + title + " (final)\"", browser.Get("/HR/PG_EmployeeWarning.aspx?ID=" + id).Html);   // opened to edit by its ID
                browser.Post("__EVENTTARGET", Content + "LinkButton_Save", Content + "DropDownList_Employees", "2",
                    Content + "DropDownList_Warning_Type", "3", Content + "TextBoxTitle", title + " (final)", Content + "TextBox_Body", "Late five times");
                // The message read back by ID shows that the save on the page opened with ?ID=
                // updated that same row.
                Assert.Equal("Late five times", TestDatabase.Scalar(HrDb, "SELECT Emp_Warn_Message FROM Employee_Warning WHERE Emp_Warn_ID = @p0", id));

                browser.Post("__EVENTTARGET", browser.RowControl(title, "LinkButton_delete"));
                // Only rows with status 1 are counted, so the check holds whether deleting removes
                // a row or changes its status.
                Assert.Equal(0L, TestDatabase.Scalar(HrDb, "SELECT COUNT(*) FROM Employee_Warning WHERE Emp_Warn_Title IN (@p0, @p1) AND Emp_Warn_Status = 1", title + " (final)", other));
            }
        }

        [Fact]
        public void EmployeeSeesSearchesReadsAndPrintsTheirWarning()
        {
            string title = "Late " + Guid.NewGuid().ToString("N");
            // The manager's session posts the warning and is disposed before the employee logs in,
            // so the warning is already there when the employee's first page loads.
            using (var manager = new Browser().Login("manager", "manager123"))
                PostWarning(manager, title);
            using (var browser = new Browser().Login("employee", "employee123"))
            {
                // After login the frame shows its popup panel with display:block, and the new
                // warning's title appears in it.
                Assert.Contains("id=\"ctl00_Panel_UploadPhoto1\" class=\"popup\" style=\"display:block;\"", browser.Html);
                Assert.Contains("<td>" + title + "</td>", browser.Html);

                browser.Get("/HR/PG_EmployeeWarning_View.aspx");
                // From and to both set to today take in the new warning; from tomorrow with an
                // empty upper bound leaves it out.
                Assert.Contains(title, Grid(Search(browser, Today, Today).Html));
                Assert.DoesNotContain(title, Grid(Search(browser, Tomorrow, "").Html));

                // With posts again the dates shown in the search boxes, as a browser would,
                // together with the row's read link as the event target.
                Search(browser, Today, Today).Post(With(browser.Html, "__EVENTTARGET", browser.RowControl(title, "lnk_Read")));
                Assert.Equal(true, TestDatabase.Scalar(HrDb, "SELECT IsReadable FROM Employee_Warning WHERE Emp_Warn_Title = @p0", title));
                // After it is read, the row's checkbox comes back disabled and ticked.
                Assert.Contains("disabled=\"disabled\" checked=\"checked\"", browser.Row(title));

                // Url is taken from the request of the final response, so a redirect to the report
                // viewer after the print post shows up there.
                browser.Post(With(browser.Html, "__EVENTTARGET", browser.RowControl(title, "lnk_Print")));
                Assert.EndsWith("/Reports/PG_ReportViewer.aspx", browser.Url);
                Assert.Contains("Warning letter", browser.Html);
                Assert.Contains("<td>" + title + "</td><td>Late three times</td>", browser.Html);
                // The profile page, loaded after the warning was read, is expected not to show its
                // title.
                Assert.DoesNotContain(title, browser.Get("/HR/PG_EmployeeProfile.aspx").Html);
            }
        }

        [Fact]
        public void EmployeesWarningsSearchByDateAndAcknowledge()
        {
            string title = "Late " + Guid.NewGuid().ToString("N");
            using (var manager = new Browser().Login("manager", "manager123"))
                PostWarning(manager, title);
            using (var browser = new Browser().Login("employee", "employee123"))
            {
                // Only the From date is set: tomorrow leaves out today's warning, and today takes
                // it in.
                browser.Get("/HR/PG_EmployeeWarning_Search.aspx").Post("__EVENTTARGET", Content + "LinkButton_Search",
                    Content + "HijirCalender_EntryDateFrom$TextBox_Date", Tomorrow);
                Assert.DoesNotContain(title, Grid(browser.Html));
                browser.Post("__EVENTTARGET", Content + "LinkButton_Search", Content + "HijirCalender_EntryDateFrom$TextBox_Date", Today);
                Assert.Contains(title, Grid(browser.Html));

                // Posting the checkbox's own name as the event target, with the value "on", acts
                // as ticking a box that posts back; With adds the other fields the page shows.
                string box = browser.RowControl(title, "CheckBox_ReadableStatus");
                browser.Post(With(browser.Html, "__EVENTTARGET", box, box, "on"));
                Assert.Equal(true, TestDatabase.Scalar(HrDb, "SELECT IsReadable FROM Employee_Warning WHERE Emp_Warn_Title = @p0", title));
                Assert.Contains("disabled=\"disabled\" checked=\"checked\"", browser.Row(title));
            }
        }

        [Fact]
        public void MyWarningsLeaveOutOthersWarningsAndDeletedOnes()
        {
            string toHuda = "Huda " + Guid.NewGuid().ToString("N"), deleted = "Deleted " + Guid.NewGuid().ToString("N");
            using (var manager = new Browser().Login("manager", "manager123"))
            {
                // Employee "3" is someone other than the employee who logs in below, so this
                // warning must not appear in that employee's grid.
                PostWarning(manager, toHuda, "3");
                // New clears the form, so the next PostWarning inserts a second warning rather
                // than overwriting the first.
                manager.Post("__EVENTTARGET", Content + "LinkButton_New");
                PostWarning(manager, deleted);
                manager.Post("__EVENTTARGET", manager.RowControl(deleted, "LinkButton_delete"));
                // Both warnings are deleted, so neither one stays in the frame's popup for other
                // tests.
                manager.Post("__EVENTTARGET", manager.RowControl(toHuda, "LinkButton_delete"));
            }
            using (var browser = new Browser().Login("employee", "employee123"))
            {
                // The first page after login includes the frame's popup, which must not list the
                // deleted warning.
                Assert.DoesNotContain(deleted, browser.Html);
                string grid = Grid(Search(browser.Get("/HR/PG_EmployeeWarning_View.aspx"), Today, Today).Html);
                Assert.DoesNotContain(toHuda, grid);
                Assert.DoesNotContain(deleted, grid);
            }
        }

        /// <summary>On the Post Warning page: a warning of type 2 to the employee (Sara, Employee 2) or another.</summary>
        private static void PostWarning(Browser browser, string title, string employee = "2")
        {
            // The page is loaded only when the browser is elsewhere, so a caller that has just
            // pressed New posts from that post-back's state instead of a fresh page.
            if (!browser.Url.EndsWith("/HR/PG_EmployeeWarning.aspx"))
                browser.Get("/HR/PG_EmployeeWarning.aspx");
            browser.Post("__EVENTTARGET", Content + "LinkButton_Save", Content + "DropDownList_Employees", employee,
                Content + "DropDownList_Warning_Type", "2", Content + "TextBoxTitle", title, Content + "TextBox_Body", "Late three times");
        }

        /// <summary>
        /// The date boxes sit inside the HijirCalender_EntryDateFrom and HijirCalender_To controls,
        /// hence the $TextBox_Date suffix; an empty to leaves the upper bound blank.
        /// </summary>
        private static Browser Search(Browser browser, string from, string to)
        {
            return browser.Post("__EVENTTARGET", Content + "LinkButton_Search",
                Content + "HijirCalender_EntryDateFrom$TextBox_Date", from, Content + "HijirCalender_To$TextBox_Date", to);
        }

        /// <summary>A grid of the page's content (not the frame's popup of new warnings); "" when it shows no rows.</summary>
        private static string Grid(string html, string id = "GridView_WarningSearch")
        {
            // If the grid's rendered id is not found, the result is "", so DoesNotContain passes
            // when the page renders no grid; otherwise the cut runs to the first </table> after
            // the id.
            int start = html.IndexOf("id=\"ctl00_ContentPlaceHolder1_" + id + "\"", StringComparison.Ordinal);
            return start < 0 ? "" : html.Substring(start, html.IndexOf("</table>", start, StringComparison.Ordinal) - start);
        }

        /// <summary>The fields that a browser posts besides the hidden ones: filled text boxes and ticked boxes, then these.</summary>
        private static string[] With(string html, params string[] nameValues)
        {
            // The patterns need the attributes in the order the page renders them (type, value,
            // name for text boxes; id, type, name, checked for checkboxes); each match yields a
            // name followed by its value, as Browser.Post expects.
            var fields = Regex.Matches(html, "<input type=\"text\" value=\"([^\"]*)\"[^>]*name=\"([^\"]+)\"").Cast<Match>()
                .SelectMany(m => new[] { m.Groups[2].Value, WebUtility.HtmlDecode(m.Groups[1].Value) })
                .Concat(Regex.Matches(html, "<input id=\"[^\"]*\" type=\"checkbox\" name=\"([^\"]+)\" checked=\"checked\"").Cast<Match>()
                    .SelectMany(m => new[] { m.Groups[1].Value, "on" }));
            // The given pairs come last, and Browser.Fields assigns in order, so they override any
            // field of the same name found here.
            return fields.Concat(nameValues).ToArray();
        }
    }
}
