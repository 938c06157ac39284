/*
 * Groups evaluations under a named type with a status, and is referenced by employee and candidate
 * evaluations. The constructor sets all three collections to empty HashSets, so each can be
 * enumerated on a fresh object.
 */
using System;
using System.Collections.Generic;

namespace DataLayer
{
    public class Evaluation_Type
    {
        public Evaluation_Type()
        {
            this.Employee_Evaluation = new HashSet<Employee_Evaluation>();
            this.Evaluations = new HashSet<Evaluation>();
            this.Candidate_Evaluation = new HashSet<Candidate_Evaluation>();
        }

        /// <summary>
        /// The key is a long, matching the nullable long FK_Eval_Type_ID in Evaluation and
        /// Employee_Evaluation.
        /// </summary>
        public long Eval_Type_ID { get; set; }
        public string Eval_Type_Name { get; set; }
        public Nullable<bool> Eval_Type_Status { get; set; }

        public virtual ICollection<Employee_Evaluation> Employee_Evaluation { get; set; }
        public virtual ICollection<Evaluation> Evaluations { get; set; }
        public virtual ICollection<Candidate_Evaluation> Candidate_Evaluation { get; set; }
    }
}
