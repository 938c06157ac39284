/*
 * Holds one employee deduction row, built like Employee_Addition: a status, start and end dates
 * and a total, keys to its type, contract, employee position, pay turnover and employee, and
 * children for its dated amounts and the payroll rows that take it up.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// A deduction taken from an employee for a period; its details are the amounts due per date.
    /// </summary>
    public partial class Employee_Deduction
    {
        public Employee_Deduction()
        {
            // Starting both collections empty lets a new deduction receive details by Add without
            // a null check.
            this.Employee_Deduction_Detail = new HashSet<Employee_Deduction_Detail>();
            this.Payroll_Employee_Deduction = new HashSet<Payroll_Employee_Deduction>();
        }
    
        public long Emp_Ded_ID { get; set; }
        public Nullable<long> FK_Emp_ID { get; set; }
        public Nullable<long> FK_Ded_Type_ID { get; set; }
        public Nullable<long> FK_Contract_ID { get; set; }
        public Nullable<long> FK_Emp_Position_ID { get; set; }
        public Nullable<int> FK_Mon_Pay_ID { get; set; }
        public Nullable<bool> Emp_Ded_Status { get; set; }
        public Nullable<System.DateTime> Emp_Ded_Start { get; set; }
        public Nullable<System.DateTime> Emp_Ded_End { get; set; }
        /// <summary>
        /// The total is stored as given; nothing here sums it from the detail amounts.
        /// </summary>
        public Nullable<decimal> Emp_Ded_Total_Amount { get; set; }
    
        public virtual Contract Contract { get; set; }
        public virtual Deduction_Type Deduction_Type { get; set; }
        public virtual Employee Employee { get; set; }
        public virtual Employee_Position Employee_Position { get; set; }
        public virtual Money_Pay_Turnover Money_Pay_Turnover { get; set; }
        public virtual ICollection<Employee_Deduction_Detail> Employee_Deduction_Detail { get; set; }
        public virtual ICollection<Payroll_Employee_Deduction> Payroll_Employee_Deduction { get; set; }
    }
}
