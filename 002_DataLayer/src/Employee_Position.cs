/*
 * Describes one position held by an employee: keys to the employee, branch department, job title,
 * position and department type, plus active and status flags, a join date, a job description and a
 * job code. Contract name and overtime price are stored directly on the position as plain values
 * beside the key-based links.
 */
using System;
using System.Collections.Generic;

namespace DataLayer
{
    public class Employee_Position
    {
        public Employee_Position()
        {
            // Each collection gets its own HashSet, so no two positions share one. A set added to
            // twice with the same instance keeps it once.
            this.Contract_Position = new HashSet<Contract_Position>();
            this.Employee_Addition = new HashSet<Employee_Addition>();
            this.Employee_Deduction = new HashSet<Employee_Deduction>();
        }

        public long Emp_Position_ID { get; set; }
        public Nullable<long> FK_Emp_ID { get; set; }
        public Nullable<long> FK_Branch_Dept_ID { get; set; }
        public Nullable<int> FK_JobTitle_ID { get; set; }
        public Nullable<long> FK_Position_ID { get; set; }
        public Nullable<bool> Emp_Position_IsActive { get; set; }
        public Nullable<System.DateTime> Emp_Position_JoinDate { get; set; }
        public string Emp_Position_JobDescription { get; set; }
        public Nullable<bool> Emp_IsHRDF { get; set; }
        public Nullable<bool> Emp_Position_Status { get; set; }
        
        public string Contract_Name { get; set; }
        public Nullable<decimal> OverTime_Price { get; set; }

        /// <summary>
        /// The department type key is an int, unlike the long keys above, and pairs with the
        /// Department_Types reference below.
        /// </summary>
        public Nullable<int> FK_Dep_Type { get; set; }
        public string Job_Code { get; set; }

        public virtual Department_Types Department_Types { get; set; }
        public virtual JobTitle JobTitle { get; set; }
        public virtual ICollection<Contract_Position> Contract_Position { get; set; }
        public virtual Employee Employee { get; set; }
        public virtual ICollection<Employee_Addition> Employee_Addition { get; set; }
        public virtual ICollection<Employee_Deduction> Employee_Deduction { get; set; }
        public virtual Branch_Department Branch_Department { get; set; }
        public virtual Position Position { get; set; }

        /// <summary>
        /// Unlike the object references above it, this one is not virtual, so a derived class
        /// cannot override it.
        /// </summary>
        public Contract contract { get; set; }
    }
}
