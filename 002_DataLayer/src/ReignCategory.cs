/*
 * A category for Reign records, with name, status and organization id, listing its members.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
public partial class ReignCategory
{
    public ReignCategory()
    {
        // The collection starts empty so members can be added directly.
        this.Reigns = new HashSet<Reign>();
    }


    public int ReignCat_ID { get; set; }

    public string Reign_Cat_Name { get; set; }

    public Nullable<bool> Reign_Cat_Status { get; set; }

    /// <summary>
    /// Named Org_ID, without the FK_ prefix the other entities use for the same key.
    /// </summary>
    public Nullable<long> Org_ID { get; set; }


    public virtual ICollection<Reign> Reigns { get; set; }

}

}
