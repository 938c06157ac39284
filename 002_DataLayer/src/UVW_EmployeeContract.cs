/*
 * Receives one row that joins an employee with a contract and a department. It carries the
 * contract name, type, dates, base salary and status flags beside the employee's code, names,
 * personal data and organisation, branch, manager and machine keys. Emp_ID, Branch_Dept_ID and
 * Dept_ID are the only non-nullable numeric columns, so every row carries them.
 */
namespace DataLayer
{
    using System;
    using System.Data.Objects.DataClasses;

    public partial class UVW_EmployeeContract
    {

        public string Contract_Name { get; set; }

        public Nullable<System.DateTime> Contract_StartDate { get; set; }

        public Nullable<System.DateTime> Contract_EndDate { get; set; }

        public Nullable<decimal> Contract_Base_Salary { get; set; }

        /// <summary>
        /// Contract_Status and Contract_Is_Active are separate flags; either may be null, and a
        /// test like == true counts null as false.
        /// </summary>
        public Nullable<bool> Contract_Status { get; set; }

        public Nullable<bool> Contract_Is_Active { get; set; }

        public string Contract_Type_Name { get; set; }

        public Nullable<int> FK_Contract_Type_ID { get; set; }

        public long Emp_ID { get; set; }

        public string Emp_Code { get; set; }

        public string Emp_Gender { get; set; }

        /// <summary>
        /// Emp_DOB and Emp_FirstWorkDay are nullable dates, so age or tenure worked out from them
        /// has to handle a missing value.
        /// </summary>
        public Nullable<System.DateTime> Emp_DOB { get; set; }

        public Nullable<long> FK_Org_ID { get; set; }

        public Nullable<long> FK_UserID { get; set; }

        public Nullable<bool> Emp_Status { get; set; }

        public Nullable<long> FK_Manager_Emp_ID { get; set; }

        public Nullable<System.DateTime> Emp_FirstWorkDay { get; set; }

        public Nullable<long> FK_Branch_ID { get; set; }

        public string Emp_Name_En { get; set; }

        public string Dept_Name { get; set; }

        public string Dept_Code { get; set; }

        public Nullable<int> FK_Machine_ID { get; set; }

        public string Emp_NID { get; set; }

        public Nullable<int> FK_Marital_Status { get; set; }

        public string Emp_PhotoPath { get; set; }

        public string Emp_Relegion { get; set; }

        public string Emp_Name_Ar { get; set; }

        public long Branch_Dept_ID { get; set; }

        public long Dept_ID { get; set; }

    }

}
