/*
 * Receives one vacation record fetched by ID: its type, employee, start and end dates, duration,
 * status, step and creation date.
 */
namespace DataLayer
{
    using System;
    using System.Data.Objects.DataClasses;

    public partial class SelectVacationById_Result
    {

        public Nullable<int> FK_Vac_Type_ID { get; set; }

        public Nullable<long> FK_Emp_ID { get; set; }

        public Nullable<System.DateTime> Vac_Date_Start { get; set; }

        public Nullable<System.DateTime> Vac_Date_End { get; set; }

        /// <summary>
        /// Vac_Duration is read as stored and is not derived here from the two dates.
        /// </summary>
        public Nullable<int> Vac_Duration { get; set; }

        public Nullable<bool> Vac_Status { get; set; }

        public Nullable<long> FK_Vac_Step_ID { get; set; }

        public Nullable<System.DateTime> Vac_CreateDate { get; set; }

        public long Vac_ID { get; set; }

    }

}
