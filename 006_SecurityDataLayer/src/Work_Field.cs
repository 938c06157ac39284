/*
 * Record for a work field with an int id and a name, holding the sets of organizations and
 * branches in it, both starting empty.
 */
namespace SecurityDataLayer
{
    using System.Collections.Generic;
    
    public partial class Work_Field
    {
        public Work_Field()
        {
            this.Organizations = new HashSet<Organization>();
            this.Branches = new HashSet<Branch>();
        }
    
        public int Work_Field_ID { get; set; }
        public string Work_Field_Name { get; set; }
    
        public virtual ICollection<Organization> Organizations { get; set; }
        public virtual ICollection<Branch> Branches { get; set; }
    }
}
