/*
 * A marital status lookup with id and name, listing the employees that carry it.
 */
namespace DataLayer
{
    using System.Collections.Generic;
    
public partial class Marital_Status
{

    public Marital_Status()
    {

        // The collection starts empty so a new status can take employees without a null check.
        this.Employees = new HashSet<Employee>();

    }


    public int Mari_Stat_ID { get; set; }

    public string Mari_Stat_Name { get; set; }



    public virtual ICollection<Employee> Employees { get; set; }

}

}
