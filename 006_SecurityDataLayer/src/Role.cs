/*
 * Record for a role with a long id, a name and a three-state status, holding sets of Role_Action
 * and User_Role links that start empty.
 */
namespace SecurityDataLayer
{
    using System;
    using System.Collections.Generic;
    
    public partial class Role
    {
        public Role()
        {
            this.Role_Action = new HashSet<Role_Action>();
            this.User_Role = new HashSet<User_Role>();
        }
    
        public long Rol_ID { get; set; }
        public string Rol_Name { get; set; }
        public Nullable<bool> Rol_Status { get; set; }
    
        public virtual ICollection<Role_Action> Role_Action { get; set; }
        public virtual ICollection<User_Role> User_Role { get; set; }
    }
}
