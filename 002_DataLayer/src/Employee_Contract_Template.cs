namespace DataLayer
{
    /// <summary>
    /// Named only by its set on HRMSNewEntities; no code reads its columns, so it holds its key alone.
    /// </summary>
    public partial class Employee_Contract_Template
    {
        public long Employee_Contract_Template_ID { get; set; }
    }
}
