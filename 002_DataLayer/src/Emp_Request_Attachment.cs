/*
 * Holds one attachment row: its own key, a nullable request key, stored and original file names,
 * and the owning request object.
 */
using System;

namespace DataLayer
{
    public class Emp_Request_Attachment
    {
        public long Emp_Req_AttachID { get; set; }
        public Nullable<long> Fk_Emp_Req_ID { get; set; }
        public string Filename { get; set; }
        public string Original_file_name { get; set; }

        public virtual Employee_Request Employee_Request { get; set; }
    }
}
