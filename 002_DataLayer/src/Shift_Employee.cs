/*
 * Assigns one employee to one shift, with its own work days, active status and the date range the
 * assignment covers. Both keys are nullable.
 */
namespace DataLayer
{
    using System;
    using System.Data.Objects.DataClasses;

    
    public partial class Shift_Employee
    {

        public long Emp_Shift_ID { get; set; }

        public Nullable<long> Fk_Shift_ID { get; set; }

        public Nullable<long> FK_Emp_ID { get; set; }

        public string Emp_Shift_WorkDays { get; set; }

        public Nullable<bool> Emp_Shift_Status { get; set; }

        public Nullable<System.DateTime> Emp_ShiftFromDate { get; set; }

        public Nullable<System.DateTime> Emp_ShiftEndDate { get; set; }

        /// <summary>
        /// Employee and Shift are the navigations that sit beside FK_Emp_ID and Fk_Shift_ID.
        /// </summary>
        public virtual Employee Employee { get; set; }

        public virtual Shift Shift { get; set; }

    }

}
