namespace DataLayer
{
    /// <summary>
    /// Named only by its set on HRMSNewEntities; no code reads its columns, so it holds its key alone.
    /// </summary>
    public partial class Salary_transfer_Data
    {
        public long Salary_transfer_Data_ID { get; set; }
    }
}
