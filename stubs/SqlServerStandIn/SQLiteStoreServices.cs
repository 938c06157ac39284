// Stand-in for SQL Server: SQL Server can't be had here, so the models run on SQLite through the served
// packages EntityFramework 6.4.4, System.Data.SQLite 2.0.4 and System.Data.SQLite.EF6 1.0.115.5. This
// provider services class makes those two SQLite packages fit together: it builds the EF6 provider's
// manifest without the ParseConnectionString overload that 2.0.4 lacks, rewrites last_rows_affected()
// (a function only the old interop library had) as SQLite's changes(), and registers the SQL functions
// that the EF6 provider's SQL calls (CHARINDEX, REVERSE, TruncateTime, AddDays, DiffDays).
namespace SqlServerStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Core.Common.CommandTrees;
    using System.Data.SQLite;
    using System.Globalization;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Xml;

    public sealed class SQLiteStoreServices : DbProviderServices
    {
        public static readonly SQLiteStoreServices Instance = new SQLiteStoreServices();

        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
        private static readonly Type ServicesType = Type.GetType("System.Data.SQLite.EF6.SQLiteProviderServices, System.Data.SQLite.EF6", true);
        private static readonly Type ManifestType = ServicesType.Assembly.GetType("System.Data.SQLite.EF6.SQLiteProviderManifest", true);
        private static readonly DbProviderServices Inner = (DbProviderServices)ServicesType.GetField("Instance", Any).GetValue(null);
        private static readonly Dictionary<string, DbProviderManifest> Manifests = new Dictionary<string, DbProviderManifest>();

        static SQLiteStoreServices()
        {
            SQLiteFunction.RegisterFunction(typeof(CharIndex));
            SQLiteFunction.RegisterFunction(typeof(Reverse));
            SQLiteFunction.RegisterFunction(typeof(TruncateTime));
            SQLiteFunction.RegisterFunction(typeof(AddDays));
            SQLiteFunction.RegisterFunction(typeof(DiffDays));
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            DbCommand command = Inner.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            command.CommandText = command.CommandText.Replace("last_rows_affected()", "changes()");
            return CreateCommandDefinition(command);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return Inner.GetProviderManifestToken(connection);
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            lock (Manifests)
            {
                DbProviderManifest manifest;
                if (!Manifests.TryGetValue(manifestToken ?? "", out manifest))
                {
                    manifest = (DbProviderManifest)FormatterServices.GetUninitializedObject(ManifestType);
                    XmlReader xml = (XmlReader)ManifestType.GetMethod("GetProviderManifest", Any).Invoke(null, null);
                    typeof(DbXmlEnabledProviderManifest).GetConstructor(Any, null, new[] { typeof(XmlReader) }, null).Invoke(manifest, new object[] { xml });
                    string token = (string)ManifestType.GetMethod("GetProviderManifestToken", Any).Invoke(null, new object[] { manifestToken });
                    object options = typeof(SQLiteConnection).GetMethod("ParseConnectionString", Any, null, new[] { typeof(string), typeof(bool), typeof(bool), typeof(bool) }, null)
                        .Invoke(null, new object[] { token, false, true, false });
                    ManifestType.GetMethod("SetFromOptions", Any).Invoke(manifest, new[] { options });
                    Manifests[manifestToken ?? ""] = manifest;
                }
                return manifest;
            }
        }

        public override object GetService(Type type, object key)
        {
            return Inner.GetService(type, key);
        }

        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, System.Data.Entity.Core.Metadata.Edm.StoreItemCollection storeItemCollection)
        {
            throw new NotSupportedException("The schema scripts make the databases.");
        }

        private static string Text(DateTime value)
        {
            return value.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
        }

        private static DateTime? Date(object value)
        {
            if (value == null || value is DBNull) return null;
            if (value is DateTime) return (DateTime)value;
            return DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        }

        [SQLiteFunction(Name = "CHARINDEX", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class CharIndex : SQLiteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] is DBNull || args[1] is DBNull) return DBNull.Value;
                return Convert.ToString(args[1], CultureInfo.InvariantCulture).IndexOf(Convert.ToString(args[0], CultureInfo.InvariantCulture), StringComparison.Ordinal) + 1;
            }
        }

        [SQLiteFunction(Name = "REVERSE", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class Reverse : SQLiteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] is DBNull) return DBNull.Value;
                char[] chars = Convert.ToString(args[0], CultureInfo.InvariantCulture).ToCharArray();
                Array.Reverse(chars);
                return new string(chars);
            }
        }

        [SQLiteFunction(Name = "TruncateTime", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class TruncateTime : SQLiteFunction
        {
            public override object Invoke(object[] args)
            {
                DateTime? date = Date(args[0]);
                return date == null ? (object)DBNull.Value : Text(date.Value.Date);
            }
        }

        [SQLiteFunction(Name = "AddDays", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class AddDays : SQLiteFunction
        {
            public override object Invoke(object[] args)
            {
                DateTime? date = Date(args[0]);
                if (date == null || args[1] is DBNull) return DBNull.Value;
                return Text(date.Value.AddDays(Convert.ToDouble(args[1], CultureInfo.InvariantCulture)));
            }
        }

        [SQLiteFunction(Name = "DiffDays", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class DiffDays : SQLiteFunction
        {
            public override object Invoke(object[] args)
            {
                DateTime? from = Date(args[0]), to = Date(args[1]);
                if (from == null || to == null) return DBNull.Value;
                return (long)(to.Value.Date - from.Value.Date).TotalDays;
            }
        }
    }
}
