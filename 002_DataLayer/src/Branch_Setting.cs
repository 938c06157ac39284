/*
 * Pairs a branch key with a Setting and holds that branch's value for it as a string.
 */
namespace DataLayer
{
    using System;
    
    public class Branch_Setting
    {
        public int Branch_Set_ID { get; set; }
        public Nullable<long> FK_Branch_ID { get; set; }
        public Nullable<int> FK_Sett_ID { get; set; }
        public string Branch_Sett_Value { get; set; }
    
        public virtual Setting Setting { get; set; }
    }
}
