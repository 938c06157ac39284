/*
 * One allowance amount attached to a Contract for an Allowance_Type, with an Is_Persent flag
 * beside the decimal Amount.
 */
namespace DataLayer
{
    using System;
    
    public class Contract_NonMonthlyAllowances
    {
        /// <summary>
        /// This key is int, while FK_Contract_ID is long to match Contract_ID.
        /// </summary>
        public int ID { get; set; }
        public Nullable<long> FK_Contract_ID { get; set; }
        public Nullable<int> FK_Allowance_TypeID { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public Nullable<bool> Is_Persent { get; set; }
        public Nullable<bool> Status { get; set; }
    
        public virtual Allowance_Type Allowance_Type { get; set; }
        public virtual Contract Contract { get; set; }
    }
}
