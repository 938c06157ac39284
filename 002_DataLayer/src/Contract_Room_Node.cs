namespace DataLayer
{
    /// <summary>
    /// Named only by its set on HRMSNewEntities; no code reads its columns, so it holds its key alone.
    /// </summary>
    public partial class Contract_Room_Node
    {
        public long Contract_Room_Node_ID { get; set; }
    }
}
