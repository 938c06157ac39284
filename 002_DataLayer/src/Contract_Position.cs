/*
 * Join row tying a Contract to an Employee_Position with a nullable status; both keys are
 * nullable, so either side may be missing.
 */
namespace DataLayer
{
    using System;
    
    public class Contract_Position
    {
        public long Contract_Position_ID { get; set; }
        public Nullable<long> FK_Emp_Position_ID { get; set; }
        public Nullable<long> FK_Contract_ID { get; set; }
        public Nullable<bool> Contract_Position_Status { get; set; }
    
        public virtual Contract Contract { get; set; }
        public virtual Employee_Position Employee_Position { get; set; }
    }
}
