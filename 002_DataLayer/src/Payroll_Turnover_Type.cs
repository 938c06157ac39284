/*
 * A lookup of payroll turnover types, with id and name, referenced by contracts.
 */
namespace DataLayer
{
    using System.Collections.Generic;
    
public partial class Payroll_Turnover_Type
{
    public Payroll_Turnover_Type()
    {
        // The collection starts empty so contracts can be attached without a null check.
        this.Contracts = new HashSet<Contract>();
    }


    public int Payroll_Turnover_Type_ID { get; set; }

    public string Payroll_Turnover_Type_Name { get; set; }


    public virtual ICollection<Contract> Contracts { get; set; }

}

}
