/*
 * Lookup data for an allowance type with an int key, a name and a status, plus the Allowance and
 * Contract_NonMonthlyAllowances records related to it.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    public class Allowance_Type
    {
        public Allowance_Type()
        {
            // Both sets start empty, so neither is null on a new instance.
            this.Allowances = new HashSet<Allowance>();
            this.Contract_NonMonthlyAllowances = new HashSet<Contract_NonMonthlyAllowances>();
        }
    
        public int Allowance_TypeID { get; set; }
        public string Allowance_TypeName { get; set; }
        public Nullable<bool> Allowance_Status { get; set; }
    
        public virtual ICollection<Allowance> Allowances { get; set; }
        public virtual ICollection<Contract_NonMonthlyAllowances> Contract_NonMonthlyAllowances { get; set; }
    }
}
