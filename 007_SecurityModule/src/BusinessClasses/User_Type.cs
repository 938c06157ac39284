/*
 * Serializable data record for a user type, tied to an application through optional Fk_App_ID,
 * with name, status and reference id.
 */
using System;

namespace SecurityModule.BusinessClasses
{
    [Serializable]
    public class User_Type
    {
        public long User_Type_ID { get; set; }

        public Nullable<long> Fk_App_ID { get; set; }

        public string User_Type_Name { get; set; }

        public Nullable<bool> Type_Status { get; set; }

        public Nullable<long> Ref_ID { get; set; }
    }
}
