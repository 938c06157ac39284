/*
 * One chosen option within a Candidate_Evaluation, with a decimal mark, referencing the
 * evaluation, the option and an Evaluation.
 */
namespace DataLayer
{
    using System;
    
    public class Candidate_Evaluation_Option
    {
        public long Cand_Eval_Opt_ID { get; set; }
        /// <summary>
        /// Both of these keys are non-nullable, so an unset one reads 0, while FK_Eval_ID may be
        /// null.
        /// </summary>
        public long FK_Cand_Eval_ID { get; set; }
        public long FK_Eval_Opt_ID { get; set; }
        public Nullable<bool> Cand_Eval_Opt_Status { get; set; }
        public Nullable<decimal> Eval_Opt_Mark { get; set; }
        public Nullable<long> FK_Eval_ID { get; set; }
    
        public virtual Evaluation Evaluation { get; set; }
        public virtual Evaluation_Option Evaluation_Option { get; set; }
        public virtual Candidate_Evaluation Candidate_Evaluation { get; set; }
    }
}
