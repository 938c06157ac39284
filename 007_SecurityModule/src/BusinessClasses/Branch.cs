/*
 * Serializable data record for a branch: code and name, optional country, city, organization,
 * sector and work-field ids, plus status and main-branch flags.
 */
using System;

namespace SecurityModule.BusinessClasses
{
    [Serializable]
    public class Branch
    {
        public long Branch_ID { get; set; }

        public string Branch_Code { get; set; }

        public string Branch_Name { get; set; }

        public Nullable<int> FK_Country_ID { get; set; }

        public Nullable<int> FK_City_ID { get; set; }

        public Nullable<long> FK_Org_ID { get; set; }

        public Nullable<bool> Branch_Status { get; set; }

        public Nullable<int> FK_Sector_ID { get; set; }

        /// <summary>
        /// A string reference, unlike the numeric foreign-key ids beside it.
        /// </summary>
        public string Fk_Branch_Reference { get; set; }

        public Nullable<bool> Branch_IsMain { get; set; }

        public Nullable<int> FK_Work_Field_ID { get; set; }

        /// <summary>
        /// Held beside FK_Org_ID; nothing in this class keeps the two in agreement.
        /// </summary>
        public Organization Organization { get; set; }
    }
}
