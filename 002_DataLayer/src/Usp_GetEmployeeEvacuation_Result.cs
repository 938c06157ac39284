/*
 * Receives one evacuation row: end-of-service benefits, total, date, reason notes, the employee's
 * Arabic name and the evacuation type name.
 */
namespace DataLayer
{
    using System;
    using System.Data.Objects.DataClasses;

    public partial class Usp_GetEmployeeEvacuation_Result
    {

        public Nullable<decimal> Emp_Evac_End_Service_Benefits { get; set; }

        /// <summary>
        /// Emp_Evac_Total is read as given and is not summed here.
        /// </summary>
        public Nullable<decimal> Emp_Evac_Total { get; set; }

        public Nullable<System.DateTime> Emp_Evav_Date { get; set; }

        public string Reason_Notes { get; set; }

        public string Emp_Name_Ar { get; set; }

        public string Evac_Type_Name { get; set; }

    }

}
