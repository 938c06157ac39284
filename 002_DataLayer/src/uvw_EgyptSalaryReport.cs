/*
 * Receives one payroll report row per employee and period. It holds identity, period dates, the
 * lock flag, month, year and work days, then salary components, additions and deductions, the
 * employee share columns, income tax and the contract type.
 */
namespace DataLayer
{
    using System;
    using System.Data.Objects.DataClasses;

    
    public partial class uvw_EgyptSalaryReport
    {

        public long Emp_ID { get; set; }

        public string Emp_Code { get; set; }

        public string Emp_Name_Ar { get; set; }

        public string Emp_Name_En { get; set; }

        public Nullable<System.DateTime> PYRL_Start_Date { get; set; }

        public Nullable<System.DateTime> PYRL_End_Date { get; set; }

        public Nullable<bool> PYRL_IS_Locked { get; set; }

        public Nullable<int> PYRL_Month { get; set; }

        public Nullable<int> PYRL_Year { get; set; }

        /// <summary>
        /// Every amount is Nullable&lt;decimal&gt;. In C# a null operand makes a sum null, so
        /// totals built from these columns need null handling.
        /// </summary>
        public Nullable<int> WorkDays { get; set; }

        public Nullable<decimal> FoodAtlernative { get; set; }

        public Nullable<decimal> WorkersEid { get; set; }

        public Nullable<decimal> BasicSalary { get; set; }

        public Nullable<decimal> VariableSalary { get; set; }

        public Nullable<decimal> C26De { get; set; }

        public Nullable<decimal> C24De { get; set; }

        /// <summary>
        /// TotalAdd and TotalDeductions are read as stored and are not recomputed here from their
        /// parts.
        /// </summary>
        public Nullable<decimal> TotalAdd { get; set; }

        public Nullable<decimal> Deductions { get; set; }

        public Nullable<decimal> TotalDeductions { get; set; }

        public Nullable<decimal> C14EmpSharefromBasic { get; set; }

        public Nullable<decimal> C11EmpSharefromNotBasic { get; set; }

        public Nullable<decimal> IncomeTax { get; set; }

        public Nullable<int> FK_Contract_Type_ID { get; set; }

    }

}
