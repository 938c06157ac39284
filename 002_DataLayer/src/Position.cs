/*
 * An organization-scoped position with name and status, linked to request types and employee
 * assignments, and related to other positions.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
public partial class Position
{

    public Position()
    {

        // All three collections start empty so a new position can collect links at once.
        this.Request_Type = new HashSet<Request_Type>();

        this.Employee_Position = new HashSet<Employee_Position>();

        this.Position1 = new HashSet<Position>();

    }


    public long Position_ID { get; set; }

    public string Position_Name { get; set; }

    public Nullable<long> FK_Org_ID { get; set; }

    /// <summary>
    /// Nullable, so a position can exist with no parent id.
    /// </summary>
    public Nullable<long> FK_Parent_Position_ID { get; set; }

    public Nullable<bool> Position_Status { get; set; }



    public virtual ICollection<Request_Type> Request_Type { get; set; }

    public virtual ICollection<Employee_Position> Employee_Position { get; set; }

    /// <summary>
    /// Position1 is a collection and Position2 a single reference of the same type, a self-relation
    /// whose key is fixed in the model.
    /// </summary>
    public virtual ICollection<Position> Position1 { get; set; }

    public virtual Position Position2 { get; set; }

}

}
