/*
 * One step record for an employee request: who acted, at which workflow step, with what status,
 * reason and time.
 */
namespace DataLayer
{
    using System;
    
public partial class Request_Trace
{

    public long Req_Trace_ID { get; set; }

    public Nullable<long> FK_Emp_Req_ID { get; set; }

    public Nullable<long> FK_Req_WF_ID { get; set; }

    public Nullable<long> FK_Emp_ID { get; set; }

    /// <summary>
    /// A nullable status, so a pending step with null differs from a rejected step with false.
    /// </summary>
    public Nullable<bool> Req_Trace_Status { get; set; }

    public string Req_Trace_Reason { get; set; }

    public Nullable<System.DateTime> Req_Trace_DateTime { get; set; }



    public virtual Employee Employee { get; set; }

    public virtual Employee_Request Employee_Request { get; set; }

    /// <summary>
    /// Links the trace to its Request_WorkFlow step through FK_Req_WF_ID.
    /// </summary>
    public virtual Request_WorkFlow Request_WorkFlow { get; set; }
    
}

}
