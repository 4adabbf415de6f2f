// SQL Server stand-in over SQLite: the T-SQL functions that SQLite lacks, registered as SQLite functions.
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Stubs.SqlServer
{
    /// <summary>
    /// Stands in for SQL Server over SQLite: Register, guarded to run once per process, hands every
    /// nested SqliteFunction class to SQLite as a T-SQL scalar function, LIKE override or date
    /// collation. Dates travel as sortable text in DateFormat, and the date functions parse their
    /// arguments with ToDate. ParentGoods reads tables through the command held in Running, so it
    /// only works while that field is set.
    /// </summary>
    internal static class TSqlFunctions
    {
        /// <summary>How DATETIME values are stored: sortable text.</summary>
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static bool registered;

        public static void Register()
        {
            if (registered) return;
            registered = true;
            foreach (var t in typeof(TSqlFunctions).GetNestedTypes(System.Reflection.BindingFlags.NonPublic))
                if (typeof(SqliteFunction).IsAssignableFrom(t)) SqliteFunction.RegisterFunction(t);
        }

        public static string Text(DateTime d) => d.ToString(DateFormat, Inv);

        public static DateTime ToDate(object v)
        {
            if (v is DateTime d) return d;
            if (v is string s) return DateTime.Parse(s, Inv, DateTimeStyles.AllowWhiteSpaces);
            return new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v, Inv));
        }

        static object Date(object v, Func<DateTime, object> f) => v == null || v is DBNull ? DBNull.Value : f(ToDate(v));

        static DateTime Add(string part, long n, DateTime d)
        {
            switch (part.ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return d.AddYears((int)n);
                case "quarter": case "qq": case "q": return d.AddMonths((int)n * 3);
                case "month": case "mm": case "m": return d.AddMonths((int)n);
                case "week": case "wk": case "ww": return d.AddDays(7 * n);
                case "hour": case "hh": return d.AddHours(n);
                case "minute": case "mi": case "n": return d.AddMinutes(n);
                case "second": case "ss": case "s": return d.AddSeconds(n);
                case "millisecond": case "ms": return d.AddMilliseconds(n);
                // An unlisted or misspelt datepart adds days here, whereas SQL Server rejects an
                // unknown datepart; Part and Diff fall back to days in the same way.
                default: return d.AddDays(n);
            }
        }

        static long Part(string part, DateTime d)
        {
            switch (part.ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return d.Year;
                case "quarter": case "qq": case "q": return (d.Month - 1) / 3 + 1;
                case "month": case "mm": case "m": return d.Month;
                case "dayofyear": case "dy": case "y": return d.DayOfYear;
                case "week": case "wk": case "ww": return (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1;
                // Sunday is always 1 here, whereas in SQL Server this value follows SET DATEFIRST.
                case "weekday": case "dw": return (int)d.DayOfWeek + 1;
                case "hour": case "hh": return d.Hour;
                case "minute": case "mi": case "n": return d.Minute;
                case "second": case "ss": case "s": return d.Second;
                case "millisecond": case "ms": return d.Millisecond;
                default: return d.Day;
            }
        }

        static long Diff(string part, DateTime a, DateTime b)
        {
            switch (part.ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return b.Year - a.Year;
                case "quarter": case "qq": case "q": return (b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3;
                case "month": case "mm": case "m": return (b.Year - a.Year) * 12 + b.Month - a.Month;
                case "week": case "wk": case "ww": return (b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).Days / 7;
                case "hour": case "hh": return (Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour;
                case "minute": case "mi": case "n": return (Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute;
                case "second": case "ss": case "s": return (Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond;
                case "millisecond": case "ms": return (Trunc(b, TimeSpan.TicksPerMillisecond) - Trunc(a, TimeSpan.TicksPerMillisecond)) / TimeSpan.TicksPerMillisecond;
                default: return (b.Date - a.Date).Days;
            }
        }

        static long Trunc(DateTime d, long unit) => d.Ticks - d.Ticks % unit;

        /// <summary>CONVERT(type, value[, style]) for the date types and for styled conversions.</summary>
        static object ConvertTo(string type, object v, int style)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            var kind = TSql.Kind(type);
            var name = type.Split('(')[0];
            if (kind == "DATE")
            {
                var d = ToDate(v);
                if (name == "DATE") return Text(d.Date);
                if (name == "TIME") return d.ToString("HH:mm:ss.fff", Inv);
                return Text(d);
            }
            if (kind == "TEXT")
            {
                var dt = v as DateTime?;
                if (v is string t && DateTime.TryParseExact(t, new[] { DateFormat, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd" }, Inv, DateTimeStyles.None, out var parsed)) dt = parsed;
                var s = style > 0 && dt != null ? dt.Value.ToString(StyleFormat(style), Inv) : Convert.ToString(v, Inv);
                int p = type.IndexOf('(');
                // A length is applied only when the type gives one: varchar with no length is not
                // cut here, whereas SQL Server's CONVERT cuts it to 30 characters.
                if (p > 0 && int.TryParse(type.Substring(p + 1).TrimEnd(')'), out var len) && s.Length > len) s = s.Substring(0, len);
                return s;
            }
            // A string such as '1.5' is truncated to 1 here, whereas SQL Server raises a
            // conversion error for CONVERT(int, '1.5').
            if (kind == "INTEGER") return (long)decimal.Truncate(Convert.ToDecimal(v, Inv));
            if (kind == "NUMERIC" || kind == "REAL") return Convert.ToDouble(v, Inv);
            return v;
        }

        static string StyleFormat(int style)
        {
            // Taking style % 100 makes styles 1 to 5 and 10 to 12 print four-digit years like 101
            // to 112, whereas SQL Server prints two-digit years for styles below 100.
            switch (style % 100)
            {
                case 1: return "MM/dd/yyyy";
                case 2: return "yyyy.MM.dd";
                case 3: return "dd/MM/yyyy";
                case 4: return "dd.MM.yyyy";
                case 5: return "dd-MM-yyyy";
                case 8: return "HH:mm:ss";
                case 10: return "MM-dd-yyyy";
                case 11: return "yyyy/MM/dd";
                case 12: return "yyyyMMdd";
                case 14: return "HH:mm:ss:fff";
                case 20: return "yyyy-MM-dd HH:mm:ss";
                case 21: return DateFormat;
                case 23: return "yyyy-MM-dd";
                case 26: return "yyyy-MM-ddTHH:mm:ss.fff";
                default: return "MMM d yyyy h:mmtt";
            }
        }

        static readonly System.Collections.Concurrent.ConcurrentDictionary<string, Regex> Patterns = new System.Collections.Concurrent.ConcurrentDictionary<string, Regex>();

        /// <summary>T-SQL LIKE: % and _, [abc], [a-z], [^abc], an ESCAPE character, case-insensitive.</summary>
        static object Like(object pattern, object value, string escape)
        {
            if (pattern is DBNull || value is DBNull) return DBNull.Value;
            var p = Convert.ToString(pattern, Inv);
            var re = Patterns.GetOrAdd(escape + "\n" + p, _ =>
            {
                var sb = new StringBuilder("^");
                for (int i = 0; i < p.Length; i++)
                {
                    char c = p[i];
                    if (escape != null && escape.Length > 0 && c == escape[0] && i + 1 < p.Length) sb.Append(Regex.Escape(p[++i].ToString()));
                    else if (c == '%') sb.Append(".*");
                    else if (c == '_') sb.Append('.');
                    else if (c == '[' && p.IndexOf(']', i + 1) > i + 1)
                    {
                        int e = p.IndexOf(']', i + 1);
                        var set = p.Substring(i + 1, e - i - 1);
                        sb.Append('[').Append(set[0] == '^' ? "^" + set.Substring(1).Replace("\\", "\\\\") : set.Replace("\\", "\\\\")).Append(']');
                        i = e;
                    }
                    else sb.Append(Regex.Escape(c.ToString()));
                }
                return new Regex(sb.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
            });
            return re.IsMatch(Convert.ToString(value, Inv)) ? 1L : 0L;
        }

        [SqliteFunction(Name = "LIKE", Arguments = 2, FuncType = FunctionType.Scalar)]
        sealed class Like2 : SqliteFunction { public override object Invoke(object[] a) => Like(a[0], a[1], null); }

        [SqliteFunction(Name = "LIKE", Arguments = 3, FuncType = FunctionType.Scalar)]
        sealed class Like3 : SqliteFunction { public override object Invoke(object[] a) => Like(a[0], a[1], a[2] as string); }

        // The collation of date and time columns: two texts that both read as dates compare as dates ('2026/12/14' equals
        // the stored '2026-12-14 00:00:00.000', as SQL Server converts a text date to the column's type); others as text.
        [SqliteFunction(Name = "TSQLDATE", FuncType = FunctionType.Collation)]
        sealed class DateCollation : SqliteFunction
        {
            public override int Compare(string x, string y) =>
                DateTime.TryParse(x, Inv, DateTimeStyles.AllowWhiteSpaces, out var a) && DateTime.TryParse(y, Inv, DateTimeStyles.AllowWhiteSpaces, out var b) ? a.CompareTo(b) : string.CompareOrdinal(x, y);
        }

        [SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class GetDate : SqliteFunction { public override object Invoke(object[] a) => Text(DateTime.Now); }

        [SqliteFunction(Name = "SYSDATETIME", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class SysDateTime : SqliteFunction { public override object Invoke(object[] a) => Text(DateTime.Now); }

        [SqliteFunction(Name = "GETUTCDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class GetUtcDate : SqliteFunction { public override object Invoke(object[] a) => Text(DateTime.UtcNow); }

        [SqliteFunction(Name = "NEWID", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class NewId : SqliteFunction { public override object Invoke(object[] a) => Guid.NewGuid().ToString(); }

        [SqliteFunction(Name = "LEN", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class Len : SqliteFunction
        {
            public override object Invoke(object[] a) => a[0] is DBNull ? a[0] : (long)Convert.ToString(a[0], Inv).TrimEnd(' ').Length;
        }

        [SqliteFunction(Name = "TSQL_ADD", Arguments = 2, FuncType = FunctionType.Scalar)]
        sealed class AddFunction : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                object x = a[0], y = a[1];
                if (x is DBNull || y is DBNull) return DBNull.Value;
                if (x is string && y is string) return (string)x + (string)y;
                if (x is string || y is string)
                {
                    if (!double.TryParse(Convert.ToString(x, Inv), NumberStyles.Float, Inv, out var dx) || !double.TryParse(Convert.ToString(y, Inv), NumberStyles.Float, Inv, out var dy))
                        return Convert.ToString(x, Inv) + Convert.ToString(y, Inv);
                    x = dx; y = dy;
                }
                if (x is long lx && y is long ly) return lx + ly;
                return Convert.ToDouble(x, Inv) + Convert.ToDouble(y, Inv);
            }
        }

        [SqliteFunction(Name = "DATALENGTH", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class DataLength : SqliteFunction
        {
            /// <summary>
            /// Text always counts two bytes per character and numbers count the length of their
            /// text here, whereas SQL Server counts one byte per varchar character and gives a
            /// number's storage size.
            /// </summary>
            public override object Invoke(object[] a) => a[0] is DBNull ? a[0] : a[0] is byte[] b ? b.Length : 2L * Convert.ToString(a[0], Inv).Length;
        }

        [SqliteFunction(Name = "CHARINDEX", Arguments = -1, FuncType = FunctionType.Scalar)]
        sealed class CharIndex : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (a[0] is DBNull || a[1] is DBNull) return DBNull.Value;
                string find = Convert.ToString(a[0], Inv), s = Convert.ToString(a[1], Inv);
                int start = a.Length > 2 && !(a[2] is DBNull) ? Math.Max(0, Convert.ToInt32(a[2], Inv) - 1) : 0;
                // An empty search string returns start + 1 here, because IndexOf finds an empty
                // string at the start position, whereas SQL Server returns 0.
                return start > s.Length ? 0L : s.IndexOf(find, start, StringComparison.OrdinalIgnoreCase) + 1L;
            }
        }

        [SqliteFunction(Name = "TSQL_LEFT", Arguments = 2, FuncType = FunctionType.Scalar)]
        sealed class Left : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (a[0] is DBNull || a[1] is DBNull) return DBNull.Value;
                var s = Convert.ToString(a[0], Inv); int n = Convert.ToInt32(a[1], Inv);
                return s.Substring(0, Math.Max(0, Math.Min(n, s.Length)));
            }
        }

        [SqliteFunction(Name = "TSQL_RIGHT", Arguments = 2, FuncType = FunctionType.Scalar)]
        sealed class Right : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (a[0] is DBNull || a[1] is DBNull) return DBNull.Value;
                var s = Convert.ToString(a[0], Inv); int n = Math.Max(0, Math.Min(Convert.ToInt32(a[1], Inv), s.Length));
                return s.Substring(s.Length - n);
            }
        }

        [SqliteFunction(Name = "DATEPART", Arguments = 2, FuncType = FunctionType.Scalar)]
        sealed class DatePart : SqliteFunction { public override object Invoke(object[] a) => Date(a[1], d => Part(a[0].ToString(), d)); }

        [SqliteFunction(Name = "DATENAME", Arguments = 2, FuncType = FunctionType.Scalar)]
        sealed class DateName : SqliteFunction { public override object Invoke(object[] a) => Date(a[1], d => Part(a[0].ToString(), d).ToString(Inv)); }

        [SqliteFunction(Name = "YEAR", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class Year : SqliteFunction { public override object Invoke(object[] a) => Date(a[0], d => (long)d.Year); }

        [SqliteFunction(Name = "MONTH", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class Month : SqliteFunction { public override object Invoke(object[] a) => Date(a[0], d => (long)d.Month); }

        [SqliteFunction(Name = "DAY", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class Day : SqliteFunction { public override object Invoke(object[] a) => Date(a[0], d => (long)d.Day); }

        [SqliteFunction(Name = "DATEADD", Arguments = 3, FuncType = FunctionType.Scalar)]
        sealed class DateAdd : SqliteFunction
        {
            public override object Invoke(object[] a) => a[1] is DBNull ? a[1] : Date(a[2], d => Text(Add(a[0].ToString(), Convert.ToInt64(a[1], Inv), d)));
        }

        [SqliteFunction(Name = "DATEDIFF", Arguments = 3, FuncType = FunctionType.Scalar)]
        sealed class DateDiff : SqliteFunction
        {
            public override object Invoke(object[] a) => a[1] is DBNull ? a[1] : Date(a[2], d => Diff(a[0].ToString(), ToDate(a[1]), d));
        }

        [SqliteFunction(Name = "TSQL_CONVERT", Arguments = -1, FuncType = FunctionType.Scalar)]
        sealed class ConvertFunction : SqliteFunction
        {
            public override object Invoke(object[] a) => ConvertTo(a[0].ToString(), a[1], a.Length > 2 && !(a[2] is DBNull) ? Convert.ToInt32(a[2], Inv) : 0);
        }

        /// <summary>The SQLite command being run on this thread: the database functions below read its tables.</summary>
        [ThreadStatic] internal static SqliteCommand Running;

        /// <summary>
        /// The database's function dbo.fnAinKalaDar_kala_be_komakSadra(code): the goods item whose manufacturing
        /// formula holds the given goods item (a formula line makes CodeCala_a of CodeCala_b), the default
        /// formula's first; 0, which no goods item has, when no formula uses it.
        /// </summary>
        [SqliteFunction(Name = "fnAinKalaDar_kala_be_komakSadra", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class ParentGoods : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (a[0] is DBNull || Running == null) return 0L;
                using (var c = new SqliteCommand("SELECT s.CodeCala_a FROM SubAdvancedManufactoringFormula s LEFT JOIN AdvancedManufactoringFormula f ON f.CodeFormul = s.CodeFormul " +
                    "WHERE s.CodeCala_b = @code AND s.CodeCala_a <> @code ORDER BY COALESCE(f.DefaultFormul, 0) DESC, s.CodeFormul, s.ID LIMIT 1", Running.Connection))
                {
                    c.Transaction = Running.Transaction;
                    c.Parameters.Add(new SqliteParameter("@code", Convert.ToInt64(a[0], Inv)));
                    var r = c.ExecuteScalar();
                    return r == null || r is DBNull ? 0L : Convert.ToInt64(r, Inv);
                }
            }
        }
    }
}
