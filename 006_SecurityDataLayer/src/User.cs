/*
 * Record for one user account with names, email and mobile, stored salt and password strings,
 * status, admin and confirmation flags, codes and expiry times, an optional branch id and
 * reference, and link sets to branches, actions, roles and applications.
 */
namespace SecurityDataLayer
{
    using System;
    using System.Collections.Generic;
    
    public partial class User
    {
        public User()
        {
            // The four link sets start empty, so a new User can receive links without null checks.
            this.User_Branch = new HashSet<User_Branch>();
            this.User_Action = new HashSet<User_Action>();
            this.User_Role = new HashSet<User_Role>();
            this.User_Application = new HashSet<User_Application>();
        }
    
        public long Usr_ID { get; set; }
        public string Usr_Full_Name { get; set; }
        public string Usr_User_Name { get; set; }
        public string Usr_Salt { get; set; }
        public string Usr_Password { get; set; }
        public Nullable<bool> Usr_Status { get; set; }
        public Nullable<bool> Usr_CPNL { get; set; }
        public string Usr_Confirm_Code { get; set; }
        /// <summary>
        /// This single optional branch id sits beside the User_Branch set, so a user can hold one
        /// branch here and further ones through links.
        /// </summary>
        public Nullable<long> FK_Branch_ID { get; set; }
        public string Usr_Email { get; set; }
        public string Usr_Mobile { get; set; }
        public Nullable<bool> Usr_Admin { get; set; }
        public Nullable<System.DateTime> Usr_PasswordExpire { get; set; }
        public string User_Pin { get; set; }
        public Nullable<bool> User_SecondConfirm { get; set; }
        public Nullable<System.DateTime> User_ConfirmExpiration { get; set; }
    
        public virtual Branch Branch { get; set; }
        public virtual ICollection<User_Branch> User_Branch { get; set; }
        public virtual ICollection<User_Action> User_Action { get; set; }
        public virtual ICollection<User_Role> User_Role { get; set; }
        public virtual ICollection<User_Application> User_Application { get; set; }
    }
}
