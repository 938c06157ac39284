/*
 * An organization-scoped merit entity with name and status, linked to contracts through
 * Contract_Merit rows.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
public partial class Merit
{

    public Merit()
    {

        // The collection starts empty so contract links can be added directly.
        this.Contract_Merit = new HashSet<Contract_Merit>();

    }


    public long Merit_ID { get; set; }

    public string Merit_Name { get; set; }

    public Nullable<long> FK_Org_ID { get; set; }

    /// <summary>
    /// Merit_Status is a nullable bool, so null, true and false are three separate states.
    /// </summary>
    public Nullable<bool> Merit_Status { get; set; }



    public virtual ICollection<Contract_Merit> Contract_Merit { get; set; }

}

}
