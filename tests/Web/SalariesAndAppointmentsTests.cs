/*
 * Checks the employee inquiry and appointment pages of the running portal against seeded payroll
 * and appointment rows, for the employee and manager accounts. The payslip grid is filtered by
 * posting a year to the search box, and a print link is posted to open the payslip report.
 * Appointments are added through the scheduler's form fields and deleted by posting the id found
 * in the delete link as the event argument. Further tests check that users see only their own
 * data: extra amounts, another employee's appointment, and a signed-in user who is not an
 * employee. Flat and PrintLink make the HTML easy to match.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static Tests.Web.Browser;

namespace Tests.Web
{
    /// <summary>Jobs 20 (salaries: payslips, print, vacations and balance) and 21 (my appointments) through the running portal.</summary>
    public class SalariesAndAppointmentsTests
    {
        /// <summary>
        /// The name prefix of the scheduler's appointment form fields, used for every add post.
        /// </summary>
        private const string Form = Content + "ASPxScheduler1$AppointmentForm$";

        [Fact]
        public void SalariesListThePayslipsByYearAndPrintOne()
        {
            using (var browser = new Browser().Login("employee", "employee123").Get("/HR/PG_EmployeeInqueries.aspx"))
            {
                // Flat joins cells that the page puts on separate lines, so each row matches as
                // one string.
                string html = Flat(browser.Html);
                Assert.Contains("<td>2025</td><td>11</td><td>12150</td><td>300</td>", html);
                Assert.Contains("<td>2026</td><td>1</td><td>11250</td><td>650</td>", html);
                Assert.Contains("<td>اجازة مرضية</td><td>2025/10/05</td><td>2025/10/07</td><td>3</td>", html);
                // The balance is read from the database rather than fixed, so the test holds
                // whatever the seeded value is.
                Assert.Contains("Label_VacationDaysCount\">" + TestDatabase.Scalar(HrDb, "SELECT Emp_Vac_Balance FROM Employee WHERE Emp_ID = 2") + "<", html);

                browser.Post("__EVENTTARGET", Content + "TextBox_PayrollSearchByYear", Content + "TextBox_PayrollSearchByYear", "2O26");   // mistyped: no payslips
                // The mistyped year stays in the box, but no payslip row matches it.
                Assert.Equal("2O26", browser.Value(Content + "TextBox_PayrollSearchByYear"));
                Assert.DoesNotContain("11250", Flat(browser.Html));

                browser.Post("__EVENTTARGET", Content + "TextBox_PayrollSearchByYear", Content + "TextBox_PayrollSearchByYear", "2026");
                html = Flat(browser.Html);
                Assert.Contains("<td>2026</td><td>1</td><td>11250</td>", html);
                Assert.DoesNotContain("12150", html);

                // The year is posted again with the print link so the grid stays filtered to 2026
                // and the link posted is 2026's.
                browser.Post("__EVENTTARGET", PrintLink(browser.Html), Content + "TextBox_PayrollSearchByYear", "2026");
                Assert.EndsWith("/Reports/PG_ReportViewer.aspx", browser.Url);
                html = Flat(browser.Html);
                Assert.Contains("رقم الموظف: E002", html);
                Assert.Contains("اسم الموظف: Sara Ali", html);
                Assert.Contains("<td>الراتب الاساسي</td><td>9000</td>", html);
                Assert.Contains("<td>Housing</td><td>2250</td>", html);
                // Deductions are listed as payroll id, employee id and amount, so 500 and 150
                // appear as separate rows.
                Assert.Contains("<td>2002</td><td>2</td><td>500</td>", html);  // payroll, employee, loan
                Assert.Contains("<td>2002</td><td>2</td><td>150</td>", html);  // absence
                Assert.Contains("<p class=\"label\">10600</p>", html);          // 9000 + 2250 - 500 - 150
            }
        }

        [Fact]
        public void PayslipsAndTheirAmountsAreTheEmployeesOwn()
        {
            // Adds amounts for employee 1 on payroll 2002, the same payroll as the employee's 2026
            // payslip. They are not removed afterwards.
            TestDatabase.Execute(HrDb,
                "INSERT INTO Payroll_Employee_Addition (FK_PYRL_ID, FK_Emp_ID, PYRL_Emp_Add_Amount) VALUES (2002, 1, 4321);" +
                "INSERT INTO Payroll_Employee_Deduction (FK_PYRL_ID, FK_Emp_ID, PYRL_Emp_Ded_Amount) VALUES (2002, 1, 777);");
            using (var browser = new Browser().Login("manager", "manager123").Get("/HR/PG_EmployeeInqueries.aspx"))
            {
                string html = Flat(browser.Html);
                // Employee 1's session sees the added amounts on its own 2026 row.
                Assert.Contains("<td>2026</td><td>1</td><td>4321</td><td>777</td>", html);
                Assert.DoesNotContain("E002", html);
            }
            using (var browser = new Browser().Login("employee", "employee123").Get("/HR/PG_EmployeeInqueries.aspx"))
            {
                browser.Post("__EVENTTARGET", Content + "TextBox_PayrollSearchByYear", Content + "TextBox_PayrollSearchByYear", "2026");
                browser.Post("__EVENTTARGET", PrintLink(browser.Html), Content + "TextBox_PayrollSearchByYear", "2026");
                string html = Flat(browser.Html);
                Assert.DoesNotContain("4321", html);
                Assert.DoesNotContain("777", html);
                // The employee's net stays 10600, so rows of another employee are not added into
                // it.
                Assert.Contains("<p class=\"label\">10600</p>", html);
            }
        }

        [Fact]
        public void AppointmentsListTheEmployeesAndOneIsAddedAndDeleted()
        {
            string subject = "Dentist " + Guid.NewGuid().ToString("N");
            using (var browser = new Browser().Login("employee", "employee123").Get("/HR/PG_EmpAppointment.aspx"))
            {
                string html = Flat(browser.Html);
                Assert.Contains("<td>Budget review</td><td>2026-12-20 09:00</td><td>2026-12-20 10:00</td><td>Finance room</td>", html);
                Assert.DoesNotContain("Board meeting", html);  // the manager's
                Assert.Contains("value=\"New Reservation\"", html);                        // in the user's language
                // The pattern needs non-empty text inside the link, after the scheduler id and
                // appointment id in its script.
                Assert.Matches("ASPxScheduler1&#39;,&#39;\\d+&#39;\\)\">[^<]+</a>", html);   // each delete link has its caption

                browser.Post(Form + "Subject", subject, Form + "Start", "2026-12-28 08:30", Form + "End", "2026-12-28 09:00",
                    Form + "Location", "Clinic 2", Form + "Description", "Filling", Form + "Add", "add");
                Assert.Contains("<td>" + subject + "</td><td>2026-12-28 08:30</td><td>2026-12-28 09:00</td><td>Clinic 2</td><td>Filling</td>", Flat(browser.Html));
                // The new appointment belongs to employee 2, the signed-in user.
                Assert.Equal(2L, TestDatabase.Scalar(HrDb, "SELECT Fk_Emp_ID FROM Appointment WHERE Appointment_Subject = @p0", subject));

                // Singleline lets .*? cross lines. Being lazy, it takes the first delete link
                // after the subject, which belongs to its row.
                string id = Regex.Match(browser.Html, Regex.Escape(subject) + ".*?ASPxScheduler1&#39;,&#39;(\\d+)&#39;", RegexOptions.Singleline).Groups[1].Value;
                browser.Post("__EVENTTARGET", Content + "ASPxScheduler1", "__EVENTARGUMENT", id);
                Assert.DoesNotContain(subject, browser.Html);
                Assert.Equal(0L, TestDatabase.Scalar(HrDb, "SELECT COUNT(*) FROM Appointment WHERE Appointment_Subject = @p0", subject));
            }
        }

        [Fact]
        public void UserWhoIsNotAnEmployeeIsSentToTheLogInPage()
        {
            // The guest, given the portal, signs in by mobile: that log-in keeps a user with no employee signed in.
            TestDatabase.Execute(SecurityDb, "INSERT INTO User_Application (FK_User_ID, FK_App_ID, User_App_Status, Fk_User_Type_ID, User_Discount) VALUES (4, 2, 1, 2, 0)");
            // Kept because the mobile log-in replaces this user's password with the one sent by
            // SMS. The finally block restores both values and clears the expiry.
            object salt = TestDatabase.Scalar(SecurityDb, "SELECT Usr_Salt FROM User WHERE Usr_ID = 4");
            object hash = TestDatabase.Scalar(SecurityDb, "SELECT Usr_Password FROM User WHERE Usr_ID = 4");
            try
            {
                using (var browser = new Browser().Get("/HR/Multi_Login.aspx"))
                {
                    // Btn_Resend sends a password to the mobile, and Sms returns the messages sent
                    // to that number. The newest one holds it.
                    browser.Post("txt_Mobile", "0500000004", "__EVENTTARGET", "Btn_Resend");
                    string password = Regex.Match(Sms("0500000004").Last(), "Password:(\\d+)$").Groups[1].Value;
                    browser.Post("txt_Mobile", "0500000004", "txt_Password", password, "__EVENTTARGET", "Btn_Login");
                    // Even though signed in, a user with no employee record is sent to the log-in
                    // page by the appointment page.
                    Assert.EndsWith("/AdminCP/Login.aspx", browser.Get("/HR/PG_EmpAppointment.aspx").Url);
                }
            }
            finally
            {
                TestDatabase.Execute(SecurityDb, "DELETE FROM User_Application WHERE FK_User_ID = 4 AND FK_App_ID = 2;" +
                    "UPDATE User SET Usr_Salt = @p0, Usr_Password = @p1, Usr_PasswordExpire = NULL WHERE Usr_ID = 4", salt, hash);
            }
        }

        [Fact]
        public void AnotherEmployeesAppointmentIsNotDeleted()
        {
            using (var browser = new Browser().Login("employee", "employee123").Get("/HR/PG_EmpAppointment.aspx"))
            {
                // Appointment 2103 belongs to another employee. The delete ends on the error page,
                // and the row stays.
                browser.Post("__EVENTTARGET", Content + "ASPxScheduler1", "__EVENTARGUMENT", "2103");
                Assert.Contains("/AdminCP/Error.aspx", browser.Url);
                Assert.Equal(1L, TestDatabase.Scalar(HrDb, "SELECT COUNT(*) FROM Appointment WHERE Appointment_ID = 2103"));
            }
        }

        private static string Flat(string html)
        {
            // Removes each line break along with the whitespace around it, so markup on several
            // lines becomes one line.
            return Regex.Replace(html, @"\s*\n\s*", "");
        }

        /// <summary>The event target of the first payslip's print link.</summary>
        private static string PrintLink(string html)
        {
            // Returns the first print link's target, or an empty string when the grid shows no
            // payslip.
            return Regex.Match(html, "__doPostBack\\(&#39;([^&]+LinkButton_PayrollPrint)&#39;").Groups[1].Value;
        }
    }
}
