namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// The employee who heads a department in a branch.
    /// </summary>
    public partial class Department_Head
    {
        public long Dept_Head_ID { get; set; }
        public Nullable<long> FK_Branch_Dept_ID { get; set; }
        public Nullable<long> FK_Emp_ID { get; set; }
        public Nullable<bool> Dept_Head_Status { get; set; }
    
        public virtual Branch_Department Branch_Department { get; set; }
    }
}
