/*
 * Defines a named setting with an Arabic name, default value, status and a branch-scope flag,
 * linked to per-branch and per-department setting rows.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    using System.Data.Objects.DataClasses;

    
    public partial class Setting
    {

        public Setting()
        {

            // Both collections start as empty sets, so callers can add Branch_Setting and
            // Department_Setting rows to a new setting without a null check.
            this.Branch_Setting = new HashSet<Branch_Setting>();

            this.Department_Setting = new HashSet<Department_Setting>();

        }


        public int Sett_ID { get; set; }

        public string Sett_Name { get; set; }

        public Nullable<bool> Sett_Status { get; set; }

        public string Sett_Default_Value { get; set; }

        public Nullable<bool> Sett_ForBranch { get; set; }

        public string Sett_Name_Ar { get; set; }

        public virtual ICollection<Branch_Setting> Branch_Setting { get; set; }

        public virtual ICollection<Department_Setting> Department_Setting { get; set; }

    }

}
