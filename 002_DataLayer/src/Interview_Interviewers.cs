/*
 * A join entity that ties one employee, as interviewer, to one interview, with its own surrogate
 * key.
 */
namespace DataLayer
{
    using System;
    
public partial class Interview_Interviewers
{

    public long Intv_intv_ID { get; set; }

    public Nullable<long> FK_Intv_ID { get; set; }

    /// <summary>
    /// Both keys are nullable, so either side may be unset.
    /// </summary>
    public Nullable<long> FK_EmpID { get; set; }



    public virtual Employee Employee { get; set; }

    public virtual Interview Interview { get; set; }
    
}

}
