/*
 * City lookup row with optional country and state keys and references, plus the Candidate and
 * Employee_Address records located there.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    public class City
    {
        public City()
        {
            this.Candidates = new HashSet<Candidate>();
            this.Employee_Address = new HashSet<Employee_Address>();
        }
    
        public int City_ID { get; set; }
        public string City_Name { get; set; }
        /// <summary>
        /// Both parent keys are nullable, so a city may have a country, a state, both or neither.
        /// </summary>
        public Nullable<int> FK_Country_ID { get; set; }
        public Nullable<int> FK_State_ID { get; set; }
    
        public virtual ICollection<Candidate> Candidates { get; set; }
        public virtual Country Country { get; set; }
        public virtual State State { get; set; }
        public virtual ICollection<Employee_Address> Employee_Address { get; set; }
    }
}
