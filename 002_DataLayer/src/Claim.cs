namespace DataLayer
{
    /// <summary>
    /// Named only by its set on HRMSNewEntities; no code reads its columns, so it holds its key alone.
    /// </summary>
    public partial class Claim
    {
        public long Claim_ID { get; set; }
    }
}
