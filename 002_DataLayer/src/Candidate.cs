/*
 * Data holder for a job candidate: name parts, birth date, contact, address and free-text profile
 * fields, lookup keys with matching virtual references, and collections of certifications,
 * evaluations, files and interview links.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    public class Candidate
    {
        public Candidate()
        {
            // The four collections start empty; Candidate_Certification, Candidate_Evaluation and
            // Candidate_File do not override Equals, so each of their sets rejects only a repeat
            // of the same instance.
            this.Candidate_Certification = new HashSet<Candidate_Certification>();
            this.Candidate_Evaluation = new HashSet<Candidate_Evaluation>();
            this.Candidate_File = new HashSet<Candidate_File>();
            this.Interview_Candidates = new HashSet<Interview_Candidates>();
        }
    
        public long Cand_ID { get; set; }
        public string Cand_FirstName { get; set; }
        public string Cand_Middle_Name { get; set; }
        public string Cand_Last_Name { get; set; }
        public Nullable<System.DateTime> Cand_BirthDate { get; set; }
        public string Cand_Gender { get; set; }
        /// <summary>
        /// Each FK_ field sits beside a reference of the matching type, and assigning one does not
        /// update the other within this class.
        /// </summary>
        public Nullable<int> FK_NationalityID { get; set; }
        public Nullable<long> FK_Job_Post_Req_ID { get; set; }
        public string Cand_EMail { get; set; }
        public string Cand_Mobile { get; set; }
        public string Cand_Phone { get; set; }
        /// <summary>
        /// This key is int to match Academic_Grade_ID, while the job post and organization keys are
        /// long.
        /// </summary>
        public Nullable<int> FK_AcadimicGrade_ID { get; set; }
        public Nullable<bool> Cand_From_Portal { get; set; }
        public string Cand_Qualifications { get; set; }
        public string Cand_Interests { get; set; }
        public string Cand_Address { get; set; }
        public Nullable<int> FK_CityID { get; set; }
        public string Cand_PhotoPath { get; set; }
        /// <summary>
        /// Time_Stamp is a plain settable property, and nothing in this class fills it in.
        /// </summary>
        public Nullable<System.DateTime> Time_Stamp { get; set; }
        public string Cand_English_Name { get; set; }
        public string Cand_Experience { get; set; }
        public Nullable<long> FK_OrgID { get; set; }
        /// <summary>
        /// This key is int to match Candidate_Status_Type.ID.
        /// </summary>
        public Nullable<int> FK_Candidate_Status_Type_ID { get; set; }
        public string Suggest_Job1 { get; set; }
        public string Suggest_Job2 { get; set; }
    
        public virtual Academic_Grade Academic_Grade { get; set; }
        public virtual Candidate_Status_Type Candidate_Status_Type { get; set; }
        public virtual City City { get; set; }
        public virtual Nationality Nationality { get; set; }
        public virtual ICollection<Candidate_Certification> Candidate_Certification { get; set; }
        public virtual ICollection<Candidate_Evaluation> Candidate_Evaluation { get; set; }
        public virtual ICollection<Candidate_File> Candidate_File { get; set; }
        public virtual Job_Post_Requisition Job_Post_Requisition { get; set; }
        public virtual ICollection<Interview_Candidates> Interview_Candidates { get; set; }
    }
}
