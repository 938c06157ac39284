namespace DataLayer
{
    /// <summary>
    /// Named only by its set on HRMSNewEntities; no code reads its columns, so it holds its key alone.
    /// </summary>
    public partial class Absence_Permission
    {
        public long Absence_Permission_ID { get; set; }
    }
}
