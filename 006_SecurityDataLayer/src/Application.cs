/*
 * Record for one application with a long id, a name, an optional int type id and a three-state
 * status, with a reference to an Application_Type and six collections of related records.
 */
namespace SecurityDataLayer
{
    using System;
    using System.Collections.Generic;
    
    public partial class Application
    {
        public Application()
        {
            // All six collections start as empty HashSets, so adding an element equal to one
            // already present leaves the set unchanged instead of storing it twice.
            this.User_Type = new HashSet<User_Type>();
            this.Actions = new HashSet<Action>();
            this.Branch_Application = new HashSet<Branch_Application>();
            this.Role_Action = new HashSet<Role_Action>();
            this.User_Action = new HashSet<User_Action>();
            this.User_Application = new HashSet<User_Application>();
        }
    
        public long App_ID { get; set; }
        public string App_Name { get; set; }
        /// <summary>
        /// The type id is an int, not a long, which matches App_Type_ID on Application_Type.
        /// </summary>
        public Nullable<int> FK_App_Type_ID { get; set; }
        public Nullable<bool> App_Status { get; set; }
    
        public virtual Application_Type Application_Type { get; set; }
        public virtual ICollection<User_Type> User_Type { get; set; }
        public virtual ICollection<Action> Actions { get; set; }
        public virtual ICollection<Branch_Application> Branch_Application { get; set; }
        public virtual ICollection<Role_Action> Role_Action { get; set; }
        public virtual ICollection<User_Action> User_Action { get; set; }
        public virtual ICollection<User_Application> User_Application { get; set; }
    }
}
