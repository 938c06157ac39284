/*
 * Records one evaluation of an employee, with a nullable status, date and keys to the employee and
 * evaluation type, plus a collection of per-option records.
 */
using System;
using System.Collections.Generic;

namespace DataLayer
{
    public class Employee_Evaluation
    {
        public Employee_Evaluation()
        {
            // Starts the option collection as an empty set rather than null, so a new object can
            // be enumerated or added to without a null check.
            this.Employee_Evaluation_Options = new HashSet<Employee_Evaluation_Options>();
        }

        public long Emp_Eval_ID { get; set; }
        public Nullable<bool> Emp_Eval_Status { get; set; }
        public Nullable<long> FK_Emp_ID { get; set; }
        public Nullable<System.DateTime> Emp_Eval_Date { get; set; }
        public Nullable<long> FK_Eval_Type_ID { get; set; }

        public virtual Employee Employee { get; set; }
        public virtual Evaluation_Type Evaluation_Type { get; set; }
        public virtual ICollection<Employee_Evaluation_Options> Employee_Evaluation_Options { get; set; }
    }
}
