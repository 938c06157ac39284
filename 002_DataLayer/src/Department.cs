/*
 * Holds one department of an organization. Department heads and department settings point at its
 * Branch_Department links rather than at the department itself.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// A department of an organization; Branch_Department links it to branches.
    /// </summary>
    public partial class Department
    {
        public Department()
        {
            // Starts empty so branch links can be added to a new department before the first save,
            // with no null check.
            this.Branch_Department = new HashSet<Branch_Department>();
        }
    
        public long Dept_ID { get; set; }
        public string Dept_Code { get; set; }
        public string Dept_Name { get; set; }
        public Nullable<bool> Dept_Status { get; set; }
        public Nullable<long> FK_Org_ID { get; set; }
    
        public virtual ICollection<Branch_Department> Branch_Department { get; set; }
    }
}
