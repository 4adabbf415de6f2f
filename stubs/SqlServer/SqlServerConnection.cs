// SQL Server stand-in over SQLite: a small ADO.NET provider that runs, on a SQLite database file (Mono.Data.Sqlite),
// the T-SQL that LINQ to SQL and the program send. Registered in App.config under <system.data><DbProviderFactories>.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace Stubs.SqlServer
{
    public sealed class SqlServerFactory : DbProviderFactory
    {
        public static readonly SqlServerFactory Instance = new SqlServerFactory();

        public override DbConnection CreateConnection() => new SqlServerConnection();
        public override DbCommand CreateCommand() => new SqlServerCommand();
        public override DbParameter CreateParameter() => new SqlServerParameter();
        public override DbDataAdapter CreateDataAdapter() => new SqlServerDataAdapter();
        public override DbCommandBuilder CreateCommandBuilder() => new SqlServerCommandBuilder();
    }

    /// <summary>A connection to a database file: "Data Source=FILE" (the file is made when missing).</summary>
    public sealed class SqlServerConnection : DbConnection
    {
        string connectionString = "";
        internal SqliteConnection Inner;

        static SqlServerConnection() { TSqlFunctions.Register(); }

        public SqlServerConnection() { }
        public SqlServerConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString
        {
            get => connectionString;
            set
            {
                if (State != ConnectionState.Closed) throw new InvalidOperationException("The connection is open.");
                connectionString = value ?? "";
            }
        }

        /// <summary>The database file that the connection string names.</summary>
        public override string DataSource
        {
            get
            {
                var b = new DbConnectionStringBuilder { ConnectionString = connectionString };
                foreach (var key in new[] { "Data Source", "DataSource", "AttachDbFilename" })
                    if (b.TryGetValue(key, out var v) && !string.IsNullOrEmpty(v as string)) return (string)v;
                return "";
            }
        }

        public override string Database => Path.GetFileNameWithoutExtension(DataSource);
        public override string ServerVersion => "10.50.1600";
        public override ConnectionState State => Inner?.State ?? ConnectionState.Closed;
        protected override DbProviderFactory DbProviderFactory => SqlServerFactory.Instance;

        public override void Open()
        {
            if (State == ConnectionState.Open) return;
            var file = DataSource;
            if (file.Length == 0) throw new InvalidOperationException("The connection string names no database file (Data Source=FILE).");
            var dir = Path.GetDirectoryName(Path.GetFullPath(file));
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            // Write-ahead journal: one connection may write while others read.
            // Enlist=N: the connection joins the ambient transaction below, once, as EnlistTransaction does.
            Inner = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Version = 3 }.ConnectionString + ";Journal Mode=WAL;Enlist=N");
            Inner.Open();
            enlisted = null;
            EnlistTransaction(System.Transactions.Transaction.Current);
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (Inner == null) return;
            Inner.Dispose();
            Inner = null;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
        }

        public override void ChangeDatabase(string databaseName) { }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => new SqlServerTransaction(this, Inner.BeginTransaction());

        /// <summary>The transaction that the connection has joined: it commits or rolls back with it.</summary>
        System.Transactions.Transaction enlisted;

        /// <summary>Joins the transaction; joining the same one again is accepted, as on SQL Server.</summary>
        public override void EnlistTransaction(System.Transactions.Transaction transaction)
        {
            if (transaction == null || transaction.Equals(enlisted)) return;
            Inner.EnlistTransaction(transaction);
            enlisted = transaction;
        }

        protected override DbCommand CreateDbCommand() => new SqlServerCommand { Connection = this };

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }

    public sealed class SqlServerTransaction : DbTransaction
    {
        readonly SqlServerConnection connection;
        internal readonly SqliteTransaction Inner;

        internal SqlServerTransaction(SqlServerConnection connection, SqliteTransaction inner) { this.connection = connection; Inner = inner; }

        public override IsolationLevel IsolationLevel => IsolationLevel.Serializable;
        protected override DbConnection DbConnection => connection;
        public override void Commit() => Inner.Commit();
        public override void Rollback() => Inner.Rollback();

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
