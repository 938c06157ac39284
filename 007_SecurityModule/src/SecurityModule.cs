/*
 * Holds the signed-in user's profile, permitted actions, applications and branches, and answers
 * permission checks by action name against the actions of SecurityModuleWeb.CurrentUser. A failed
 * check registers an unknown action name under the current application and raises AccessDenied; a
 * passing check raises AccessGranted. Password changes verify the old password's hash before
 * storing a new hash with a fresh salt. Confirmation codes are random four-digit numbers that are
 * sent by SMS, stored encrypted, and reissued only after 24 hours unless a resend is requested.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SecurityBusinessControllers;
using SecurityDataLayer;
using System.Web;
using System.Security.Cryptography;
using System.Linq;
using Action = SecurityModule.BusinessClasses.Action;
using Application = SecurityModule.BusinessClasses.Application;
using Branch = SecurityModule.BusinessClasses.Branch;
using User_Type = SecurityModule.BusinessClasses.User_Type;

namespace SecurityModule
{
    [Serializable]
    public class UserInformation
    {
        //---Properties---
        public long UserID { get; set; }
        public string UserName { get; set; }
        public string FullName { get; set; }
        public decimal DisCount { get; set; }
        public string Email { get; set; }
        public ICollection<Action> UserActions { get; internal set; }
        public ICollection<Application> UserApplications { get; internal set; }
        public ICollection<Branch> UserBranches { get; internal set; }
        public Branch UserBranch { get; internal set; }
        public bool? IsAdministrator { get; internal set; }
        //---Methods----
        public bool CheckPermission(string actionName, bool fireEvent = true)
        {
            // The check reads SecurityModuleWeb.CurrentUser, not this instance, so calling it on
            // any UserInformation object tests the current user.
            if (SecurityModuleWeb.CurrentUser.UserActions.Any(a => a.Action_Name == actionName))
            {
                if (fireEvent)
                    OnAccessGranted(actionName);
                return true;
            }
            // An action name that is not yet known is inserted as active for the current
            // application, so later calls find it and do not insert it again; the call still
            // returns false.
            ActionController actionController = new ActionController();
            if (actionController.SearchActionName(actionName, SecurityModuleWeb.ApplicationID) == null)
            {
                actionController.Add(new SecurityDataLayer.Action() { Action_Name = actionName, FK_App_ID = SecurityModuleWeb.ApplicationID, Action_Status = true });
                actionController.Save();
            }
            if (fireEvent)
                OnAccessDenied(actionName);
            return false;
        }

        public User_Type UserType { get; internal set; }

        internal void OnSignIn()
        {

        }

        internal void OnSignOut()
        {


        }
        //----Events---

        /// <summary>
        /// Fires when a user attempts to access a denied currentResource.
        /// </summary>
        public event PermissionHandler AccessDenied
        {
            add
            {
                _eventHandlerDenied += value;
            }
            remove
            {
                _eventHandlerDenied -= value;
            }
        }

        /// <summary>
        /// The add and remove accessors let the backing delegate carry NonSerialized, so
        /// AccessDenied subscribers are not serialized with the user.
        /// </summary>
        [NonSerialized()]
        private PermissionHandler _eventHandlerDenied;

        /// <summary>
        /// Fires when a user successfully accesses an allowed currentResource
        /// </summary>
        public event PermissionHandler AccessGranted;

        private void OnAccessDenied(string actionName)
        {
            if (_eventHandlerDenied != null)
            {
                // A denied action is not among the user's actions: it is read from the application's.
                var action = new ActionController().SearchActionName(actionName, SecurityModuleWeb.ApplicationID);
                // The data-layer record is copied field by field into a business Action for the
                // event arguments.
                _eventHandlerDenied(this, new PermissionStateEventArgs(new Action()
                {
                    Action_ID = action.Action_ID,
                    Action_Name = action.Action_Name,
                    Action_Description = action.Action_Description,
                    Action_Status = action.Action_Status,
                    FK_Action_Cate_ID = action.FK_Action_Cate_ID,
                    FK_App_ID = action.FK_App_ID
                }));
            }
        }

        private void OnAccessGranted(string actionName)
        {
            // The event arguments hold the first of the user's actions whose name and application
            // both match, or null if the name matched only under another application.
            if (SecurityModuleWeb.CurrentUser.AccessGranted != null)
                SecurityModuleWeb.CurrentUser.AccessGranted(this, new PermissionStateEventArgs(SecurityModuleWeb.CurrentUser.UserActions.FirstOrDefault(a => a.Action_Name == actionName && a.FK_App_ID == SecurityModuleWeb.ApplicationID)));
        }

        /// <summary>
        /// User Defined Code to Generate
        /// </summary>
        public string ConfirmCode { get; internal set; }
        private static readonly RandomNumberGenerator rnd = RandomNumberGenerator.Create();

        /// <summary>
        /// Rejection sampling: draws that are at or above limit, the largest multiple of range, are
        /// drawn again, so each remainder is equally likely. For (1111, 9999), range is 8888 and
        /// the result lies between 1111 and 9998, because maxValue is exclusive.
        /// </summary>
        private static int NextCode(int minValue, int maxValue)
        {
            byte[] buffer = new byte[4];
            uint range = (uint)(maxValue - minValue);
            uint limit = uint.MaxValue - uint.MaxValue % range;
            uint value;
            do
            {
                rnd.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            return (int)(minValue + value % range);
        }

        public bool ChangePassword(string oldPassword, string newPassword)
        {

            BusinessController.UserController userController = new BusinessController.UserController();
            var user = userController.SelectByID(SecurityModuleWeb.CurrentUser.UserID);

            // The new salt is a random six-character string, and the new hash is built from it
            // before the old password is checked against the stored salt.
            var pass = SecurityHash.SecurityHash.GenerateRandomPassword(6);
            var newHash = SecurityHash.SecurityHash.ComputeHash(newPassword, user.Usr_User_Name, "MD5", Encoding.UTF8.GetBytes(pass));
            var verify = SecurityHash.SecurityHash.VerifyHash(oldPassword, user.Usr_User_Name, user.Usr_Salt, "MD5", user.Usr_Password);

            if (verify)
            {
                user.Usr_Password = newHash;
                user.Usr_Salt = pass;

            }
            else
            {
                // A wrong old password throws before Update, so the stored hash and salt stay
                // unchanged.
                throw new Exception("old password is incorrect");
            }

            userController.Update(user);
            userController.Save();
            return true;
        }


        public void GenerateConfirmCode(bool resend = false)
        {
            BusinessController.UserController userController = new BusinessController.UserController();
            var user = userController.SelectByID(SecurityModuleWeb.CurrentUser.UserID);
            // A user with no expiration gets the current time, so the check below passes and a
            // first code is issued.
            if (!user.User_ConfirmExpiration.HasValue)
                user.User_ConfirmExpiration = DateTime.Now;

            // A resend always replaces the code and restarts the 24-hour window.
            if (resend)
            {
                UpdateConfirmation(userController, user);
                return;
            }


            // Without a resend, a new code is issued only once the old one has expired; otherwise
            // nothing is sent or saved.
            if (DateTime.Now >= user.User_ConfirmExpiration.Value)
            {
                UpdateConfirmation(userController, user);
            }
        }
        private void UpdateConfirmation(BusinessController.UserController userController, User user)
        {
            int rn = NextCode(1111, 9999);
            // Only the encrypted code is stored in the user record, while the SMS and
            // CurrentUser.ConfirmCode carry the plain number.
            user.Usr_Confirm_Code = SecurityHash.SecurityEncryptDecrypt.Encrypt(rn.ToString());
            user.User_ConfirmExpiration = DateTime.Now.AddHours(24);
            CommonFunctions.SendSMS("ConfirmCode=" + rn, user.Usr_Mobile, "ar");
            SecurityModuleWeb.CurrentUser.ConfirmCode = rn.ToString();
            userController.Update(user);
            userController.Save();
        }
    }

    /// <summary>
    /// Signature shared by the AccessDenied and AccessGranted events.
    /// </summary>
    public delegate void PermissionHandler(object sender, PermissionStateEventArgs e);

    enum SmsResponse
    {
        WrongUsername,
        WrongPassword,
        ServerError,
        TriesLimitReach,
        Suspended,
        Sent,
        NoNumbers,
        NoMessage,
        WrongSenderNumber,
        UnActiveSender,
        BadKeywords,
        NoBalance,
        WrongDate,
        WrongTime,

    }
}
