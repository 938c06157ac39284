/*
 * Record for one organization with a code, a name, registration and tax numbers, optional ids for
 * nationality, work field, parent, business sector, country, city and one more organization, plus
 * status and trial values, with references to its business sector, city, country and work field
 * and sets of configuration values, branches and per-user-type limits.
 */
namespace SecurityDataLayer
{
    using System;
    using System.Collections.Generic;
    
    public partial class Organization
    {
        public Organization()
        {
            this.Organization_Cofigration = new HashSet<Organization_Cofigration>();
            this.Branches = new HashSet<Branch>();
            this.Organization_UserType_Count = new HashSet<Organization_UserType_Count>();
        }
    
        public long Org_ID { get; set; }
        public string Org_Code { get; set; }
        public string Org_Name { get; set; }
        public Nullable<int> FK_Org_Nationality_ID { get; set; }
        public string Org_Commercial_Register { get; set; }
        public string Org_Tax_File_No { get; set; }
        /// <summary>
        /// Unlike the other id fields here, this one has no ID suffix, and it is an int, which
        /// matches Work_Field_ID.
        /// </summary>
        public Nullable<int> FK_Work_Field { get; set; }
        /// <summary>
        /// The two optional long ids FK_Parent_Org_ID and FK_Org_ID have no matching reference
        /// property on this class.
        /// </summary>
        public Nullable<long> FK_Parent_Org_ID { get; set; }
        public Nullable<int> FK_BusSector_ID { get; set; }
        public Nullable<int> FK_Country_ID { get; set; }
        public Nullable<int> FK_City_ID { get; set; }
        public Nullable<bool> Org_Status { get; set; }
        public string Fk_Company_Reference { get; set; }
        public Nullable<System.DateTime> Org_RegisterDate { get; set; }
        public Nullable<bool> Org_TrialBlock { get; set; }
        public Nullable<bool> Org_IsTrial { get; set; }
        public Nullable<long> FK_Org_ID { get; set; }
    
        public virtual BusinessSector BusinessSector { get; set; }
        public virtual City City { get; set; }
        public virtual Country Country { get; set; }
        public virtual ICollection<Organization_Cofigration> Organization_Cofigration { get; set; }
        public virtual Work_Field Work_Field { get; set; }
        public virtual ICollection<Branch> Branches { get; set; }
        public virtual ICollection<Organization_UserType_Count> Organization_UserType_Count { get; set; }
    }
}
