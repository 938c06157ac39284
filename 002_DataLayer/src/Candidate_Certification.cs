/*
 * One certification record for a Candidate: name, degree, department, school text and file path, a
 * nullable date and status, plus grade and university keys with matching references.
 */
namespace DataLayer
{
    using System;
    
    public class Candidate_Certification
    {
        public long Cand_Certi_ID { get; set; }
        public Nullable<long> FK_Cand_ID { get; set; }
        public Nullable<int> FK_Certification_ID { get; set; }
        public Nullable<System.DateTime> Cand_Certi_AccessDate { get; set; }
        public string Cand_Certi_Notes { get; set; }
        public Nullable<bool> Cand_Certi_Status { get; set; }
        public string Cand_Certi_Path { get; set; }
        public string Cand_Certi_Name { get; set; }
        public string Cand_Certi_Dep { get; set; }
        public string Cand_Certi_Degree { get; set; }
        public string Cand_SchName { get; set; }
        /// <summary>
        /// FK_Academic_Grade is int to match Academic_Grade.Academic_Grade_ID, while FK_Cand_ID is
        /// long to match Candidate.Cand_ID.
        /// </summary>
        public Nullable<int> FK_Academic_Grade { get; set; }
        public Nullable<int> FK_University_Id { get; set; }
        /// <summary>
        /// A bare nullable int with no reference type attached.
        /// </summary>
        public Nullable<int> Cand_EducationOrgType { get; set; }
    
        public virtual Academic_Grade Academic_Grade { get; set; }
        public virtual University University { get; set; }
        public virtual Candidate Candidate { get; set; }
    }
}
