/*
 * Carries one flat record per employee and PYRL period, with Base_Salary and separate Add_ and
 * Ded_ amount columns instead of type names. All members are auto-properties. PYRL_ID and Emp_ID
 * are the only non-nullable values, so they read 0 when unset.
 */
using System;

namespace DataLayer
{
	/// <summary>
	/// There are no comments for _Custom.UVW_EmployeePayroll2 in the schema.
	/// </summary>
	public partial class UVW_EmployeePayroll2
    {

		public Nullable<int> PYRL_Year
		{
			get;
			set;
		}
		public Nullable<int> PYRL_Month
		{
			get;
			set;
		}
		public long PYRL_ID
		{
			get;
			set;
		}
		public string PYRL_Name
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
		public Nullable<long> FK_Branch_ID
		{
			get;
			set;
		}
		public long Emp_ID
		{
			get;
			set;
		}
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
		public string Emp_BankAccountNo
		{
			get;
			set;
		}
		/// <summary>
		/// Every amount from Base_Salary to Ded_Gosi is Nullable&lt;decimal&gt;, so a net sum turns
		/// null if any term is null. For example, 5000 + null - 100 gives null, while calling
		/// GetValueOrDefault() on each term gives 4900.
		/// </summary>
		public Nullable<decimal> Base_Salary
		{
			get;
			set;
		}
		public Nullable<decimal> Add_Pup
		{
			get;
			set;
		}
		public Nullable<decimal> Add_Food
		{
			get;
			set;
		}
		public Nullable<decimal> Add_Trans
		{
			get;
			set;
		}
		public Nullable<decimal> Add_Contacts
		{
			get;
			set;
		}
		public Nullable<decimal> Add_Others
		{
			get;
			set;
		}
		public Nullable<decimal> Ded_Absent
		{
			get;
			set;
		}
		public Nullable<decimal> Ded_UnpaiedLeave
		{
			get;
			set;
		}
		public Nullable<decimal> Ded_Leon
		{
			get;
			set;
		}
		public Nullable<decimal> Ded_Gosi
		{
			get;
			set;
		}

    }
}
