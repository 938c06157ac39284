/*
 * Plain data holder of auto-properties: nullable date, keys and status, plus virtual Employee and
 * Shift references set independently of FK_Emp_ID and FK_Shift_ID.
 */
namespace DataLayer
{
    using System;
    
    public class Absense
    {
        public long Abs_ID { get; set; }
        public Nullable<System.DateTime> Abs_Date { get; set; }
        public Nullable<long> FK_Emp_ID { get; set; }
        public Nullable<long> FK_Shift_ID { get; set; }
        public Nullable<bool> Status { get; set; }
    
        public virtual Employee Employee { get; set; }
        public virtual Shift Shift { get; set; }
    }
}
