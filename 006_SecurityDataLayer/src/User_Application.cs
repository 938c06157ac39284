/*
 * Link record tying a user to an application by optional ids, with a user type id, status and
 * online flags, an optional decimal discount, and references to the User_Type, Application and
 * User.
 */
namespace SecurityDataLayer
{
    using System;
    
    public partial class User_Application
    {
        public long User_App_ID { get; set; }
        public Nullable<long> FK_User_ID { get; set; }
        public Nullable<long> FK_App_ID { get; set; }
        public Nullable<bool> User_App_Status { get; set; }
        public Nullable<bool> User_App_Online { get; set; }
        public Nullable<long> Fk_User_Type_ID { get; set; }
        public Nullable<decimal> User_Discount { get; set; }
    
        public virtual User_Type User_Type { get; set; }
        public virtual Application Application { get; set; }
        public virtual User User { get; set; }
    }
}
