/*
 * Data holder for a bank loan: a nullable value, start and end dates, flags and a bank name, with
 * its Bank_Installments collection and an Employee reference.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    public class Bank_loan
    {
        public Bank_loan()
        {
            // The set starts empty; Bank_Installments does not override Equals, so the set rejects
            // only the same instance added twice, not two installments with equal IDs.
            this.Bank_Installments = new HashSet<Bank_Installments>();
        }
    
        public long Bank_Loan_ID { get; set; }
        public Nullable<long> FK_Emp_ID { get; set; }
        public Nullable<decimal> Bank_Loan_Value { get; set; }
        public Nullable<System.DateTime> Bank_Loan_StartDate { get; set; }
        public Nullable<System.DateTime> Bank_Loan_EndDate { get; set; }
        public Nullable<bool> Bank_Loan_Status { get; set; }
        public Nullable<bool> Bank_Loan_IsPaied { get; set; }
        public string Bank_Loan_BankName { get; set; }
    
        public virtual ICollection<Bank_Installments> Bank_Installments { get; set; }
        public virtual Employee Employee { get; set; }
    }
}
