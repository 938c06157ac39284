/*
 * Stores one message an employee sent: a title, a body, a date and a nullable status, tied to the
 * employee by a nullable key.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// A complaint or suggestion that an employee sends.
    /// </summary>
    public partial class Employee_Complaint
    {
        public long Emp_Comp_ID { get; set; }
        public Nullable<long> FK_Emp_ID { get; set; }
        public string Emp_Comp_Title { get; set; }
        public string Emp_Comp_Message { get; set; }
        public Nullable<System.DateTime> Emp_Comp_Date { get; set; }
        /// <summary>
        /// Null, true and false are three distinct states here.
        /// </summary>
        public Nullable<bool> Emp_Comp_Status { get; set; }
    
        public virtual Employee Employee { get; set; }
    }
}
