namespace Common
{
    /// <summary>
    /// The connection string that ExtentionMethods.Refresh points a new context at.
    /// </summary>
    public static class SharedData
    {
        public static string ConnectionString { get; set; }
    }
}
