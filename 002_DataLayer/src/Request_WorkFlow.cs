/*
 * One step of a request type's workflow, with name, order, position, manager flags, an employee id
 * and accept and reject targets. It holds traces and two self-relations to other steps.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
public partial class Request_WorkFlow
{

    public Request_WorkFlow()
    {

        // All three collections start empty so traces and linked steps can be added directly.
        this.Request_Trace = new HashSet<Request_Trace>();

        this.Request_WorkFlow1 = new HashSet<Request_WorkFlow>();

        this.Request_WorkFlow11 = new HashSet<Request_WorkFlow>();

    }


    public long Req_WF_ID { get; set; }

    public string Req_WF_StepName { get; set; }

    public Nullable<long> FK_Position_ID { get; set; }

    /// <summary>
    /// A nullable int, so steps with null order sort before numbered steps in an ascending
    /// LINQ-to-Objects OrderBy.
    /// </summary>
    public Nullable<int> Req_WF_Order { get; set; }

    /// <summary>
    /// Accept and reject are nullable longs of the same type as Req_WF_ID, so either may be left
    /// unset.
    /// </summary>
    public Nullable<long> Req_WF_Accept { get; set; }

    public Nullable<long> Req_WF_Reject { get; set; }

    public Nullable<int> FK_Req_Type_ID { get; set; }

    public Nullable<bool> Req_WF_Status { get; set; }

    /// <summary>
    /// Direct-manager and head-manager flags are independent nullable bools, so both, one or
    /// neither may be set.
    /// </summary>
    public Nullable<bool> Req_Direct_Manager { get; set; }

    public Nullable<bool> Req_Head_Manager { get; set; }

    public Nullable<long> Req_Emp_ID { get; set; }



    public virtual Request_Type Request_Type { get; set; }

    public virtual ICollection<Request_Trace> Request_Trace { get; set; }

    /// <summary>
    /// Two pairs of self-relations, Request_WorkFlow1 with Request_WorkFlow2 and Request_WorkFlow11
    /// with Request_WorkFlow3; the model fixes which key backs each pair.
    /// </summary>
    public virtual ICollection<Request_WorkFlow> Request_WorkFlow1 { get; set; }

    public virtual Request_WorkFlow Request_WorkFlow2 { get; set; }

    public virtual ICollection<Request_WorkFlow> Request_WorkFlow11 { get; set; }

    public virtual Request_WorkFlow Request_WorkFlow3 { get; set; }

}

}
