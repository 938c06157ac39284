/*
 * A lookup of money or pay kinds, with id and name, referenced by employee additions and
 * deductions.
 */
namespace DataLayer
{
    using System.Collections.Generic;
    
public partial class Money_Pay_Turnover
{

    public Money_Pay_Turnover()
    {

        // Both collections start empty so additions and deductions can be attached to a new record
        // directly.
        this.Employee_Addition = new HashSet<Employee_Addition>();

        this.Employee_Deduction = new HashSet<Employee_Deduction>();

    }


    public int Mon_Pay_ID { get; set; }

    public string Mon_Pay_Name { get; set; }



    public virtual ICollection<Employee_Addition> Employee_Addition { get; set; }

    public virtual ICollection<Employee_Deduction> Employee_Deduction { get; set; }

}

}
