/*
 * Holds one employee addition row: a status, a start and end date and a total, with keys to its
 * type, contract, employee position, pay turnover and employee, plus child collections for its
 * dated amounts and the payroll rows that take it up. Every key and value is nullable, so a row
 * can stand without any of them.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// An addition (allowance or bonus) granted to an employee for a period; its details are the amounts due per date.
    /// </summary>
    public partial class Employee_Addition
    {
        public Employee_Addition()
        {
            // Both child collections start empty rather than null, so a new addition can take
            // details or payroll links by Add at once.
            this.Employee_Addition_Detail = new HashSet<Employee_Addition_Detail>();
            this.Payroll_Employee_Addition = new HashSet<Payroll_Employee_Addition>();
        }
    
        public long Emp_Add_ID { get; set; }
        public Nullable<long> FK_Emp_ID { get; set; }
        public Nullable<long> FK_Add_Type_ID { get; set; }
        public Nullable<long> FK_Contract_ID { get; set; }
        public Nullable<long> FK_Emp_Position_ID { get; set; }
        public Nullable<int> FK_Mon_Pay_ID { get; set; }
        public Nullable<bool> Emp_Add_Status { get; set; }
        public Nullable<System.DateTime> Emp_Add_Start { get; set; }
        public Nullable<System.DateTime> Emp_Add_End { get; set; }
        public Nullable<decimal> Emp_Add_Total_Amount { get; set; }
    
        public virtual Addition_Type Addition_Type { get; set; }
        public virtual Contract Contract { get; set; }
        public virtual Employee_Position Employee_Position { get; set; }
        public virtual Money_Pay_Turnover Money_Pay_Turnover { get; set; }
        public virtual Employee Employee2 { get; set; }
        public virtual ICollection<Employee_Addition_Detail> Employee_Addition_Detail { get; set; }
        public virtual ICollection<Payroll_Employee_Addition> Payroll_Employee_Addition { get; set; }
    }
}
