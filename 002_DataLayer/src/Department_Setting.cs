namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// The value of a setting for a department in a branch.
    /// </summary>
    public partial class Department_Setting
    {
        public int Dept_Set_ID { get; set; }
        public Nullable<long> FK_Branch_Dept_ID { get; set; }
        public Nullable<int> FK_Sett_ID { get; set; }
        public string Dept_Sett_Value { get; set; }
    
        public virtual Branch_Department Branch_Department { get; set; }
        public virtual Setting Setting { get; set; }
    }
}
