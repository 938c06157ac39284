/*
 * Holds one salutation lookup entry, an integer ID and a name, with an Employees set that starts
 * empty on construction.
 */
namespace DataLayer
{
    using System.Collections.Generic;
    using System.Data.Objects.DataClasses;

    
    public partial class Salutation
    {

        public Salutation()
        {

            this.Employees = new HashSet<Employee>();

        }


        public int Salu_ID { get; set; }

        public string Salu_Name { get; set; }


        public virtual ICollection<Employee> Employees { get; set; }

    }

}
