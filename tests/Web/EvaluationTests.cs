/*
 * Drives the evaluation page in a manager's session: View loads the page and chooses employee 2
 * and evaluation type 1, Submit posts back with those choices and radio answers built by Answer,
 * and Checked reads which options come back selected. Results are checked in the HTML and in the
 * Employee_Evaluation and Employee_Evaluation_Options tables. Each test ends in a finally block
 * that sets every evaluation of employee 2 to status 0, so the next run starts with none active
 * for that employee whether the test passed or failed.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static Tests.Web.Browser;

namespace Tests.Web
{
    /// <summary>Job 26 through the running portal: the manager (Omar) evaluates a direct report (Sara) with the seeded evaluation type.</summary>
    public class EvaluationTests
    {
        /// <summary>
        /// In a GridView's generated names, ctl02 is the first data row after the header.
        /// </summary>
        private const string Grid = Content + "GridView_EmployeeEvaluation$ctl02$"; // the newest evaluation's row

        [Fact]
        public void ManagerEvaluatesADirectReportEditsPrintsAndDeletes()
        {
            try
            {
                using (var browser = new Browser().Login("manager", "manager123"))
                {
                    View(browser);
                    // The match runs from the employee dropdown's name to its closing </select>,
                    // with Singleline so that . spans lines, so the value checks look at that list
                    // only.
                    string employees = Regex.Match(browser.Html, "DropDownList_Emp\".*?</select>", RegexOptions.Singleline).Value;
                    Assert.Contains("value=\"3\"", employees); // Huda, also his report
                    Assert.DoesNotContain("value=\"1\"", employees); // not himself
                    Assert.Contains("Quality of work", browser.Html);

                    // Options 1, 5 and 9 answer questions 0, 1 and 2 of the new evaluation.
                    Submit(browser, Content + "LinkButton_Save", Answer(0, "1"), Answer(1, "5"), Answer(2, "9"));
                    Assert.Contains("Evaluation saved successfully", browser.Html);
                    Assert.Contains("<td>Annual performance / الأداء السنوي</td>", browser.Html);
                    // The highest ID among employee 2's evaluations is taken as the one just
                    // saved.
                    long id = Convert.ToInt64(TestDatabase.Scalar(HrDb, "SELECT MAX(Emp_Eval_ID) FROM Employee_Evaluation WHERE FK_Emp_ID = 2"));
                    View(browser);
                    // Saving again after View inserts another evaluation, so the highest ID
                    // changes.
                    Submit(browser, Content + "LinkButton_Save", Answer(0, "2"), Answer(1, "4"), Answer(2, "8"));
                    long newer = Convert.ToInt64(TestDatabase.Scalar(HrDb, "SELECT MAX(Emp_Eval_ID) FROM Employee_Evaluation WHERE FK_Emp_ID = 2"));
                    Assert.NotEqual(id, newer);

                    View(browser);
                    // ctl03 is the second data row, the older evaluation when the newest is listed
                    // first.
                    Submit(browser, Content + "GridView_EmployeeEvaluation$ctl03$LinkButton_Edit");        // the older evaluation
                    // Checked returns the selected options in page order, so the edit form holding
                    // 1, 5, 9 shows the first evaluation was opened.
                    Assert.Equal(new[] { "1", "5", "9" }, Checked(browser.Html));
                    Submit(browser, Content + "LinkButton_Save", Answer(0, "3"), Answer(1, "5"), Answer(2, "9"));
                    Assert.Contains("updated successfully", browser.Html);
                    // The SQL joins option ID and mark with ':', so "3:1" means option 3 is stored
                    // with mark 1 for FK_Eval_ID 1 of the older evaluation.
                    Assert.Equal("3:1", Convert.ToString(TestDatabase.Scalar(HrDb,
                        "SELECT FK_Eval_Opt_ID || ':' || CAST(Eval_Opt_Mark AS INTEGER) FROM Employee_Evaluation_Options WHERE FK_Emp_Eval_ID = @p0 AND FK_Eval_ID = 1", id)));
                    // The newer evaluation still holds option 2 there, so the update touched only
                    // the evaluation being edited.
                    Assert.Equal(2L, TestDatabase.Scalar(HrDb, "SELECT FK_Eval_Opt_ID FROM Employee_Evaluation_Options WHERE FK_Emp_Eval_ID = @p0 AND FK_Eval_ID = 1", newer));
                    View(browser);

                    // Print answers with a script that opens the viewer, so the report is then
                    // fetched with a GET in the same session, which shares its cookies.
                    Submit(browser, Grid + "LinkButton_Print");
                    Assert.Contains("window.open(\"../Reports/PG_ReportViewer.aspx\"", browser.Html);
                    browser.Get("/Reports/PG_ReportViewer.aspx");
                    Assert.Contains("<td>E002</td>", browser.Html);
                    Assert.Contains("<td>Quality of work / جودة العمل</td><td>Poor / ضعيف</td><td>1</td>", browser.Html);
                    Assert.Contains("<td>Punctuality / الالتزام بالمواعيد</td><td>Good / جيد</td><td>2</td>", browser.Html);

                    View(browser);
                    // The delete links are counted before deleting, so exactly one row must go.
                    int rows = Regex.Matches(browser.Html, @"\$LinkButton_delete").Count;
                    Submit(browser, Grid + "LinkButton_delete");
                    Assert.Contains("Deleted successfully", browser.Html);
                    Assert.Equal(rows - 1, Regex.Matches(browser.Html, @"\$LinkButton_delete").Count);
                    // The deleted evaluation stays in the table with status false.
                    Assert.Equal(false, TestDatabase.Scalar(HrDb, "SELECT Emp_Eval_Status FROM Employee_Evaluation WHERE Emp_Eval_ID = @p0", id));
                }
            }
            finally
            {
                TestDatabase.Execute(HrDb, "UPDATE Employee_Evaluation SET Emp_Eval_Status = 0 WHERE FK_Emp_ID = 2");
            }
        }

        [Fact]
        public void QuestionLeftUnansweredIsSkippedAndAnsweredOnEdit()
        {
            try
            {
                using (var browser = new Browser().Login("manager", "manager123"))
                {
                    View(browser);
                    // Question 1 is left unanswered, so only two option rows are stored for this
                    // evaluation.
                    Submit(browser, Content + "LinkButton_Save", Answer(0, "2"), Answer(2, "8"));
                    Assert.Contains("Evaluation saved successfully", browser.Html);
                    long id = Convert.ToInt64(TestDatabase.Scalar(HrDb, "SELECT MAX(Emp_Eval_ID) FROM Employee_Evaluation WHERE FK_Emp_ID = 2"));
                    Assert.Equal(2L, TestDatabase.Scalar(HrDb, "SELECT COUNT(*) FROM Employee_Evaluation_Options WHERE FK_Emp_Eval_ID = @p0", id));

                    Submit(browser, Grid + "LinkButton_Edit");
                    Assert.Equal(new[] { "2", "8" }, Checked(browser.Html));
                    Submit(browser, Content + "LinkButton_Save", Answer(0, "3"), Answer(2, "8"));   // the middle question still unanswered: no change
                    // FK_Eval_ID 1 still holds option 2, the value saved first, so the save with a
                    // question unanswered changed nothing.
                    Assert.Equal(2L, TestDatabase.Scalar(HrDb, "SELECT FK_Eval_Opt_ID FROM Employee_Evaluation_Options WHERE FK_Emp_Eval_ID = @p0 AND FK_Eval_ID = 1", id));
                    Submit(browser, Grid + "LinkButton_Edit");
                    Submit(browser, Content + "LinkButton_Save", Answer(0, "2"), Answer(1, "5"), Answer(2, "8"));
                    Assert.Contains("updated successfully", browser.Html);
                    // After all three questions are answered, the row for FK_Eval_ID 2 has mark 2.
                    Assert.Equal(2L, TestDatabase.Scalar(HrDb, "SELECT CAST(Eval_Opt_Mark AS INTEGER) FROM Employee_Evaluation_Options WHERE FK_Emp_Eval_ID = @p0 AND FK_Eval_ID = 2", id));

                    Submit(browser, Content + "LinkButton1");                                          // View, then a new evaluation
                    Submit(browser, Content + "LinkButton_Save", Answer(0, "1"), Answer(1, "4"), Answer(2, "7"));
                    Assert.Contains("Evaluation saved successfully", browser.Html);
                    // The highest ID changing shows that the save after View inserted a new
                    // evaluation.
                    Assert.NotEqual(id, Convert.ToInt64(TestDatabase.Scalar(HrDb, "SELECT MAX(Emp_Eval_ID) FROM Employee_Evaluation WHERE FK_Emp_ID = 2")));
                }
            }
            finally
            {
                TestDatabase.Execute(HrDb, "UPDATE Employee_Evaluation SET Emp_Eval_Status = 0 WHERE FK_Emp_ID = 2");
            }
        }

        /// <summary>Opens the page and shows the questions of the seeded type and the evaluations of Sara.</summary>
        private static void View(Browser browser)
        {
            // The GET comes first, so the hidden fields posted next belong to a freshly loaded
            // page.
            browser.Get("/HR/PG_EmployeeEvaluation.aspx");
            browser.Post("__EVENTTARGET", Content + "LinkButton1", Content + "DropDownList_Emp", "2", Content + "DropDownList_EvalType", "1");
        }

        private static string[] Answer(int question, string option)
        {
            // For question 1 this gives DataList_Questions$ctl01$RadioButtonList_Opt; the "ctl0"
            // prefix plus one digit only fits questions 0 to 9.
            return new[] { Content + "DataList_Questions$ctl0" + question + "$RadioButtonList_Opt", option };
        }

        /// <summary>Posts back with the chosen employee and type (the page keeps them locked, and a browser still sends them) and these answers.</summary>
        private static void Submit(Browser browser, string target, params string[][] answers)
        {
            // The answers are flattened after the fixed pairs into the flat name-value list that
            // Browser.Post takes.
            browser.Post(new[] { "__EVENTTARGET", target, Content + "DropDownList_Emp", "2", Content + "DropDownList_EvalType", "1" }
                .Concat(answers.SelectMany(a => a)).ToArray());
        }

        private static string[] Checked(string html)
        {
            // The values come back in document order, one for each checked radio whose attributes
            // appear as type, name, value, checked.
            return Regex.Matches(html, "type=\"radio\" name=\"[^\"]*\" value=\"(\\d+)\" checked=\"checked\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }
    }
}
