/*
 * Reads and writes the signed-in employee's ids and organization name in the current request's
 * session, each under its own key; anything read before it is set comes back null.
 */
using System.Web;

namespace HRMS.Common.CommonClasses
{
    /// <summary>
    /// The signed-in employee's keys, kept in the ASP.NET session of the current request.
    /// </summary>
    public static class SessionData
    {
        public static long? Employee_ID
        {
            // The cast works for null or a stored long; any other stored type throws
            // InvalidCastException.
            get { return (long?)Get("Employee_ID"); }
            set { Set("Employee_ID", value); }
        }

        public static long? Branch_ID
        {
            get { return (long?)Get("Branch_ID"); }
            set { Set("Branch_ID", value); }
        }

        public static long? Organization_ID
        {
            get { return (long?)Get("Organization_ID"); }
            set { Set("Organization_ID", value); }
        }

        public static string Organization_Name
        {
            get { return (string)Get("Organization_Name"); }
            set { Set("Organization_Name", value); }
        }

        private static object Get(string key)
        {
            // The prefix keeps these entries apart from other session keys; with no current
            // request HttpContext.Current is null and this throws.
            return HttpContext.Current.Session["__SessionData_" + key];
        }

        private static void Set(string key, object value)
        {
            HttpContext.Current.Session["__SessionData_" + key] = value;
        }
    }
}
