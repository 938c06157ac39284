/*
 * Serializable data record for an application: id, name, optional type id and optional status
 * flag.
 */
using System;

namespace SecurityModule.BusinessClasses
{
    [Serializable]
    public class Application
    {
        public long App_ID { get; set; }

        public string App_Name { get; set; }

        public Nullable<int> FK_App_Type_ID { get; set; }

        public Nullable<bool> App_Status { get; set; }
    }
}
