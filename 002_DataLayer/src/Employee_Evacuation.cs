/*
 * Records an employee's clearance: its type, date, end-of-service benefits and total, plus a note,
 * tied by nullable keys to the employee, the evacuation type and a vacation.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// An end-of-service clearance of an employee, tied to a vacation.
    /// </summary>
    public partial class Employee_Evacuation
    {
        public long Emp_Evac_ID { get; set; }
        public Nullable<long> FK_Emp_ID { get; set; }
        public Nullable<long> Fk_Vac_ID { get; set; }
        public Nullable<int> FK_Evac_Type_ID { get; set; }
        public Nullable<System.DateTime> Emp_Evav_Date { get; set; }
        public Nullable<decimal> Emp_Evac_End_Service_Benefits { get; set; }
        /// <summary>
        /// Stored alongside the benefits rather than worked out from them in this class.
        /// </summary>
        public Nullable<decimal> Emp_Evac_Total { get; set; }
        public string Reason_Notes { get; set; }
    
        public virtual Employee Employee { get; set; }
        public virtual Evacuation_Type Evacuation_Type { get; set; }
        public virtual Vacation Vacation { get; set; }
    }
}
