/*
 * Holds one deduction kind of an organization. The employee deductions of that kind hang off it
 * through a virtual collection, which starts empty.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// A kind of deduction an organization uses.
    /// </summary>
    public partial class Deduction_Type
    {
        public Deduction_Type()
        {
            // Starts empty so deductions can be added to a new type before it is saved, with no
            // null check.
            this.Employee_Deduction = new HashSet<Employee_Deduction>();
        }
    
        public long Ded_Type_ID { get; set; }
        public string Ded_TypeName { get; set; }
        public Nullable<bool> Ded_Type_Status { get; set; }
        public Nullable<long> FK_Org_ID { get; set; }
    
        public virtual ICollection<Employee_Deduction> Employee_Deduction { get; set; }
    }
}
