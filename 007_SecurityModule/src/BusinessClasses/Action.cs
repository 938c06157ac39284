/*
 * Serializable data record for an action: id, name, description, optional category and application
 * ids, and an optional status flag.
 */
using System;

namespace SecurityModule.BusinessClasses
{
    [Serializable]
    public class Action
    {
        public long Action_ID { get; set; }

        public string Action_Name { get; set; }

        public Nullable<long> FK_Action_Cate_ID { get; set; }

        public Nullable<long> FK_App_ID { get; set; }

        public string Action_Description { get; set; }

        public Nullable<bool> Action_Status { get; set; }
    }
}
