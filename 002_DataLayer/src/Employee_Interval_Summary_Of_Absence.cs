namespace DataLayer
{
    /// <summary>
    /// Named only by its set on HRMSNewEntities; no code reads its columns, so it holds its key alone.
    /// </summary>
    public partial class Employee_Interval_Summary_Of_Absence
    {
        public long Employee_Interval_Summary_Of_Absence_ID { get; set; }
    }
}
