/*
 * Describes one stored file: display name, server-side name, description, status, type key and
 * employee key. File_Reference is a nullable long like File_ID, and File1 and File2 point to other
 * File objects.
 */
using System;

namespace DataLayer
{
    public class File
    {
        public long File_ID { get; set; }
        public string File_Name { get; set; }
        public Nullable<int> FK_File_Type_ID { get; set; }
        public Nullable<long> FK_Emp_ID { get; set; }
        public Nullable<long> File_Reference { get; set; }
        public string File_Server_Name { get; set; }
        public Nullable<bool> File_Status { get; set; }
        public string File_Description { get; set; }

        public virtual Employee Employee { get; set; }
        public virtual File File1 { get; set; }
        public virtual File File2 { get; set; }
        /// <summary>
        /// Unlike the other object references here, File_Type is not virtual.
        /// </summary>
        public File_Type File_Type { get; set; }
    }
}
