/*
 * Minimal lookup row with an int key and a name, and an Employee_Contact set that starts empty so
 * it is never null on creation.
 */
namespace DataLayer
{
    using System.Collections.Generic;
    
    public class Contact_Type
    {
        public Contact_Type()
        {
            this.Employee_Contact = new HashSet<Employee_Contact>();
        }
    
        public int Contact_Type_ID { get; set; }
        public string Contact_Type_Name { get; set; }
    
        public virtual ICollection<Employee_Contact> Employee_Contact { get; set; }
    }
}
