namespace DataLayer
{
    /// <summary>
    /// Named only by its set on HRMSNewEntities; no code reads its columns, so it holds its key alone.
    /// </summary>
    public partial class Employee_Account
    {
        public long Employee_Account_ID { get; set; }
    }
}
