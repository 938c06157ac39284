/*
 * Record for one configuration entry with an id, a name, a type string and a three-state status;
 * values set per organization are held in the Organization_Cofigration set, not here.
 */
namespace SecurityDataLayer
{
    using System;
    using System.Collections.Generic;
    
    public partial class Cofigration
    {
        public Cofigration()
        {
            this.Organization_Cofigration = new HashSet<Organization_Cofigration>();
        }
    
        public long config_id { get; set; }
        public string config_name { get; set; }
        public Nullable<bool> config_Status { get; set; }
        public string config_type { get; set; }
    
        public virtual ICollection<Organization_Cofigration> Organization_Cofigration { get; set; }
    }
}
