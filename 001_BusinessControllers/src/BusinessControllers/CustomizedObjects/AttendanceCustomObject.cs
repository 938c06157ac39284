/*
 * Holds one attendance record as flat data: the day, and check-in and check-out times as nullable
 * time spans. It also carries the employee code, several employee name variants, and the machine
 * and shift names.
 */
using System;

namespace BusinessControllers.CustomizedObjects
{
    public class AttendanceCustomObject
    {
        public long Attend_ID { get; set; }
        public DateTime? Attend_Day { get; set; }
        public TimeSpan? Attend_Check_In { get; set; }
        public TimeSpan? Attend_Check_Out { get; set; }
        public string Emp_Code { get; set; }
        public string Emp_Name_Ar { get; set; }
        public string Emp_FName_LName_Ar { get; set; }
        public string Emp_Name_En { get; set; }
        public string Emp_FName_LName_En { get; set; }
        public string User_Machine_Name { get; set; }

        public string Shift_Name { get; set; }
    }
}
