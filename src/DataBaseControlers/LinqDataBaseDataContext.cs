using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace DataBaseControlers
{
    /// <summary>
    /// The program's LINQ to SQL context (attribute mapping, as SqlMetal writes it). Its connection comes from the
    /// provider that App.config names for the connection string "LinqDataBaseConnectionString".
    /// </summary>
    [Database(Name = "Elsanex")]
    public partial class LinqDataBaseDataContext : DataContext
    {
        private static readonly MappingSource mappingSource = new AttributeMappingSource();
        private static LinqDataBaseDataContext currentContext;

        public LinqDataBaseDataContext() : this(ConnectionString) { }
        public LinqDataBaseDataContext(string connection) : base(CreateConnection(connection), mappingSource) { }
        public LinqDataBaseDataContext(IDbConnection connection) : base(connection, mappingSource) { }
        public LinqDataBaseDataContext(string connection, MappingSource mappingSource) : base(CreateConnection(connection), mappingSource) { }
        public LinqDataBaseDataContext(IDbConnection connection, MappingSource mappingSource) : base(connection, mappingSource) { }

        /// <summary>The name of the user working through this context (written into the records it makes).</summary>
        public string CurrentUser { get; set; }

        /// <summary>The context shared by the screens that don't open their own.</summary>
        public static LinqDataBaseDataContext CurrentContext
        {
            get { return currentContext ?? (currentContext = new LinqDataBaseDataContext()); }
        }

        /// <summary>The provider's invariant name from App.config (System.Data.SqlClient on a real site).</summary>
        public static string ProviderName
        {
            get { return Setting?.ProviderName ?? "System.Data.SqlClient"; }
        }

        private static ConnectionStringSettings Setting
        {
            get { return ConfigurationManager.ConnectionStrings["LinqDataBaseConnectionString"]; }
        }

        private static string connectionString;

        /// <summary>
        /// The company database's connection string from App.config; |DataDirectory| stands for the folder
        /// Elsanex in the user's application data.
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                if (connectionString == null)
                {
                    string text = Setting?.ConnectionString ?? @"AttachDbFilename=|DataDirectory|\Elsanex.mdf;Integrated Security=True";
                    string folder = AppDomain.CurrentDomain.GetData("DataDirectory") as string
                        ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Elsanex");
                    if (text.Contains("|DataDirectory|"))
                        Directory.CreateDirectory(folder);
                    connectionString = Regex.Replace(text, @"\|DataDirectory\|[\\/]?", m => folder + Path.DirectorySeparatorChar);
                }
                return connectionString;
            }
            set { connectionString = value; }
        }

        /// <summary>A closed connection of the configured provider on the given connection string.</summary>
        public static DbConnection CreateConnection(string connection)
        {
            DbConnection con = DbProviderFactories.GetFactory(ProviderName).CreateConnection();
            con.ConnectionString = connection;
            return con;
        }

        /// <summary>
        /// Opens the database and, when it holds no tables yet, runs Schema.sql on it statement by statement.
        /// </summary>
        public static void OpenDatabase()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                DbConnection con = db.Connection;
                con.Open();
                try
                {
                    try
                    {
                        using (DbCommand probe = con.CreateCommand())
                        {
                            probe.CommandText = "SELECT COUNT(*) FROM [dbo].[user]";
                            probe.ExecuteScalar();
                            return;
                        }
                    }
                    catch (DbException)
                    {
                        // no tables yet: the schema follows
                    }
                    string script;
                    using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("DataBaseControlers.Schema.sql"))
                    using (var reader = new StreamReader(s))
                        script = reader.ReadToEnd();
                    foreach (string statement in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                    {
                        if (statement.Trim().Length == 0)
                            continue;
                        using (DbCommand cmd = con.CreateCommand())
                        {
                            cmd.CommandText = statement;
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                finally
                {
                    con.Close();
                }
            }
        }

        /// <summary>
        /// The user with this name and password, with the company and the fiscal year he works in; null when
        /// there is none.
        /// </summary>
        public user Login(string userName, string password)
        {
            user u = user.FirstOrDefault(p => p.user_name == userName && p.password == password);
            if (u == null)
                return null;
            company c = companies.FirstOrDefault();
            if (c != null)
            {
                u.Moassese_Name = c.Moassese_Name;
                u.Branch_Name = c.Branch_Name;
                u.MKod = c.MKod;
                u.RecordCompany = c;
            }
            salmali year = salmalis.FirstOrDefault(p => p.year_id == u.year_id) ?? salmalis.OrderByDescending(p => p.year_id).FirstOrDefault();
            if (year != null)
            {
                u.year_id = year.year_id;
                u.StartDate = year.StartDate;
                u.EndDate = year.EndDate;
            }
            return u;
        }
    }
}
