/*
 * Flat result row combining employee identity, addition and deduction amounts and payroll period
 * fields; it has no collections or object references, so each row stands on its own.
 */
namespace DataLayer
{
    using System;
    
    public class CalulateEmployeePayroll_Aldefen_Result
    {
        public string Emp_Code { get; set; }
        public string Emp_Name_Ar { get; set; }
        public string Emp_Name_En { get; set; }
        public Nullable<int> Column1 { get; set; }
        /// <summary>
        /// The single-type fields, FK_Add_Type_ID with one addition amount and one deduction
        /// amount, sit alongside the fixed per-category columns below.
        /// </summary>
        public Nullable<long> FK_Add_Type_ID { get; set; }
        public Nullable<decimal> PYRL_Emp_Add_Amount { get; set; }
        public Nullable<decimal> PYRL_Emp_Ded_Amount { get; set; }
        public Nullable<decimal> MainSalary { get; set; }
        public Nullable<decimal> Add_Food { get; set; }
        public Nullable<decimal> Add_Trans { get; set; }
        public Nullable<decimal> Add_House { get; set; }
        public Nullable<decimal> Add_Other { get; set; }
        public Nullable<decimal> Add_Type5 { get; set; }
        public Nullable<decimal> Add_Type6 { get; set; }
        public Nullable<decimal> Add_Type7 { get; set; }
        public Nullable<decimal> Ded_Food { get; set; }
        public Nullable<decimal> Ded_Trans { get; set; }
        public Nullable<decimal> Ded_House { get; set; }
        public Nullable<decimal> Ded_Other { get; set; }
        public Nullable<int> PYRL_Year { get; set; }
        public Nullable<int> PYRL_Month { get; set; }
        /// <summary>
        /// PYRL_ID is the row's only non-nullable member, so an unset value reads 0 while every
        /// other member reads null.
        /// </summary>
        public long PYRL_ID { get; set; }
        public string PYRL_Name { get; set; }
        public Nullable<System.DateTime> PYRL_Start_Date { get; set; }
        public Nullable<System.DateTime> PYRL_End_Date { get; set; }
        /// <summary>
        /// This flag is tri-state: null differs from false, so test for true explicitly.
        /// </summary>
        public Nullable<bool> PYRL_IS_Locked { get; set; }
        public Nullable<long> FK_Branch_ID { get; set; }
        public Nullable<long> Emp_ID { get; set; }
    }
}
