namespace DataLayer
{
    /// <summary>
    /// Named only by its set on HRMSNewEntities; no code reads its columns, so it holds its key alone.
    /// </summary>
    public partial class Candidate_Attachment_Type
    {
        public long Candidate_Attachment_Type_ID { get; set; }
    }
}
