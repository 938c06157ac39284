/*
 * Holds one overtime record for an employee: two decimal amounts, status and closed flags, start
 * and end times, a price and a branch key, all nullable. Only the employee has an object
 * reference; the branch is kept as a bare key.
 */
using System;

namespace DataLayer
{
    public class Employee_OverTime
    {
        public long Emp_Overtime_ID { get; set; }
        public Nullable<long> FK_Emp_ID { get; set; }
        public Nullable<decimal> Emp_Overtime_OvTime { get; set; }
        public Nullable<decimal> Emp_Overtime_DnTime { get; set; }
        public Nullable<bool> Emp_Overtime_Status { get; set; }
        public Nullable<bool> Emp_Overtime_Closed { get; set; }
        public Nullable<System.DateTime> Emp_Overtime_Start { get; set; }
        public Nullable<System.DateTime> Emp_Overtime_End { get; set; }
        public Nullable<decimal> Emp_Overtime_Price { get; set; }
        public Nullable<long> FK_Branch_ID { get; set; }

        public virtual Employee Employee { get; set; }
    }
}
