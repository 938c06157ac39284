/*
 * Lookup data for a grade: an integer key, a name, a nullable status and an owner key, plus
 * collections of the related Candidate, certification and Employee records.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    public class Academic_Grade
    {
        /// <summary>
        /// Each of the four collections starts as an empty HashSet, so code can add to or loop over
        /// any of them on a new instance without a null check.
        /// </summary>
        public Academic_Grade()
        {
            this.Candidates = new HashSet<Candidate>();
            this.Candidate_Certification = new HashSet<Candidate_Certification>();
            this.Employees = new HashSet<Employee>();
            this.Employee_Certification = new HashSet<Employee_Certification>();
        }
    
        public int Academic_Grade_ID { get; set; }
        public string Academic_Grade_Name { get; set; }
        public Nullable<bool> Academic_Grade_Status { get; set; }
        public Nullable<long> FK_Org_ID { get; set; }
    
        public virtual ICollection<Candidate> Candidates { get; set; }
        public virtual ICollection<Candidate_Certification> Candidate_Certification { get; set; }
        public virtual ICollection<Employee> Employees { get; set; }
        public virtual ICollection<Employee_Certification> Employee_Certification { get; set; }
    }
}
