/*
 * Join row tying a Contract to a Reign, with its own description text and two tri-state flags,
 * status and delivered.
 */
namespace DataLayer
{
    using System;
    
    public class Contract_Reign
    {
        public long Contract_Reign_ID { get; set; }
        public Nullable<long> FK_Contract_ID { get; set; }
        public Nullable<long> FK_Reign_ID { get; set; }
        public string Contract_Reign_Description { get; set; }
        public Nullable<bool> Contract_Reign_Status { get; set; }
        public Nullable<bool> Contract_Reign_Deliverd { get; set; }
    
        public virtual Contract Contract { get; set; }
        public virtual Reign Reign { get; set; }
    }
}
