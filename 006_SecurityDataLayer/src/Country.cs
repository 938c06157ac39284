/*
 * Record for a country with an int id and a name, holding sets of its cities, organizations and
 * states.
 */
namespace SecurityDataLayer
{
    using System.Collections.Generic;
    
    public partial class Country
    {
        public Country()
        {
            // The three sets start empty, so a new Country can collect related records without
            // null checks.
            this.Cities = new HashSet<City>();
            this.Organizations = new HashSet<Organization>();
            this.States = new HashSet<State>();
        }
    
        public int Country_ID { get; set; }
        public string Country_Name { get; set; }
    
        public virtual ICollection<City> Cities { get; set; }
        public virtual ICollection<Organization> Organizations { get; set; }
        public virtual ICollection<State> States { get; set; }
    }
}
