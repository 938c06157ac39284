/*
 * Record for one action with a long id, a name, optional category and application ids, two
 * descriptions and a three-state status, linked to sets of role and user link records.
 */
namespace SecurityDataLayer
{
    using System;
    using System.Collections.Generic;
    
    public partial class Action
    {
        public Action()
        {
            // Both link sets start empty, so links can be added to a new Action without a null
            // check.
            this.Role_Action = new HashSet<Role_Action>();
            this.User_Action = new HashSet<User_Action>();
        }
    
        public long Action_ID { get; set; }
        public string Action_Name { get; set; }
        public Nullable<long> FK_Action_Cate_ID { get; set; }
        public Nullable<long> FK_App_ID { get; set; }
        public string Action_Description { get; set; }
        public Nullable<bool> Action_Status { get; set; }
        public string Action_Description_En { get; set; }
    
        public virtual Action_Category Action_Category { get; set; }
        public virtual Application Application { get; set; }
        public virtual ICollection<Role_Action> Role_Action { get; set; }
        public virtual ICollection<User_Action> User_Action { get; set; }
    }
}
