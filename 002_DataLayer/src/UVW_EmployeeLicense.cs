/*
 * Receives one employee row centred on expiry dates for passport, driving license, Iqama, visa,
 * doctor license, risk insurance and auth card. Beside these it holds the employee's names in both
 * languages, first work day, border entry date, passport issue date, and contract dates with an
 * active flag.
 */
namespace DataLayer
{
    using System;
    using System.Data.Objects.DataClasses;

    public partial class UVW_EmployeeLicense
    {

        public string Emp_Code { get; set; }

        /// <summary>
        /// Any expiry date here may be null, so code comparing one with the current date has to
        /// handle a missing value first.
        /// </summary>
        public Nullable<System.DateTime> Emp_Passport_Expiration_Date { get; set; }

        public Nullable<System.DateTime> Emp_Driving_License_Expiration_Date { get; set; }

        public Nullable<System.DateTime> Emp_Iqama_Expiration_Date { get; set; }

        public Nullable<System.DateTime> Emp_Visa_Expiration_Date { get; set; }

        public Nullable<System.DateTime> Emp_DoctorLicExpireDate { get; set; }

        public Nullable<System.DateTime> Emp_RiskInsuranceExpire { get; set; }

        public Nullable<System.DateTime> Emp_AuthCardExpire { get; set; }

        public string Emp_Name_Ar { get; set; }

        public string Emp_Name_En { get; set; }

        public Nullable<System.DateTime> Emp_FirstWorkDay { get; set; }

        public Nullable<System.DateTime> Emp_BordersEntryDate { get; set; }

        public Nullable<System.DateTime> Emp_PassportIssueDate { get; set; }

        public Nullable<bool> Contract_Is_Active { get; set; }

        public Nullable<System.DateTime> Contract_StartDate { get; set; }

        public Nullable<System.DateTime> Contract_EndDate { get; set; }

        /// <summary>
        /// Emp_ID is the only member that is neither nullable nor a string.
        /// </summary>
        public long Emp_ID { get; set; }

        public Nullable<long> FK_Branch_ID { get; set; }

        public Nullable<long> FK_Org_ID { get; set; }

        public Nullable<bool> Emp_Status { get; set; }

        public string Emp_Iqama_No { get; set; }

        /// <summary>
        /// Names come both as full Arabic and English strings and as separate first, middle and
        /// last parts in each language.
        /// </summary>
        public string Emp_First_Name { get; set; }

        public string Emp_Middle_Name { get; set; }

        public string Emp_Last_Name { get; set; }

        public string Emp_First_NameEn { get; set; }

        public string Emp_Middle_NameEn { get; set; }

        public string Emp_Last_NameEn { get; set; }

        public Nullable<bool> Emp_IsUnderTraining { get; set; }

    }

}
