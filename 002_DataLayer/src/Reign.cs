/*
 * An organization-scoped asset record with code, date, age, cost, damage penalty and status,
 * belonging to a category and linked to contracts.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
public partial class Reign
{

    public Reign()
    {

        // The collection starts empty so contract links can be added directly.
        this.Contract_Reign = new HashSet<Contract_Reign>();

    }


    public long Reign_ID { get; set; }

    public string Reign_Name { get; set; }

    public Nullable<long> FK_Org_ID { get; set; }

    /// <summary>
    /// Cost and damage penalty are separate nullable decimals, so a missing value differs from
    /// zero.
    /// </summary>
    public Nullable<decimal> Reign_Cost { get; set; }

    public Nullable<decimal> Reign_Damage_Penality { get; set; }

    public Nullable<bool> Reign_Status { get; set; }

    public string Reign_Code { get; set; }

    public Nullable<System.DateTime> Reign_Date { get; set; }

    public Nullable<int> Reign_Age { get; set; }

    /// <summary>
    /// The category key is an int, matching ReignCategory.ReignCat_ID, and is nullable.
    /// </summary>
    public Nullable<int> FK_ReignCat_ID { get; set; }



    public virtual ICollection<Contract_Reign> Contract_Reign { get; set; }

    public virtual ReignCategory ReignCategory { get; set; }

}

}
