/*
 * Maps an employee to a machine with the code that stands for that employee on the machine. Both
 * keys may be null, and the machine key is an int.
 */
using System;

namespace DataLayer
{
    public class Employee_Machine
    {
        public long Emp_Machine_ID { get; set; }
        public Nullable<long> FK_Emp_ID { get; set; }
        public Nullable<int> FK_Machine_ID { get; set; }
        public string Emp_Code_In_Machine { get; set; }

        public virtual Employee Employee { get; set; }
        public virtual Machine Machine { get; set; }
    }
}
