namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// A contact of an employee (phone, mobile, e-mail...) of a contact type.
    /// </summary>
    public partial class Employee_Contact
    {
        public long Emp_Contact_ID { get; set; }
        public Nullable<long> FK_Emp_ID { get; set; }
        public Nullable<int> FK_Contact_Type_ID { get; set; }
        public string Emp_Contact_Contact { get; set; }
        public Nullable<bool> Emp_Contact_Status { get; set; }
    
        public virtual Contact_Type Contact_Type { get; set; }
        public virtual Employee Employee { get; set; }
    }
}
