/*
 * Data holder for an employment contract: dates, base salary, appraisal, insurance, vacation,
 * duration and working-hour settings, three lookup references, the Employee, and nine collections
 * of allowances, vacations, merits, positions, reigns, non-monthly allowances, additions,
 * deductions and payroll working hours.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    public class Contract
    {
        public Contract()
        {
            // All nine collections start empty, so each can be added to on a new instance; for the
            // shown element types without an Equals override, a set rejects only a repeat of the
            // same object.
            this.Allowances = new HashSet<Allowance>();
            this.Vacations = new HashSet<Vacation>();
            this.Contract_Merit = new HashSet<Contract_Merit>();
            this.Contract_Position = new HashSet<Contract_Position>();
            this.Contract_Reign = new HashSet<Contract_Reign>();
            this.Contract_NonMonthlyAllowances = new HashSet<Contract_NonMonthlyAllowances>();
            this.Employee_Addition = new HashSet<Employee_Addition>();
            this.Employee_Deduction = new HashSet<Employee_Deduction>();
            this.Payroll_Employee_WorkingHours = new HashSet<Payroll_Employee_WorkingHours>();
        }
    
        public long Contract_ID { get; set; }
        public string Contract_Name { get; set; }
        /// <summary>
        /// Every key and value below is nullable, so a new Contract has no employee, type or salary
        /// until one is set; Contract_ID is the only non-nullable member.
        /// </summary>
        public Nullable<long> FK_Emp_ID { get; set; }
        public Nullable<int> FK_Contract_Type_ID { get; set; }
        public Nullable<System.DateTime> Contract_StartDate { get; set; }
        public Nullable<System.DateTime> Contract_EndDate { get; set; }
        public Nullable<decimal> Contract_Base_Salary { get; set; }
        /// <summary>
        /// The appraisal is split into a string kind and a decimal amount, and the pair is stored
        /// as given, with no conversion here.
        /// </summary>
        public string Contract_Annual_Appraisal_type { get; set; }
        public Nullable<decimal> Contract_Annual_Appraisal { get; set; }
        public Nullable<int> FK_WorkHour_Type_ID { get; set; }
        public Nullable<int> FK_Payroll_Turnover_Type_ID { get; set; }
        /// <summary>
        /// These are two separate tri-state flags, so a contract can carry any mix of true, false
        /// and null in them.
        /// </summary>
        public Nullable<bool> Contract_Is_Active { get; set; }
        public Nullable<bool> Contract_Status { get; set; }
        /// <summary>
        /// Contract_Soc_Insurance and Contract_Soc_InsuranceValue are distinct fields next to the
        /// CalcSocialInsur flag, and none of them is computed from another in this class.
        /// </summary>
        public Nullable<decimal> Contract_Soc_Insurance { get; set; }
        public Nullable<int> Contract_VacationDays { get; set; }
        public Nullable<decimal> Contract_Duration_V { get; set; }
        public string Contract_Duration_K { get; set; }
        public Nullable<bool> Contract_AddOverTime { get; set; }
        /// <summary>
        /// Work_Hours and Hour_Price are independent fields, and no total of them is stored here.
        /// </summary>
        public Nullable<int> Work_Hours { get; set; }
        public Nullable<decimal> Hour_Price { get; set; }
        public Nullable<bool> CalcSocialInsur { get; set; }
        public Nullable<int> Number_Of_Tickets { get; set; }
        public Nullable<int> Contract_Vac_Balance { get; set; }
        public Nullable<decimal> Contract_Soc_InsuranceValue { get; set; }
    
        public virtual Contract_Type Contract_Type { get; set; }
        public virtual Payroll_Turnover_Type Payroll_Turnover_Type { get; set; }
        public virtual WorkHours_Type WorkHours_Type { get; set; }
        public virtual ICollection<Allowance> Allowances { get; set; }
        public virtual Employee Employee { get; set; }
        public virtual ICollection<Vacation> Vacations { get; set; }
        public virtual ICollection<Contract_Merit> Contract_Merit { get; set; }
        public virtual ICollection<Contract_Position> Contract_Position { get; set; }
        public virtual ICollection<Contract_Reign> Contract_Reign { get; set; }
        public virtual ICollection<Contract_NonMonthlyAllowances> Contract_NonMonthlyAllowances { get; set; }
        public virtual ICollection<Employee_Addition> Employee_Addition { get; set; }
        public virtual ICollection<Employee_Deduction> Employee_Deduction { get; set; }
        public virtual ICollection<Payroll_Employee_WorkingHours> Payroll_Employee_WorkingHours { get; set; }
    }
}
