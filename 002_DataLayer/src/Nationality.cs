/*
 * A nationality lookup with id and name, shared by candidates and employees.
 */
namespace DataLayer
{
    using System.Collections.Generic;
    
public partial class Nationality
{

    public Nationality()
    {

        // Both collections start empty, so a new nationality can take candidates and employees
        // without null checks.
        this.Candidates = new HashSet<Candidate>();

        this.Employees = new HashSet<Employee>();

    }


    public int Nat_ID { get; set; }

    public string Nat_Name { get; set; }



    public virtual ICollection<Candidate> Candidates { get; set; }

    public virtual ICollection<Employee> Employees { get; set; }

}

}
