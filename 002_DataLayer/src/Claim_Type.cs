namespace DataLayer
{
    /// <summary>
    /// Named only by its set on HRMSNewEntities; no code reads its columns, so it holds its key alone.
    /// </summary>
    public partial class Claim_Type
    {
        public long Claim_Type_ID { get; set; }
    }
}
