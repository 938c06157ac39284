using System.Data.Entity;

namespace BusinessController
{
    public static class ExtentionMethods
    {
        /// <summary>
        /// Only contexts with a public parameterless constructor can use this.
        /// </summary>
        public static void Refresh<T>(this T context) where T : DbContext, new()
        {
            context = new T();
        }
    }
}
