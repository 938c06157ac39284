using System;
using System.Linq;
using System.Web;
using BusinessController;
using SecurityDataLayer;
using SecurityHash;
using SDataLayer = SecurityDataLayer;

namespace SecurityModule
{
    /// <summary>
    /// Purpose of this class is saving boilerplate code in identity proof operations and operations that is related to identity validation.
    /// </summary>
    internal class AuthenticateUser : IDisposable
    {
        #region Members
        private string userName;
        private string password;
        #endregion

        #region Memory Management
        public void Dispose()
        {
            if (controller != null)
            {
                controller.Dispose();
                controller = null;
            }
        }

        #endregion

        /// <summary>
        /// Controller for system user and workflow user
        /// </summary>
        private UserController controller = new UserController();

        /// <summary>
        /// Set username and password
        /// </summary>
        /// <param name="userName">user name value</param>
        /// <param name="password">password value</param>
        public AuthenticateUser(string userName, string password)
        {
            this.userName = userName;
            this.password = password;
        }

        /// <summary>
        /// Verify user's authenticity manually by database.
        /// Never use Login methods in here for to avoid circiular referance
        /// </summary>
        /// <param name="validateWithSystems">if true validate in system tables</param>
        /// <returns>return true if identity and username and password pairs matches</returns>
        public bool Validate(bool validateWithSystems = true)
        {
            User user = controller.GetUserByUserNameOrEmail(this.userName);

            // if user is null no need to validate
            if (user != null)
            {
                if (validateWithSystems)
                {
                    // Find System and if system exists and status is approved, exit from loop
                    if (!user.User_Application.Any(a => a.FK_App_ID == SecurityModuleWeb.ApplicationID && (bool?)a.User_App_Status == true))
                    {
                        this.Message = "User name or password pairs incorrect !";
                        return false;
                    }

                    if (this.controller.IsTrailEnded(user.FK_Branch_ID.Value, SecurityModuleWeb.ApplicationID, 14))
                    {
                        this.Message = "Trial period has been expired !";
                        return false;
                    }
                }

                //Alloc Hash Salt PWD
                string salt = user.Usr_Salt;
                string hashedPWD = user.Usr_Password;

                // Verify
                bool res = SecurityHash.SecurityHash.VerifyHash(
                    password,
                    user.Usr_User_Name,
                    salt,
                    "MD5",
                    hashedPWD);

                if (res)
                {
                    try
                    {
                        controller.SetOnlineStatus(user.Usr_ID, SecurityModuleWeb.ApplicationID, true);
                        SignedUser = user;
                        UserType = user.User_Application.FirstOrDefault(a => a.FK_App_ID == SecurityModuleWeb.ApplicationID && (bool?)a.User_App_Status == true).User_Type;
                    }
                    catch (Exception)
                    {/* Do nothing to avoide lock of applicaiton*/}
                }

                return res;
            }
            else
            {
                // there is no user logged
                this.Message = "User name or password pairs incorrect !";
                return false;
            }
        }

        /// <summary>
        /// User that logged into the system, kept for the thread of the request that set it
        /// </summary>
        [field: ThreadStatic]
        public static SDataLayer.User LoggedUser { get; set; }

        #region Static methods

        /// <summary>
        /// Renew password of the user found by the given mobile number
        /// </summary>
        /// <param name="mobile">user name or e-mail of the user</param>
        /// <param name="useExpiredPassword">Renew only when the current password has expired</param>
        /// <param name="reGenerate">Regenerates in every call. used for password reset</param>
        /// <returns>The new password, or an empty string when it was not renewed.</returns>
        public static string GenerateRandomPassword(string mobile, bool useExpiredPassword = false, bool reGenerate = false)
        {
            UserController controller = new UserController();
            SDataLayer.User user = (SDataLayer.User)controller.GetUserByUserNameOrEmail(mobile);
            if (user == null)
            {
                throw new Exception("Invalid mobile number");
            }

            // Logged user must be set in any method so as to audit section catch records
            AuthenticateUser.LoggedUser = user;

            string rndPWD = SecurityHash.SecurityHash.GenerateRandomNumuricPassword(4);

            if (!useExpiredPassword)
            {
                // Renew password between global date time configuration variables
                return UpdatePassword(controller, user, rndPWD);
            }
            else
            {
                if (!reGenerate)
                {// If it is not newly created, check whether password is expired

                    // A user without an expiry date never had a one-time password: one is made, or the SMS would carry none.
                    if (user.Usr_PasswordExpire == null || DateTime.Now >= user.Usr_PasswordExpire.Value)
                    {
                        return UpdatePassword(controller, user, rndPWD);
                    }
                }
                else
                {
                    return UpdatePassword(controller, user, rndPWD);
                }
            }
            return string.Empty;
        }

        private static string UpdatePassword(UserController controller, SDataLayer.User user, string rndPWD)
        {
            // Encrypt password
            string Salt = SecurityHash.SecurityHash.GenerateRandomPassword(6);
            string Password = SecurityHash.SecurityHash.ComputeHash(rndPWD, user.Usr_User_Name, "MD5", System.Text.Encoding.UTF8.GetBytes(Salt));

            // Set Random password and set PasswordExpire now
            user.Usr_Salt = Salt;
            user.Usr_Password = Password;
            user.User_Pin = SecurityHash.SecurityEncryptDecrypt.Encrypt(rndPWD);
            user.Usr_PasswordExpire = DateTime.Now.AddHours(24);

            // Save changes
            controller.Update(user);
            controller.Save();

            AuthenticateUser.LoggedUser = user;
            return rndPWD;
        }

        #endregion

        /// <summary>
        /// return type of the user.
        /// </summary>
        public User_Type UserType { get; private set; }

        /// <summary>
        /// Response sign that comes from validate method
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// Get signed user after validation.
        /// </summary>
        public SDataLayer.User SignedUser { get; set; }
    }
}
