/*
 * A flat per-employee report row combining identity, position, department, branch, contract dates
 * and salary, allowances, contact details, document numbers and expiry dates, and vacation
 * balances. It also carries a vacation list that callers can fill.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
public partial class UVW_EmploeeAllDataReport
{
    /// <summary>
    /// Declared as a List rather than a virtual ICollection and never initialized, so it is null on
    /// a new row until code assigns it.
    /// </summary>
    public System.Collections.Generic.List<Vacation> Vacations { get; set; }

    /// <summary>
    /// Emp_ID is the only non-nullable scalar value in this type; every other column is a string, a
    /// nullable value, or the list above.
    /// </summary>
    public long Emp_ID { get; set; }

    /// <summary>
    /// Emp_Code is text, so ordering by it is lexical ("10" sorts before "9"), while
    /// NumericFrac_EmpCode is a long and sorts numerically.
    /// </summary>
    public string Emp_Code { get; set; }

    public string Emp_Name_Ar { get; set; }

    public string Emp_Name_En { get; set; }

    public string Emp_NickName { get; set; }

    public Nullable<int> FK_Marital_Status { get; set; }

    public Nullable<long> Dept_ID { get; set; }

    public string Dept_Name { get; set; }

    public string Position_Name { get; set; }

    /// <summary>
    /// Position status and Emp_Position_IsActive are two separate nullable flags, and nothing here
    /// ties them together.
    /// </summary>
    public Nullable<bool> Emp_Position_Status { get; set; }

    public string JobTitle_Name { get; set; }

    /// <summary>
    /// Each allowance is a nullable decimal. A total built with + is null if any operand is null:
    /// Contract_Base_Salary 5000 plus a null Allowance_Food gives null, not 5000, so use ?? 0 or
    /// LINQ Sum, which skips nulls.
    /// </summary>
    public Nullable<decimal> Allowance_Pup { get; set; }

    public Nullable<decimal> Allowance_Food { get; set; }

    public Nullable<decimal> Allowance_Trans { get; set; }

    public Nullable<decimal> Allowance_Contacts { get; set; }

    public Nullable<decimal> Allowance_Others { get; set; }

    public Nullable<decimal> Allowance_Mang { get; set; }

    public Nullable<decimal> Allowance_Vac { get; set; }

    public Nullable<decimal> Allowance_RNW { get; set; }

    public Nullable<decimal> Contract_Base_Salary { get; set; }

    /// <summary>
    /// The contract end date comes before the start date in this type, but the order of properties
    /// does not matter to readers.
    /// </summary>
    public Nullable<System.DateTime> Contract_EndDate { get; set; }

    public Nullable<System.DateTime> Contract_StartDate { get; set; }

    public string Mobile { get; set; }

    public string OriginalPhone { get; set; }

    public string ADDRESS { get; set; }

    public string Emp_NickNameEn { get; set; }

    public Nullable<int> FK_Emp_Nationality_ID { get; set; }

    public string Emp_Gender { get; set; }

    public Nullable<System.DateTime> Emp_DOB { get; set; }

    public string Emp_NID { get; set; }

    public string Emp_Passport_No { get; set; }

    /// <summary>
    /// Each document number is a string with a matching nullable expiry date, so a check for
    /// expired documents must treat null as unknown.
    /// </summary>
    public Nullable<System.DateTime> Emp_Passport_Expiration_Date { get; set; }

    public string Emp_Driving_License_No { get; set; }

    public Nullable<System.DateTime> Emp_Driving_License_Expiration_Date { get; set; }

    public string Emp_Iqama_No { get; set; }

    public Nullable<System.DateTime> Emp_Iqama_Expiration_Date { get; set; }

    public Nullable<int> FK_Emp_Salutation_ID { get; set; }

    public string Emp_Visa_No { get; set; }

    public Nullable<System.DateTime> Emp_Visa_Expiration_Date { get; set; }

    public Nullable<int> FK_Emp_Academic_Grade_ID { get; set; }

    public Nullable<bool> Emp_IsUnderTraining { get; set; }

    public string Emp_PhotoPath { get; set; }

    /// <summary>
    /// Emp_VacationDays and Emp_Vac_Balance are both nullable ints, so null differs from a balance
    /// of 0.
    /// </summary>
    public Nullable<int> Emp_VacationDays { get; set; }

    public Nullable<long> FK_Org_ID { get; set; }

    public Nullable<bool> Emp_IsUnderTesting { get; set; }

    public Nullable<bool> Emp_IsHRDF { get; set; }

    public string Emp_MinistryofHealthNum { get; set; }

    public Nullable<System.DateTime> Emp_DoctorLicExpireDate { get; set; }

    public Nullable<bool> Emp_IsStudent { get; set; }

    public Nullable<System.DateTime> Emp_BordersEntryDate { get; set; }

    public string Emp_Relegion { get; set; }

    /// <summary>
    /// A nullable status, so filtering with == true leaves out rows where it is null.
    /// </summary>
    public Nullable<bool> Emp_Status { get; set; }

    public string Emp_BankAccountNo { get; set; }

    public string Emp_RiskInsuranceNo { get; set; }

    public Nullable<System.DateTime> Emp_RiskInsuranceExpire { get; set; }

    public Nullable<System.DateTime> Emp_AuthCardExpire { get; set; }

    public Nullable<int> Emp_Vac_Balance { get; set; }

    public Nullable<System.DateTime> Emp_FirstWorkDay { get; set; }

    public Nullable<long> FK_Branch_ID { get; set; }

    public Nullable<System.DateTime> Emp_PassportIssueDate { get; set; }

    public string Emp_PassportIssuePalce { get; set; }

    public Nullable<int> Emp_EntityType { get; set; }

    public string Emp_Entityname { get; set; }

    public string Emp_BordersEntryNo { get; set; }

    public string Nat_Name { get; set; }

    /// <summary>
    /// The period bounds are independent nullable dates, and nothing here keeps From at or before
    /// To.
    /// </summary>
    public Nullable<System.DateTime> HRDF_Period_From { get; set; }

    public Nullable<System.DateTime> HRDF_Period_To { get; set; }

    public string InsuranceNumber { get; set; }

    public Nullable<System.DateTime> Emp_IDNumber_Expiration_Date { get; set; }

    /// <summary>
    /// Nullable, so rows without it sort before numbered rows in an ascending LINQ-to-Objects
    /// ordering.
    /// </summary>
    public Nullable<long> NumericFrac_EmpCode { get; set; }

    public string Branch_Name { get; set; }

    public Nullable<System.DateTime> Emp_LastWorkDay { get; set; }

    public Nullable<long> Fk_Guarantor_ID { get; set; }

    /// <summary>
    /// These allowances are nullable too, with the same null handling in totals as above.
    /// </summary>
    public Nullable<decimal> Allowance_LivingCost { get; set; }

    public Nullable<decimal> Allowance_MedicalInsurance { get; set; }

    public Nullable<decimal> Allowance_Infection { get; set; }

    public Nullable<decimal> Allowance_Addition { get; set; }

    public Nullable<bool> Emp_Position_IsActive { get; set; }

    public string Emp_BLSCertificate { get; set; }

    public Nullable<System.DateTime> Emp_BLSCertificateExpire { get; set; }

    public string Emp_SaudiCommission { get; set; }

    public Nullable<System.DateTime> Emp_SaudiCommissionExpire { get; set; }

    public string EmployeeEmail { get; set; }
}

}
