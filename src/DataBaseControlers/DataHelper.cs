using System;
using System.Data;
using System.Data.Common;

namespace DataBaseControlers
{
    /// <summary>
    /// The screens' plain SQL and stored procedures on the program's database: a text runs as it is on the
    /// context's connection; a stored procedure is the context's method of that name.
    /// </summary>
    public class DataHelper
    {
        public static readonly DataHelper Default = new DataHelper();

        /// <summary>Runs the SQL command; the count of rows it changed.</summary>
        public int RunSqlCommand(string sql)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Connection.Open();
                using (DbCommand cmd = db.Connection.CreateCommand())
                {
                    cmd.CommandText = sql;
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>Runs the SQL query; the first column of its first row (null when it has none). A whole number
        /// within an int's range comes as an int, as SQL Server gives an int column's count, sum or maximum.</summary>
        public object RunSqlScalar(string sql)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                object value = db.TableExecuteScalar(sql);
                if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
                    return (int)(long)value;
                return value;
            }
        }

        /// <summary>Runs the stored procedure (the context's method of that name, taking no arguments); what it gives.</summary>
        public object RunStoreProcedure1(string name)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var method = typeof(LinqDataBaseDataContext).GetMethod(name, Type.EmptyTypes);
                if (method == null)
                    throw new MissingMethodException(typeof(LinqDataBaseDataContext).Name, name);
                return method.Invoke(db, null);
            }
        }
    }
}
