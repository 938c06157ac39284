using System.Data.Entity;

namespace BusinessController
{
    public static class ExtentionMethods
    {
        /// <summary>
        /// Builds a new T and points its connection at the shared connection string.
        /// </summary>
        public static void Refresh<T>(this T context) where T: DbContext, new()
        {
            context = new T();
            context.Database.Connection.ConnectionString = Common.SharedData.ConnectionString;
        }
    }
}
