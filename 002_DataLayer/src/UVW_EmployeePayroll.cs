/*
 * Carries one flat record that pairs an employee and a PYRL period with an addition or deduction
 * type name and its summed amount. All members are plain get/set properties.
 */
using System;

namespace DataLayer
{
	/// <summary>
	/// There are no comments for _Custom.UVW_EmployeePayroll in the schema.
	/// </summary>
	public partial class UVW_EmployeePayroll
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
		public long PYRL_ID
		{
			get;
			set;
		}
		public string Emp_BankAccountNo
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
		/// <summary>
		/// Sum_Of_Additions and Sum_Of_Deduction are Nullable&lt;decimal&gt;. In C#, 1200 - null
		/// gives null, so a net figure needs GetValueOrDefault on each term.
		/// </summary>
		public Nullable<decimal> Sum_Of_Additions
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
		public Nullable<decimal> Sum_Of_Deduction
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
