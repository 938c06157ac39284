namespace DataLayer
{
    /// <summary>
    /// Named only by its set on HRMSNewEntities; no code reads its columns, so it holds its key alone.
    /// </summary>
    public partial class Employee_Request_History
    {
        public long Employee_Request_History_ID { get; set; }
    }
}
