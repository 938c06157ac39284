/*
 * Holds one stored diagram: its name, principal and diagram IDs, an optional version and the
 * definition bytes.
 */
namespace DataLayer
{
    using System;
    using System.Data.Objects.DataClasses;

    
    public partial class sysdiagram
    {

        public string name { get; set; }

        public int principal_id { get; set; }

        public int diagram_id { get; set; }

        public Nullable<int> version { get; set; }

        public byte[] definition { get; set; }

    }

}
