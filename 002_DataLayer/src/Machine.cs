/*
 * A time-clock device entity with serial number, path, IP address and port, tied to a branch id
 * and holding attendance records and employee assignments.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
public partial class Machine
{

    public Machine()
    {

        // Both collections start empty so attendance and assignments can be added to a new machine
        // directly.
        this.Attendances = new HashSet<Attendance>();

        this.Employee_Machine = new HashSet<Employee_Machine>();

    }


    public int Machine_ID { get; set; }

    public string User_Machine_Name { get; set; }

    public string Machine_Serial { get; set; }

    public Nullable<long> FK_BranchID { get; set; }

    public string Machine_Path { get; set; }

    public string Machine_Ip { get; set; }

    /// <summary>
    /// Port is a non-nullable int, so a new machine has port 0 until it is set.
    /// </summary>
    public int Port { get; set; }



    public virtual ICollection<Attendance> Attendances { get; set; }

    public virtual ICollection<Employee_Machine> Employee_Machine { get; set; }

}

}
