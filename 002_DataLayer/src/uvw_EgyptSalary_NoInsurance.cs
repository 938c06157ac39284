/*
 * Receives the same payroll columns as uvw_EgyptSalaryReport, plus Basic, Food, IncomeTotal and
 * Tax, and ends with the contract type.
 */
namespace DataLayer
{
    using System;
    using System.Data.Objects.DataClasses;

    
    public partial class uvw_EgyptSalary_NoInsurance
    {

        /// <summary>
        /// Emp_ID is the only non-nullable value-type member, so every other number, date or flag
        /// may be null.
        /// </summary>
        public long Emp_ID { get; set; }

        public string Emp_Code { get; set; }

        public string Emp_Name_Ar { get; set; }

        public string Emp_Name_En { get; set; }

        public Nullable<System.DateTime> PYRL_Start_Date { get; set; }

        public Nullable<System.DateTime> PYRL_End_Date { get; set; }

        /// <summary>
        /// PYRL_IS_Locked is a nullable flag, so a test like == true counts null as not locked.
        /// </summary>
        public Nullable<bool> PYRL_IS_Locked { get; set; }

        public Nullable<int> PYRL_Month { get; set; }

        public Nullable<int> PYRL_Year { get; set; }

        public Nullable<int> WorkDays { get; set; }

        public Nullable<decimal> FoodAtlernative { get; set; }

        public Nullable<decimal> WorkersEid { get; set; }

        public Nullable<decimal> BasicSalary { get; set; }

        public Nullable<decimal> VariableSalary { get; set; }

        public Nullable<decimal> C26De { get; set; }

        public Nullable<decimal> C24De { get; set; }

        public Nullable<decimal> TotalAdd { get; set; }

        public Nullable<decimal> Deductions { get; set; }

        public Nullable<decimal> TotalDeductions { get; set; }

        public Nullable<decimal> C14EmpSharefromBasic { get; set; }

        public Nullable<decimal> C11EmpSharefromNotBasic { get; set; }

        public Nullable<decimal> IncomeTax { get; set; }

        /// <summary>
        /// Basic, Food, IncomeTotal and Tax sit beside BasicSalary, FoodAtlernative and IncomeTax
        /// as separate columns. This class does not tie them together, so code must choose the
        /// column it needs.
        /// </summary>
        public Nullable<decimal> Basic { get; set; }

        public Nullable<decimal> Food { get; set; }

        public Nullable<decimal> IncomeTotal { get; set; }

        public Nullable<decimal> Tax { get; set; }

        public Nullable<int> FK_Contract_Type_ID { get; set; }

    }

}
