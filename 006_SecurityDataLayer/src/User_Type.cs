/*
 * Record for a user type within an application, with a long id, an optional application id, a
 * name, a status and an optional reference id, plus sets of per-organization limits and
 * user-application links.
 */
namespace SecurityDataLayer
{
    using System;
    using System.Collections.Generic;
    
    public partial class User_Type
    {
        public User_Type()
        {
            this.Organization_UserType_Count = new HashSet<Organization_UserType_Count>();
            this.User_Application = new HashSet<User_Application>();
        }
    
        public long User_Type_ID { get; set; }
        public Nullable<long> Fk_App_ID { get; set; }
        public string User_Type_Name { get; set; }
        public Nullable<bool> Type_Status { get; set; }
        /// <summary>
        /// Ref_ID has no matching reference property on this class.
        /// </summary>
        public Nullable<long> Ref_ID { get; set; }
    
        public virtual ICollection<Organization_UserType_Count> Organization_UserType_Count { get; set; }
        public virtual ICollection<User_Application> User_Application { get; set; }
        public virtual Application Application { get; set; }
    }
}
