/*
 * Serializable data record for an organization: code, name, register and tax numbers, optional
 * nationality, sector, location and parent ids, status, registration date and trial flags.
 */
using System;

namespace SecurityModule.BusinessClasses
{
    [Serializable]
    public class Organization
    {
        public long Org_ID { get; set; }

        public string Org_Code { get; set; }

        public string Org_Name { get; set; }

        public Nullable<int> FK_Org_Nationality_ID { get; set; }

        public string Org_Commercial_Register { get; set; }

        public string Org_Tax_File_No { get; set; }

        public Nullable<int> FK_Work_Field { get; set; }

        /// <summary>
        /// Links to a parent organization; null when there is none.
        /// </summary>
        public Nullable<long> FK_Parent_Org_ID { get; set; }

        public Nullable<int> FK_BusSector_ID { get; set; }

        public Nullable<int> FK_Country_ID { get; set; }

        public Nullable<int> FK_City_ID { get; set; }

        public Nullable<bool> Org_Status { get; set; }

        public string Fk_Company_Reference { get; set; }

        public Nullable<System.DateTime> Org_RegisterDate { get; set; }

        /// <summary>
        /// Both trial flags are nullable, so null means unset rather than false.
        /// </summary>
        public Nullable<bool> Org_TrialBlock { get; set; }

        public Nullable<bool> Org_IsTrial { get; set; }

    }
}
