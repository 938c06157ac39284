/*
 * Pairs a branch key with a department key under one status, and gathers the positions, settings,
 * job requisitions and heads tied to that pairing.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    public class Branch_Department
    {
        public Branch_Department()
        {
            // All four collections start empty, so none is null on a new instance.
            this.Employee_Position = new HashSet<Employee_Position>();
            this.Department_Setting = new HashSet<Department_Setting>();
            this.Job_Post_Requisition = new HashSet<Job_Post_Requisition>();
            this.Department_Head = new HashSet<Department_Head>();
        }
    
        public long Branch_Dept_ID { get; set; }
        public Nullable<long> FK_Branch_ID { get; set; }
        public Nullable<long> FK_Dept_ID { get; set; }
        public Nullable<bool> Branch_Dept_Status { get; set; }
    
        public virtual ICollection<Employee_Position> Employee_Position { get; set; }
        public virtual ICollection<Department_Setting> Department_Setting { get; set; }
        public virtual ICollection<Job_Post_Requisition> Job_Post_Requisition { get; set; }
        /// <summary>
        /// The department has an object reference here, but the branch does not; this class reaches
        /// the branch only through FK_Branch_ID.
        /// </summary>
        public virtual Department Department { get; set; }
        public virtual ICollection<Department_Head> Department_Head { get; set; }
    }
}
