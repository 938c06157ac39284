/*
 * Lookup row for a contract type with a name, a status, a string path and an owner key, plus the
 * Contract and Job_Post_Requisition records that reference it.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    public class Contract_Type
    {
        public Contract_Type()
        {
            // Both sets start empty, so neither is null on a new instance.
            this.Contracts = new HashSet<Contract>();
            this.Job_Post_Requisition = new HashSet<Job_Post_Requisition>();
        }
    
        public int Contract_Type_ID { get; set; }
        public string Contract_Type_Name { get; set; }
        public Nullable<bool> Contract_Type_Status { get; set; }
        public string Contract_Path { get; set; }
        public Nullable<long> FK_Org_ID { get; set; }
    
        public virtual ICollection<Contract> Contracts { get; set; }
        public virtual ICollection<Job_Post_Requisition> Job_Post_Requisition { get; set; }
    }
}
