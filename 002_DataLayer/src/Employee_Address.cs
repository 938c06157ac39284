/*
 * Holds an employee's address line in a city and a nullable status; either key may be null,
 * leaving that link empty.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// An address of an employee in a city.
    /// </summary>
    public partial class Employee_Address
    {
        /// <summary>
        /// Shares its name with the key of Employee_Addition but keys this table.
        /// </summary>
        public long Emp_Add_ID { get; set; }
        public Nullable<long> FK_Emp_ID { get; set; }
        public Nullable<int> FK_City_ID { get; set; }
        public string Emp_Add_Address { get; set; }
        public Nullable<bool> Emp_Add_Status { get; set; }
    
        public virtual City City { get; set; }
        public virtual Employee Employee { get; set; }
    }
}
