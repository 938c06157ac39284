/*
 * Record holding one organization's value for one configuration entry, with optional ids for both,
 * the value as a string, a status, and references to the Cofigration and the Organization.
 */
namespace SecurityDataLayer
{
    using System;
    
    public partial class Organization_Cofigration
    {
        public long Org_Config_Id { get; set; }
        public Nullable<long> Fk_Org_ID { get; set; }
        public Nullable<long> Fk_Config_ID { get; set; }
        public string Org_Config_Value { get; set; }
        public Nullable<bool> Org_Config_Status { get; set; }
    
        public virtual Cofigration Cofigration { get; set; }
        public virtual Organization Organization { get; set; }
    }
}
