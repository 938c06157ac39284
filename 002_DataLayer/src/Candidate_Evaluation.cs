/*
 * One evaluation of a Candidate on a date under an Evaluation_Type, with the per-option results
 * held in Candidate_Evaluation_Option records.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    public class Candidate_Evaluation
    {
        public Candidate_Evaluation()
        {
            // The set starts empty; Candidate_Evaluation_Option does not override Equals, so only
            // the same instance is rejected twice.
            this.Candidate_Evaluation_Option = new HashSet<Candidate_Evaluation_Option>();
        }
    
        public long Cand_Eval_ID { get; set; }
        public Nullable<bool> Cand_Eval_Status { get; set; }
        public Nullable<long> FK_Cand_ID { get; set; }
        public Nullable<System.DateTime> Cand_Eval_Date { get; set; }
        public Nullable<long> FK_Eval_Type_ID { get; set; }
    
        public virtual Evaluation_Type Evaluation_Type { get; set; }
        public virtual Candidate Candidate { get; set; }
        public virtual ICollection<Candidate_Evaluation_Option> Candidate_Evaluation_Option { get; set; }
    }
}
