/*
 * A mapping row that relates a machine user id, an employee id and a machine id, held as bare keys
 * with no navigation properties.
 */
namespace DataLayer
{
    using System;
    
public partial class Machine_Users
{
    public int Machine_Users_Id { get; set; }

    public Nullable<int> FK_MachineUser_Id { get; set; }

    public Nullable<long> FK_Emp_Id { get; set; }

    public Nullable<int> FK_Machine_Id { get; set; }

}

}
