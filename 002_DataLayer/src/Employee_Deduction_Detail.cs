namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// One dated amount of an employee deduction, and whether it was paid.
    /// </summary>
    public partial class Employee_Deduction_Detail
    {
        public long Emp_Ded_Det_ID { get; set; }
        public Nullable<long> FK_Emp_Ded_ID { get; set; }
        public Nullable<System.DateTime> Emp_Ded_Det_Date { get; set; }
        public Nullable<decimal> Emp_Ded_Det_Amount { get; set; }
        public Nullable<bool> Emp_Ded_Det_Payed { get; set; }
    
        public virtual Employee_Deduction Employee_Deduction { get; set; }
    }
}
