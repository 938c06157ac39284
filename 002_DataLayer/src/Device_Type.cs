namespace DataLayer
{
    /// <summary>
    /// Named only by its set on HRMSNewEntities; no code reads its columns, so it holds its key alone.
    /// </summary>
    public partial class Device_Type
    {
        public long Device_Type_ID { get; set; }
    }
}
