using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using BusinessControllers.CustomizedObjects;
using DataLayer;

namespace BusinessControllers
{
    /// <summary>
    /// Evaluations of employees: the types, their questions (Evaluation) with options, and the saved evaluations with
    /// their answers. Add and Update only stage changes; Save writes them.
    /// </summary>
    public class EvaluationController : IDisposable
    {
        private HRMSNewEntities context = new HRMSNewEntities();

        public ICollection<Evaluation_Type> SelectAllEvaluation_Type()
        {
            return context.Evaluation_Type.Where(t => t.Eval_Type_Status == true).ToList();
        }

        /// <summary>The active questions of an evaluation type; their options come with Evaluation_Option.</summary>
        public ICollection<Evaluation> SelectByEvaltype(long evalTypeId)
        {
            return context.Evaluation.Where(e => e.FK_Eval_Type_ID == evalTypeId && e.Eval_Status == true).OrderBy(e => e.Eval_ID).ToList();
        }

        public Evaluation_Option GetEvaluationOptionByID(long id)
        {
            return context.Evaluation_Option.FirstOrDefault(o => o.Eval_Opt_ID == id);
        }

        public Evaluation_Option SelectEvalOptionbyID(long id)
        {
            return GetEvaluationOptionByID(id);
        }

        /// <summary>The employee's evaluations that are not deleted, newest first, with their types.</summary>
        public ICollection<Employee_Evaluation> SelectEmployeeEvaluationByEmpId(long empId)
        {
            return context.Employee_Evaluation.Include(e => e.Evaluation_Type).Where(e => e.FK_Emp_ID == empId && e.Emp_Eval_Status == true)
                .OrderByDescending(e => e.Emp_Eval_Date).ToList();
        }

        public Employee_Evaluation SelectEmployeeEvaluationById(long id)
        {
            return context.Employee_Evaluation.FirstOrDefault(e => e.Emp_Eval_ID == id);
        }

        /// <summary>An answer by its ID, or null (ID 0 is an answer not saved yet).</summary>
        public Employee_Evaluation_Options SelectEmployeeEvaluationOptionsByID(long id)
        {
            return context.Employee_Evaluation_Options.FirstOrDefault(o => o.Emp_Eval_Opt_ID == id);
        }

        /// <summary>
        /// The latest answer to a question (evalId) within an employee's evaluation (empEvalId); it throws when that
        /// evaluation has none.
        /// </summary>
        public Employee_Evaluation_Options Select_FKEvalOptID_by_FKEvalID(long evalId, long empEvalId)
        {
            return context.Employee_Evaluation_Options.Where(o => o.FK_Eval_ID == evalId && o.FK_Emp_Eval_ID == empEvalId
                && o.Emp_Eval_Opt_Status == true).OrderByDescending(o => o.Emp_Eval_Opt_ID).First();
        }

        /// <summary>The answers of an evaluation as rows of the printed evaluation, in the questions' order.</summary>
        public ICollection<EmployeeEvaluationCustom> SelectEmployeeEvaluationById_RPT(long id)
        {
            return context.Employee_Evaluation_Options.Where(o => o.FK_Emp_Eval_ID == id && o.Emp_Eval_Opt_Status == true)
                .OrderBy(o => o.FK_Eval_ID).Select(o => new EmployeeEvaluationCustom
                {
                    Emp_Code = o.Employee_Evaluation.Employee.Emp_Code,
                    Emp_Name = o.Employee_Evaluation.Employee.Emp_First_Name + " " + o.Employee_Evaluation.Employee.Emp_Middle_Name + " "
                        + o.Employee_Evaluation.Employee.Emp_Last_Name,
                    Eval_Type_Name = o.Employee_Evaluation.Evaluation_Type.Eval_Type_Name,
                    Emp_Eval_Date = o.Employee_Evaluation.Emp_Eval_Date,
                    Eval_Description = o.Evaluation.Eval_Description,
                    Eval_Opt_Name = o.Evaluation_Option.Eval_Opt_Name,
                    Eval_Opt_Mark = o.Eval_Opt_Mark
                }).ToList();
        }

        public bool AddEmployeeEvaluation(Employee_Evaluation entity)
        {
            try
            {
                context.Employee_Evaluation.Add(entity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Copies the values onto the tracked evaluation; Save writes them.</summary>
        public bool UpdateEmployeeEvaluation(Employee_Evaluation entity)
        {
            try
            {
                var update = context.Employee_Evaluation.FirstOrDefault(e => e.Emp_Eval_ID == entity.Emp_Eval_ID);
                context.Entry(update).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Copies the values onto the tracked answer; Save writes them.</summary>
        public bool UpdateEmployeeEvaluationOption(Employee_Evaluation_Options entity)
        {
            try
            {
                var update = context.Employee_Evaluation_Options.FirstOrDefault(o => o.Emp_Eval_Opt_ID == entity.Emp_Eval_Opt_ID);
                context.Entry(update).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Save()
        {
            context.SaveChanges();
        }

        public void Dispose()
        {
            context.Dispose();
        }
    }
}
