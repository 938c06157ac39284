using System;

namespace BusinessControllers.CustomizedObjects
{
    /// <summary>
    /// One answer of an employee's evaluation as the printed evaluation shows it: the question, the chosen option and
    /// the mark stored with the answer.
    /// </summary>
    public class EmployeeEvaluationCustom
    {
        public string Emp_Code { get; set; }
        public string Emp_Name { get; set; }
        public string Eval_Type_Name { get; set; }
        public DateTime? Emp_Eval_Date { get; set; }
        public string Eval_Description { get; set; }
        public string Eval_Opt_Name { get; set; }
        public decimal? Eval_Opt_Mark { get; set; }
    }
}
