/*
 * Links one employee evaluation to one chosen option with a mark. The evaluation and option keys
 * are plain long, so they read 0 until set, while FK_Eval_ID may be null.
 */
using System;

namespace DataLayer
{
    public class Employee_Evaluation_Options
    {
        public long Emp_Eval_Opt_ID { get; set; }
        public long FK_Emp_Eval_ID { get; set; }
        public long FK_Eval_Opt_ID { get; set; }
        public Nullable<bool> Emp_Eval_Opt_Status { get; set; }
        public Nullable<decimal> Eval_Opt_Mark { get; set; }
        public Nullable<long> FK_Eval_ID { get; set; }

        public virtual Employee_Evaluation Employee_Evaluation { get; set; }
        public virtual Evaluation Evaluation { get; set; }
        public virtual Evaluation_Option Evaluation_Option { get; set; }
    }
}
