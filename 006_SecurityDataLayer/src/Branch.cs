/*
 * Record for one branch with a code, a name, optional location, organization, sector and
 * work-field ids, a status and a main-branch flag, with references to its sector, organization and
 * work field and with application, user-link and user sets.
 */
namespace SecurityDataLayer
{
    using System;
    using System.Collections.Generic;
    
    public partial class Branch
    {
        public Branch()
        {
            this.Branch_Application = new HashSet<Branch_Application>();
            this.User_Branch = new HashSet<User_Branch>();
            this.Users = new HashSet<User>();
        }
    
        public long Branch_ID { get; set; }
        public string Branch_Code { get; set; }
        public string Branch_Name { get; set; }
        /// <summary>
        /// Country and city are stored only as ids; unlike Organization, Branch has no City or
        /// Country reference property.
        /// </summary>
        public Nullable<int> FK_Country_ID { get; set; }
        public Nullable<int> FK_City_ID { get; set; }
        public Nullable<long> FK_Org_ID { get; set; }
        public Nullable<bool> Branch_Status { get; set; }
        public Nullable<int> FK_Sector_ID { get; set; }
        public string Fk_Branch_Reference { get; set; }
        /// <summary>
        /// Null here is neither main nor non-main, so a test such as Branch_IsMain == true treats
        /// null as false.
        /// </summary>
        public Nullable<bool> Branch_IsMain { get; set; }
        public Nullable<int> FK_Work_Field_ID { get; set; }
    
        public virtual Sector Sector { get; set; }
        public virtual Organization Organization { get; set; }
        public virtual ICollection<Branch_Application> Branch_Application { get; set; }
        public virtual Work_Field Work_Field { get; set; }
        public virtual ICollection<User_Branch> User_Branch { get; set; }
        public virtual ICollection<User> Users { get; set; }
    }
}
