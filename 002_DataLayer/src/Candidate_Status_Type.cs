/*
 * Lookup row with an int ID, names in two language fields and a nullable status, plus the
 * Candidate records that use it.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    public class Candidate_Status_Type
    {
        public Candidate_Status_Type()
        {
            this.Candidates = new HashSet<Candidate>();
        }
    
        public int ID { get; set; }
        public string NameAR { get; set; }
        public string NameEN { get; set; }
        public Nullable<bool> Status { get; set; }
    
        public virtual ICollection<Candidate> Candidates { get; set; }
    }
}
