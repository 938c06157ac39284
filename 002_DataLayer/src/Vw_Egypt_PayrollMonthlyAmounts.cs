/*
 * Carries one flat record of an employee, a PYRL month and year, and a single addition or
 * deduction type with its amount. It has the same shape as UVW_EmployeePayroll, but holds
 * PYRL_Emp_Add_Amount and PYRL_Emp_Ded_Amount in place of sums and has no PYRL_ID. Both amounts
 * are Nullable<decimal>, so totals need null handling. Emp_ID is the only value that reads 0 when
 * unset.
 */
using System;

namespace DataLayer
{
	/// <summary>
	/// There are no comments for _Custom.Vw_Egypt_PayrollMonthlyAmounts in the schema.
	/// </summary>
	public partial class Vw_Egypt_PayrollMonthlyAmounts
    {

		public string Emp_Code
		{
			get;
			set;
		}
		public string Emp_Name_Ar
		{
			get;
			set;
		}
		public string Emp_Name_En
		{
			get;
			set;
		}
		public Nullable<System.DateTime> PYRL_Start_Date
		{
			get;
			set;
		}
		public Nullable<System.DateTime> PYRL_End_Date
		{
			get;
			set;
		}
		public Nullable<bool> PYRL_IS_Locked
		{
			get;
			set;
		}
		public Nullable<int> PYRL_Month
		{
			get;
			set;
		}
		public Nullable<int> PYRL_Year
		{
			get;
			set;
		}
		public Nullable<decimal> PYRL_Emp_Add_Amount
		{
			get;
			set;
		}
		public string Add_Type_Name
		{
			get;
			set;
		}
		public string Ded_TypeName
		{
			get;
			set;
		}
		public Nullable<decimal> PYRL_Emp_Ded_Amount
		{
			get;
			set;
		}
		public long Emp_ID
		{
			get;
			set;
		}

    }
}
