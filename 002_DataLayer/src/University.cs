/*
 * Holds a university with its name and optional country, linked to the candidate and employee
 * certifications that cite it.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    using System.Data.Objects.DataClasses;

    
    public partial class University
    {

        public University()
        {

            // Both certification sets start empty, so a new University can take certifications
            // without a null check.
            this.Candidate_Certification = new HashSet<Candidate_Certification>();

            this.Employee_Certification = new HashSet<Employee_Certification>();

        }


        public int Unversity_ID { get; set; }

        public string University_Name { get; set; }

        public Nullable<int> Fk_Country_Id { get; set; }


        public virtual Country Country { get; set; }

        public virtual ICollection<Candidate_Certification> Candidate_Certification { get; set; }

        public virtual ICollection<Employee_Certification> Employee_Certification { get; set; }

    }

}
