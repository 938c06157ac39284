/*
 * Data holder for a named type with nullable flags and a key, plus its Absense_Procedure records.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    public class Absense_Procdure_Type
    {
        public Absense_Procdure_Type()
        {
            // An empty set keeps the collection non-null on a new instance, so callers can add to
            // it at once.
            this.Absense_Procedure = new HashSet<Absense_Procedure>();
        }
    
        public long Abs_Proc_Type_ID { get; set; }
        public string Abs_Proc_Type_Name { get; set; }
        public Nullable<bool> Abs_Proc_Type_Is_Deduction { get; set; }
        public Nullable<bool> Abs_Proc_Type_Status { get; set; }
        public Nullable<long> FK_Org_ID { get; set; }
    
        public virtual ICollection<Absense_Procedure> Absense_Procedure { get; set; }
    }
}
