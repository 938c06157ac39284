/*
 * Record for an action category with an id, a name and a three-state status, holding the set of
 * Action objects placed under it, which starts empty.
 */
namespace SecurityDataLayer
{
    using System;
    using System.Collections.Generic;
    
    public partial class Action_Category
    {
        public Action_Category()
        {
            this.Actions = new HashSet<Action>();
        }
    
        public long Action_Cate_ID { get; set; }
        public string Action_Cate_Name { get; set; }
        public Nullable<bool> Action_Cate_Status { get; set; }
    
        public virtual ICollection<Action> Actions { get; set; }
    }
}
