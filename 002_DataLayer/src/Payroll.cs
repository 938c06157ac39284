/*
 * A payroll period per branch, with name, start and end dates, month, year, lock flag and work-day
 * count. It owns per-employee overtime, addition, deduction and working-hour rows.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
public partial class Payroll
{

    public Payroll()
    {

        // All four collections start empty so line rows can be added while a payroll is being
        // built.
        this.Payroll_Overtime = new HashSet<Payroll_Overtime>();

        this.Payroll_Employee_Addition = new HashSet<Payroll_Employee_Addition>();

        this.Payroll_Employee_Deduction = new HashSet<Payroll_Employee_Deduction>();

        this.Payroll_Employee_WorkingHours = new HashSet<Payroll_Employee_WorkingHours>();

    }


    public long PYRL_ID { get; set; }

    public string PYRL_Name { get; set; }

    public Nullable<System.DateTime> PYRL_Start_Date { get; set; }

    public Nullable<System.DateTime> PYRL_End_Date { get; set; }

    /// <summary>
    /// PYRL_IS_Locked is nullable, so null differs from false; a check written as == true treats
    /// null as unlocked.
    /// </summary>
    public Nullable<bool> PYRL_IS_Locked { get; set; }

    public Nullable<long> FK_Branch_ID { get; set; }

    /// <summary>
    /// Month and year are stored beside the start and end dates, and nothing in this class keeps
    /// the two in agreement.
    /// </summary>
    public Nullable<int> PYRL_Month { get; set; }

    public Nullable<int> PYRL_Year { get; set; }

    /// <summary>
    /// A byte holds 0 to 255 and is not nullable, so a new payroll has 0 work days until it is set.
    /// </summary>
    public byte Actual_WorkDays { get; set; }



    public virtual ICollection<Payroll_Overtime> Payroll_Overtime { get; set; }

    public virtual ICollection<Payroll_Employee_Addition> Payroll_Employee_Addition { get; set; }

    public virtual ICollection<Payroll_Employee_Deduction> Payroll_Employee_Deduction { get; set; }

    public virtual ICollection<Payroll_Employee_WorkingHours> Payroll_Employee_WorkingHours { get; set; }

}

}
