/*
 * Overtime and downtime totals for one employee in one payroll.
 */
namespace DataLayer
{
    using System;
    
public partial class Payroll_Overtime
{

    public long ID { get; set; }

    public Nullable<long> FK_Emp_ID { get; set; }

    /// <summary>
    /// This key is named FK_Payroll, without the _ID suffix used elsewhere.
    /// </summary>
    public Nullable<long> FK_Payroll { get; set; }

    /// <summary>
    /// Both totals are nullable decimals, so a missing value differs from zero.
    /// </summary>
    public Nullable<decimal> Overtime { get; set; }

    public Nullable<decimal> Downtime { get; set; }



    public virtual Employee Employee { get; set; }

    public virtual Payroll Payroll { get; set; }

}

}
