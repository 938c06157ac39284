/*
 * A lookup of relative types, with name and status, used by employee relative rows.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
public partial class Relative_Types
{

    public Relative_Types()
    {

        // The collection starts empty so relative rows can be attached directly.
        this.Employee_Relatives = new HashSet<Employee_Relatives>();

    }


    public int Rel_Type_ID { get; set; }

    public string Rel_Type_Name { get; set; }

    /// <summary>
    /// A nullable status, so null, true and false are three separate states.
    /// </summary>
    public Nullable<bool> Rel_Type_Status { get; set; }



    public virtual ICollection<Employee_Relatives> Employee_Relatives { get; set; }

}

}
