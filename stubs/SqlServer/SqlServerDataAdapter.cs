// SQL Server stand-in over SQLite: data adapter and command builder for filling and saving DataTables.
using System;
using System.Data;
using System.Data.Common;

namespace Stubs.SqlServer
{
    public sealed class SqlServerDataAdapter : DbDataAdapter
    {
        public SqlServerDataAdapter() { }
        public SqlServerDataAdapter(SqlServerCommand selectCommand) { SelectCommand = selectCommand; }
        public SqlServerDataAdapter(string selectCommandText, SqlServerConnection connection) { SelectCommand = new SqlServerCommand(selectCommandText, connection); }

        public event EventHandler<RowUpdatingEventArgs> RowUpdating;
        protected override void OnRowUpdating(RowUpdatingEventArgs value) => RowUpdating?.Invoke(this, value);
    }

    public sealed class SqlServerCommandBuilder : DbCommandBuilder
    {
        public SqlServerCommandBuilder() { QuotePrefix = "["; QuoteSuffix = "]"; }
        public SqlServerCommandBuilder(SqlServerDataAdapter adapter) : this() { DataAdapter = adapter; }

        /// <summary>
        /// Sets nothing on the parameter here, whereas SqlClient's SqlCommandBuilder gives it the
        /// column's type, size and precision from the schema row.
        /// </summary>
        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }
        protected override string GetParameterName(int parameterOrdinal) => "@p" + parameterOrdinal;
        protected override string GetParameterName(string parameterName) => "@" + parameterName;
        protected override string GetParameterPlaceholder(int parameterOrdinal) => "@p" + parameterOrdinal;
        public override string QuoteIdentifier(string unquotedIdentifier) => "[" + unquotedIdentifier.Replace("]", "]]") + "]";

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            var a = (SqlServerDataAdapter)adapter;
            if (a == DataAdapter) a.RowUpdating -= Updating; else a.RowUpdating += Updating;
        }

        void Updating(object sender, RowUpdatingEventArgs e) => RowUpdatingHandler(e);
    }
}
