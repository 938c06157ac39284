/*
 * Carries one employee's payroll row: identity and names, the payroll period with its lock flag
 * and month, bank account, contract base salary, and the summed additions and deductions with the
 * net amount.
 */
namespace DataLayer
{
    using System;
    using System.Data.Objects.DataClasses;

    
    public partial class SalaryNet
    {

        public string Emp_Code { get; set; }

        public string Emp_Name_Ar { get; set; }

        public string Emp_Name_En { get; set; }

        public Nullable<System.DateTime> PYRL_Start_Date { get; set; }

        public Nullable<System.DateTime> PYRL_End_Date { get; set; }

        public Nullable<bool> PYRL_IS_Locked { get; set; }

        public Nullable<long> PYRL_ID { get; set; }

        public string Emp_BankAccountNo { get; set; }

        public Nullable<int> PYRL_Month { get; set; }

        public Nullable<decimal> Sum_Of_Additions { get; set; }

        public Nullable<decimal> Sum_Of_Deduction { get; set; }

        public long Emp_ID { get; set; }

        /// <summary>
        /// Net is read as stored and is not computed in this class from the two sums, so it stays
        /// null when the source gives no value.
        /// </summary>
        public Nullable<decimal> Net { get; set; }

        public Nullable<decimal> Contract_Base_Salary { get; set; }

    }

}
