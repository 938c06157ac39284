/*
 * Drives the running HR portal through Browser sessions to check several pages: mobile sign-in by
 * one-time password, refusal once the trial has ended, the employee file list with download and
 * preview, a file missing from the FTP server, the colouring of expiring documents, the attendance
 * log and the internal regulation page. Tests seed rows in the security or HR database through
 * TestDatabase. Tests that change users, settings or branch dates undo those changes in finally
 * blocks, so the seed data is put back even when an assertion fails. Password-changing tests
 * capture the stored salt and hash with KeepPassword before any SMS is sent, and call the returned
 * action last. File tests write content into the EMPFILES folder and compare what the portal
 * returns byte for byte with those files.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;
using static Tests.Web.Browser;

namespace Tests.Web
{
    /// <summary>Jobs 2, 18, 19, 22 and 23 through the running portal.</summary>
    public class SelfServiceTests
    {
        /// <summary>
        /// Folder under the run directory that holds the files named by File_Server_Name; downloads
        /// and previews are compared with the bytes found here.
        /// </summary>
        private static readonly string EmpFiles = Path.Combine(Browser.Run, "ftp", "EMPFILES");

        [Fact]
        public void MobileNumberLogsInWithThePasswordSentBySms()
        {
            // Users 1 and 4 both receive one-time passwords in this test, so both stored passwords
            // are captured before anything is sent, and both are put back in finally.
            Action restore = KeepPassword(1), restoreGuest = KeepPassword(4);
            try
            {
                using (var browser = new Browser().Get("/HR/Multi_Login.aspx"))
                {
                    // An unknown mobile number must be refused with an alert before any password
                    // is sent.
                    browser.Post("txt_Mobile", "0599999999", "__EVENTTARGET", "Btn_Resend");
                    Assert.Contains("alert('رقم الجوال الذي ادخلته غير صحيح')", browser.Html);

                    // Sending twice and then signing in with the second password checks that a
                    // resend issues a password that is accepted; SendPassword reads the latest SMS
                    // for that number.
                    SendPassword(browser, "0500000001");
                    string resent = SendPassword(browser, "0500000001");
                    browser.Post("txt_Mobile", "0500000001", "txt_Password", resent, "__EVENTTARGET", "Btn_Login");
                    // A successful mobile sign-in lands on the profile page of the employee tied
                    // to that mobile, and the employee code must appear there.
                    Assert.EndsWith("/HR/PG_EmployeeProfile.aspx", browser.Url);
                    Assert.Contains("E002", browser.Html);
                    Assert.Contains("css/qualenor-en.css\" rel=\"stylesheet\"", browser.Html);   // no language chosen yet: the frame's English styles
                }
                // A user of the e-service portal who is not an employee, signed in by mobile, gets no error page on the profile.
                TestDatabase.Execute(SecurityDb, "INSERT INTO User_Application (FK_User_ID, FK_App_ID, User_App_Status, Fk_User_Type_ID, User_Discount) VALUES (4, 2, 1, 2, 0)");
                // The profile is requested explicitly after the sign-in post, and its final URL is
                // checked, because a failure would show as a redirect to the error page.
                using (var browser = new Browser().Get("/HR/Multi_Login.aspx"))
                {
                    string password = SendPassword(browser, "0500000004");
                    browser.Post("txt_Mobile", "0500000004", "txt_Password", password, "__EVENTTARGET", "Btn_Login");
                    Assert.DoesNotContain("/AdminCP/Error.aspx", browser.Get("/HR/PG_EmployeeProfile.aspx").Url);
                    Assert.Contains("Label_FullName", browser.Html);
                }
            }
            finally
            {
                // Removes the access row added above, then restores both passwords; this runs even
                // if the sign-in failed.
                TestDatabase.Execute(SecurityDb, "DELETE FROM User_Application WHERE FK_User_ID = 4 AND FK_App_ID = 2");
                restore();
                restoreGuest();
            }
        }

        [Fact]
        public void MobileLogInIsRefusedOnceTheTrialHasEnded()
        {
            Action restore = KeepPassword(1);
            // Moving the registration date 20 days back puts the branch past its trial, so even a
            // correct one-time password must be refused: the alert appears and the URL stays on
            // the login page.
            TestDatabase.Execute(SecurityDb, "UPDATE Branch_Application SET Org_RegisterDate = datetime('now', 'localtime', '-20 days') WHERE FK_App_ID = 2");
            try
            {
                using (var browser = new Browser().Get("/HR/Multi_Login.aspx"))
                {
                    string password = SendPassword(browser, "0500000001");
                    browser.Post("txt_Mobile", "0500000001", "txt_Password", password, "__EVENTTARGET", "Btn_Login");
                    Assert.Contains("alert('خطأ في اسم المستخدم أو كلمة المرور')", browser.Html);
                    Assert.EndsWith("/HR/Multi_Login.aspx", browser.Url);
                }
            }
            finally
            {
                // Puts the branch back inside its trial by setting the registration date to the
                // current local time.
                TestDatabase.Execute(SecurityDb, "UPDATE Branch_Application SET Org_RegisterDate = datetime('now', 'localtime') WHERE FK_App_ID = 2");
                restore();
            }
        }

        [Fact]
        public void MyFilesFilterByTypeDownloadAndPreviewFromTheFtpServer()
        {
            // A file of the manager's and a file with an apostrophe in its name are written to
            // disk and registered in File with matching server names; doubled quotes in the SQL
            // store a single apostrophe.
            File.WriteAllText(Path.Combine(EmpFiles, "E001-1101.png"), "the manager's passport");
            File.WriteAllText(Path.Combine(EmpFiles, "E002-O'Neil.pdf"), "%PDF O'Neil");
            TestDatabase.Execute(HrDb, "INSERT INTO File (File_Name, FK_File_Type_ID, FK_Emp_ID, File_Server_Name, File_Status) VALUES " +
                "('passport_copy.png', 1101, 1, 'E001-1101.png', 1), ('O''Neil letter.pdf', 1102, 2, 'E002-O''Neil.pdf', 1)");
            using (var browser = new Browser().Login("employee", "employee123"))
            {
                // -1 selects every file type, so the new passport copy and the seeded employment
                // letter must both be listed, together with the type's display name.
                SearchFiles(browser, "-1");
                Assert.Contains("passport_copy.png", browser.Html);
                Assert.Contains("Passport copy", browser.Html);
                Assert.Contains("employment_letter.txt", browser.Html);

                SearchFiles(browser, "1102");
                Assert.DoesNotContain("passport_copy.png", browser.Html);
                // RowControl finds the download link in the row whose file-name span ends with
                // that text; the response body must be exactly the file's bytes.
                browser.Post("__EVENTTARGET", browser.RowControl("employment_letter.txt</span>", "LinkButton_Download"));
                Assert.Equal(File.ReadAllBytes(Path.Combine(EmpFiles, "E002-1102.txt")), Encoding.UTF8.GetBytes(browser.Html));

                SearchFiles(browser, "1101");
                browser.Post("__EVENTTARGET", browser.RowControl("passport_copy.png</span>", "LinkButton_Preview"));
                // A preview copies the file into LocalFiles under its server name and shows it as
                // an image.
                Assert.Contains("src=\"../LocalFiles/E002-1101.png\"", browser.Html);
                // The manager previews a file of his own of the same name meanwhile: each keeps his own copy.
                using (var manager = new Browser().Login("manager", "manager123"))
                {
                    // The manager previews his own passport copy, whose server name starts with
                    // E001, so the employee's copy in LocalFiles must still hold E002's bytes
                    // afterwards.
                    SearchFiles(manager, "1101");
                    manager.Post("__EVENTTARGET", manager.RowControl("passport_copy.png</span>", "LinkButton_Preview"));
                }
                Assert.Equal(File.ReadAllBytes(Path.Combine(EmpFiles, "E002-1101.png")), browser.Download("/LocalFiles/E002-1101.png"));

                SearchFiles(browser, "1102");
                browser.Post("__EVENTTARGET", browser.RowControl("O'Neil letter.pdf</span>", "LinkButton_Preview"));
                Assert.Contains("window.open('../LocalFiles/E002-O\\u0027Neil.pdf');", browser.Html);
                Assert.Equal("%PDF O'Neil", Encoding.UTF8.GetString(browser.Download("/LocalFiles/E002-O'Neil.pdf")));
            }
        }

        [Fact]
        public void FileMissingFromTheFtpServerIsReportedAndNoLongerListed()
        {
            // A unique name keeps this row from matching rows left by earlier runs; no file with
            // the server name is written, so the FTP fetch finds nothing.
            string name = "gone-" + Guid.NewGuid().ToString("N") + ".txt";
            TestDatabase.Execute(HrDb, "INSERT INTO File (File_Name, FK_File_Type_ID, FK_Emp_ID, File_Server_Name, File_Status) VALUES (@p0, 1102, 2, @p1, 1)",
                name, "missing-" + name);
            using (var browser = new Browser().Login("employee", "employee123"))
            {
                SearchFiles(browser, "1102");
                // An FTP server that refuses the log-in is not a missing file: the file stays listed.
                object password = TestDatabase.Scalar(HrDb, "SELECT Branch_Sett_Value FROM Branch_Setting WHERE FK_Sett_ID = 3");
                // The setting with ID 3 is saved and then replaced, so the FTP log-in fails;
                // finally writes the saved value back even when an assertion fails.
                TestDatabase.Execute(HrDb, "UPDATE Branch_Setting SET Branch_Sett_Value = 'wrong' WHERE FK_Sett_ID = 3");
                try
                {
                    browser.Post("__EVENTTARGET", browser.RowControl(name + "</span>", "LinkButton_Download"));
                    Assert.Contains("Sorry, FTP server connection is not established", browser.Html);
                    // File_Status must stay true, because a connection failure must not retire the
                    // row.
                    Assert.Equal(true, TestDatabase.Scalar(HrDb, "SELECT File_Status FROM File WHERE File_Name = @p0", name));
                }
                finally
                {
                    TestDatabase.Execute(HrDb, "UPDATE Branch_Setting SET Branch_Sett_Value = @p0 WHERE FK_Sett_ID = 3", password);
                }

                // With the setting restored, the same download reaches the server and finds no
                // file, so the row is set inactive and drops out of the list.
                browser.Post("__EVENTTARGET", browser.RowControl(name + "</span>", "LinkButton_Download"));
                Assert.Contains("Sorry, This File is Not Exist", browser.Html);
                Assert.DoesNotContain(name, browser.Html);
                Assert.Equal(false, TestDatabase.Scalar(HrDb, "SELECT File_Status FROM File WHERE File_Name = @p0", name));
            }
        }

        [Fact]
        public void NotificationsMarkTheDocumentsThatExpireWithinTheWindow()
        {
            using (var browser = new Browser().Login("employee", "employee123").Get("/HR/PG_EmployeeNotifications.aspx"))
            {
                // The cell class marks each document: info and danger for the driving licence and
                // the visa, whose seeded dates fall inside the expiry window, and no class for the
                // passport, which lies outside it.
                Assert.Matches("<td class=\"info\"><span id=\"[^\"]*Label_DrivingLicense[^\"]*\">\\d{4}/\\d\\d/\\d\\d<", browser.Html);
                Assert.Matches("<td class=\"danger\"><span id=\"[^\"]*Label_VisaDate[^\"]*\">\\d{4}/\\d\\d/\\d\\d<", browser.Html);
                Assert.Matches("<td><span id=\"[^\"]*Label_Passport[^\"]*\">2028/04/30<", browser.Html);
            }
        }

        [Fact]
        public void AttendanceShowsTheMachineLogForADateRange()
        {
            using (var browser = new Browser().Login("employee", "employee123").Get("/HR/PG_Attendance_Machine.aspx"))
            {
                // Dates go in day-first; the range must bring the employee's rows from machine
                // 1101 for those two days and leave out the following day.
                ShowAttendance(browser, "01/11/2026", "02/11/2026");
                // Newlines and tabs are stripped so that a whole table row can be matched as one
                // string.
                string rows = browser.Html.Replace("\n", "").Replace("\t", "");
                Assert.Contains("<td>2026/11/01</td><td>07:58:00</td><td>16:05:00</td><td>Main entrance</td>", rows);
                Assert.Contains("<td>2026/11/02</td><td>08:12:00</td><td>16:00:00</td>", rows);
                Assert.DoesNotContain("2026/11/03", rows);
                Assert.DoesNotContain("07:45:00", rows);   // the manager's

                // A start date after the end date must give the validation message instead of
                // rows.
                ShowAttendance(browser, "03/11/2026", "01/11/2026");
                Assert.Contains("start date is greater than end date", browser.Html);
            }
        }

        [Fact]
        public void InternalRegulationShowsTheOrganizationsText()
        {
            using (var browser = new Browser().Login("employee", "employee123").Get("/HR/PG_InternalRegulation.aspx"))
                Assert.Contains("<p>Working hours are 8:00 to 16:00, Sunday to Thursday.</p>", browser.Html);
        }

        /// <summary>Sends (or resends) the one-time password and returns it as the SMS gateway stand-in recorded it.</summary>
        private static string SendPassword(Browser browser, string mobile)
        {
            browser.Post("txt_Mobile", mobile, "__EVENTTARGET", "Btn_Resend");
            // Takes the digits after "Password:" at the end of the latest message recorded for
            // that mobile; if the pattern does not match, an empty string comes back.
            return Regex.Match(Sms(mobile).Last(), "Password:(\\d+)$").Groups[1].Value;
        }

        /// <summary>A one-time password replaces the user's password: put the seeded one back afterwards.</summary>
        private static Action KeepPassword(int user)
        {
            // Salt and hash are read now, before a one-time password overwrites them; the returned
            // action writes both back and clears Usr_PasswordExpire.
            object salt = TestDatabase.Scalar(SecurityDb, "SELECT Usr_Salt FROM User WHERE Usr_ID = @p0", user);
            object hash = TestDatabase.Scalar(SecurityDb, "SELECT Usr_Password FROM User WHERE Usr_ID = @p0", user);
            return () => TestDatabase.Execute(SecurityDb,
                "UPDATE User SET Usr_Salt = @p0, Usr_Password = @p1, Usr_PasswordExpire = NULL WHERE Usr_ID = @p2", salt, hash, user);
        }

        private static void SearchFiles(Browser browser, string fileType)
        {
            // The page is loaded fresh before each search so the post starts from its current
            // form; the list value is a file type ID, or -1 for all types.
            browser.Get("/HR/PG_EmployeeFiles_View.aspx").Post("__EVENTTARGET", Content + "LinkButton_Search", Content + "DropDownList_FileType", fileType);
        }

        private static void ShowAttendance(Browser browser, string from, string to)
        {
            // Machine 1101 and the two day-first dates are posted together with ButtonSync and its
            // caption, the pair that stands for a click on that button.
            browser.Post(Content + "DropDownListMachineNames", "1101", Content + "HijirCalender_From$TextBox_Date", from,
                Content + "HijriCalenderDrp_ToDate$TextBox_Date", to, Content + "ButtonSync", "Show");
        }
    }
}
