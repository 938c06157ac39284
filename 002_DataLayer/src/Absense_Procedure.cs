/*
 * Data holder for one procedure entry: a description, a nullable amount and keys, plus virtual
 * references to its type and Employee.
 */
namespace DataLayer
{
    using System;
    
    public class Absense_Procedure
    {
        public long Abs_Proc_ID { get; set; }
        /// <summary>
        /// This key is non-nullable, so an unset value reads as 0 rather than null.
        /// </summary>
        public long FK_Abs_Proc_Type_ID { get; set; }
        public string Abs_Proc_Description { get; set; }
        public Nullable<decimal> Abs_Proc_Amount { get; set; }
        public Nullable<long> FK_Emp_ID { get; set; }
    
        public virtual Absense_Procdure_Type Absense_Procdure_Type { get; set; }
        public virtual Employee Employee { get; set; }
    }
}
