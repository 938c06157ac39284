/*
 * Record giving an optional maximum count for one organization and one user type, with references
 * to both the User_Type and the Organization.
 */
namespace SecurityDataLayer
{
    using System;
    
    public partial class Organization_UserType_Count
    {
        public long Org_UserType_ID { get; set; }
        public Nullable<long> FK_Org_ID { get; set; }
        public Nullable<long> FK_UserType_ID { get; set; }
        public Nullable<int> Org_UserType_MaxCount { get; set; }
    
        public virtual User_Type User_Type { get; set; }
        public virtual Organization Organization { get; set; }
    }
}
