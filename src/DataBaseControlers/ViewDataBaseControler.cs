using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;

namespace DataBaseControlers
{
    /// <summary>
    /// Reads the rows of a report view (T) for a user. The report's filter is a condition built with
    /// <see cref="QH"/> (SQL over the tables its source joins, named "table.column") and handed in as the body of
    /// the expression (e =&gt; condition). The view's source is the table named after T without its "cls"
    /// prefix, which holds each joined table's column as "table_column".
    /// </summary>
    public partial class ViewDataBaseControler<T>
    {
        private static readonly Regex QualifiedName = new Regex(@"'(?:[^']|'')*'|\b([A-Za-z_]\w*)\.([A-Za-z_]\w*)\b");

        public ViewDataBaseControler(long userID, global::Utilities.EnSetrr mode)
        {
            UserID = userID;
            Mode = mode;
        }

        public long UserID { get; private set; }
        public global::Utilities.EnSetrr Mode { get; private set; }

        /// <summary>The view's table.</summary>
        public static string SourceName
        {
            get { return typeof(T).Name.StartsWith("cls") ? typeof(T).Name.Substring(3) : typeof(T).Name; }
        }

        /// <summary>The rows that meet the condition, in the order given (none: as stored), with the parts named loaded.</summary>
        public IEnumerable<T> FillObjectBindingList_Expression(Expression<Func<T, bool>> where, EmptyOQCompareValue<T> order, EmptyInclude<T> include)
        {
            QHCondition condition = FindCondition(where.Body);
            string sql = "SELECT * FROM [dbo].[" + SourceName + "]";
            if (condition != null)
                sql += " WHERE " + ToSourceColumns(condition.Sql);
            using (var db = new LinqDataBaseDataContext())
            {
                IEnumerable<T> rows = db.ExecuteQuery<T>(sql).ToList();
                return condition != null ? rows : rows.Where(where.Compile()).ToList();
            }
        }

        /// <summary>"table.column" as the source names it, "[table_column]"; quoted text stays as it is.</summary>
        public static string ToSourceColumns(string sql)
        {
            return QualifiedName.Replace(sql, m => m.Groups[1].Success ? "[" + m.Groups[1].Value + "_" + m.Groups[2].Value + "]" : m.Value);
        }

        private static QHCondition FindCondition(Expression body)
        {
            var convert = body as UnaryExpression;
            Expression operand = convert != null && convert.NodeType == ExpressionType.Convert ? convert.Operand : body;
            if (operand.Type != typeof(QHCondition))
                return null;
            return Expression.Lambda<Func<QHCondition>>(operand).Compile()();
        }
    }

    /// <summary>A report's order of rows, when it asks for none.</summary>
    public class EmptyOQCompareValue<T> { }

    /// <summary>The related rows a report loads with its own, when it loads none.</summary>
    public class EmptyInclude<T> { }

    /// <summary>Builds a report's conditions, in SQL over the tables of its source ("table.column").</summary>
    public class QH
    {
        /// <summary>A condition as it is written.</summary>
        public QHCondition E(string sql)
        {
            return new QHCondition(sql);
        }

        /// <summary>The rows of the groups listed: the table's group code of that level (CodeGorouh, then
        /// CodeGorouh1, ...) is one of them; with none listed, every row.</summary>
        public QHCondition GR(string table, string column, int level, List<decimal> codes)
        {
            if (codes == null || codes.Count == 0)
                return new QHCondition("(1=1)");
            return new QHCondition(string.Format("({0}.CodeGorouh{1} in({2}))", table, level == 0 ? "" : level.ToString(),
                string.Join(",", codes.Select(c => c.ToString(System.Globalization.CultureInfo.InvariantCulture)))));
        }
    }

    /// <summary>A condition of a report: its SQL; two join with &amp; (both must hold).</summary>
    public class QHCondition
    {
        public QHCondition(string sql) { Sql = sql; }

        public string Sql { get; private set; }

        public static QHCondition operator &(QHCondition a, QHCondition b)
        {
            return new QHCondition(a.Sql + " and " + b.Sql);
        }

        /// <summary>As the body of a report's expression: the rows are chosen by the SQL, so it holds.</summary>
        public static implicit operator bool(QHCondition c)
        {
            return c != null;
        }
    }

    public partial class clsViewReportTalafatSeidKasriAzafi
    {
        public clsViewReportTalafatSeidKasriAzafi() { }

        /// <summary>The report's summary: how many rows (or invoices) it holds.</summary>
        public clsViewReportTalafatSeidKasriAzafi(int count) { Count = count; }

        public readonly int Count;
    }
}
