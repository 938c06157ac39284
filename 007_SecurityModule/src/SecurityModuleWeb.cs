/*
 * Wraps the security business controllers for an ASP.NET site: it logs a user in, copies the
 * data-layer user into a UserInformation snapshot, and keeps that snapshot in session state. Login
 * builds the snapshot in steps (actions, home branch and organization, user type, applications,
 * branch list, discount) and stores it before raising its sign-in hook. The current application
 * ID, the signed-in user and the last visited page share the HttpContext session under fixed keys,
 * so ApplicationID must be set before Login for the action and discount filters to match. The
 * other static methods create fresh controllers on each call to add, update, re-password, delete,
 * transfer or list users and to copy role actions onto users.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using SecurityModule.BusinessClasses;
using SecurityBusinessControllers;
using BusinessController;
using SecurityHash;
using Action = SecurityModule.BusinessClasses.Action;
using Application = SecurityModule.BusinessClasses.Application;
using CommonFunctions = SecurityModule.CommonFunctions;
namespace SecurityModule
{   
    /// <summary>
    /// Mostly static. Only Login, SendPasswordToMobile, GetUserInfoByID and the empty Dispose need
    /// an instance, and they keep no instance state.
    /// </summary>
    public class SecurityModuleWeb : IDisposable
    {
        /// <summary>
        /// Event data that holds one message string, set once through the constructor.
        /// </summary>
        public class LoginEventArgs : EventArgs
        {
            public string Message { get; private set; }
            public LoginEventArgs(string msg) { Message = msg; }
        }
        public delegate void LoginHandler(object sender, LoginEventArgs e);
        /// <summary>
        /// Static, so one value is shared by every request and session in the process, unlike the
        /// session-backed properties below.
        /// </summary>
        static string _ConnectionsString = null;
        public static string ConnectionsString
        {
            get { return SecurityModule.SecurityModuleWeb._ConnectionsString; }
            set { SecurityModule.SecurityModuleWeb._ConnectionsString = value; }
        }
        /// <summary>
        /// Stored per session under a fixed key. Reads return 0 until it is set. It needs a live
        /// request with session state, because HttpContext.Current is null outside one.
        /// </summary>
        public static long ApplicationID
        {
            get
            {
                if (System.Web.HttpContext.Current.Session["__application_ID__"] != null)
                    return Convert.ToInt64(System.Web.HttpContext.Current.Session["__application_ID__"]);
                
                else
                    return 0;
            }
            set { System.Web.HttpContext.Current.Session["__application_ID__"] = value; }
        }
        /// <summary>
        /// Null until Login succeeds and again after SignOut clears the session entry. It is
        /// read-only here; only Login writes the underlying key.
        /// </summary>
        public static UserInformation CurrentUser
        {
            get
            {
                if (System.Web.HttpContext.Current.Session["__user_Info__"] != null)
                    return (UserInformation)System.Web.HttpContext.Current.Session["__user_Info__"];
                else
                    return null;
            }
        }
        /// <summary>
        /// Convert.ToString turns a missing session entry into an empty string, so readers never
        /// get null.
        /// </summary>
        public static string LastVisitPage
        {
            get
            {
                return Convert.ToString(System.Web.HttpContext.Current.Session["__last_visit_Page__"]);
            }
            set
            {
                System.Web.HttpContext.Current.Session["__last_visit_Page__"] = value;
            }
        }
        /// <summary>
        /// Returns false and leaves the session untouched when Validate fails. On success it
        /// replaces any earlier snapshot in the session. The AuthenticateUser is disposed on both
        /// paths by the using block.
        /// </summary>
        public bool Login(string userName, string password, bool checkSystem = true)
        {
            using (AuthenticateUser auth = new AuthenticateUser(userName, password))
            {
                if (auth.Validate(checkSystem))
                {
                    SecurityDataLayer.User user = auth.SignedUser;
                    UserInformation usrInfo = new UserInformation();
                    usrInfo.UserName = user.Usr_User_Name;
                    usrInfo.UserID = user.Usr_ID;
                    try
                    {
                        // If decryption throws, ConfirmCode keeps its default value and login
                        // carries on.
                        usrInfo.ConfirmCode = SecurityEncryptDecrypt.Decrypt(user.Usr_Confirm_Code);
                    }catch(Exception)
                    { }
                    // Uses ApplicationID from the session, so only actions for the current
                    // application are copied.
                    FillAction(user, usrInfo);
                    usrInfo.Email = user.Usr_Email;
                    usrInfo.FullName = user.Usr_Full_Name;
                    var org = user.Branch.Organization;
                    FillBranch(user, usrInfo);
                    FillUserType(auth, usrInfo);
                    usrInfo.IsAdministrator = user.Usr_Admin;
                    FillUserApplications(user,  usrInfo);
                    
                    // Picks the first active link between this user and the current application,
                    // or null if the user has none for it.
                    SecurityDataLayer.User_Application userAPP = user.User_Application.FirstOrDefault(u => u.FK_App_ID == SecurityModuleWeb.ApplicationID && u.FK_User_ID == user.Usr_ID && u.User_App_Status == true);
                        usrInfo.UserBranches = FillUserBranch(user, usrInfo);

                      if(userAPP!=null)
                      {
                          // Convert.ToString of a null nullable gives an empty string, so a null
                          // User_Discount becomes 0. For example, null gives DisCount 0 and 12.5
                          // gives 12.5. Without an active link the discount is also 0.
                          if (string.IsNullOrEmpty(Convert.ToString(userAPP.User_Discount)))
                              usrInfo.DisCount = 0;
                          else
                              usrInfo.DisCount = userAPP.User_Discount.Value;
                      
                      }
                      else usrInfo.DisCount = 0;
                    // Must be stored before the next line, because CurrentUser reads the object
                    // back from the session.
                    System.Web.HttpContext.Current.Session["__user_Info__"] = usrInfo;
                    CurrentUser.OnSignIn();
                    return true;
                }
                return false;
            }
        }
       
        /// <summary>
        /// Copies the user's home branch field by field into a business Branch. When user.Branch is
        /// null, UserBranch and its organization are left as they were.
        /// </summary>
        private static void FillBranch(SecurityDataLayer.User user, UserInformation usrInfo)
        {
            var usrData = (user.Branch == null ? null : user.Branch);

            if (usrData != null)
            {

                usrInfo.UserBranch = new SecurityModule.BusinessClasses.Branch();

                usrInfo.UserBranch.Branch_Code = usrData.Branch_Code;
                usrInfo.UserBranch.Branch_ID = usrData.Branch_ID;
                usrInfo.UserBranch.Branch_IsMain = usrData.Branch_IsMain;
                usrInfo.UserBranch.Branch_Name = usrData.Branch_Name;
                usrInfo.UserBranch.Branch_Status = usrData.Branch_Status;
                usrInfo.UserBranch.Fk_Branch_Reference = usrData.Fk_Branch_Reference;
                usrInfo.UserBranch.FK_City_ID = usrData.FK_City_ID;
                usrInfo.UserBranch.FK_Country_ID = usrData.FK_Country_ID;
                usrInfo.UserBranch.FK_Org_ID = usrData.FK_Org_ID;
                usrInfo.UserBranch.FK_Sector_ID = usrData.FK_Sector_ID;
                usrInfo.UserBranch.FK_Work_Field_ID = usrData.FK_Work_Field_ID;

                // Called only inside the non-null branch, because FillOrganization writes to
                // usrInfo.UserBranch.Organization.
                FillOrganization(usrInfo, usrData);
            }
        }

       
        /// <summary>
        /// Copies br.Organization into the business object. Callers must assign usrInfo.UserBranch
        /// first, since the result is attached to it.
        /// </summary>
        private static void FillOrganization(UserInformation usrInfo, SecurityDataLayer.Branch br)
        {
            SecurityModule.BusinessClasses.Organization org = new SecurityModule.BusinessClasses.Organization();

            org.Org_Code = br.Organization.Org_Code;
            org.Org_ID = br.Organization.Org_ID;
            org.Org_Name = br.Organization.Org_Name;
            org.Org_RegisterDate = br.Organization.Org_RegisterDate;
            org.Org_Status = br.Organization.Org_Status;
            org.Org_TrialBlock = br.Organization.Org_TrialBlock;
            org.Org_IsTrial = br.Organization.Org_IsTrial;
            org.Org_Tax_File_No = br.Organization.Org_Tax_File_No;
            org.Org_Commercial_Register = br.Organization.Org_Commercial_Register;
            usrInfo.UserBranch.Organization = org;
        }

        /// <summary>
        /// Builds the list of active branch links. When there are none it falls back to the home
        /// branch: it rebuilds UserBranch, with its organization, and returns it as the only item.
        /// For example, two active links give a two-item list, and zero links give a list of one.
        /// </summary>
        private static ICollection<SecurityModule.BusinessClasses.Branch> FillUserBranch(SecurityDataLayer.User user, UserInformation usrInfo)
        {
            var usrBrch = user.User_Branch.Where(b => b.Usr_Branch_Status == true).Select(b=>b.Branch).ToList();
            List<SecurityModule.BusinessClasses.Branch> lstBranches = new List<SecurityModule.BusinessClasses.Branch>();
            if (usrBrch.Count == 0)
            {
                // This fallback reads usrData's fields directly, so a user with no active branch
                // links needs a home branch set.
                var usrData = (user.Branch == null ? null : user.Branch);

                usrInfo.UserBranch = new SecurityModule.BusinessClasses.Branch();
                usrInfo.UserBranch.Branch_Code = usrData.Branch_Code;
                usrInfo.UserBranch.Branch_ID = usrData.Branch_ID;
                usrInfo.UserBranch.Branch_IsMain = usrData.Branch_IsMain;
                usrInfo.UserBranch.Branch_Name = usrData.Branch_Name;
                usrInfo.UserBranch.Branch_Status = usrData.Branch_Status;
                usrInfo.UserBranch.Fk_Branch_Reference = usrData.Fk_Branch_Reference;
                usrInfo.UserBranch.FK_City_ID = usrData.FK_City_ID;
                usrInfo.UserBranch.FK_Country_ID = usrData.FK_Country_ID;
                usrInfo.UserBranch.FK_Org_ID = usrData.FK_Org_ID;
                usrInfo.UserBranch.FK_Sector_ID = usrData.FK_Sector_ID;
                usrInfo.UserBranch.FK_Work_Field_ID = usrData.FK_Work_Field_ID;
                FillOrganization(usrInfo, usrData);
                lstBranches.Add(usrInfo.UserBranch);
           
            }
            // In the fallback case this loop runs zero times. Branches added here carry no
            // Organization, unlike the fallback item.
            foreach (var b in usrBrch)
            {

                SecurityModule.BusinessClasses.Branch branch = new SecurityModule.BusinessClasses.Branch();
                branch.Branch_Code = b.Branch_Code;
                branch.Branch_ID = b.Branch_ID;
                branch.Branch_IsMain = b.Branch_IsMain;
                branch.Branch_Name = b.Branch_Name;
                branch.Branch_Status = b.Branch_Status;
                branch.Fk_Branch_Reference = b.Fk_Branch_Reference;
                branch.FK_City_ID = b.FK_City_ID;
                branch.FK_Country_ID = b.FK_Country_ID;
                branch.FK_Org_ID = b.FK_Org_ID;
                branch.FK_Sector_ID = b.FK_Sector_ID;
                branch.FK_Work_Field_ID = b.FK_Work_Field_ID;

                lstBranches.Add(branch);
            }
            return lstBranches;

        }
        /// <summary>
        /// Copies the type that the authenticator resolved. When auth.UserType is null, UserType
        /// keeps its default.
        /// </summary>
        private static void FillUserType(AuthenticateUser auth, UserInformation usrInfo)
        {
            if (auth.UserType != null)
            {
                usrInfo.UserType = new SecurityModule.BusinessClasses.User_Type();

                usrInfo.UserType.Fk_App_ID = auth.UserType.Fk_App_ID;
                usrInfo.UserType.Ref_ID = auth.UserType.Ref_ID;
                usrInfo.UserType.Type_Status = auth.UserType.Type_Status;
                usrInfo.UserType.User_Type_ID = auth.UserType.User_Type_ID;
                usrInfo.UserType.User_Type_Name = auth.UserType.User_Type_Name;
            }
        }

        /// <summary>
        /// Unlike FillAction, this does not filter by ApplicationID: every active application link
        /// the user has is listed.
        /// </summary>
        private static void FillUserApplications(SecurityDataLayer.User user, UserInformation usrInfo)
        {
            usrInfo.UserApplications = new List<Application>();

            var usrApps = user.User_Application.Where(a => a.User_App_Status == true).Select(s => s.Application).ToList();

            foreach (var a in usrApps)
            {
                SecurityModule.BusinessClasses.Application app = new SecurityModule.BusinessClasses.Application()
                {
                    App_ID = a.App_ID,
                    App_Name = a.App_Name,
                    App_Status = a.App_Status,
                    FK_App_Type_ID = a.FK_App_Type_ID
                };

                usrInfo.UserApplications.Add(app);
            }
        }
        /// <summary>
        /// Keeps only actions whose link is active and belongs to the session's current
        /// application.
        /// </summary>
        private static void FillAction(SecurityDataLayer.User user, UserInformation usrInfo)
        {

            usrInfo.UserActions = new List<Action>();

            var usrActions = user.User_Action.Where(a => a.FK_App_ID == SecurityModuleWeb.ApplicationID && a.Usr_Action_Status == true).Select(s => s.Action).ToList();

            foreach (var a in usrActions)
            {
                SecurityModule.BusinessClasses.Action action = new SecurityModule.BusinessClasses.Action()
                {
                    Action_ID = a.Action_ID,
                    Action_Name = a.Action_Name,
                    Action_Description = a.Action_Description,
                    Action_Status = a.Action_Status,
                    FK_Action_Cate_ID = a.FK_Action_Cate_ID,
                    FK_App_ID = a.FK_App_ID
                };

                usrInfo.UserActions.Add(action);
            }
        }
        /// <summary>
        /// Generates a password for the mobile number, then uses AuthenticateUser.LoggedUser's
        /// branch. FK_Branch_ID.Value throws if that branch is null. The branch is assigned before
        /// SendSmsMessage runs. Exceptions propagate unchanged.
        /// </summary>
        public static string GenerateNewPassword(string mobile, bool send = true, bool useExpirePassword = false, bool reGenerate = false)
        {
            try
            {
                string pass = AuthenticateUser.GenerateRandomPassword(mobile, useExpirePassword, reGenerate);

                CommonFunctions.BeanchID = AuthenticateUser.LoggedUser.FK_Branch_ID.Value;
                if (send)
                {
                    SendSmsMessage(AuthenticateUser.LoggedUser.Usr_User_Name, pass, mobile);

                }
                return pass;
            }
            catch (Exception) { throw; }
        }
        /// <summary>
        /// Does nothing when no one is signed in. OnSignOut and the online-status update run before
        /// the session entry is cleared, because both read CurrentUser from the session.
        /// </summary>
        public static void SignOut()
        {
            if (CurrentUser == null)
                return;
            BusinessController.UserController userController = new BusinessController.UserController();
            CurrentUser.OnSignOut();

            userController.SetOnlineStatus(CurrentUser.UserID, ApplicationID, false);
            System.Web.HttpContext.Current.Session["__user_Info__"] = null;
        }
        public void SendPasswordToMobile(string mobile)
        {
        }
        public SecurityModuleWeb()
        { }

        public void Dispose()
        {
        }

        /// <summary>
        /// Rejects a duplicate user name or email, then enforces a per-organization quota for the
        /// user type in the current application. For example, with a maximum of 5 and 5 already
        /// registered, the call throws. It needs a signed-in CurrentUser whose branch has
        /// FK_Org_ID, and a non-null userType, because both .Value reads run before the user is
        /// built.
        /// </summary>
        public static long AddNewUser(string userName, string fullName, string password, string email, string mobile, int? userType, long branchID, decimal Discount, int RoleID = 0)
        {
            UserController userController = new UserController();

            RoleController roleController = new RoleController();
            
            if (userController.CheckIfUserNameExist(userName))
                throw new Exception("This user is already existed");

            if (userController.CheckIfUserEmailExist(email))
                throw new Exception("This email is already existed");

            if(userController.RegisteredUsersPerOrganizationAndUserTypes(CurrentUser.UserBranch.FK_Org_ID.Value,userType.Value,ApplicationID)>= userController.GetMaxUsersCountPerOrganizationAndUserTypes(CurrentUser.UserBranch.FK_Org_ID.Value, userType.Value,ApplicationID))
                 throw new Exception("you have exceed limit of users!");

            SecurityDataLayer.User usr = new SecurityDataLayer.User();
               
            // A new 6-character salt is hashed in as UTF-8 bytes and stored beside the hash, so
            // VerifyHash can recompute the hash later.
            string saltedPass = SecurityHash.SecurityHash.GenerateRandomPassword(6);
            string hashPass = SecurityHash.SecurityHash.ComputeHash(password, userName, "MD5", Encoding.UTF8.GetBytes(saltedPass));
                
            usr.Usr_User_Name = userName;
            usr.Usr_Email = email;
            usr.Usr_Full_Name = fullName;
            usr.Usr_Mobile = mobile;
            usr.Usr_Password = hashPass;
            usr.Usr_Salt = saltedPass;
            usr.Usr_Status = true;
            usr.Usr_CPNL = false;
            usr.FK_Branch_ID = branchID;

           // Links the new user to the current application with the given type and discount, saved
           // together with the user.
           usr.User_Application.Add(new SecurityDataLayer.User_Application { FK_App_ID = ApplicationID, User_App_Status=true, Fk_User_Type_ID = userType==null?null:(long?) userType.Value, User_Discount = Discount });

            // The user is saved first. The role-action rows and the SMS check below read
            // usr.Usr_ID after this Save.
            userController.Add(usr);
            userController.Save();
            SecurityDataLayer.User_Action userAction;
            // A RoleID of 0 means no role actions are copied. Otherwise each action of the role is
            // added as an active user action and saved one at a time.
            if (RoleID!=0)
            {
                ICollection<SecurityDataLayer.Role_Action> roleActions = roleController.SelecRolActiontByID(RoleID, ApplicationID);
                foreach (SecurityDataLayer.Role_Action item in roleActions)
                {
                    userAction = new SecurityDataLayer.User_Action()
                    {
                        FK_Action_ID = item.FK_Action_ID,
                        FK_App_ID = item.FK_App_ID,
                        FK_Usr_ID = usr.Usr_ID,
                        Usr_Action_Status = true
                    };


                    userController.AddUserAction(userAction);
                    userController.Save();
                }
         
            }

            // Sends the plain password and user name by SMS. Send failures are swallowed inside
            // SendSmsMessage, so they never undo the new user.
            if (usr.Usr_ID > 0)
                SendSmsMessage(userName, password, mobile);

            return usr.Usr_ID;
        }   
        /// <summary>
        /// Finds the user by name and overwrites name, mobile and branch. It also sets status true
        /// and CPNL false. The application link is then updated or added, and the role actions are
        /// applied. Returns 1 when Update reports success, otherwise 0. The role step runs either
        /// way.
        /// </summary>
        public static long UpdateUserinfo(string userName,string fullName, string mobile, int userType,long branchID,long RolID,int App_id,decimal Discount)
        {
            UserController UserController = new UserController();
            SecurityDataLayer.User usr = UserController.SelectByUserName(userName);

            usr.Usr_User_Name = userName;
            usr.Usr_Full_Name = fullName;
            usr.Usr_Mobile = mobile;
            usr.Usr_Status = true;
            usr.Usr_CPNL = false;
            usr.FK_Branch_ID = branchID;
            var userApp = usr.User_Application.Where(u => u.FK_App_ID == ApplicationID && u.User_App_Status == true && u.FK_User_ID== usr.Usr_ID).ToList();

            // When active links for the current application exist, each one is rewritten through a
            // new object that carries its own User_App_ID. Otherwise a single new link is added to
            // the user.
            if (usr.User_Application.Where(u => u.FK_App_ID == ApplicationID && u.User_App_Status == true && u.FK_User_ID == usr.Usr_ID).ToList().Count > 0)
            {
                foreach (SecurityDataLayer.User_Application u in userApp)
                {
                    UserController.UpdateUserApplication(new SecurityDataLayer.User_Application { User_App_ID = u.User_App_ID, FK_App_ID = ApplicationID, User_App_Status = true, Fk_User_Type_ID = userType, User_Discount = Discount, FK_User_ID=usr.Usr_ID });
                }
             
                
            }
            else { usr.User_Application.Add(new SecurityDataLayer.User_Application { FK_App_ID = ApplicationID, User_App_Status = true, Fk_User_Type_ID = userType, User_Discount = Discount ,FK_User_ID= usr.Usr_ID }); }
             
                bool result = UserController.Update(usr);
                UserController.Save();


                // Role actions use the App_id argument, not the session's ApplicationID used for
                // the link above.
                UpdateUserActionByRoleID(RolID, usr.Usr_ID, App_id);
            if(result)
            return 1;
            else return 0;
        }
        /// <summary>
        /// Same flow as the name-based overload, but it finds the user by ID and overwrites the
        /// email only when userEmail is not null.
        /// </summary>
        public static long UpdateUserinfo(long UserID, string userName, string fullName, string mobile, int userType, long branchID, long RolID, int App_id, decimal Discount, string userEmail = null)
        {
            UserController UserController = new UserController();
            SecurityDataLayer.User usr = UserController.SelectByID(UserID);

            usr.Usr_User_Name = userName;
            usr.Usr_Full_Name = fullName;
            usr.Usr_Mobile = mobile;
            usr.Usr_Status = true;
            usr.Usr_CPNL = false;
            usr.FK_Branch_ID = branchID;
            if (userEmail != null)
                usr.Usr_Email = userEmail;

            var userApp = usr.User_Application.Where(u => u.FK_App_ID == ApplicationID && u.User_App_Status == true && u.FK_User_ID == usr.Usr_ID).ToList();

            if (usr.User_Application.Where(u => u.FK_App_ID == ApplicationID && u.User_App_Status == true && u.FK_User_ID == usr.Usr_ID).ToList().Count > 0)
            {
                foreach (SecurityDataLayer.User_Application u in userApp)
                {
                    UserController.UpdateUserApplication(new SecurityDataLayer.User_Application { User_App_ID = u.User_App_ID, FK_App_ID = ApplicationID, User_App_Status = true, Fk_User_Type_ID = userType, User_Discount = Discount, FK_User_ID = usr.Usr_ID });
                }


            }
            else { usr.User_Application.Add(new SecurityDataLayer.User_Application { FK_App_ID = ApplicationID, User_App_Status = true, Fk_User_Type_ID = userType, User_Discount = Discount, FK_User_ID = usr.Usr_ID }); }

            bool result = UserController.Update(usr);
            UserController.Save();


            UpdateUserActionByRoleID(RolID, usr.Usr_ID, App_id);
            if (result)
                return 1;
            else return 0;
        }   
        /// <summary>
        /// Sets a new 6-digit numeric password and a fresh salt, saves them, and returns the plain
        /// password. Nothing is sent by SMS here. The salt is passed to ComputeHash as ASCII bytes.
        /// </summary>
        public  static string ResetPassword(SecurityDataLayer.User User)
        {
           UserController UserController = new UserController();
           var pass = SecurityHash.SecurityHash.GenerateRandomNumuricPassword(6);
           string saltedPass = SecurityHash.SecurityHash.GenerateRandomPassword(6);

            User.Usr_Salt = saltedPass;
            User.Usr_Password = SecurityHash.SecurityHash.ComputeHash(pass, User.Usr_User_Name, "MD5", Encoding.ASCII.GetBytes(saltedPass));

             UserController.Update(User);
             UserController.Save();
            return pass;
        }
        public static SecurityDataLayer.User GetUserByUsr_ID(long Usr_ID)
        {
            UserController UserController = new UserController();
           return  UserController.SelectByID(Usr_ID);
        }

        /// <summary>
        /// Checks the old password against the stored salt and hash. On a mismatch it throws before
        /// anything is saved. The new salt and hash are computed up front but applied only after
        /// verification, so the method either returns true or throws.
        /// </summary>
        public static bool ChangeUserPassword(SecurityDataLayer.User user,string oldPassword, string newPassword)
        {
            UserController UserController = new UserController();
                 
                var saltedPass = SecurityHash.SecurityHash.GenerateRandomPassword(6);
                var newPass = SecurityHash.SecurityHash.ComputeHash(newPassword, user.Usr_User_Name, "MD5", Encoding.UTF8.GetBytes(saltedPass));

                bool verifed = SecurityHash.SecurityHash.VerifyHash(oldPassword, user.Usr_User_Name, user.Usr_Salt, "MD5", user.Usr_Password);//old_password
                if (verifed)
                {
                    user.Usr_Password = newPass;
                    user.Usr_Salt = saltedPass;

                }
                else
                    throw new Exception("old password is incorrect");

                UserController.Update(user);
                UserController.Save();
            return true;
        }
        /// <summary>
        /// appID defaults to 6 when the caller omits it. The same default applies in
        /// GetUsersByBranch.
        /// </summary>
        public static List<SecurityDataLayer.User> GetCashierUsersByBranch(long branchID, long appID = 6)
        {
            UserController UserController = new UserController();
            return UserController.SelectAllCashierByBranchID(branchID, appID).ToList();
        }
        /// <summary>
        /// Delegates straight to the controller by user name. No session snapshot is changed, so a
        /// signed-in user's DisCount stays as it was at login.
        /// </summary>
        public static void UpdateDiscountByUserName(string UserName,decimal DisCount)
        {
            UserController UserController = new UserController();
            UserController.UpdateUserDiscount(UserName, DisCount);
        }
        /// <summary>
        /// Upserts an active user action for each action of the role under App_id. Existing actions
        /// not in the role are not touched by this loop.
        /// </summary>
        private static void UpdateUserActionByRoleID(long RoleId, long UserID, int App_id)
        {
            var roleController = new RoleController();
            var usrController = new UserController();
            ICollection<SecurityDataLayer.Role_Action> roleActions = roleController.SelecRolActiontByID(RoleId, App_id);
            
            SecurityDataLayer.User_Action userAction;
            foreach (SecurityDataLayer.Role_Action item in roleActions)
            {
                userAction = new SecurityDataLayer.User_Action()
                {
                    FK_Action_ID = item.FK_Action_ID,
                    FK_Usr_ID = UserID,
                    FK_App_ID = App_id,
                    Usr_Action_Status = true
                };
                if (usrController.ChickIfUserActionInExist(UserID, item.FK_Action_ID, App_id))
                    usrController.UpdateUserActionRole(userAction);
                else
                    usrController.AddUserAction(userAction);

            }

        }

        /// <summary>
        /// Looks up the user by name to get the ID. The name must exist, because user.Usr_ID is
        /// read without a null check.
        /// </summary>
        public static bool DeleteUser(string userName)
        {
            var usrController = new UserController();
            SecurityDataLayer.User user = usrController.SelectByUserName(userName);
            var result = usrController.DeleteUser(user.Usr_ID);
            return result;
        }

        public static bool TransfaerUser(string userName, long BranchID)
        {
            var usrController = new UserController();
            var result = usrController.TransfareUser(userName, BranchID);
            return result;
        }

        /// <summary>
        /// Sends the user name and password as plain text in an en-US message. Any exception from
        /// sending is caught and ignored.
        /// </summary>
        private static void SendSmsMessage(string username, string password, string mobile)
        {
            string msgText = "UserName :" + username +" \nPassword:"+ password;
            try
            {
                CommonFunctions.SendSMS(msgText, mobile, "en-US");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The ToList calls here and below return materialized lists rather than deferred queries.
        /// </summary>
        public static List<SecurityDataLayer.Branch> BranchesList(long orgID)
        {
            BranchController branchController = new BranchController();

            return branchController.SelectAllBranchByOrgID(orgID).ToList();
        }

        public static SecurityDataLayer.Branch GetCurrentUserBranch(long Branch_ID)
        {
            BranchController branchController = new BranchController();
            return branchController.SelectByID(Branch_ID);
        }

        public static List<SecurityDataLayer.Organization> OrganizationsLsit()
        {
            OrganizationController organizationController = new OrganizationController();

            return organizationController.SelectAll().ToList();
        }

        public static List<SecurityDataLayer.User_Type> UserTypesList()
        {
          UserController   userController = new UserController();
            return userController.SelectAllUserTypes().ToList();
        }

        public static List<SecurityDataLayer.User> GetUsersByBranch(long branchID, long appID = 6)
        {
            UserController UserController = new UserController();
            return UserController.SelectAllByBranchID(branchID, appID).ToList();
        }
        public SecurityDataLayer.User GetUserInfoByID(long id)
        {
            UserController UserController = new UserController();
            return UserController.SelectByID(id);
        }

        /// <summary>
        /// Upserts one user action with the given status, so false can turn off an existing action.
        /// Any exception is caught and reported as false.
        /// </summary>
        public static bool UserActionupdated(long UserId, long ActionId, long AppID, bool Status)
        {
            try
            {
                UserController usrController = new UserController();
                SecurityDataLayer.User_Action userAction = new SecurityDataLayer.User_Action()
                {
                    FK_Action_ID = ActionId,
                    FK_App_ID = AppID,
                    FK_Usr_ID = UserId,
                    Usr_Action_Status = Status
                };
                if (usrController.ChickIfUserActionInExist(UserId, ActionId, AppID))
                    usrController.UpdateUserActionRole(userAction);
                else
                    usrController.AddUserAction(userAction);
                return true;
            }
            catch { return false; }
        }


    }
}
