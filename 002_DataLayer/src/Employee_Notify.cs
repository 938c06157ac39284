/*
 * Pairs a nullable employee key with a nullable GUID, plus the employee object.
 */
using System;

namespace DataLayer
{
    public class Employee_Notify
    {
        public long ID { get; set; }
        public Nullable<long> Fk_Emp_ID { get; set; }
        public Nullable<System.Guid> Player_ID { get; set; }

        public virtual Employee Employee { get; set; }
    }
}
