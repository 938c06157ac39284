/*
 * Gives each test a new SQLite database built from the solution's schema scripts, and runs SQL
 * against it with positional parameters. It also builds an ASP.NET request with a session, so code
 * that reads HttpContext.Current works outside a web server. Create changes the process-wide
 * DataDirectory setting, and NewRequest changes the application path settings and
 * HttpContext.Current. Because of this shared state, the assembly attribute turns off parallel
 * test runs.
 */
using System;
using System.Linq;
using System.Data.SQLite;
using System.IO;
using System.Web;
using System.Web.SessionState;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A fresh SQLite database made from a shipped schema script, in a folder that |DataDirectory| points at.
    /// </summary>
    public static class TestDatabase
    {
        /// <summary>
        /// Resolved once, from the test binaries' folder. Every script path is taken relative to
        /// it.
        /// </summary>
        public static readonly string Root = FindRoot();

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up one parent folder at a time until the folder holding the solution file is
            // reached.
            while (!File.Exists(Path.Combine(dir, "HRMS.sln")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }

        public static string Create(string fileName, params string[] scripts)
        {
            // A new GUID-named folder on each call, so no test shares another's database file.
            string folder = Path.Combine(Path.GetTempPath(), "hrms-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Connection strings that use |DataDirectory| now resolve to this folder, so the code
            // under test opens this same file.
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
            string path = Path.Combine(folder, fileName);
            // SQLite creates the file on first open, so the first script both makes the database
            // and fills it.
            foreach (string script in scripts)
                Execute(path, File.ReadAllText(Path.Combine(Root, script)));
            return path;
        }

        /// <summary>A fresh HR database, and a request whose session is signed in to organization 1, branch 1.</summary>
        public static string CreateHr()
        {
            string path = Create("hrms.db", "002_DataLayer/Model/hrms-schema.sql");
            NewRequest();
            // These must be set after NewRequest so they land in the session of the request just
            // made.
            HRMS.Common.CommonClasses.SessionData.Organization_ID = 1;
            HRMS.Common.CommonClasses.SessionData.Branch_ID = 1;
            return path;
        }

        public static void Execute(string path, string sql, params object[] values)
        {
            Run(path, sql, values, command => command.ExecuteNonQuery());
        }

        public static object Scalar(string path, string sql, params object[] values)
        {
            return Run(path, sql, values, command => command.ExecuteScalar());
        }

        private static T Run<T>(string path, string sql, object[] values, Func<SQLiteCommand, T> execute)
        {
            using (var connection = new SQLiteConnection("data source=" + path))
            {
                connection.Open();
                using (var command = new SQLiteCommand(sql, connection))
                {
                    for (int i = 0; i < values.Length; i++)
                        command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                    return execute(command);
                }
            }
        }

        /// <summary>An in-process request with a session, as ASP.NET gives each page.</summary>
        public static HttpContext NewRequest()
        {
            // Once a request is current, Mono reads configuration through ASP.NET: as a hosted application's, the
            // test folder's Web.config (a copy of App.config).
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/");
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
            // A request for default.aspx with an empty query string; its output goes to a
            // StringWriter.
            var context = new HttpContext(new HttpRequest("default.aspx", "http://127.0.0.1/default.aspx", ""), new HttpResponse(new StringWriter()));
            // Session id "test", a 20-minute timeout, marked new, cookie mode, in-process, and not
            // read-only.
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("test", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            // Made current last, so code under test that reads HttpContext.Current sees this
            // request and its session.
            HttpContext.Current = context;
            return context;
        }
    }
}
