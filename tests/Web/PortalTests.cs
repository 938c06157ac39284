/*
 * Exercises log-in and log-out, the page frame with its badges and warning popup, the profile,
 * password change, photo upload and the error pages of the running portal through Browser
 * sessions. Tests seed or change rows in the HR database directly, restoring shared rows in
 * finally blocks or with a final post, then assert on the returned HTML, URL or status.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using static Tests.Web.Browser;

namespace Tests.Web
{
    /// <summary>Jobs 1, 3, 4 and 29 through the running portal.</summary>
    public class PortalTests
    {

        [Fact]
        public void EmployeeLogsInToTheirProfileAndLogsOut()
        {
            using (var browser = new Browser().Login("employee", "employee123"))
            {
                Assert.EndsWith("/HR/PG_EmployeeProfile.aspx", browser.Url);
                Assert.Contains("E002", browser.Html);                 // code
                Assert.Contains("King Fahd Rd.", browser.Html);        // address
                Assert.Contains("0500000001", browser.Html);           // contact
                Assert.Contains("Accountant", browser.Html);           // position
                // Spaces and newlines are removed so the cells compare as 21, 0 and 21 whatever
                // the markup's formatting.
                Assert.Contains("<td>21</td><td>0</td><td>21</td>", browser.Html.Replace("\n", "").Replace(" ", "")); // vacation balance
                Assert.Contains("My Profile", browser.Html);           // the frame's English menu

                browser.Post("__EVENTTARGET", "ctl00$LbtnLogout");
                Assert.EndsWith("/AdminCP/Login.aspx", browser.Url);
                // After logging out, asking for the profile lands on the login page again.
                browser.Get("/HR/PG_EmployeeProfile.aspx");
                Assert.EndsWith("/AdminCP/Login.aspx", browser.Url);
            }
        }

        [Fact]
        public void FrameShowsNewWarningsToReadAndPendingRequestBadges()
        {
            // Seeds an unread warning for employee 2, request type 90, and request 9000 of
            // employee 2 with a waiting trace for employee 1.
            TestDatabase.Execute(HrDb,
                "INSERT INTO Employee_Warning (FK_Emp_ID, Emp_Warn_Title, Emp_Warn_Message, Emp_Warn_Date, Emp_Warn_Status, IsReadable) " +
                "VALUES (2, 'Late arrival', 'Late three times', '2026-12-10 00:00:00', 1, 0);" +
                "INSERT INTO Request_Type (Req_Type_ID, Req_Type_Name, Req_Type_Status) VALUES (90, 'Salary certificate', 1);" +
                "INSERT INTO Employee_Request (Emp_Req_ID, FK_Emp_ID, FK_Req_Type_ID, Emp_Req_Status, Emp_Req_Title, Emp_Req_Date) " +
                "VALUES (9000, 2, 90, 1, 'Salary certificate please', '2026-12-12 00:00:00');" +
                "INSERT INTO Request_Trace (FK_Emp_Req_ID, FK_Emp_ID) VALUES (9000, 1);");
            using (var browser = new Browser().Login("employee", "employee123"))
            {
                // An unread warning makes the warning popup render visible right after log-in.
                Assert.Contains("id=\"ctl00_Panel_UploadPhoto1\" class=\"popup\" style=\"display:block;\"", browser.Html);
                Assert.Contains("Late three times", browser.Html);
                // The first row's checkbox is posted both as the event target and as a checked
                // field; doing so sets IsReadable.
                browser.Post("__EVENTTARGET", "ctl00$GridView_WarningSearch$ctl02$CheckBox_ReadableStatus",
                    "ctl00$GridView_WarningSearch$ctl02$CheckBox_ReadableStatus", "on");
                Assert.Equal(true, TestDatabase.Scalar(HrDb, "SELECT IsReadable FROM Employee_Warning WHERE Emp_Warn_Title = 'Late arrival'"));
                // With no unread warning left, the popup renders hidden.
                Assert.Contains("style=\"display:none;\"", browser.Get("/HR/PG_EmployeeProfile.aspx").Html);
            }
            string paged = "Paged " + Guid.NewGuid().ToString("N");
            // Six unread warnings for employee 1, dated 1 to 6 January 2026, so the oldest falls
            // past the first page of the popup grid.
            for (int day = 1; day <= 6; day++)
                TestDatabase.Execute(HrDb, "INSERT INTO Employee_Warning (FK_Emp_ID, Emp_Warn_Title, Emp_Warn_Message, Emp_Warn_Date, Emp_Warn_Status, IsReadable) " +
                    "VALUES (1, @p0, 'Paged warning', @p1, 1, 0)", paged + " " + day, "2026-01-0" + day + " 00:00:00");
            using (var browser = new Browser().Login("manager", "manager123"))
            {
                // Six new warnings: the oldest is on the popup grid's second page.
                Assert.DoesNotContain(paged + " 1<", browser.Html);
                browser.Post("__EVENTTARGET", "ctl00$GridView_WarningSearch", "__EVENTARGUMENT", "Page$2");
                Assert.Contains(paged + " 1<", browser.Html);
                Assert.Contains("id=\"ctl00_Panel_UploadPhoto1\" class=\"popup\" style=\"display:block;\"", browser.Html);
                // These warnings are marked read so they no longer count as new for later log-ins.
                TestDatabase.Execute(HrDb, "UPDATE Employee_Warning SET IsReadable = 1 WHERE Emp_Warn_Title LIKE @p0", paged + "%");

                // The expected badge is counted in the database as active requests with a waiting
                // trace for employee 1, because other tests add such requests too.
                object pending = TestDatabase.Scalar(HrDb, "SELECT COUNT(*) FROM Employee_Request r WHERE Emp_Req_Status = 1 AND EXISTS " +
                    "(SELECT 1 FROM Request_Trace t WHERE t.FK_Emp_Req_ID = r.Emp_Req_ID AND t.FK_Emp_ID = 1 AND t.Req_Trace_Status IS NULL)");
                Assert.NotEqual(0L, pending);
                Assert.Contains("<b id=\"ctl00_BRequestNumerNotify\">" + pending + "</b>", browser.Html);
                // The badge list names request 9000 by its type's name and date.
                Assert.Contains("<li>Salary certificate (2026/12/12)</li>", browser.Html);   // its type, not its title
            }
        }

        [Fact]
        public void FrameAndProfileShowWhenTheSignedInEmployeesRecordIsGone()
        {
            using (var browser = new Browser().Login("employee", "employee123"))
            {
                // Moving the employee's id leaves the signed-in session with no Employee row; the
                // finally block moves it back.
                TestDatabase.Execute(HrDb, "UPDATE Employee SET Emp_ID = 9002 WHERE Emp_ID = 2");
                try
                {
                    Assert.Contains("Inbox Messages", browser.Get("/HR/PG_InBox.aspx").Html);   // the frame
                    Assert.DoesNotContain("/AdminCP/Error.aspx", browser.Get("/HR/PG_EmployeeProfile.aspx").Url);
                }
                finally
                {
                    TestDatabase.Execute(HrDb, "UPDATE Employee SET Emp_ID = 2 WHERE Emp_ID = 9002");
                }
            }
        }

        [Fact]
        public void WrongPasswordAndUserWhoIsNotAnEmployeeAreRefused()
        {
            using (var browser = new Browser())
            {
                Assert.Contains("Wrong login data", browser.Login("employee", "nope").Html);
                Assert.EndsWith("/AdminCP/Login.aspx", browser.Url);
                Assert.Contains("isn't an Employee", browser.Login("guest", "guest123").Html);
                Assert.EndsWith("/AdminCP/Login.aspx", browser.Url);
            }
        }

        [Fact]
        public void ArabicChoiceChangesTheLabels()
        {
            // The third argument picks the Arabic labels.
            using (var browser = new Browser().Login("employee", "employee123", "ar"))
            {
                Assert.Contains("الملف الشخصي", browser.Html);
                Assert.Contains("مرحبا", browser.Html);
                browser.Post("__EVENTTARGET", "ctl00$LinkButton_En");
                // The Arabic form of the name is replaced, so one expected string covers either
                // form.
                Assert.Contains("welcome Sara", browser.Html.Replace("سارة", "Sara"));
                Assert.Contains("Inbox Messages", browser.Html);
            }
        }

        [Fact]
        public void ChangedPasswordLogsInAndTheOldOneNoLonger()
        {
            using (var browser = new Browser().Login("manager", "manager123"))
            {
                browser.Post("__EVENTTARGET", Content + "LBtn_UpdatePassword", Content + "TxtBox_CurrentPassword", "manager123",
                    Content + "TxtBox_NewPassword", "manager456", Content + "TxtBox_passwordConfirm", "manager456");
                Assert.Contains("alert('تم تحديث البيانات بنجاح')", browser.Html);
            }
            using (var browser = new Browser())
            {
                // The old password now leaves the browser on the login page, and the new one
                // reaches the profile.
                Assert.EndsWith("/AdminCP/Login.aspx", browser.Login("manager", "manager123").Url);
                Assert.EndsWith("/HR/PG_EmployeeProfile.aspx", browser.Login("manager", "manager456").Url);
                browser.Post("__EVENTTARGET", Content + "LBtn_UpdatePassword", Content + "TxtBox_CurrentPassword", "wrong",
                    Content + "TxtBox_NewPassword", "x1", Content + "TxtBox_passwordConfirm", "x1");
                Assert.Contains("alert('كلمة المرور الحالية غير صحيحة')", browser.Html);
                // Puts manager123 back, because other tests log in with it.
                browser.Post("__EVENTTARGET", Content + "LBtn_UpdatePassword", Content + "TxtBox_CurrentPassword", "manager456",
                    Content + "TxtBox_NewPassword", "manager123", Content + "TxtBox_passwordConfirm", "manager123");
            }
        }

        [Fact]
        public void NewPhotoGoesToTheFtpServerAndShows()
        {
            // A short byte array that is compared byte for byte after the upload.
            byte[] photo = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 1, 2, 3, 4 };
            // Today's upload folder is there already, beside older folders and contract templates that hold folders.
            string temp = Path.Combine(Browser.Run, "site", "TempFiles");
            Directory.CreateDirectory(Path.Combine(temp, DateTime.Now.ToString("ddMMyyyy")));
            Directory.CreateDirectory(Path.Combine(temp, "ContractTemplates", "Arabic"));
            Directory.CreateDirectory(Path.Combine(temp, "01012020", "Scans"));
            using (var browser = new Browser().Login("hr", "hr123456"))
            {
                browser.Post(Content + "BtnChangePhoto", "Change photo");
                Assert.Contains("display:block", browser.Html.Replace(" ", ""));
                browser.PostFile(Content + "FileUploadControl", "me.png", photo, "__EVENTTARGET", Content + "LinkButton_Upload");

                // The upload is found by content among the png files, and its stored name is what
                // the page serves under LocalFiles.
                string uploaded = Directory.GetFiles(Path.Combine(Browser.Run, "ftp", "EMPIMAGES"), "*.png")
                    .Single(f => File.ReadAllBytes(f).SequenceEqual(photo));
                string name = Path.GetFileName(uploaded);
                Assert.Contains("src=\"LocalFiles/" + name + "\"", browser.Html);
                Assert.Equal(photo, browser.Download("/HR/LocalFiles/" + name));
                // Cleanup after the upload keeps ContractTemplates with its subfolder but removes
                // the older dated folder.
                Assert.True(Directory.Exists(Path.Combine(temp, "ContractTemplates", "Arabic")));
                Assert.False(Directory.Exists(Path.Combine(temp, "01012020")));
            }
        }

        [Fact]
        public void ErrorPageShowsTheDetailsOfTheError()
        {
            using (var browser = new Browser().Login("employee", "employee123"))
            {
                // A bogus __VIEWSTATE fails the postback, sending the browser to the error page
                // with the failing path in aspxerrorpath.
                browser.Post("__EVENTTARGET", Content + "LBtn_Clear", "__VIEWSTATE", "not-a-view-state");
                Assert.Contains("/AdminCP/Error.aspx?aspxerrorpath=/HR/PG_EmployeeProfile.aspx", browser.Url);
                // The error details stay hidden until lnkbtn_ShowErrorDesc is posted.
                Assert.DoesNotContain("Base-64", browser.Html);
                browser.Post("__EVENTTARGET", "lnkbtn_ShowErrorDesc");
                Assert.Contains("Base-64", browser.Html);
                Assert.Contains("Hide Details", browser.Html);
            }
        }

        [Fact]
        public void UnknownPageShowsTheNotFoundPage()
        {
            using (var browser = new Browser().Get("/HR/NoSuchPage.aspx"))
            {
                // An unknown page returns status 404 along with the not-found page.
                Assert.Equal(404, browser.Status);
                Assert.Contains("the page you asked for is not found", browser.Html);
            }
        }
    }
}
