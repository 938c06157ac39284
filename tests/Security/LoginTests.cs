/*
 * Tests the security module's sign-in and the security controllers on a fresh SQLite security
 * database. The constructor seeds one organization, one branch and application 2, registered on
 * trial two days ago, plus a user type and an action. It then adds user 1 with a salted hash and
 * grants it that action. Finally it opens a new request and sets the module's application ID,
 * since the tests read the signed-in user back through the static CurrentUser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BusinessController;
using SecurityBusinessControllers;
using SecurityDataLayer;
using SecurityModule;
using Xunit;

namespace Tests.Security
{
    public class LoginTests
    {
        private const long App = 2;
        private readonly string db;

        public LoginTests()
        {
            // The security schema is separate from the HR one, so this database is built with
            // Create directly rather than CreateHr.
            db = TestDatabase.Create("security.db", "006_SecurityDataLayer/Model/security-schema.sql");
            // @p0 is the registration date, two days before now, given as yyyy-MM-dd HH:mm:ss
            // text. The trial test later moves it fifteen days back.
            TestDatabase.Execute(db,
                "INSERT INTO Organization (Org_ID, Org_Name, Org_Status) VALUES (1, 'Org', 1);" +
                "INSERT INTO Branch (Branch_ID, Branch_Name, FK_Org_ID, Branch_Status) VALUES (1, 'Main', 1, 1);" +
                "INSERT INTO Application (App_ID, App_Name, App_Status) VALUES (2, 'HrPortal', 1);" +
                "INSERT INTO Branch_Application (FK_Branch_ID, FK_App_ID, Brnch_App_Status, Org_IsTrial, Org_RegisterDate) VALUES (1, 2, 1, 1, @p0);" +
                "INSERT INTO User_Type (User_Type_ID, User_Type_Name, Fk_App_ID, Type_Status) VALUES (1, 'Employee', 2, 1);" +
                "INSERT INTO Action (Action_ID, Action_Name, FK_App_ID, Action_Status) VALUES (1, 'ViewProfile', 2, 1);",
                DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd HH:mm:ss"));
            AddUser(1, "employee", "secret1");
            TestDatabase.Execute(db, "INSERT INTO User_Action (FK_Usr_ID, FK_Action_ID, FK_App_ID, Usr_Action_Status) VALUES (1, 1, 2, 1)");
            // Each test gets a new request with an empty session after the seeding is done.
            TestDatabase.NewRequest();
            SecurityModuleWeb.ApplicationID = App;
        }

        private void AddUser(long id, string name, string password)
        {
            // The password is hashed with MD5, with the user name passed in and the random salt
            // given as UTF-8 bytes. The salt is stored beside the hash so Login can recompute it.
            string salt = SecurityHash.SecurityHash.GenerateRandomPassword(6);
            string hash = SecurityHash.SecurityHash.ComputeHash(password, name, "MD5", Encoding.UTF8.GetBytes(salt));
            TestDatabase.Execute(db,
                "INSERT INTO User (Usr_ID, Usr_User_Name, Usr_Full_Name, Usr_Salt, Usr_Password, Usr_Status, FK_Branch_ID, Usr_Mobile) VALUES (@p0, @p1, @p1, @p2, @p3, 1, 1, '0500000000');" +
                "INSERT INTO User_Application (FK_User_ID, FK_App_ID, User_App_Status, Fk_User_Type_ID) VALUES (@p0, 2, 1, 1);",
                id, name, salt, hash);
        }

        [Fact]
        public void LogsInWithBranchOrganizationActionsAndApplications()
        {
            // Login is expected to fill CurrentUser with the user's branch and its organization,
            // the granted action, the application and the user type, all from the seeded rows.
            Assert.True(new SecurityModuleWeb().Login("employee", "secret1"));

            UserInformation user = SecurityModuleWeb.CurrentUser;
            Assert.Equal(1, user.UserID);
            Assert.Equal("Main", user.UserBranch.Branch_Name);
            Assert.Equal(1, user.UserBranch.FK_Org_ID);
            Assert.Equal("Org", user.UserBranch.Organization.Org_Name);
            Assert.Equal("ViewProfile", user.UserActions.Single().Action_Name);
            Assert.Equal("HrPortal", user.UserApplications.Single().App_Name);
            Assert.Equal("Employee", user.UserType.User_Type_Name);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            // A wrong password must give false and leave no current user.
            Assert.False(new SecurityModuleWeb().Login("employee", "secret2"));
            Assert.Null(SecurityModuleWeb.CurrentUser);
        }

        [Fact]
        public void EndedTrialIsRefusedWithTheRightPassword()
        {
            // The test expects a trial registered fifteen days ago to have ended, while the seeded
            // two days ago has not. So even the right password is refused here.
            TestDatabase.Execute(db, "UPDATE Branch_Application SET Org_RegisterDate = @p0", DateTime.Now.AddDays(-15).ToString("yyyy-MM-dd HH:mm:ss"));
            Assert.False(new SecurityModuleWeb().Login("employee", "secret1"));
            Assert.Null(SecurityModuleWeb.CurrentUser);
        }

        [Fact]
        public void SignOutWithoutASignedInUserLeavesNoUser()
        {
            SecurityModuleWeb.SignOut();
            Assert.Null(SecurityModuleWeb.CurrentUser);
        }

        [Fact]
        public void DeniedPermissionEventCarriesTheDeniedAction()
        {
            Assert.True(new SecurityModuleWeb().Login("employee", "secret1"));
            PermissionStateEventArgs denied = null;
            // The handler keeps the event args so the test can check which action was denied.
            SecurityModuleWeb.CurrentUser.AccessDenied += (sender, e) => denied = e;

            Assert.False(SecurityModuleWeb.CurrentUser.CheckPermission("EditSalaries"));
            // EditSalaries is not a seeded action, yet the args must carry an action with the
            // requested name and the application ID set in the constructor.
            Assert.Equal("EditSalaries", denied.CurrentAction.Action_Name);
            Assert.Equal(App, denied.CurrentAction.FK_App_ID);
        }

        [Fact]
        public void UserListingCarriesNoPasswords()
        {
            using (var users = new UserController())
            {
                // The rows are of a type the test does not reference, so it reads them through
                // reflection. UserName must be present and no Password property may exist.
                object rows = users.GetDynamicData();
                object row = ((IEnumerable<object>)rows).Single();
                Assert.Equal("employee", row.GetType().GetProperty("UserName").GetValue(row));
                Assert.Null(row.GetType().GetProperty("Password"));
            }
        }

        [Fact]
        public void UpdateSavesTheUsersApplicationRowsAndDiscountNeedsItsApplication()
        {
            // The user is loaded through one controller and updated through another, so Update
            // must accept an entity loaded elsewhere, together with its User_Application rows.
            User user = new UserController().SelectByID(1);
            user.User_Application.Single().User_Discount = 5;
            using (var users = new UserController())
            {
                Assert.True(users.Update(user));
                users.Save();
                // This call is expected to fail, while the discount of 5 written by Update and
                // Save stays in the row, as the final query checks.
                Assert.False(users.UpdateUserDiscount("employee", 7));
            }
            Assert.Equal(5m, Convert.ToDecimal(TestDatabase.Scalar(db, "SELECT User_Discount FROM User_Application WHERE FK_User_ID = 1")));
        }

        [Fact]
        public void ActionSearchesKeepToTheApplication()
        {
            // Action 3 has the same name but belongs to application 3. A name search within
            // application 2 must therefore return only action 1, and the application's full action
            // list must hold actions 1 and 2.
            TestDatabase.Execute(db, "INSERT INTO Action (Action_ID, Action_Name, FK_App_ID, Action_Status) VALUES (2, 'EditSalaries', 2, 1), (3, 'ViewProfile', 3, 1)");
            using (var actions = new ActionController())
            {
                Assert.Equal(new long[] { 1 }, actions.SelectAllSearch("ViewProfile", 0, App).Select(a => a.Action_ID));
                Assert.Equal(new long[] { 1, 2 }, actions.GetAlluserActions(App).Select(a => a.Action_ID).OrderBy(id => id));
            }
        }

        [Fact]
        public void MovingEventOfAControllerWithoutACollectionCarriesNoElement()
        {
            using (var roles = new RoleController())
            {
                CurrentElementArgs<Role> moved = null;
                roles.MoveThroughElements += (sender, e) => moved = e;
                // No collection is loaded in this controller, so the raised event's current
                // element is expected to be null rather than the call failing.
                roles.OnMoveThroughElements();
                Assert.Null(moved.GetCurrentElement);
            }
        }

        [Fact]
        public void RefreshedContextReadsTheSharedConnection()
        {
            // Refresh is expected to build its connection from SharedData.ConnectionString,
            // pointed here at this test's database file.
            Common.SharedData.ConnectionString = "data source=" + db;
            using (var context = new SecurityEntities().Refresh())
                Assert.Equal("employee", context.Users.Single().Usr_User_Name);
        }
    }
}
