// SQL Server stand-in over SQLite: a reader that gives each column the .NET type of its declared T-SQL type
// (Int32 for INT, Boolean for BIT, DateTime for DATETIME, Decimal for MONEY/DECIMAL, Guid, Byte[], ...).
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace Stubs.SqlServer
{
    public sealed class SqlServerDataReader : DbDataReader
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        readonly SqliteCommand command;
        readonly SqliteDataReader inner;
        readonly SqlServerConnection closeWith;
        readonly System.Collections.Generic.Dictionary<string, string> casts;

        internal SqlServerDataReader(SqliteCommand command, SqliteDataReader inner, SqlServerConnection closeWith, System.Collections.Generic.Dictionary<string, string> casts = null)
        {
            this.command = command; this.inner = inner; this.closeWith = closeWith; this.casts = casts;
        }

        /// <summary>The .NET type of a declared T-SQL column type, or null when the column has none.</summary>
        internal static Type Mapped(string declared)
        {
            if (string.IsNullOrEmpty(declared)) return null;
            var t = declared.Replace("[", "").Replace("]", "").Split('(')[0].Trim().ToUpperInvariant();
            switch (t)
            {
                case "INT": case "INTEGER": return typeof(int);
                case "BIGINT": return typeof(long);
                case "SMALLINT": return typeof(short);
                case "TINYINT": return typeof(byte);
                case "BIT": return typeof(bool);
                case "DECIMAL": case "NUMERIC": case "MONEY": case "SMALLMONEY": return typeof(decimal);
                case "FLOAT": return typeof(double);
                case "REAL": return typeof(float);
                case "DATETIME": case "DATE": case "DATETIME2": case "SMALLDATETIME": return typeof(DateTime);
                case "UNIQUEIDENTIFIER": return typeof(Guid);
                case "BINARY": case "VARBINARY": case "IMAGE": case "TIMESTAMP": case "ROWVERSION": return typeof(byte[]);
                default: return TSql.Kind(t) == "TEXT" ? typeof(string) : null;
            }
        }

        Type Target(int i) => casts != null && casts.TryGetValue(inner.GetName(i), out var cast) ? Mapped(cast) : Mapped(inner.GetDataTypeName(i));

        static object Raw(SqliteDataReader r, int i)
        {
            try { return r.GetValue(i); }
            catch (FormatException) { return r.GetString(i); }
        }

        public override object GetValue(int i)
        {
            var v = Raw(inner, i);
            var t = Target(i);
            return v is DBNull || t == null || t.IsInstanceOfType(v) ? v : To(v, t);
        }

        static object To(object v, Type t)
        {
            if (t == typeof(bool)) return v is string s ? s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) : Convert.ToDouble(v, Inv) != 0;
            if (t == typeof(DateTime)) return TSqlFunctions.ToDate(v);
            if (t == typeof(Guid)) return v is byte[] b ? new Guid(b) : new Guid(v.ToString());
            if (t == typeof(byte[])) return v is string s2 ? System.Text.Encoding.UTF8.GetBytes(s2) : v;
            if (t == typeof(string)) return v is byte[] b2 ? System.Text.Encoding.UTF8.GetString(b2) : Convert.ToString(v, Inv);
            // A value outside Int32 in an INT column comes back as Int64, which SQL Server's INT
            // could not hold; GetInt32 on it then throws InvalidCastException.
            if (t == typeof(int) && v is long l && (l > int.MaxValue || l < int.MinValue)) return l;
            return Convert.ChangeType(v, t, Inv);
        }

        /// <summary>
        /// The typed getters convert any value they can, such as text to a number, where
        /// SqlClient's SqlDataReader throws InvalidCastException when the column's type differs.
        /// </summary>
        T Get<T>(int i) => GetValue(i) is T v ? v : (T)To(GetValue(i), typeof(T));

        public override bool GetBoolean(int i) => Get<bool>(i);
        public override byte GetByte(int i) => Get<byte>(i);
        /// <summary>
        /// Gives the first character of the text here, and throws IndexOutOfRangeException on empty
        /// text; SqlClient's SqlDataReader does not support GetChar and throws
        /// NotSupportedException.
        /// </summary>
        public override char GetChar(int i) => GetString(i)[0];
        public override DateTime GetDateTime(int i) => Get<DateTime>(i);
        public override decimal GetDecimal(int i) => Get<decimal>(i);
        public override double GetDouble(int i) => Get<double>(i);
        public override float GetFloat(int i) => Get<float>(i);
        public override Guid GetGuid(int i) => Get<Guid>(i);
        public override short GetInt16(int i) => Get<short>(i);
        public override int GetInt32(int i) => Get<int>(i);
        public override long GetInt64(int i) => Get<long>(i);
        public override string GetString(int i) => Get<string>(i);

        public override long GetBytes(int i, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            var b = Get<byte[]>(i);
            if (buffer == null) return b.Length;
            int n = (int)Math.Max(0, Math.Min(length, b.Length - dataOffset));
            Array.Copy(b, dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override long GetChars(int i, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            var s = GetString(i);
            if (buffer == null) return s.Length;
            int n = (int)Math.Max(0, Math.Min(length, s.Length - dataOffset));
            s.CopyTo((int)dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override Type GetFieldType(int i) => Target(i) ?? inner.GetFieldType(i);
        public override string GetDataTypeName(int i) => inner.GetDataTypeName(i);
        public override string GetName(int i) => inner.GetName(i);
        public override int GetOrdinal(string name) => inner.GetOrdinal(name);

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override DataTable GetSchemaTable()
        {
            var t = inner.GetSchemaTable();
            if (t == null) return null;
            t.Columns["DataType"].ReadOnly = false;
            foreach (DataRow r in t.Rows) r["DataType"] = GetFieldType(Convert.ToInt32(r["ColumnOrdinal"], Inv));
            return t;
        }

        public override bool IsDBNull(int i) => inner.IsDBNull(i);
        public override int FieldCount => inner.FieldCount;
        public override object this[int i] => GetValue(i);
        public override object this[string name] => GetValue(GetOrdinal(name));
        public override int RecordsAffected => inner.RecordsAffected;
        public override bool HasRows => inner.HasRows;
        public override bool IsClosed => inner.IsClosed;
        public override int Depth => 0;
        public override bool NextResult() => inner.NextResult();
        public override bool Read() => inner.Read();
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);

        public override void Close()
        {
            if (inner.IsClosed) return;
            inner.Close();
            command.Dispose();
            closeWith?.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }
}
