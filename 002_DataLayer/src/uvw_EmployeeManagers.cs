/*
 * Carries one flat record per employee, pairing the employee's own name fields with the
 * DirectManager and Head name fields, plus branch, FK_Org_ID, department, Nat_Name and HRDF
 * values. All members are auto-properties, and Emp_ID is the only non-nullable value.
 */
using System;

namespace DataLayer
{
	/// <summary>
	/// There are no comments for _Custom.uvw_EmployeeManagers in the schema.
	/// </summary>
	public partial class uvw_EmployeeManagers
    {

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
		public string DirectManagerAr
		{
			get;
			set;
		}
		public string DirectManagerEn
		{
			get;
			set;
		}
		public string HeadAr
		{
			get;
			set;
		}
		public string HeadEn
		{
			get;
			set;
		}
		public Nullable<long> FK_Branch_ID
		{
			get;
			set;
		}
		public Nullable<long> FK_Org_ID
		{
			get;
			set;
		}
		public Nullable<bool> Emp_Status
		{
			get;
			set;
		}
		public long Emp_ID
		{
			get;
			set;
		}
		public Nullable<long> FK_Emp_ID
		{
			get;
			set;
		}
		public Nullable<long> Dept_Head_ID
		{
			get;
			set;
		}
		public Nullable<long> FK_Dept_ID
		{
			get;
			set;
		}
		public Nullable<long> Expr1
		{
			get;
			set;
		}
		public string Dept_Name
		{
			get;
			set;
		}
		public string Nat_Name
		{
			get;
			set;
		}
		public string Emp_Code
		{
			get;
			set;
		}
		/// <summary>
		/// HRDF_Period_From, HRDF_Period_To and Emp_IsHRDF are all nullable. A period check must
		/// therefore treat a null bound or a null flag separately from false.
		/// </summary>
		public Nullable<System.DateTime> HRDF_Period_From
		{
			get;
			set;
		}
		public Nullable<System.DateTime> HRDF_Period_To
		{
			get;
			set;
		}
		public Nullable<bool> Emp_IsHRDF
		{
			get;
			set;
		}

    }
}
