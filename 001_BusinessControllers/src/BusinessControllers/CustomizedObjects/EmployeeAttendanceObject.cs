/*
 * Holds one employee's check-in and check-out times for a day, with shift ID and name. Every
 * non-string value may be null.
 */
using System;

namespace BusinessControllers.CustomizedObjects
{
    public class EmployeeAttendanceObject
    {
        public long? Emp_ID { get; set; }
        public string Emp_Name { get; set; }
        public string Emp_Code { get; set; }
        public TimeSpan? CheckIn { get; set; }
        public TimeSpan? CheckOut { get; set; }
        public long? ShiftID { get; set; }
        public int? Day { get; set; }
        public string Shift_Name { get; set; }
    }
}
