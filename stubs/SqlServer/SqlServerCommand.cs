// SQL Server stand-in over SQLite: a command rewrites its T-SQL (TSql) and runs it through Mono.Data.Sqlite.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Mono.Data.Sqlite;

namespace Stubs.SqlServer
{
    public sealed class SqlServerCommand : DbCommand
    {
        readonly SqlServerParameterCollection parameters = new SqlServerParameterCollection();

        public SqlServerCommand() { }
        public SqlServerCommand(string commandText, SqlServerConnection connection) { CommandText = commandText; Connection = connection; }

        public override string CommandText { get; set; } = "";
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;
        public new SqlServerConnection Connection { get => (SqlServerConnection)DbConnection; set => DbConnection = value; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbParameterCollection DbParameterCollection => parameters;
        protected override DbTransaction DbTransaction { get; set; }

        /// <summary>
        /// Both do nothing here; SqlClient's SqlCommand tries to stop a running command and
        /// prepares the statement on the server.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => new SqlServerParameter();

        /// <summary>The SQLite command for this T-SQL text and these parameters.</summary>
        SqliteCommand Build()
        {
            var con = (SqlServerConnection)DbConnection ?? throw new InvalidOperationException("The command has no connection.");
            if (con.State != ConnectionState.Open) throw new InvalidOperationException("The connection is not open.");
            // Always throws here, whereas SqlClient's SqlCommand runs the named procedure.
            if (CommandType == CommandType.StoredProcedure)
                throw new NotSupportedException("Stored procedure '" + CommandText + "' does not exist in the SQLite stand-in for SQL Server.");
            var strings = new HashSet<string>(parameters.Items.Where(p => p.Value is string || p.Value is char).Select(p => Prefixed(p.ParameterName)), StringComparer.OrdinalIgnoreCase);
            var sql = TSql.Rewrite(CommandText ?? "", strings);
            // Empty text, or text whose statements are all dropped by TSql.Rewrite, runs a query
            // with no rows here; SqlClient's SqlCommand throws InvalidOperationException on empty
            // CommandText.
            var c = new SqliteCommand(sql.Length == 0 ? "SELECT NULL WHERE 0" : sql, con.Inner);
            if (DbTransaction is SqlServerTransaction tx) c.Transaction = tx.Inner;
            c.CommandTimeout = CommandTimeout;
            TSqlFunctions.Running = c;
            // Only the name and value are passed on; Direction, Size and DbType are ignored, so
            // output parameters never receive a value, unlike SqlClient.
            foreach (var p in parameters.Items)
                c.Parameters.Add(new SqliteParameter(string.IsNullOrEmpty(p.ParameterName) ? null : Prefixed(p.ParameterName), Store(p.Value)));
            return c;
        }

        static string Prefixed(string name) => name.StartsWith("@", StringComparison.Ordinal) ? name : "@" + name;

        /// <summary>How a .NET value is stored in SQLite.</summary>
        internal static object Store(object v)
        {
            switch (v)
            {
                case null: return DBNull.Value;
                case bool b: return b ? 1L : 0L;
                case DateTime d: return TSqlFunctions.Text(d);
                // The offset is dropped, unlike SQL Server's DATETIMEOFFSET, which keeps it.
                case DateTimeOffset o: return TSqlFunctions.Text(o.DateTime);
                case TimeSpan t: return t.ToString();
                case Guid g: return g.ToString();
                case char ch: return ch.ToString();
                // A fractional or very large decimal is stored as a double here, losing digits
                // that SQL Server's exact DECIMAL keeps.
                case decimal m: return decimal.Truncate(m) == m && Math.Abs(m) < long.MaxValue ? (object)(long)m : (double)m;
                case Enum e: return Convert.ToInt64(e);
                case byte _: case sbyte _: case short _: case ushort _: case int _: case uint _: return Convert.ToInt64(v);
                case float f: return (double)f;
                default: return v;
            }
        }

        public override int ExecuteNonQuery()
        {
            using (var c = Build())
                try { return c.ExecuteNonQuery(); }
                catch (SqliteException e) { throw Failed(e, c); }
        }

        /// <summary>A SQLite error that names the T-SQL given and the SQL that SQLite ran.</summary>
        Exception Failed(SqliteException e, SqliteCommand c) => new SqliteException(e.Message + "\nT-SQL: " + CommandText + "\nSQLite: " + c.CommandText, e);

        public override object ExecuteScalar()
        {
            using (var r = ExecuteDbDataReader(CommandBehavior.Default))
                return r.Read() && r.FieldCount > 0 ? r.GetValue(0) : null;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            var c = Build();
            try { return new SqlServerDataReader(c, c.ExecuteReader(behavior & ~CommandBehavior.CloseConnection), behavior.HasFlag(CommandBehavior.CloseConnection) ? Connection : null, TSql.CastColumns(CommandText)); }
            catch (SqliteException e) { var f = Failed(e, c); c.Dispose(); throw f; }
            catch { c.Dispose(); throw; }
        }
    }

    public sealed class SqlServerParameter : DbParameter
    {
        public SqlServerParameter() { }
        public SqlServerParameter(string name, object value) { ParameterName = name; Value = value; }

        public override DbType DbType { get; set; } = DbType.String;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; } = "";
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        public override void ResetDbType() => DbType = DbType.String;
    }

    public sealed class SqlServerParameterCollection : DbParameterCollection
    {
        internal readonly List<SqlServerParameter> Items = new List<SqlServerParameter>();

        public override int Count => Items.Count;
        public override object SyncRoot => Items;
        public override int Add(object value) { Items.Add((SqlServerParameter)value); return Items.Count - 1; }
        public override void AddRange(Array values) { foreach (var v in values) Add(v); }
        public override void Clear() => Items.Clear();
        public override bool Contains(object value) => Items.Contains(value as SqlServerParameter);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)Items).CopyTo(array, index);
        public override IEnumerator GetEnumerator() => Items.GetEnumerator();
        public override int IndexOf(object value) => Items.IndexOf(value as SqlServerParameter);
        public override int IndexOf(string parameterName) =>
            Items.FindIndex(p => string.Equals(p.ParameterName.TrimStart('@'), parameterName.TrimStart('@'), StringComparison.OrdinalIgnoreCase));
        public override void Insert(int index, object value) => Items.Insert(index, (SqlServerParameter)value);
        public override void Remove(object value) => Items.Remove((SqlServerParameter)value);
        public override void RemoveAt(int index) => Items.RemoveAt(index);
        public override void RemoveAt(string parameterName) => Items.RemoveAt(IndexOf(parameterName));
        protected override DbParameter GetParameter(int index) => Items[index];
        protected override DbParameter GetParameter(string parameterName) => Items[IndexOf(parameterName)];
        protected override void SetParameter(int index, DbParameter value) => Items[index] = (SqlServerParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => Items[IndexOf(parameterName)] = (SqlServerParameter)value;
    }
}
