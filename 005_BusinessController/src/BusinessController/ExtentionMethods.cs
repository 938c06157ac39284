using System.Data.Entity;

namespace BusinessController
{
    public static class ExtentionMethods
    {
        /// <summary>
        /// Builds a new T, points its connection at the shared connection string and returns it,
        /// for the caller to use in place of the given context.
        /// </summary>
        public static T Refresh<T>(this T context) where T: DbContext, new()
        {
            context = new T();
            context.Database.Connection.ConnectionString = Common.SharedData.ConnectionString;
            return context;
        }
    }
}
