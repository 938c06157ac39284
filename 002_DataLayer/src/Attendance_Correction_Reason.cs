namespace DataLayer
{
    /// <summary>
    /// Named only by its set on HRMSNewEntities; no code reads its columns, so it holds its key alone.
    /// </summary>
    public partial class Attendance_Correction_Reason
    {
        public long Attendance_Correction_Reason_ID { get; set; }
    }
}
