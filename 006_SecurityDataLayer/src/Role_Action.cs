/*
 * Link record tying an action to a role within an application, all by optional ids, with its own
 * status and references to the Action, Application and Role.
 */
namespace SecurityDataLayer
{
    using System;
    
    public partial class Role_Action
    {
        public long Grp_Action_ID { get; set; }
        public Nullable<long> FK_Action_ID { get; set; }
        public Nullable<long> FK_Rol_ID { get; set; }
        public Nullable<long> FK_App_ID { get; set; }
        public Nullable<bool> Grp_Action_Status { get; set; }
    
        public virtual Action Action { get; set; }
        public virtual Application Application { get; set; }
        public virtual Role Role { get; set; }
    }
}
