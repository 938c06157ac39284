/*
 * Minimal lookup row, an int key and a name, with the Employee_Certification records tied to it in
 * a set that starts empty.
 */
namespace DataLayer
{
    using System.Collections.Generic;
    
    public class Certification
    {
        public Certification()
        {
            this.Employee_Certification = new HashSet<Employee_Certification>();
        }
    
        public int Certification_ID { get; set; }
        public string Certification_Name { get; set; }
    
        public virtual ICollection<Employee_Certification> Employee_Certification { get; set; }
    }
}
