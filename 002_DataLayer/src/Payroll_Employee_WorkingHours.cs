/*
 * The working hours, actual work days, and over and late hours of one employee under one contract
 * within one payroll.
 */
namespace DataLayer
{
    using System;
    
public partial class Payroll_Employee_WorkingHours
{
    public long ID { get; set; }

    /// <summary>
    /// The three keys are non-nullable longs, so on a new instance they are 0 until assigned and
    /// must be set before saving.
    /// </summary>
    public long FK_Payrol_ID { get; set; }

    public long FK_Emp_ID { get; set; }

    public long FK_Contract_ID { get; set; }

    public decimal WorkingHours { get; set; }

    /// <summary>
    /// A byte, so the range is 0 to 255, with no null state.
    /// </summary>
    public byte Actual_WorkDays { get; set; }

    /// <summary>
    /// Over and late hours are nullable, unlike WorkingHours, so either may be absent.
    /// </summary>
    public Nullable<decimal> OverWorkingHours { get; set; }

    public Nullable<decimal> LateWorkingHours { get; set; }



    public virtual Contract Contract { get; set; }

    public virtual Employee Employee { get; set; }

    public virtual Payroll Payroll { get; set; }

}

}
