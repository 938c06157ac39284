/*
 * Data holder for one allowance entry: a value, several dates, exchange and status flags, and keys
 * with matching virtual references to type, contract and Employee.
 */
namespace DataLayer
{
    using System;
    
    public class Allowance
    {
        public long Allowance_ID { get; set; }
        public Nullable<decimal> Allowance_Value { get; set; }
        public Nullable<System.DateTime> Allowance_DueDate { get; set; }
        public Nullable<System.DateTime> Allowance_EntryDate { get; set; }
        public Nullable<System.DateTime> Allowance_ExchangeDate { get; set; }
        public Nullable<bool> Allowance_Is_Exchanged { get; set; }
        public Nullable<long> FK_EmpID { get; set; }
        public Nullable<bool> Allowance_Status { get; set; }
        /// <summary>
        /// This key is int, matching Allowance_Type.Allowance_TypeID, while the contract and
        /// employee keys are long.
        /// </summary>
        public Nullable<int> FK_Allowance_TypeID { get; set; }
        /// <summary>
        /// The period bounds are independent nullable fields, and either of them may be null.
        /// </summary>
        public Nullable<System.DateTime> Allowance_Start_Period { get; set; }
        public Nullable<System.DateTime> Allowance_End_Period { get; set; }
        public Nullable<long> Fk_Contract_ID { get; set; }
    
        public virtual Allowance_Type Allowance_Type { get; set; }
        public virtual Contract Contract { get; set; }
        public virtual Employee Employee { get; set; }
    }
}
