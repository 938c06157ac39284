/*
 * Holds a state with its name, an optional country key with its Country navigation, and the cities
 * under it.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    using System.Data.Objects.DataClasses;

    
    public partial class State
    {

        public State()
        {

            // Cities starts as an empty set, so cities can be added to a new State without a null
            // check.
            this.Cities = new HashSet<City>();

        }


        public int State_ID { get; set; }

        public string State_Name { get; set; }

        public Nullable<int> FK_Country_ID { get; set; }


        public virtual ICollection<City> Cities { get; set; }

        public virtual Country Country { get; set; }

    }

}
