/*
 * Record for one audit entry with an optional timestamp, optional user and action ids, an optional
 * screen id, and key, old and new values, all three kept as strings.
 */
namespace SecurityDataLayer
{
    using System;
    
    public partial class Audit_Log
    {
        public long Audit_Log_ID { get; set; }
        public Nullable<System.DateTime> Audit_Log_TimeStamp { get; set; }
        public Nullable<long> FK_User_ID { get; set; }
        public Nullable<long> FK_Action_ID { get; set; }
        public string PK_Values { get; set; }
        public Nullable<int> Screen_ID { get; set; }
        public string Log_OldValues { get; set; }
        public string Log_NewValues { get; set; }
    }
}
