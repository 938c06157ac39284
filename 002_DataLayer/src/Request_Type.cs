/*
 * A request type with name, status, position, executing employee and branch ids, owning its custom
 * fields, workflow steps and filed requests.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
public partial class Request_Type
{

    public Request_Type()
    {

        // All four collections start empty so a new type can be set up with attributes and
        // workflow steps before saving.
        this.EmployeeRequest_Type = new HashSet<EmployeeRequest_Type>();

        this.Employee_Request = new HashSet<Employee_Request>();

        this.Request_Attribute = new HashSet<Request_Attribute>();

        this.Request_WorkFlow = new HashSet<Request_WorkFlow>();

    }


    public int Req_Type_ID { get; set; }

    public string Req_Type_Name { get; set; }

    public Nullable<bool> Req_Type_Status { get; set; }

    /// <summary>
    /// Position, executing employee and branch ids are all nullable, so a type may have none of
    /// them set.
    /// </summary>
    public Nullable<long> FK_Position_ID { get; set; }

    /// <summary>
    /// This key uses the Fk_ prefix with a lower-case k.
    /// </summary>
    public Nullable<long> Fk_ExecEmp_ID { get; set; }

    public Nullable<long> FK_BranchID { get; set; }



    public virtual ICollection<EmployeeRequest_Type> EmployeeRequest_Type { get; set; }

    public virtual ICollection<Employee_Request> Employee_Request { get; set; }

    public virtual Employee Employee { get; set; }

    public virtual ICollection<Request_Attribute> Request_Attribute { get; set; }

    public virtual Position Position { get; set; }

    public virtual ICollection<Request_WorkFlow> Request_WorkFlow { get; set; }

}

}
