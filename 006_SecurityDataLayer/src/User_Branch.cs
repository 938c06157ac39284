/*
 * Link record tying a user to a branch by optional ids, with a status and references to the Branch
 * and the User.
 */
namespace SecurityDataLayer
{
    using System;
    
    public partial class User_Branch
    {
        public long Usr_Branch_ID { get; set; }
        public Nullable<long> FK_Usr_ID { get; set; }
        public Nullable<long> FK_Branch_ID { get; set; }
        public Nullable<bool> Usr_Branch_Status { get; set; }
    
        public virtual Branch Branch { get; set; }
        public virtual User User { get; set; }
    }
}
