/*
 * Carries one summary row per payroll: name, period dates, lock flag, branch, month and year, and
 * decimal totals for salaries, social insurance, additions, deductions and overall. It has no
 * constructor or object references, only the long key and nullable scalars.
 */
using System;

namespace DataLayer
{
    public class GetPyrolSummary_Result
    {
        public long PYRL_ID { get; set; }
        public string PYRL_Name { get; set; }
        public Nullable<System.DateTime> PYRL_Start_Date { get; set; }
        public Nullable<System.DateTime> PYRL_End_Date { get; set; }
        public Nullable<bool> PYRL_IS_Locked { get; set; }
        public Nullable<long> FK_Branch_ID { get; set; }
        public Nullable<int> PYRL_Month { get; set; }
        public Nullable<int> PYRL_Year { get; set; }
        public Nullable<decimal> EmployeeSalearies { get; set; }
        public Nullable<decimal> SocialInsurance { get; set; }
        public Nullable<decimal> Addition { get; set; }
        public Nullable<decimal> Deduction { get; set; }
        /// <summary>
        /// TotalSalaries is taken as given; nothing here computes it from the other amounts.
        /// </summary>
        public Nullable<decimal> TotalSalaries { get; set; }
    }
}
