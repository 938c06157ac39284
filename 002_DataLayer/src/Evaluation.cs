/*
 * Defines one evaluation with a description, status and branch key under an evaluation type. Its
 * constructor gives it empty sets of its own options and of the employee and candidate choices
 * that point at it, so none starts null.
 */
using System;
using System.Collections.Generic;

namespace DataLayer
{
    public class Evaluation
    {
        public Evaluation()
        {
            this.Employee_Evaluation_Options = new HashSet<Employee_Evaluation_Options>();
            this.Candidate_Evaluation_Option = new HashSet<Candidate_Evaluation_Option>();
            this.Evaluation_Option = new HashSet<Evaluation_Option>();
        }

        public long Eval_ID { get; set; }
        public Nullable<long> FK_Eval_Type_ID { get; set; }
        public string Eval_Description { get; set; }
        public Nullable<bool> Eval_Status { get; set; }
        /// <summary>
        /// The branch is kept only as a key, with no object reference.
        /// </summary>
        public Nullable<long> FK_Branch_ID { get; set; }

        public virtual ICollection<Employee_Evaluation_Options> Employee_Evaluation_Options { get; set; }
        public virtual ICollection<Candidate_Evaluation_Option> Candidate_Evaluation_Option { get; set; }
        public virtual Evaluation_Type Evaluation_Type { get; set; }
        public virtual ICollection<Evaluation_Option> Evaluation_Option { get; set; }
    }
}
