/*
 * A trace record for an employee request like Request_Trace, but with no workflow-step link, only
 * the request, the employee, the date, a status and a reason.
 */
namespace DataLayer
{
    using System;
    
public partial class Request_Trace_Auto
{
    public long Req_Trace_Auto_ID { get; set; }

    public Nullable<long> FK_Emp_Req_ID { get; set; }

    public Nullable<long> FK_Emp_ID { get; set; }

    public Nullable<System.DateTime> Req_Trace_Auto_Date { get; set; }

    /// <summary>
    /// A nullable status, so null is a third state beside true and false.
    /// </summary>
    public Nullable<bool> Req_Trace_Auto_Status { get; set; }

    public string Req_Trace_Auto_Reason { get; set; }



    public virtual Employee Employee { get; set; }

    public virtual Employee_Request Employee_Request { get; set; }

}

}
