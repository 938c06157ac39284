/*
 * Minimal lookup row, an int key and a name, plus its City, State and University records.
 */
namespace DataLayer
{
    using System.Collections.Generic;
    
    public class Country
    {
        public Country()
        {
            // The sets start empty, so each is usable on a new instance.
            this.Cities = new HashSet<City>();
            this.States = new HashSet<State>();
            this.Universities = new HashSet<University>();
        }
    
        public int Country_ID { get; set; }
        public string Country_Name { get; set; }
    
        public virtual ICollection<City> Cities { get; set; }
        public virtual ICollection<State> States { get; set; }
        public virtual ICollection<University> Universities { get; set; }
    }
}
