/*
 * A state row with its id, name, optional country key, and its cities, which start as an empty
 * set.
 */
namespace SecurityDataLayer
{
    using System;
    using System.Collections.Generic;
    
    public partial class State
    {
        public State()
        {
            this.Cities = new HashSet<City>();
        }
    
        public int State_ID { get; set; }
        public string State_Name { get; set; }
        /// <summary>
        /// Null when the state has no country.
        /// </summary>
        public Nullable<int> FK_Country_ID { get; set; }
    
        public virtual ICollection<City> Cities { get; set; }
        public virtual Country Country { get; set; }
    }
}
