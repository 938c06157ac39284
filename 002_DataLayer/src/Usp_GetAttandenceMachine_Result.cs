/*
 * Receives one attendance row per employee and machine user: code, names, Machine_ID, the user's
 * name, check-in and check-out TimeSpan values and the check date, any time possibly null.
 */
namespace DataLayer
{
    using System;
    using System.Data.Objects.DataClasses;

    public partial class Usp_GetAttandenceMachine_Result
    {

        public string Emp_Code { get; set; }

        public string Emp_Name_Ar { get; set; }

        public string Emp_Name_En { get; set; }

        public int Machine_ID { get; set; }

        public string User_Machine_Name { get; set; }

        public Nullable<System.TimeSpan> CheckInTime { get; set; }

        public Nullable<System.TimeSpan> CheckOutTime { get; set; }

        public Nullable<System.DateTime> CheckDate { get; set; }

    }

}
