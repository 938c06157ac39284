/*
 * Record for a city with an int id, a name and optional country and state ids, referencing a
 * Country and a State and holding a set of organizations.
 */
namespace SecurityDataLayer
{
    using System;
    using System.Collections.Generic;
    
    public partial class City
    {
        public City()
        {
            this.Organizations = new HashSet<Organization>();
        }
    
        public int City_ID { get; set; }
        public string City_Name { get; set; }
        public Nullable<int> FK_Country_ID { get; set; }
        public Nullable<int> FK_State_ID { get; set; }
    
        public virtual Country Country { get; set; }
        public virtual State State { get; set; }
        public virtual ICollection<Organization> Organizations { get; set; }
    }
}
