/*
 * Names a file type, with an int key, and keeps the candidate files that reference it as a set
 * that starts empty.
 */
using System.Collections.Generic;

namespace DataLayer
{
    public class File_Type
    {
        public File_Type()
        {
            this.Candidate_File = new HashSet<Candidate_File>();
        }

        public int File_Type_ID { get; set; }
        public string File_Type_Name { get; set; }

        public virtual ICollection<Candidate_File> Candidate_File { get; set; }
    }
}
