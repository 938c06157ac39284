/*
 * An interview entity that can belong to one job requisition and links to candidates and
 * interviewers through join entities.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
public partial class Interview
{

    public Interview()
    {

        // Collections start as empty sets so that new interviews can take candidates and
        // interviewers with Add, without a null check.
        this.Interview_Candidates = new HashSet<Interview_Candidates>();

        this.Interview_Interviewers = new HashSet<Interview_Interviewers>();

    }


    public long Intv_ID { get; set; }

    public Nullable<System.DateTime> Intv_Date { get; set; }

    /// <summary>
    /// May be null, so an interview can be saved without a requisition.
    /// </summary>
    public Nullable<long> FK_Job_Post_Req_ID { get; set; }

    public string Intv_Desc { get; set; }



    /// <summary>
    /// Virtual navigation properties let EF substitute lazy-loading proxies when proxy creation is
    /// enabled.
    /// </summary>
    public virtual ICollection<Interview_Candidates> Interview_Candidates { get; set; }

    public virtual ICollection<Interview_Interviewers> Interview_Interviewers { get; set; }

    public virtual Job_Post_Requisition Job_Post_Requisition { get; set; }

}

}
