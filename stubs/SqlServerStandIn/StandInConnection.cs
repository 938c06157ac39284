// Stand-in for SQL Server (see SQLiteStoreServices.cs): ADO.NET classes around System.Data.SQLite that take
// what code written for SQL Server hands them. A command takes any DbParameter (SqlParameter too), matches
// parameter names without regard to case, and runs a stored procedure ("exec Schema.Name @a,@b", a bracketed
// "[Schema].[Name] @a,@b", or CommandType.StoredProcedure) by the body kept for it in the database's
// "__Procedures" table (Name, Parameters, Body), as SQL Server runs a procedure's body.
namespace SqlServerStandIn
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.SQLite;
    using System.Linq;
    using System.Text.RegularExpressions;

    /// <summary>Registered as the ADO.NET provider "System.Data.SQLite.EF6": makes stand-in connections.</summary>
    public sealed class StandInFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly StandInFactory Instance = new StandInFactory();

        public override DbConnection CreateConnection() { return new StandInConnection(new SQLiteConnection()); }
        public override DbCommand CreateCommand() { return new StandInCommand(new SQLiteCommand()); }
        /// <summary>
        /// CreateParameter gives a SQLiteParameter in this stub, unlike SqlClientFactory, which
        /// gives a SqlParameter.
        /// </summary>
        public override DbParameter CreateParameter() { return new SQLiteParameter(); }
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return new SQLiteConnectionStringBuilder(); }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(System.Data.Entity.Core.Common.DbProviderServices) ? SQLiteStoreServices.Instance : null;
        }
    }

    public sealed class StandInConnection : DbConnection
    {
        public readonly SQLiteConnection Inner;

        public StandInConnection(SQLiteConnection inner)
        {
            Inner = inner;
            Inner.StateChange += (sender, e) => OnStateChange(e);
        }

        public override string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override int ConnectionTimeout { get { return Inner.ConnectionTimeout; } }
        protected override DbProviderFactory DbProviderFactory { get { return StandInFactory.Instance; } }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Open() { Inner.Open(); }
        public override void Close() { Inner.Close(); }
        protected override DbCommand CreateDbCommand() { return new StandInCommand(Inner.CreateCommand()) { Connection = this }; }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return new StandInTransaction(Inner.BeginTransaction(isolationLevel), this); }
        public override void EnlistTransaction(System.Transactions.Transaction transaction) { Inner.EnlistTransaction(transaction); }
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    public sealed class StandInTransaction : DbTransaction
    {
        public readonly DbTransaction Inner;
        private readonly StandInConnection connection;

        public StandInTransaction(DbTransaction inner, StandInConnection connection)
        {
            Inner = inner;
            this.connection = connection;
        }

        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    public sealed class StandInCommand : DbCommand, ICloneable
    {
        private static readonly Regex Exec = new Regex(@"^\s*(?:exec(?:ute)?\s+)?(?:\[?\w+\]?\.)?\[?(\w+)\]?\s*((?:@\w+\s*,?\s*)*)$", RegexOptions.IgnoreCase);
        private readonly SQLiteCommand inner;
        private readonly StandInParameters parameters = new StandInParameters();
        private StandInConnection connection;
        private StandInTransaction transaction;

        /// <summary>Takes over the SQLite command's text and parameters.</summary>
        public StandInCommand(SQLiteCommand inner)
        {
            this.inner = inner;
            CommandText = inner.CommandText;
            CommandType = inner.CommandType;
            foreach (SQLiteParameter parameter in inner.Parameters)
                parameters.Add(parameter);
            inner.Parameters.Clear();
        }

        public object Clone()
        {
            var clone = new StandInCommand((SQLiteCommand)inner.Clone()) { CommandText = CommandText, CommandType = CommandType };
            foreach (DbParameter parameter in parameters)
                clone.parameters.Add(parameter is ICloneable ? ((ICloneable)parameter).Clone() : parameter);
            return clone;
        }

        public override string CommandText { get; set; }
        public override CommandType CommandType { get; set; }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        protected override DbParameter CreateDbParameter() { return new SQLiteParameter(); }
        public override void Cancel() { inner.Cancel(); }
        /// <summary>
        /// Prepare does nothing in this stub, unlike SqlCommand.Prepare, which makes a prepared
        /// version of the command on the server.
        /// </summary>
        public override void Prepare() { }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (StandInConnection)value; inner.Connection = connection == null ? null : connection.Inner; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set { transaction = (StandInTransaction)value; inner.Transaction = transaction == null ? null : (SQLiteTransaction)transaction.Inner; }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { Prepared(); return inner.ExecuteReader(behavior); }
        public override int ExecuteNonQuery() { Prepared(); return inner.ExecuteNonQuery(); }
        public override object ExecuteScalar() { Prepared(); return inner.ExecuteScalar(); }

        /// <summary>Hands the text and parameters to the SQLite command, a procedure call as its body.</summary>
        private void Prepared()
        {
            inner.Parameters.Clear();
            inner.CommandType = CommandType.Text;
            Match call = CommandType == CommandType.StoredProcedure ? null : Exec.Match(CommandText ?? "");
            string procedure = CommandType == CommandType.StoredProcedure ? CommandText.Split('.').Last().Trim('[', ']', '"') : call.Success ? call.Groups[1].Value : null;
            string[] row = procedure == null ? null : Procedure(procedure);
            // A procedure name with no row in __Procedures, or a database without that table, runs
            // here as plain SQL text, where SQL Server would report that it cannot find the
            // procedure.
            if (row == null)
            {
                inner.CommandText = CommandText;
                foreach (DbParameter parameter in parameters)
                    inner.Parameters.Add(Copy(parameter, parameter.ParameterName));
                return;
            }
            string[] formal = row[0].Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string[] actual = CommandType == CommandType.StoredProcedure ? formal
                : call.Groups[2].Value.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            inner.CommandText = row[1];
            for (int i = 0; i < formal.Length; i++)
            {
                // A formal parameter with no matching argument is bound to NULL here, and extra
                // arguments are dropped. SQL Server instead rejects a missing parameter that has
                // no default, and rejects too many arguments.
                DbParameter value = i < actual.Length ? parameters.Find(actual[i]) : null;
                inner.Parameters.Add(value == null ? new SQLiteParameter(formal[i], DBNull.Value) : Copy(value, formal[i]));
            }
        }

        private string[] Procedure(string name)
        {
            using (var lookup = new SQLiteCommand("SELECT Parameters, Body FROM __Procedures WHERE Name = @name COLLATE NOCASE", inner.Connection))
            {
                lookup.Parameters.AddWithValue("@name", name);
                try
                {
                    using (var reader = lookup.ExecuteReader())
                        return reader.Read() ? new[] { Convert.ToString(reader.GetValue(0)), reader.GetString(1) } : null;
                }
                catch (SQLiteException)
                {
                    return null; // a database without procedures
                }
            }
        }

        private static SQLiteParameter Copy(DbParameter parameter, string name)
        {
            object value = parameter.Value ?? DBNull.Value;
            var copy = parameter is SQLiteParameter ? (SQLiteParameter)((ICloneable)parameter).Clone() : new SQLiteParameter { Value = value };
            copy.ParameterName = name.StartsWith("@") || name.StartsWith(":") || name.StartsWith("$") || name.Length == 0 ? name : "@" + name;
            copy.Direction = parameter.Direction;
            if (value is bool) copy.Value = (bool)value ? 1 : 0;
            return copy;
        }
    }

    /// <summary>Any DbParameter, found by name without regard to case or to the @ sign.</summary>
    public sealed class StandInParameters : DbParameterCollection
    {
        private readonly List<DbParameter> list = new List<DbParameter>();

        public DbParameter Find(string name)
        {
            string key = name.TrimStart('@', ':', '$');
            return list.FirstOrDefault(p => string.Equals(p.ParameterName.TrimStart('@', ':', '$'), key, StringComparison.OrdinalIgnoreCase));
        }

        public override int Count { get { return list.Count; } }
        public override object SyncRoot { get { return ((ICollection)list).SyncRoot; } }
        public override int Add(object value) { list.Add((DbParameter)value); return list.Count - 1; }
        public override void AddRange(Array values) { foreach (object value in values) Add(value); }
        public override void Clear() { list.Clear(); }
        public override bool Contains(object value) { return list.Contains((DbParameter)value); }
        public override bool Contains(string value) { return Find(value) != null; }
        public override void CopyTo(Array array, int index) { ((ICollection)list).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return list.GetEnumerator(); }
        public override int IndexOf(object value) { return list.IndexOf((DbParameter)value); }
        public override int IndexOf(string parameterName) { return list.IndexOf(Find(parameterName)); }
        public override void Insert(int index, object value) { list.Insert(index, (DbParameter)value); }
        public override void Remove(object value) { list.Remove((DbParameter)value); }
        public override void RemoveAt(int index) { list.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { list.Remove(Find(parameterName)); }
        protected override DbParameter GetParameter(int index) { return list[index]; }
        protected override DbParameter GetParameter(string parameterName) { return Find(parameterName); }
        protected override void SetParameter(int index, DbParameter value) { list[index] = value; }
        protected override void SetParameter(string parameterName, DbParameter value) { list[IndexOf(parameterName)] = value; }
    }
}
