/*
 * One addition amount paid to one employee in one payroll, linked back to the source employee
 * addition.
 */
namespace DataLayer
{
    using System;
    
public partial class Payroll_Employee_Addition
{
    public long PYRL_Emp_Add_ID { get; set; }

    public Nullable<long> FK_PYRL_ID { get; set; }

    public Nullable<long> FK_Emp_ID { get; set; }

    /// <summary>
    /// The amount is nullable decimal; in C#, summing with + turns any null into a null total,
    /// while LINQ Sum skips nulls.
    /// </summary>
    public Nullable<decimal> PYRL_Emp_Add_Amount { get; set; }

    public Nullable<long> FK_Emp_Add_ID { get; set; }

    /// <summary>
    /// A nullable flag marking the row as overtime, as opposed to an ordinary addition.
    /// </summary>
    public Nullable<bool> Is_OverTime { get; set; }



    public virtual Employee Employee { get; set; }

    public virtual Employee_Addition Employee_Addition { get; set; }

    public virtual Payroll Payroll { get; set; }

}

}
