/*
 * One file attached to a Candidate: a stored path, a name, notes and a File_Type key with its
 * reference.
 */
namespace DataLayer
{
    using System;
    
    public class Candidate_File
    {
        public long File_ID { get; set; }
        public Nullable<long> FK_Cand_ID { get; set; }
        /// <summary>
        /// FilePath and File_Name are separate strings, and neither is derived from the other here.
        /// </summary>
        public string FilePath { get; set; }
        public Nullable<int> FK_File_Type { get; set; }
        public string File_Notes { get; set; }
        public string File_Name { get; set; }
    
        public virtual File_Type File_Type { get; set; }
        public virtual Candidate Candidate { get; set; }
    }
}
