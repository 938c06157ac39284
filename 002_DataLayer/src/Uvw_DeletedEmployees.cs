/*
 * Receives one row per deleted employee: ID, code, nationality, evacuation date, gender, status,
 * deletion reason and civil status number. Emp_ID is the only value that cannot be null.
 */
namespace DataLayer
{
    using System;
    using System.Data.Objects.DataClasses;

    
    public partial class Uvw_DeletedEmployees
    {

        public long Emp_ID { get; set; }

        public string Emp_Code { get; set; }

        public string Nationality { get; set; }

        public Nullable<System.DateTime> Emp_Evacuation_Date { get; set; }

        public string Emp_Gender { get; set; }

        public Nullable<bool> Emp_Status { get; set; }

        public string Delete_Reason { get; set; }

        public string Civil_Status_No { get; set; }

    }

}
