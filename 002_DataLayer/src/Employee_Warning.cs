/*
 * Stores one warning given to an employee: title, message, date, status, type key, creator key, a
 * readable flag and a delivery time. The creator is a bare key with no object reference, unlike
 * the employee and warning type.
 */
using System;

namespace DataLayer
{
    public class Employee_Warning
    {
        public long Emp_Warn_ID { get; set; }
        public Nullable<long> FK_Emp_ID { get; set; }
        public string Emp_Warn_Title { get; set; }
        public string Emp_Warn_Message { get; set; }
        public Nullable<System.DateTime> Emp_Warn_Date { get; set; }
        public Nullable<bool> Emp_Warn_Status { get; set; }
        public Nullable<int> FK_War_Type_ID { get; set; }
        public Nullable<long> FK_Creator_ID { get; set; }
        public Nullable<bool> IsReadable { get; set; }
        public Nullable<System.DateTime> Emp_DeliveryDateTime { get; set; }

        public virtual Warning_Type Warning_Type { get; set; }
        public virtual Employee Employee { get; set; }
    }
}
