/*
 * Holds a raw check record keyed by a string machine user ID, with TimeSpan start and leave
 * values, a check date, a check timestamp and a check type string.
 */
namespace DataLayer
{
    using System;
    using System.Data.Objects.DataClasses;

    
    public partial class Temp_Attendance
    {

        public long Temp_Att_ID { get; set; }
        public string Fk_MachineUser_ID { get; set; }
        public Nullable<System.TimeSpan> Start_Date { get; set; }
        public Nullable<System.TimeSpan> Leave_Date { get; set; }
        public Nullable<System.DateTime> CheckDate { get; set; }
        public Nullable<System.DateTime> CheckInOut { get; set; }
        public string Check_Type { get; set; }

    }

}
