/*
 * One installment of a Bank_loan: the expected date and the value are required value types, while
 * the paid flag, the actual date and the status stay nullable.
 */
namespace DataLayer
{
    using System;
    
    public class Bank_Installments
    {
        public long Installment_ID { get; set; }
        public Nullable<long> FK_Emp_ID { get; set; }
        /// <summary>
        /// This loan key is required, unlike the nullable employee key; an unset value reads as 0.
        /// </summary>
        public long FK_Bank_Loan_ID { get; set; }
        public System.DateTime Installment_ExpectedPayDate { get; set; }
        public Nullable<bool> Installment_IsPaied { get; set; }
        public decimal Installment_Value { get; set; }
        public Nullable<System.DateTime> Installment_ActualPayDate { get; set; }
        public Nullable<bool> Status { get; set; }
    
        public virtual Bank_loan Bank_loan { get; set; }
        public virtual Employee Employee { get; set; }
    }
}
