namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// One dated amount of an employee addition, and whether it was paid.
    /// </summary>
    public partial class Employee_Addition_Detail
    {
        public long Emp_Add_Det_ID { get; set; }
        public Nullable<long> FK_Emp_Add_ID { get; set; }
        public Nullable<System.DateTime> Emp_Add_Det_Date { get; set; }
        public Nullable<decimal> Emp_Add_Det_Amount { get; set; }
        public Nullable<bool> Emp_Add_Det_Payed { get; set; }
    
        public virtual Employee_Addition Employee_Addition { get; set; }
    }
}
