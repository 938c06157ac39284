// Stand-in for SQL Server: SQL Server can't be had here, so the models run on SQLite through the served
// packages EntityFramework 6.4.4, System.Data.SQLite 2.0.4 and System.Data.SQLite.EF6 1.0.115.5. This
// provider services class makes those two SQLite packages fit together: it builds the EF6 provider's
// manifest without the ParseConnectionString overload that 2.0.4 lacks, rewrites last_rows_affected()
// (a function only the old interop library had) as SQLite's changes(), registers the SQL functions
// that the EF6 provider's SQL calls (CHARINDEX, REVERSE, TruncateTime, AddDays, DiffDays), and adds the
// store type "time" (TimeSpan) that SQL Server has and the SQLite provider lacks (see TimeManifest).
namespace SqlServerStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Core.Common.CommandTrees;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Data.Entity.Infrastructure.Interception;
    using System.Data.SQLite;
    using System.Globalization;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Xml;
    using System.Xml.Linq;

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
            DbInterception.Add(new TimeValues());
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var function = commandTree as DbFunctionCommandTree;
            if (function != null)
            {
                // A stored procedure (function import): StandInCommand runs it by its body.
                var call = new SQLiteCommand(function.EdmFunction.Name);
                foreach (var parameter in function.Parameters)
                    call.Parameters.Add(new SQLiteParameter(parameter.Key));
                return CreateCommandDefinition(new StandInCommand(call) { CommandType = CommandType.StoredProcedure });
            }
            var command = (SQLiteCommand)Inner.CreateCommandDefinition(((TimeManifest)providerManifest).Inner, commandTree).CreateCommand();
            command.CommandText = command.CommandText.Replace("last_rows_affected()", "changes()");
            return CreateCommandDefinition(new StandInCommand(command));
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            var standIn = connection as StandInConnection;
            return Inner.GetProviderManifestToken(standIn == null ? connection : standIn.Inner);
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
                    manifest = new TimeManifest(manifest);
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
            // EF's CreateDatabase and similar calls fail here, whereas the SQL Server provider can
            // create a database from the model.
            throw new NotSupportedException("The schema scripts make the databases.");
        }

        private static string Text(DateTime value)
        {
            // Unlike SQL Server, which returns datetime values, TruncateTime and AddDays return
            // text; the F digits drop trailing zeros, so a value at exactly 08:30 formats with
            // time "08:30:00" and one half a second later with "08:30:00.5".
            return value.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
        }

        private static DateTime? Date(object value)
        {
            if (value == null || value is DBNull) return null;
            if (value is DateTime) return (DateTime)value;
            return DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The SQLite provider's manifest with one more store type, "time" (TimeSpan), kept in TIMESPAN columns
        /// as text "hh:mm:ss"; every other question goes to the provider's own manifest.
        /// </summary>
        private sealed class TimeManifest : DbXmlEnabledProviderManifest
        {
            public readonly DbProviderManifest Inner;

            public TimeManifest(DbProviderManifest inner) : base(WithTime())
            {
                Inner = inner;
            }

            private static XmlReader WithTime()
            {
                XDocument xml = XDocument.Load((XmlReader)ManifestType.GetMethod("GetProviderManifest", Any).Invoke(null, null));
                XNamespace ns = xml.Root.Name.Namespace;
                xml.Root.Element(ns + "Types").Add(new XElement(ns + "Type", new XAttribute("Name", "time"), new XAttribute("PrimitiveTypeKind", "Time"),
                    new XElement(ns + "FacetDescriptions", new XElement(ns + "Precision", new XAttribute("Minimum", 0), new XAttribute("Maximum", 7),
                        new XAttribute("DefaultValue", 7), new XAttribute("Constant", false)))));
                return xml.CreateReader();
            }

            public override TypeUsage GetEdmType(TypeUsage storeType)
            {
                if (storeType.EdmType.Name == "time")
                    return TypeUsage.CreateTimeTypeUsage(PrimitiveType.GetEdmPrimitiveType(PrimitiveTypeKind.Time), null);
                return Inner.GetEdmType(storeType);
            }

            public override TypeUsage GetStoreType(TypeUsage edmType)
            {
                if (((PrimitiveType)edmType.EdmType).PrimitiveTypeKind == PrimitiveTypeKind.Time)
                    return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType["time"]);
                return Inner.GetStoreType(edmType);
            }

            protected override XmlReader GetDbInformation(string informationType)
            {
                return (XmlReader)typeof(DbProviderManifest).GetMethod("GetDbInformation", Any).Invoke(Inner, new object[] { informationType });
            }
        }

        /// <summary>
        /// Writes TimeSpan parameters as text "hh:mm:ss" and reads TIMESPAN columns back as TimeSpan.
        /// </summary>
        private sealed class TimeValues : IDbCommandInterceptor
        {
            private static void Parameters(DbCommand command)
            {
                foreach (DbParameter parameter in command.Parameters)
                    if (parameter.Value is TimeSpan)
                    {
                        parameter.DbType = DbType.String;
                        // Format "c" gives hh:mm:ss plus a seven-digit fraction when there is one,
                        // e.g. 1 h 30 min 0.25 s gives "01:30:00.2500000"; a span of a day or more
                        // gets a day part, "1.02:00:00", and a negative span a minus sign, and
                        // both are stored here, though SQL Server's time type holds only times of
                        // day below 24:00.
                        parameter.Value = ((TimeSpan)parameter.Value).ToString("c", CultureInfo.InvariantCulture);
                    }
            }

            public void NonQueryExecuting(DbCommand command, DbCommandInterceptionContext<int> context) { Parameters(command); }
            public void NonQueryExecuted(DbCommand command, DbCommandInterceptionContext<int> context) { }
            public void ScalarExecuting(DbCommand command, DbCommandInterceptionContext<object> context) { Parameters(command); }
            public void ScalarExecuted(DbCommand command, DbCommandInterceptionContext<object> context) { }
            public void ReaderExecuting(DbCommand command, DbCommandInterceptionContext<DbDataReader> context) { Parameters(command); }

            public void ReaderExecuted(DbCommand command, DbCommandInterceptionContext<DbDataReader> context)
            {
                if (context.Result != null)
                    context.Result = new TimeReader(context.Result);
            }
        }

        private sealed class TimeReader : DbDataReader
        {
            private readonly DbDataReader reader;

            public TimeReader(DbDataReader reader) { this.reader = reader; }

            private bool IsTime(int i) { return string.Equals(reader.GetDataTypeName(i), "TIMESPAN", StringComparison.OrdinalIgnoreCase); }

            public override object GetValue(int ordinal)
            {
                object value = reader.GetValue(ordinal);
                if (value is DBNull || !IsTime(ordinal)) return value;
                // A DateTime read from a TIMESPAN column keeps only its time of day; text goes
                // through TimeSpan.Parse, which accepts the "c" form written by TimeValues, day
                // part included.
                return value is DateTime ? ((DateTime)value).TimeOfDay : TimeSpan.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            }

            public override int GetValues(object[] values)
            {
                int count = Math.Min(values.Length, FieldCount);
                for (int i = 0; i < count; i++) values[i] = GetValue(i);
                return count;
            }

            public override Type GetFieldType(int ordinal) { return IsTime(ordinal) ? typeof(TimeSpan) : reader.GetFieldType(ordinal); }
            public override T GetFieldValue<T>(int ordinal) { return (T)GetValue(ordinal); }
            public override object this[int ordinal] { get { return GetValue(ordinal); } }
            public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
            public override int Depth { get { return reader.Depth; } }
            public override int FieldCount { get { return reader.FieldCount; } }
            public override bool HasRows { get { return reader.HasRows; } }
            public override bool IsClosed { get { return reader.IsClosed; } }
            public override int RecordsAffected { get { return reader.RecordsAffected; } }
            public override bool GetBoolean(int ordinal) { return reader.GetBoolean(ordinal); }
            public override byte GetByte(int ordinal) { return reader.GetByte(ordinal); }
            public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
            public override char GetChar(int ordinal) { return reader.GetChar(ordinal); }
            public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
            public override string GetDataTypeName(int ordinal) { return reader.GetDataTypeName(ordinal); }
            public override DateTime GetDateTime(int ordinal) { return reader.GetDateTime(ordinal); }
            public override decimal GetDecimal(int ordinal) { return reader.GetDecimal(ordinal); }
            public override double GetDouble(int ordinal) { return reader.GetDouble(ordinal); }
            public override float GetFloat(int ordinal) { return reader.GetFloat(ordinal); }
            public override Guid GetGuid(int ordinal) { return reader.GetGuid(ordinal); }
            public override short GetInt16(int ordinal) { return reader.GetInt16(ordinal); }
            public override int GetInt32(int ordinal) { return reader.GetInt32(ordinal); }
            public override long GetInt64(int ordinal) { return reader.GetInt64(ordinal); }
            public override string GetName(int ordinal) { return reader.GetName(ordinal); }
            public override int GetOrdinal(string name) { return reader.GetOrdinal(name); }
            public override string GetString(int ordinal) { return reader.GetString(ordinal); }
            public override bool IsDBNull(int ordinal) { return reader.IsDBNull(ordinal); }
            public override bool NextResult() { return reader.NextResult(); }
            public override bool Read() { return reader.Read(); }
            public override DataTable GetSchemaTable() { return reader.GetSchemaTable(); }
            public override System.Collections.IEnumerator GetEnumerator() { return ((System.Collections.IEnumerable)reader).GetEnumerator(); }
            public override void Close() { reader.Close(); }
            protected override void Dispose(bool disposing) { if (disposing) reader.Dispose(); }
        }

        [SQLiteFunction(Name = "CHARINDEX", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class CharIndex : SQLiteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] is DBNull || args[1] is DBNull) return DBNull.Value;
                // The result is 1-based and 0 when not found, as on SQL Server, but the comparison
                // is ordinal and so case-sensitive, where SQL Server follows the collation; an
                // empty search text gives 1 here (IndexOf returns 0) but 0 on SQL Server, and
                // there is no third start argument.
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
                // The day count is converted to double, so 1.5 adds 36 hours, whereas SQL Server's
                // DATEADD truncates a fractional number to a whole one.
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
