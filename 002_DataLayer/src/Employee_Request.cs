/*
 * Holds one employee request with title, message, date, status, final-approval and executed flags
 * and an approval date, linked to its employee and request type. The constructor gives it four
 * empty child sets: attachments, two trace lists and values.
 */
using System;
using System.Collections.Generic;

namespace DataLayer
{
    public class Employee_Request
    {
        public Employee_Request()
        {
            this.Emp_Request_Attachment = new HashSet<Emp_Request_Attachment>();
            this.Request_Trace_Auto = new HashSet<Request_Trace_Auto>();
            this.Request_Trace = new HashSet<Request_Trace>();
            this.Requset_Value = new HashSet<Requset_Value>();
        }

        public long Emp_Req_ID { get; set; }
        public Nullable<long> FK_Emp_ID { get; set; }
        public Nullable<int> FK_Req_Type_ID { get; set; }
        public Nullable<bool> Emp_Req_Status { get; set; }
        public string Emp_Req_Title { get; set; }
        public string Emp_Req_Message { get; set; }
        public Nullable<System.DateTime> Emp_Req_Date { get; set; }
        /// <summary>
        /// Each of these flags is a nullable bool, so null means not set and is distinct from
        /// false.
        /// </summary>
        public Nullable<bool> Emp_FinalApprove { get; set; }
        public Nullable<bool> Emp_Req_Executed { get; set; }
        public Nullable<System.DateTime> Req_Approval_Date { get; set; }

        public virtual Request_Type Request_Type { get; set; }
        public virtual ICollection<Emp_Request_Attachment> Emp_Request_Attachment { get; set; }
        public virtual Employee Employee { get; set; }
        public virtual ICollection<Request_Trace_Auto> Request_Trace_Auto { get; set; }
        public virtual ICollection<Request_Trace> Request_Trace { get; set; }
        public virtual ICollection<Requset_Value> Requset_Value { get; set; }

        /// <summary>
        /// A single attachment reference kept beside the attachment collection; it is not virtual,
        /// unlike the other references.
        /// </summary>
        public Emp_Request_Attachment Emp_Request_Attachment1 { get; set; }
    }
}
