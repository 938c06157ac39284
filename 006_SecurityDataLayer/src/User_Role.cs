/*
 * Link record tying a user to a role by optional ids, with references to the Role and the User and
 * no status field.
 */
namespace SecurityDataLayer
{
    using System;
    
    public partial class User_Role
    {
        public long Usr_Rol_ID { get; set; }
        public Nullable<long> FK_Usr_ID { get; set; }
        public Nullable<long> FK_Rol_ID { get; set; }
    
        public virtual Role Role { get; set; }
        public virtual User User { get; set; }
    }
}
