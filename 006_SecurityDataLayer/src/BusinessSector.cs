/*
 * Record for a business sector with an int id and a name, holding the set of Organization objects
 * in it, which starts empty.
 */
namespace SecurityDataLayer
{
    using System.Collections.Generic;
    
    public partial class BusinessSector
    {
        public BusinessSector()
        {
            this.Organizations = new HashSet<Organization>();
        }
    
        public int BusSector_ID { get; set; }
        public string BusSector_Name { get; set; }
    
        public virtual ICollection<Organization> Organizations { get; set; }
    }
}
