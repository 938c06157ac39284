/*
 * Flat holiday row keyed by branch, with a nullable day, a text reason and a status, and no object
 * references.
 */
namespace DataLayer
{
    using System;
    
    public class Branch_Holiday
    {
        public long Br_HD_ID { get; set; }
        public Nullable<long> FK_Branch_ID { get; set; }
        public Nullable<System.DateTime> Br_HD_Day { get; set; }
        public string Br_HD_Reason { get; set; }
        public Nullable<bool> Br_HD_Status { get; set; }
    }
}
