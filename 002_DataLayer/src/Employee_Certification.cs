/*
 * Ties an employee to a certification, an academic grade and a university, each by a nullable key,
 * with a nullable status.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// A certificate an employee holds: its grade, certification and university.
    /// </summary>
    public partial class Employee_Certification
    {
        public long Emp_Certi_ID { get; set; }
        public Nullable<long> FK_Emp_ID { get; set; }
        public Nullable<int> FK_Certification_ID { get; set; }
        public Nullable<int> FK_Academic_Grade { get; set; }
        public Nullable<int> FK_University_Id { get; set; }
        /// <summary>
        /// Nullable, so the status has three states: true, false and not set.
        /// </summary>
        public Nullable<bool> Emp_Certi_Status { get; set; }
    
        public virtual Academic_Grade Academic_Grade { get; set; }
        public virtual Certification Certification { get; set; }
        public virtual University University { get; set; }
        public virtual Employee Employee { get; set; }
    }
}
