/*
 * Receives one attendance record looked up by ID: the day, check-in and check-out values, shift
 * and machine keys, the machine user name, and the employee's code and names.
 */
namespace DataLayer
{
    using System;
    using System.Data.Objects.DataClasses;

    public partial class SelectAttendanseByID_Result
    {

        /// <summary>
        /// Check times are TimeSpan values kept apart from the DateTime Attend_Day, and any of them
        /// may be null.
        /// </summary>
        public Nullable<System.TimeSpan> Attend_Check_In { get; set; }

        public string User_Machine_Name { get; set; }

        public string Shift_Name { get; set; }

        public Nullable<System.TimeSpan> Attend_Check_Out { get; set; }

        public Nullable<long> FK_Shift_ID { get; set; }

        public long Attend_ID { get; set; }

        public Nullable<int> FK_Machine_ID { get; set; }

        public Nullable<int> Fk_MachineUserID { get; set; }

        public Nullable<System.DateTime> Attend_Day { get; set; }

        public string Emp_Code { get; set; }

        public string Emp_Name_Ar { get; set; }

        public string Emp_Name_En { get; set; }

    }

}
