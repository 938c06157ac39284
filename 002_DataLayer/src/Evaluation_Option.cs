/*
 * Defines one option of an evaluation with a name, a mark and a status.
 * Employee_Evaluation_Options has its own Eval_Opt_Mark, so the mark chosen for an employee is
 * stored apart from this one.
 */
using System;
using System.Collections.Generic;

namespace DataLayer
{
    public class Evaluation_Option
    {
        public Evaluation_Option()
        {
            // Both choice collections start empty, so a new option can be linked to choices at
            // once.
            this.Employee_Evaluation_Options = new HashSet<Employee_Evaluation_Options>();
            this.Candidate_Evaluation_Option = new HashSet<Candidate_Evaluation_Option>();
        }

        public long Eval_Opt_ID { get; set; }
        public string Eval_Opt_Name { get; set; }
        public Nullable<decimal> Eval_Opt_Mark { get; set; }
        public Nullable<bool> Eval_Opt_Status { get; set; }
        public Nullable<long> FK_Eval_ID { get; set; }

        public virtual ICollection<Employee_Evaluation_Options> Employee_Evaluation_Options { get; set; }
        public virtual Evaluation Evaluation { get; set; }
        public virtual ICollection<Candidate_Evaluation_Option> Candidate_Evaluation_Option { get; set; }
    }
}
