/*
 * Data holder for an addition type: two name fields, nullable flags and an owner key, a nullable
 * reporting int, a string chart key, and its Employee_Addition records.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    public class Addition_Type
    {
        public Addition_Type()
        {
            // The empty set makes the collection usable right after construction.
            this.Employee_Addition = new HashSet<Employee_Addition>();
        }
    
        public long Add_Type_ID { get; set; }
        public string Add_Type_Name { get; set; }
        public string Add_Type_NameAr { get; set; }
        public Nullable<long> FK_Org_ID { get; set; }
        public Nullable<bool> Add_Type_Is_Fixed { get; set; }
        public Nullable<bool> Add_Type_Status { get; set; }
        public Nullable<int> Add_Type_ForReport { get; set; }
        public string AccountChartID { get; set; }
    
        public virtual ICollection<Employee_Addition> Employee_Addition { get; set; }
    }
}
