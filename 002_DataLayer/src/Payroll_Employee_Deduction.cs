/*
 * One deduction amount taken from one employee in one payroll, linked back to the source employee
 * deduction.
 */
namespace DataLayer
{
    using System;
    
public partial class Payroll_Employee_Deduction
{
    public long PYRL_Emp_Ded_ID { get; set; }

    public Nullable<long> FK_PYRL_ID { get; set; }

    public Nullable<long> FK_Emp_ID { get; set; }

    /// <summary>
    /// The amount is nullable; with + a null operand makes the whole total null, so totals need
    /// null handling.
    /// </summary>
    public Nullable<decimal> PYRL_Emp_Ded_Amount { get; set; }

    public Nullable<long> FK_Emp_Ded_ID { get; set; }

    /// <summary>
    /// A nullable flag marking the row as downtime, as opposed to an ordinary deduction.
    /// </summary>
    public Nullable<bool> Is_DownTime { get; set; }



    public virtual Employee Employee { get; set; }

    public virtual Employee_Deduction Employee_Deduction { get; set; }

    public virtual Payroll Payroll { get; set; }

}

}
