/*
 * Flat attendance record with nullable timestamps, short counters and no object references to
 * other records.
 */
namespace DataLayer
{
    using System;
    
    public class Attendance_In_Holidays
    {
        public long AttendanceHoliday_ID { get; set; }
        public Nullable<long> FK_Emp_ID { get; set; }
        public Nullable<System.DateTime> Attendance_DateTime { get; set; }
        public Nullable<System.DateTime> Leaving_DateTime { get; set; }
        /// <summary>
        /// A short holds at most 32767, so a larger minute count needs a wider type.
        /// </summary>
        public Nullable<short> Overtime_Min { get; set; }
        public Nullable<short> Attendance_Status_Code { get; set; }
        public Nullable<System.DateTime> Now { get; set; }
    }
}
