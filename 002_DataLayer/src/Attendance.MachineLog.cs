/*
 * Flat log row; an unset UserID reads 0 and an unset CheckTime reads DateTime.MinValue, not null.
 */
namespace DataLayer
{
    using System;
    
    public class AttendanceMachineLog
    {
        public string Att_Mach_Log_ID { get; set; }
        public int UserID { get; set; }
        public DateTime CheckTime { get; set; }
        public string CheckType { get; set; }
    }
}
