/*
 * One merit line of a Contract, keeping its own name and description text beside the Merit
 * reference, with received and status flags.
 */
namespace DataLayer
{
    using System;
    
    public class Contract_Merit
    {
        public long Contract_Merit_ID { get; set; }
        public Nullable<long> FK_Contract_ID { get; set; }
        public Nullable<long> FK_Merit_ID { get; set; }
        public string Merit_Name { get; set; }
        public string Merit_Description { get; set; }
        public Nullable<bool> Merit_IsReceived { get; set; }
        public Nullable<bool> Contract_Merit_Status { get; set; }
    
        public virtual Contract Contract { get; set; }
        public virtual Merit Merit { get; set; }
    }
}
