/*
 * Link record pairing one branch with one application by required long ids, holding a status plus
 * a registration date and trial and trial-block values for that pairing.
 */
namespace SecurityDataLayer
{
    using System;
    
    public partial class Branch_Application
    {
        public long Brnch_Sys_ID { get; set; }
        public long FK_Branch_ID { get; set; }
        public long FK_App_ID { get; set; }
        public Nullable<bool> Brnch_App_Status { get; set; }
        public Nullable<System.DateTime> Org_RegisterDate { get; set; }
        public Nullable<bool> Org_TrialBlock { get; set; }
        public Nullable<bool> Org_IsTrial { get; set; }
    
        public virtual Application Application { get; set; }
        public virtual Branch Branch { get; set; }
    }
}
