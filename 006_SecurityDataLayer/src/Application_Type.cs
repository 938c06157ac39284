/*
 * Record for an application type with an int id, a name and a three-state status, holding the set
 * of Application objects of that type.
 */
namespace SecurityDataLayer
{
    using System;
    using System.Collections.Generic;
    
    public partial class Application_Type
    {
        public Application_Type()
        {
            this.Applications = new HashSet<Application>();
        }
    
        public int App_Type_ID { get; set; }
        public string App_Type_Name { get; set; }
        public Nullable<bool> App_Type_Status { get; set; }
    
        public virtual ICollection<Application> Applications { get; set; }
    }
}
