/*
 * Record for a sector with an int id, a name and a three-state status, holding the set of Branch
 * objects in it.
 */
namespace SecurityDataLayer
{
    using System;
    using System.Collections.Generic;
    
    public partial class Sector
    {
        public Sector()
        {
            this.Branches = new HashSet<Branch>();
        }
    
        public int Sect_ID { get; set; }
        public string Sect_Name { get; set; }
        public Nullable<bool> Sect_Status { get; set; }
    
        public virtual ICollection<Branch> Branches { get; set; }
    }
}
