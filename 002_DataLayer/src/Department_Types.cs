namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// A kind of department that an employee position is in.
    /// </summary>
    public partial class Department_Types
    {
        public Department_Types()
        {
            this.Employee_Position = new HashSet<Employee_Position>();
        }
    
        public int Dep_Type_ID { get; set; }
        public string Dep_Type_Name { get; set; }
    
        public virtual ICollection<Employee_Position> Employee_Position { get; set; }
    }
}
