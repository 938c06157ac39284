/*
 * Manages users of the security database: adding, updating and soft-deleting users, linking them
 * to applications and actions, checking names and logins, and listing them by branch, organization
 * and application. Every method works through one shared SecurityEntities context, so an entity
 * read by one call stays tracked for the next. Some methods write at once through SaveChanges or
 * Save. Add, Update, UpdateUserApplication and UpdateUserAction only change tracked state and need
 * a later Save. Removal sets status flags to false instead of deleting rows. Many write methods
 * catch exceptions and return false, while lookups built on Single or First throw to the caller.
 */
using SecurityDataLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BusinessController
{
    public class UserController : Controller<User>, IController<User>, IDisposable
    {

        /// <summary>
        /// This context tracks whatever any method loads or changes, so a SaveChanges in one method
        /// also commits pending changes left by others. SelectAllBySearch assigns a new instance to
        /// this field, after which entities loaded earlier are no longer tracked by it.
        /// </summary>
        private SecurityEntities context = new SecurityEntities();

        /// <summary>
        /// Queues the user and its child rows as new, and nothing is written until Save is called.
        /// Returns false only when the loop or Add throws, for example when User_Action is null.
        /// </summary>
        public bool Add(User entity)
        {
            try
            {
                foreach (SecurityDataLayer.User_Action item in entity.User_Action)
                {
                    // Clearing the navigation stops Add from marking the referenced Action objects
                    // as new rows too, so the link rests on the row's foreign key value.
                    item.Action = null;
                }
                context.Users.Add(entity);
                
                return true;
            }
            catch (Exception exc)
            {
                return false;

            }
        }

        /// <summary>
        /// Returns a deferred query that projects only user names. It runs when the caller
        /// enumerates it, and the context must still be open then.
        /// </summary>
        public dynamic GetDynamicData()
        {

            var query = from u in context.Users

                         select new { UserName = u.Usr_User_Name };


            
            return query;
        }

       
        /// <summary>
        /// Copies the entity's scalar values onto the tracked user with the same Usr_ID, then onto
        /// each matching User_Application row, and leaves the changes pending until Save. Single
        /// throws when no user matches, and that is caught and returned as false.
        /// </summary>
        public bool Update(User entity)
        {
            try
            {
                User _User = context.Users.Where(c => c.Usr_ID == entity.Usr_ID).Single();
                context.Entry(_User).CurrentValues.SetValues(entity);
                foreach (var item in entity.User_Application.ToList())
                {
                    var tempApp = context.User_Application.Where(c => c.User_App_ID == item.User_App_ID).SingleOrDefault();
                    // Only children that already exist and whose stored status is true are
                    // overwritten. A child with an unknown User_App_ID or an inactive stored row
                    // is skipped without notice.
                    if (tempApp != null && tempApp.User_App_Status == true)
                    {
                        context.Entry(tempApp).CurrentValues.SetValues(item);
                    }

                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        public bool CheckIfUserNameExist(string userName)
        {
            return context.Users.Any(u => u.Usr_User_Name == userName);
        
        }

        /// <summary>
        /// True when an active user has this name, so a missing name and an inactive user both give
        /// false.
        /// </summary>
        public bool CheckIfUserDeleted(string userName)
        {
            return context.Users.Any(u => u.Usr_User_Name == userName && u.Usr_Status == true);

        }

        public bool CheckIfUserEmailExist(string Usr_Email)
        {
            return context.Users.Any(u => u.Usr_Email == Usr_Email);
        }

        public bool CheckIfUserMobileExist(string User_Mobile)
        {
            return context.Users.Any(u => u.Usr_Mobile == User_Mobile);
        }

        /// <summary>
        /// The one input is compared with user name, email and mobile, and only active users match.
        /// The result is null when none does. The three Include calls load the application, action
        /// and branch collections in the same query.
        /// </summary>
        public User GetUserByUserNameOrEmail(string userOrEmail)
        {
            return context.Users.Include("User_Application").Include("User_Action").Include("User_Branch").FirstOrDefault(u => u.Usr_Status == true && (u.Usr_User_Name == userOrEmail
             || u.Usr_Email == userOrEmail ||u.Usr_Mobile == userOrEmail)
                 );
        }

        /// <summary>
        /// Returns true when no row exists for this branch and application. Returns false when the
        /// row's trial flag is null or false. Otherwise it compares the days since registration
        /// with trailDays.
        /// </summary>
        public bool IsTrailEnded(long branchID, long app, int trailDays)
        {
            bool result = true;
            var branchApp = context.Branch_Application.FirstOrDefault(b => b.FK_Branch_ID == branchID && b.FK_App_ID == app);
            if (branchApp != null)
            {
                if (branchApp.Org_IsTrial != null)
                {
                    if (branchApp.Org_IsTrial.Value != true)
                        result = false;
                    else
                    {
                        // The register date is read again from the same row. Value throws when
                        // Org_RegisterDate is null, and that exception reaches the caller because
                        // there is no try block.
                        DateTime registerDate = context.Branch_Application.FirstOrDefault(b => b.FK_Branch_ID == branchID && b.FK_App_ID == app).Org_RegisterDate.Value;
                        // Counts whole days between the dates and ignores the time of day.
                        // Example: registered 10 days ago with trailDays 7 gives 7 < 10, so the
                        // result is true. With trailDays 10 it gives false, so the trial ends on
                        // the day after the last allowed day.
                        int days_diff = (DateTime.Now.Date - registerDate.Date).Days;
                        if (trailDays < days_diff)
                            return true;
                        else
                            return false;

                    }
                }
                else
                    result = false;
            }
            return result;

        }

        /// <summary>
        /// Does nothing when the user has no row for the application. SaveChanges here commits this
        /// flag along with every other pending change on the shared context.
        /// </summary>
        public void SetOnlineStatus(long userID, long appID, bool onlineStaus)
        {
            SecurityDataLayer.User_Application user_app = context.User_Application.FirstOrDefault(a => a.FK_App_ID == appID && a.FK_User_ID == userID);
            if (user_app != null)
            {
                user_app.User_App_Online = onlineStaus;
                context.SaveChanges();
            }
        }

        /// <summary>
        /// True when an active user matches both the name and the password exactly as stored. The
        /// matching list is loaded only so it can be counted.
        /// </summary>
        public bool Login(string userName, string Password)
        {
            bool x;
            {
                x = false;
                if (context.Users.Where
                (u => u.Usr_User_Name == userName && u.Usr_Password == Password && u.Usr_Status == true).ToList().Count > 0)
                {
                    x = true;
                    return x;
                }
                return x;
            }
        }

        public ICollection<SecurityDataLayer.Application> SelectAllApplication()
        {
            ICollection<SecurityDataLayer.Application> x = (context.Applications.Where
                (a => a.App_Status == true)).ToList();
            return x;
        }
        /// <summary>
        /// The branch's active application IDs stay an unexecuted query, so Entity Framework folds
        /// them into one SQL statement. Unlike SelectAllApplication, the applications' own
        /// App_Status is not checked here.
        /// </summary>
        public ICollection<SecurityDataLayer.Application> SelectAllApplicationInBranch(long BranchID)
        {

            var BrApp = context.Branch_Application
                .Where(a => a.FK_Branch_ID == BranchID && a.Brnch_App_Status == true)
                .Select(a => a.FK_App_ID);
            ICollection<SecurityDataLayer.Application> x = context.Applications
                                                        .Where(a => BrApp.Contains(a.App_ID)).ToList();
            return x;
        }

        public ICollection<SecurityDataLayer.User_Type> SelectAllUserTypes()
        {
            ICollection<SecurityDataLayer.User_Type> x = context.User_Type.ToList();
            return x;
        }

        /// <summary>
        /// Keeps only active applications whose IDs are in appIDs, with Actions eager-loaded. An
        /// empty array gives an empty list.
        /// </summary>
        public ICollection<SecurityDataLayer.Application> SelectAllApplication(long[] appIDs)
        {
            ICollection<SecurityDataLayer.Application> x = (context.Applications.Include("Actions").Where
                (a => appIDs.Contains(a.App_ID) && a.App_Status == true)).ToList();

            return x;
        }
        /// <summary>
        /// First throws InvalidOperationException when no active row matches.
        /// CheckIfUser_AppIsExist answers the same question without throwing.
        /// </summary>
        public SecurityDataLayer.User_Application SelectUser_ApplicationByID(long id, long user_ID)
        {
            return context.User_Application.Where(a => a.FK_App_ID == id && a.FK_User_ID == user_ID && a.User_App_Status == true).First();

        }

        public bool CheckIfUser_AppIsExist(long id, long user_ID)
        {

            List<SecurityDataLayer.User_Application> UserApp = context.User_Application.Where(a => a.FK_App_ID == id && a.FK_User_ID == user_ID && a.User_App_Status == true).ToList();
            if (UserApp.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null when no active row exists. Throws when more than one active row matches,
        /// because SingleOrDefault allows at most one.
        /// </summary>
        public SecurityDataLayer.User_Application GetUserApptype(long id, long user_ID)
        {

            SecurityDataLayer.User_Application ID = context.User_Application.SingleOrDefault(a => a.FK_App_ID == id && a.FK_User_ID == user_ID && a.User_App_Status == true);
            return ID;
        }

        /// <summary>
        /// First throws when no row has this ID, and the exception is not caught here.
        /// </summary>
        public bool CheckIfUser_ActionIsTrue(long id)
        {
            SecurityDataLayer.User_Action UserAct = context.User_Action.Where(a => a.Usr_Action_ID == id).First();
            if (UserAct.Usr_Action_Status == true)
            {
                return true;
            }
            return false;
        }

        public bool AddUserApplication(SecurityDataLayer.User_Application entity)
        {
            try
            {
                context.User_Application.Add(entity);
                // Save commits every pending change on the shared context, not only this row, so
                // an error left by an earlier call also surfaces here.
                Save();
                return true;
            }
            catch (Exception exc)
            {
                // A row that failed to save is not left to fail every later Save.
                if (entity != null)
                    context.Entry(entity).State = System.Data.Entity.EntityState.Detached;
                return false;
            }
        }

        public bool AddUserAction(SecurityDataLayer.User_Action entity)
        {
            try
            {
                context.User_Action.Add(entity);
                Save();
                return true;
            }
            catch (Exception exc)
            {
                // A row that failed to save is not left to fail every later Save.
                if (entity != null)
                    context.Entry(entity).State = System.Data.Entity.EntityState.Detached;
                return false;
            }
        }

        /// <summary>
        /// SelectByUserName throws unless exactly one user has the name. Only the active membership
        /// for application 6 is changed, and it is saved at once. When there is no such membership
        /// the result is false and nothing is written.
        /// </summary>
        public bool UpdateUserDiscount(string UserName, decimal DisCount)
        {
            SecurityDataLayer.User user = this.SelectByUserName(UserName);
            SecurityDataLayer.User_Application userApp = user.User_Application.FirstOrDefault(u => u.FK_App_ID == 6L && u.User_App_Status == true);
            if (userApp == null)
                return false;
            userApp.User_Discount = DisCount;
            context.SaveChanges();
            return true;
        }

        /// <summary>
        /// Marks each of the user's action rows for one application inactive and keeps the rows.
        /// When no rows match it still saves and returns true.
        /// </summary>
        public bool DeleteUser_ActionInApp(long User_Id, long App_ID)
        {
            try
            {
                List<SecurityDataLayer.User_Action> useract = context.User_Action.Where(a => a.FK_Usr_ID == User_Id && a.FK_App_ID == App_ID).ToList();
                foreach (var item in useract)
                {
                    item.Usr_Action_Status = false;
                }

                context.SaveChanges();
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        }

        /// <summary>
        /// Any matching row counts, active or not. Count() runs as a single COUNT query and does
        /// not load the rows.
        /// </summary>
        public bool ChickIfUserActionInExist(long? userId, long? actionId, long? appId)
        {

            IQueryable<SecurityDataLayer.User_Action> useract = context.User_Action.Where(u => u.FK_Usr_ID == userId && u.FK_Action_ID == actionId && u.FK_App_ID == appId);
            if (useract.Count() > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Toggles the status instead of only clearing it: true becomes false, and anything else
        /// becomes true. An unknown ID gives a null row, whose access throws and is returned as
        /// false.
        /// </summary>
        public bool DeleteUser_Action(long id)
        {
            try
            {
                SecurityDataLayer.User_Action useract = context.User_Action.FirstOrDefault(a => a.Usr_Action_ID == id);
                if (useract.Usr_Action_Status == true)
                {
                    useract.Usr_Action_Status = false;
                }
                else
                {
                    useract.Usr_Action_Status = true;
                }
                context.SaveChanges();
                return true;

            }
            catch (Exception exc)
            {
                return false;
            }
        }
        /// <summary>
        /// Reactivates the first row for this action and user, whatever its application. No match
        /// throws inside the try, and the result is false.
        /// </summary>
        public bool ActiveUser_Action(long Actionid, long UserID)
        {
            try
            {
                SecurityDataLayer.User_Action useract = context.User_Action.FirstOrDefault(a => a.FK_Action_ID == Actionid && a.FK_Usr_ID == UserID);
                useract.Usr_Action_Status = true;
                context.SaveChanges();
                return true;

            }
            catch (Exception exc)
            {
                return false;
            }
        }
        /// <summary>
        /// Sets the one row with this ID to inactive. Unlike DeleteUser_Action, it never
        /// reactivates a row.
        /// </summary>
        public bool DeleteUser_AllAction(long id)
        {
            try
            {

                SecurityDataLayer.User_Action useract = context.User_Action.FirstOrDefault(a => a.Usr_Action_ID == id);
                useract.Usr_Action_Status = false;
                context.SaveChanges();
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        }

        /// <summary>
        /// Inactive users are included.
        /// </summary>
        public ICollection<SecurityDataLayer.User> GetUsersByBranch(long brID)
        {
            return context.Users.Where(u=>u.FK_Branch_ID==brID).ToList();
        }
        /// <summary>
        /// Copies values onto the tracked row with the same ID, and nothing is written until Save.
        /// </summary>
        public bool UpdateUserApplication(SecurityDataLayer.User_Application entity)
        {
            try
            {
                SecurityDataLayer.User_Application _User_Application = context.User_Application.Where(a => a.User_App_ID == entity.User_App_ID).Single();

                context.Entry(_User_Application).CurrentValues.SetValues(entity);

                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        }

        public ICollection<SecurityDataLayer.User> SelectAll()
        {
            ICollection<SecurityDataLayer.User> x = (context.Users.Where
                (a => a.Usr_Status == true)).ToList();
            return x;
        }

        /// <summary>
        /// Returns every active user when all three criteria are empty. Otherwise it returns the
        /// active users that match any one of the criteria exactly.
        /// </summary>
        public ICollection<SecurityDataLayer.User> SelectAllBySearch(string fullName, string userName, string email)
        {
            List<User> users;

            // The field gets a new context, so this query reads fresh data, and later calls on the
            // controller also use the new context.
            context = new SecurityEntities();
            users = context.Users.Where
               (a => a.Usr_Status == true).ToList();

            // Concatenation treats null as empty, so the filter is skipped only when all three are
            // null or empty. For example, null, empty and null join to an empty string.
            if (!String.IsNullOrEmpty(fullName + userName + email))
            {
                // The criteria are joined by OR, so one matching field is enough. The unfiltered
                // list built above is discarded.
                users = context.Users.Where
               (a => (a.Usr_Full_Name == fullName || a.Usr_User_Name == userName || a.Usr_Email == email) && a.Usr_Status == true).ToList();
            }
            return users;
        }

        /// <summary>
        /// Single throws when no user has the ID. Inactive users are returned too.
        /// </summary>
        public User SelectByID(long id)
        {
            return context.Users.Single(a => a.Usr_ID == id);
        }

        public User SelectByUserName(string UserName)
        {
            return context.Users.Single(a => a.Usr_User_Name == UserName);
        }

        /// <summary>
        /// Returns users of the branch who have a membership row for the application, which is 6
        /// unless given. Inactive users and memberships are included, and a user with two
        /// membership rows for the application appears twice.
        /// </summary>
        public ICollection<SecurityDataLayer.User> SelectAllByBranchID(long id , long appID=6)
        {

            var query = from u in context.Users
                        join ua in context.User_Application on u.Usr_ID equals ua.FK_User_ID
                        where u.FK_Branch_ID == id && ua.FK_App_ID == appID
                        select u;


            return query.ToList();

        }

        /// <summary>
        /// Uses the same join as SelectAllByBranchID and also keeps only memberships whose user
        /// type is 5.
        /// </summary>
        public ICollection<SecurityDataLayer.User> SelectAllCashierByBranchID(long id, long appID = 6)
        {

            var query = from u in context.Users
                        join ua in context.User_Application on u.Usr_ID equals ua.FK_User_ID
                        where u.FK_Branch_ID == id && ua.FK_App_ID == appID && ua.Fk_User_Type_ID == 5L
                        select u;


            return query.ToList();

        }

        public ICollection<SecurityDataLayer.User> SelectAllTrueUsers()
        {
            ICollection<SecurityDataLayer.User> x = (context.Users.Where
                (a => a.Usr_Status == true)).ToList();
            return x;
        }

        /// <summary>
        /// Counts active memberships of the given type and application across every branch of the
        /// organization, reached through each user's branch.
        /// </summary>
        public int RegisteredUsersPerOrganizationAndUserTypes(long orgID, long userTypeID, long appID)
        {
            return context.User_Application.Where(u=> u.User.Branch.FK_Org_ID == orgID
                & u.Fk_User_Type_ID == userTypeID && u.User_App_Status == true && u.FK_App_ID ==appID).Count();
        }

        /// <summary>
        /// When no limit row matches, FirstOrDefault returns null and the property access throws. A
        /// row with a null MaxCount throws at Value. Neither exception is caught here.
        /// </summary>
        public int GetMaxUsersCountPerOrganizationAndUserTypes(long orgID, long userTypeID, long appID)
        {
            return context.Organization_UserType_Count.FirstOrDefault(o => o.FK_Org_ID == orgID && o.FK_UserType_ID == userTypeID && o.User_Type.Fk_App_ID == appID).Org_UserType_MaxCount.Value;
        }

        /// <summary>
        /// Soft delete: the status flag is cleared, Update copies the tracked user onto itself and
        /// its active application rows, and Save writes the change. A missing ID makes Single
        /// throw, and the result is false.
        /// </summary>
        public bool DeleteUser(long id)
        {
            try
            {
                User user = context.Users.Single(a => a.Usr_ID == id);
                user.Usr_Status = false;
                this.Update(user);
                Save();
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        }

        /// <summary>
        /// Moves a user to another branch. There is no try block, so a missing name or a failed
        /// save throws to the caller, and any other run returns true.
        /// </summary>
        public bool TransfareUser(string UserName, long BranchID)
        {
            SecurityDataLayer.User user =
               context.Users.Single(a => a.Usr_User_Name == UserName);
            user.FK_Branch_ID = BranchID;
            this.Update(user);
            Save();
            return true;
        }

        public ICollection<User_Type> SelectAllUserTypeByAppID(long AppID)
        {

            return context.User_Type.Where(u => u.Fk_App_ID == AppID && u.Type_Status == true).ToList();
        }
        /// <summary>
        /// Returns the application's actions that have no User_Action row for this user at all,
        /// active or not. The inner query is composed into the outer one, so one SQL statement
        /// runs.
        /// </summary>
        public ICollection<SecurityDataLayer.Action> GetUnAttachedActions(long userid, long appID)
        {
            var existActions = context.User_Action.Where(u => u.FK_App_ID == appID && u.FK_Usr_ID == userid).Select(a => (long)a.FK_Action_ID);
            var actions = context.Actions.Where(a => a.FK_App_ID == appID && !existActions.Contains(a.Action_ID)).ToList();
            return actions;
        }

        /// <summary>
        /// Returns the application's actions that the user holds with an active status.
        /// </summary>
        public ICollection<SecurityDataLayer.Action> GetUnActiveUserActions(long userid, long appID)
        {
            var existActions = context.User_Action.Where(u => u.FK_App_ID == appID && u.FK_Usr_ID == userid && u.Usr_Action_Status == true).Select(a => (long)a.FK_Action_ID);
            var actions = context.Actions.Where(a => a.FK_App_ID == appID && existActions.Contains(a.Action_ID)).ToList();
            return actions;
        }
        /// <summary>
        /// Works like the two-argument overload and also leaves out the IDs in actionsID. An empty
        /// array excludes nothing.
        /// </summary>
        public ICollection<SecurityDataLayer.Action> GetUnAttachedActions(long userid, long appID, long[] actionsID)
        {
            var existActions = context.User_Action.Where(u => u.FK_App_ID == appID && u.FK_Usr_ID == userid).Select(a => (long)a.FK_Action_ID);
            var actions = context.Actions.Where(a => a.FK_App_ID == appID && !existActions.Contains(a.Action_ID) && !actionsID.Contains(a.Action_ID)).ToList();
            return actions;
        }

        /// <summary>
        /// Commits every pending change on the shared context. Methods that only copy values need
        /// this call afterwards.
        /// </summary>
        public void Save()
        {
            context.SaveChanges();
        }

        /// <summary>
        /// Like UpdateUserApplication, the copied values stay pending until Save.
        /// </summary>
        public bool UpdateUserAction(SecurityDataLayer.User_Action entity)
        {
            try
            {
                SecurityDataLayer.User_Action User_act = context.User_Action.Where(c => c.Usr_Action_ID == entity.Usr_Action_ID).Single();


                context.Entry(User_act).CurrentValues.SetValues(entity);

                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        }
        /// <summary>
        /// Finds the row by application, user and action instead of by its own ID, and saves at
        /// once. Zero or several matches make Single throw, and the result is false.
        /// </summary>
        public bool UpdateUserActionRole(SecurityDataLayer.User_Action entity)
        {
            try
            {
                SecurityDataLayer.User_Action User_act = context.User_Action.Where(c => c.FK_App_ID == entity.FK_App_ID
                    && c.FK_Usr_ID == entity.FK_Usr_ID && c.FK_Action_ID == entity.FK_Action_ID).Single();
                User_act.Usr_Action_Status = entity.Usr_Action_Status;
                Save();
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns every user's actions for the application, active or not.
        /// </summary>
        public ICollection<SecurityDataLayer.User_Action> SelectAllUserAction(int id)
        {

            return context.User_Action.Where(u => u.FK_App_ID == id).ToList();
        }

        public ICollection<SecurityDataLayer.User_Action> SelectAllUserActionByUserID(int id, long UserID)
        {

            return context.User_Action.Where(u => u.FK_App_ID == id && u.FK_Usr_ID == UserID).ToList();
        }

        /// <summary>
        /// Inactive memberships are included.
        /// </summary>
        public ICollection<SecurityDataLayer.User_Application> SelectAllUser_Application(long userID, long AppID)
        {
            return context.User_Application.Where(u => u.FK_App_ID == AppID && u.FK_User_ID == userID).ToList();
        }

        /// <summary>
        /// After this the shared context is disposed, so any further call on this controller fails.
        /// </summary>
        public void Dispose()
        {
            context.Dispose();
        }
    }
}
