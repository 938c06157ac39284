/*
 * Holds one flat record that joins an employee's identity, department, contract and document
 * fields, with no behaviour of its own; every member is an auto-property with a public get and
 * set. Value fields declared as Nullable can hold null for a missing value. Emp_ID,
 * Branch_Dept_ID, Dept_ID and Contract_ID are plain long, so they read 0 when never set. The class
 * is partial, so more members may be declared under the same name elsewhere.
 */
using System;

namespace DataLayer
{
	/// <summary>
	/// There are no comments for _Custom.UVW_EmployeeLicensesDetails in the schema.
	/// </summary>
	public partial class UVW_EmployeeLicensesDetails
    {

		public string Contract_Type_Name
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
		public string Emp_Gender
		{
			get;
			set;
		}
		public Nullable<DateTime> Emp_DOB
		{
			get;
			set;
		}
		public Nullable<long> FK_Org_ID
		{
			get;
			set;
		}
		public Nullable<long> FK_UserID
		{
			get;
			set;
		}
		public Nullable<bool> Emp_Status
		{
			get;
			set;
		}
		public Nullable<long> FK_Manager_Emp_ID
		{
			get;
			set;
		}
		public Nullable<DateTime> Emp_FirstWorkDay
		{
			get;
			set;
		}
		public Nullable<long> FK_Branch_ID
		{
			get;
			set;
		}
		public string Emp_Name_En
		{
			get;
			set;
		}
		public string Dept_Name
		{
			get;
			set;
		}
		public string Dept_Code
		{
			get;
			set;
		}
		public Nullable<int> FK_Machine_ID
		{
			get;
			set;
		}
		public string Emp_NID
		{
			get;
			set;
		}
		public Nullable<int> FK_Marital_Status
		{
			get;
			set;
		}
		public string Emp_PhotoPath
		{
			get;
			set;
		}
		public string Emp_Relegion
		{
			get;
			set;
		}
		public string Emp_Name_Ar
		{
			get;
			set;
		}
		public long Branch_Dept_ID
		{
			get;
			set;
		}
		public long Dept_ID
		{
			get;
			set;
		}
		/// <summary>
		/// The expiry and issue dates from here down are all Nullable&lt;DateTime&gt;, so a check
		/// against today must test HasValue first. In C#, a null date compared with &lt; or &gt;
		/// gives false, so an unset Emp_Iqama_Expiration_Date never counts as expired.
		/// </summary>
		public Nullable<System.DateTime> Emp_RiskInsuranceExpire
		{
			get;
			set;
		}
		public Nullable<System.DateTime> Emp_AuthCardExpire
		{
			get;
			set;
		}
		public Nullable<System.DateTime> Emp_BordersEntryDate
		{
			get;
			set;
		}
		public Nullable<System.DateTime> Emp_PassportIssueDate
		{
			get;
			set;
		}
		public Nullable<System.DateTime> Emp_Visa_Expiration_Date
		{
			get;
			set;
		}
		public Nullable<System.DateTime> Emp_Iqama_Expiration_Date
		{
			get;
			set;
		}
		public Nullable<System.DateTime> Emp_Driving_License_Expiration_Date
		{
			get;
			set;
		}
		public Nullable<System.DateTime> Emp_Passport_Expiration_Date
		{
			get;
			set;
		}
		public string Emp_Passport_No
		{
			get;
			set;
		}
		public string Emp_Driving_License_No
		{
			get;
			set;
		}
		public string Emp_Iqama_No
		{
			get;
			set;
		}
		public Nullable<int> Emp_VacationDays
		{
			get;
			set;
		}
		public Nullable<bool> Contract_Is_Active
		{
			get;
			set;
		}
		/// <summary>
		/// Contract_ID is a non-nullable long, while Contract_Is_Active and Contract_endDate are
		/// nullable, so a row still carries a contract id (0 if unset) when both of those are null.
		/// </summary>
		public long Contract_ID
		{
			get;
			set;
		}
		public Nullable<System.DateTime> Contract_endDate
		{
			get;
			set;
		}

    }
}
