/*
 * Link record tying an action to a user within an application by optional ids, with its own status
 * and references to the Action, Application and User.
 */
namespace SecurityDataLayer
{
    using System;
    
    public partial class User_Action
    {
        public long Usr_Action_ID { get; set; }
        public Nullable<long> FK_Action_ID { get; set; }
        public Nullable<long> FK_App_ID { get; set; }
        public Nullable<long> FK_Usr_ID { get; set; }
        public Nullable<bool> Usr_Action_Status { get; set; }
    
        public virtual Action Action { get; set; }
        public virtual Application Application { get; set; }
        public virtual User User { get; set; }
    }
}
