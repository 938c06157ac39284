namespace DataLayer
{
    /// <summary>
    /// Named only by its set on HRMSNewEntities; no code reads its columns, so it holds its key alone.
    /// </summary>
    public partial class Absence_Type
    {
        public long Absence_Type_ID { get; set; }
    }
}
