namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// Links an employee to a request type.
    /// </summary>
    public partial class EmployeeRequest_Type
    {
        public long EmpReq_Type_ID { get; set; }
        public Nullable<long> FK_Emp_ID { get; set; }
        public Nullable<int> FK_Req_Type_ID { get; set; }
    
        public virtual Request_Type Request_Type { get; set; }
    }
}
