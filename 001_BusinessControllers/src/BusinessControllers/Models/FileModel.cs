/*
 * Mirrors a stored file record: its name, server name, description, status, type key, owning
 * employee key and reference. It also carries the data layer's Employee and File_Type objects and
 * two related File entities.
 */
using DataLayer;

namespace BusinessControllers.Models
{
    public class FileModel
    {
        public long File_ID { get; set; }
        public string File_Name { get; set; }
        public int? FK_File_Type_ID { get; set; }
        public long? FK_Emp_ID { get; set; }
        public long? File_Reference { get; set; }
        public string File_Server_Name { get; set; }
        public bool? File_Status { get; set; }
        public string File_Description { get; set; }
        public virtual Employee Employee { get; set; }
        public virtual File File1 { get; set; }
        public virtual File File2 { get; set; }
        public File_Type File_Type { get; set; }
    }
}
