/*
 * Defines a named evacuation type with a nullable status flag; its constructor starts the list of
 * employee evacuations as an empty set.
 */
using System;
using System.Collections.Generic;

namespace DataLayer
{
    public class Evacuation_Type
    {
        public Evacuation_Type()
        {
            this.Employee_Evacuation = new HashSet<Employee_Evacuation>();
        }

        public int Evac_Type_ID { get; set; }
        public string Evac_Type_Name { get; set; }
        public Nullable<bool> Evac_Type_Status { get; set; }

        public virtual ICollection<Employee_Evacuation> Employee_Evacuation { get; set; }
    }
}
