/*
 * Data holder for one attendance day: check-in and check-out are TimeSpan times kept apart from
 * the Attend_Day date, with machine, shift, branch and employee keys.
 */
namespace DataLayer
{
    using System;
    
    public class Attendance
    {
        public long Attend_ID { get; set; }
        public Nullable<long> FK_Emp_ID { get; set; }
        public Nullable<System.TimeSpan> Attend_Check_In { get; set; }
        public Nullable<System.TimeSpan> Attend_Check_Out { get; set; }
        public Nullable<System.DateTime> Attend_Day { get; set; }
        public Nullable<int> FK_Machine_ID { get; set; }
        public Nullable<long> FK_Shift_ID { get; set; }
        public Nullable<int> Fk_MachineUserID { get; set; }
        public Nullable<long> FK_Branch_Id { get; set; }
        /// <summary>
        /// DownTime and OverTime are stored values, not computed from the check times in this
        /// class, so whoever creates the record must set them.
        /// </summary>
        public Nullable<System.TimeSpan> DownTime { get; set; }
        public Nullable<System.TimeSpan> OverTime { get; set; }
        public Nullable<bool> IsOverride { get; set; }
    
        public virtual Employee Employee { get; set; }
        public virtual Machine Machine { get; set; }
        public virtual Shift Shift { get; set; }
    }
}
