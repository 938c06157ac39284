/*
 * A join entity that ties one candidate to one interview, with its own surrogate key.
 */
namespace DataLayer
{
    using System;
    
public partial class Interview_Candidates
{

    public long Intv_Cand_ID { get; set; }

    /// <summary>
    /// Both keys are nullable, so a row may exist with either side unset.
    /// </summary>
    public Nullable<long> FK_Intv_ID { get; set; }

    public Nullable<long> FK_Cand_ID { get; set; }



    public virtual Candidate Candidate { get; set; }

    public virtual Interview Interview { get; set; }
    
}

}
