// SQL Server stand-in over SQLite: turns the T-SQL that LINQ to SQL and the program send into SQLite SQL.
// Only what SQLite lacks is rewritten; everything else is handed on as it is.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Stubs.SqlServer
{
    internal static class TSql
    {
        enum K { Space, Word, Quoted, Str, Num, Punct, Sep }

        sealed class Tok
        {
            public K Kind; public string Text;
            public Tok(K kind, string text) { Kind = kind; Text = text; }
            public string Name => Kind == K.Quoted ? Text.Substring(1, Text.Length - 2) : Text;
            public bool Is(string word) => Kind == K.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
            public bool IsName(string word) => (Kind == K.Word || Kind == K.Quoted) && string.Equals(Name, word, StringComparison.OrdinalIgnoreCase);
            public bool IsP(string p) => Kind == K.Punct && Text == p;
        }

        static readonly HashSet<string> Starters = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "INSERT", "UPDATE", "DELETE", "CREATE", "DROP", "ALTER", "DECLARE", "TRUNCATE", "EXEC", "EXECUTE" };

        static readonly Dictionary<string, string> Renamed = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            { ["ISNULL"] = "IFNULL", ["LEFT"] = "TSQL_LEFT", ["RIGHT"] = "TSQL_RIGHT", ["COUNT_BIG"] = "COUNT", ["SCOPE_IDENTITY"] = "last_insert_rowid" };

        static readonly HashSet<string> ColumnConstraints = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "IDENTITY", "NOT", "NULL", "PRIMARY", "DEFAULT", "CONSTRAINT", "UNIQUE", "CHECK", "REFERENCES", "COLLATE" };

        /// <summary>Rewrites a T-SQL batch; stringParams names the parameters whose values are strings (for '+').</summary>
        public static string Rewrite(string sql, ICollection<string> stringParams)
        {
            var parts = new List<string>();
            foreach (var st in Split(Tokenize(sql)))
            {
                var first = st.FirstOrDefault(t => t.Kind != K.Space);
                // SET, USE and PRINT statements are dropped and have no effect here, so options
                // such as SET NOCOUNT or SET IDENTITY_INSERT do nothing, unlike on SQL Server.
                if (first == null || first.Is("SET") || first.Is("USE") || first.Is("PRINT")) continue;
                // ALTER statements that add foreign keys or switch constraint checks are dropped,
                // so those constraints are never enforced here.
                if (first.Is("ALTER") && st.Any(t => t.Is("FOREIGN") || t.Is("NOCHECK") || t.Is("CHECK"))) continue;
                var t2 = Local(st);
                t2 = Converts(t2);
                t2 = Plus(t2, stringParams);
                t2 = Table(t2);
                t2 = Function(t2);
                t2 = UpdateFrom(t2);
                t2 = Top(t2);
                var text = string.Concat(t2.Select(t => t.Text)).Trim();
                if (text.Length > 0) parts.Add(text);
            }
            return string.Join(";\n", parts);
        }

        static List<Tok> Tokenize(string s)
        {
            var r = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i]; int b = i;
                if (char.IsWhiteSpace(c)) { while (i < n && char.IsWhiteSpace(s[i])) i++; r.Add(new Tok(K.Space, s.Substring(b, i - b))); }
                else if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; r.Add(new Tok(K.Space, " ")); }
                else if (c == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2; r.Add(new Tok(K.Space, " ")); }
                else if (c == '\'' || (c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'')
                {
                    if (c != '\'') { i++; b = i; }
                    i++;
                    while (i < n) { if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') i += 2; else break; } else i++; }
                    i = Math.Min(i + 1, n);
                    r.Add(new Tok(K.Str, s.Substring(b, i - b)));
                }
                else if (c == '[' || c == '"')
                {
                    char q = c == '[' ? ']' : '"'; i++;
                    while (i < n) { if (s[i] == q) { if (i + 1 < n && s[i + 1] == q) i += 2; else break; } else i++; }
                    i = Math.Min(i + 1, n);
                    r.Add(new Tok(K.Quoted, s.Substring(b, i - b)));
                }
                else if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
                {
                    i += 2; while (i < n && Uri.IsHexDigit(s[i])) i++;
                    r.Add(new Tok(K.Str, "X'" + s.Substring(b + 2, i - b - 2) + "'"));
                }
                else if (char.IsDigit(c) || c == '.' && i + 1 < n && char.IsDigit(s[i + 1]))
                {
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E')) { i++; if (i < n && (s[i] == '+' || s[i] == '-')) i++; while (i < n && char.IsDigit(s[i])) i++; }
                    r.Add(new Tok(K.Num, s.Substring(b, i - b)));
                }
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                    var w = s.Substring(b, i - b);
                    // GO ends a statement here, although SqlClient passes it to the server, which
                    // rejects it; a repeat count after it (the digits LineHolds allows) is
                    // ignored.
                    if (w.Equals("GO", StringComparison.OrdinalIgnoreCase) && LineHolds(s, b, i)) r.Add(new Tok(K.Sep, ";"));
                    else r.Add(new Tok(K.Word, w));
                }
                else if (c == ';') { i++; r.Add(new Tok(K.Sep, ";")); }
                else
                {
                    var two = i + 1 < n ? s.Substring(i, 2) : "";
                    if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "||" || two == "!<" || two == "!>") i += 2; else i++;
                    r.Add(new Tok(K.Punct, s.Substring(b, i - b)));
                }
            }
            return r;
        }

        // True when the word at [b, e) stands alone on its line (a GO batch separator).
        static bool LineHolds(string s, int b, int e)
        {
            for (int i = b - 1; i >= 0 && s[i] != '\n'; i--) if (!char.IsWhiteSpace(s[i])) return false;
            for (int i = e; i < s.Length && s[i] != '\n'; i++) if (!char.IsWhiteSpace(s[i]) && !char.IsDigit(s[i])) return false;
            return true;
        }

        // Splits a batch into statements: at ';', at GO, and where a new statement begins without a separator.
        static List<List<Tok>> Split(List<Tok> toks)
        {
            var all = new List<List<Tok>>();
            var cur = new List<Tok>();
            int depth = 0; Tok first = null, prev = null; bool values = false, routine = false;
            foreach (var t in toks)
            {
                if (t.Kind == K.Sep) { all.Add(cur); cur = new List<Tok>(); first = prev = null; depth = 0; values = routine = false; continue; }
                if (t.IsP("(")) depth++; else if (t.IsP(")")) depth--;
                if (t.Kind == K.Word && depth == 0 && first != null)
                {
                    bool split = false;
                    if (Starters.Contains(t.Text))
                        split = !(prev.Is("ON") || prev.Is("FOR") || prev.Is("OF") || prev.Is("AFTER"))
                            && !(first.Is("ALTER") && (t.Is("ALTER") || t.Is("DROP"))) && !(first.Is("CREATE") && routine);
                    else if (t.Is("SELECT"))
                        split = !(prev != null && (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT") || prev.Is("AS")))
                            && !first.Is("WITH") && !(first.Is("INSERT") && !values);
                    if (split) { all.Add(cur); cur = new List<Tok>(); first = null; values = routine = false; }
                    if (t.Is("VALUES")) values = true;
                }
                if (first == null && t.Kind != K.Space) first = t;
                else if (first != null && first.Is("CREATE") && cur.Count(q => q.Kind != K.Space) == 1) routine = t.Is("TRIGGER") || t.Is("PROCEDURE") || t.Is("PROC") || t.Is("FUNCTION");
                if (t.Kind != K.Space) prev = t;
                cur.Add(t);
            }
            all.Add(cur);
            return all;
        }

        static int Next(List<Tok> t, int i)
        {
            for (i++; i < t.Count; i++) if (t[i].Kind != K.Space) return i;
            return -1;
        }

        static int Prev(List<Tok> t, int i)
        {
            for (i--; i >= 0; i--) if (t[i].Kind != K.Space) return i;
            return -1;
        }

        static int Close(List<Tok> t, int open)
        {
            int d = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].IsP("(")) d++;
                else if (t[i].IsP(")") && --d == 0) return i;
            }
            return t.Count - 1;
        }

        // Token-local rewrites: dbo. names, identity functions, renamed functions, date parts, hints, storage clauses, '+' on strings.
        static List<Tok> Local(List<Tok> t)
        {
            var r = new List<Tok>();
            for (int i = 0; i < t.Count; i++)
            {
                var x = t[i]; int nx = Next(t, i);
                var n = nx < 0 ? null : t[nx];
                if (x.IsName("dbo") && n != null && n.IsP(".")) { i = nx; continue; }
                if (x.Kind == K.Word && x.Text.StartsWith("@@", StringComparison.Ordinal))
                {
                    if (x.Is("@@IDENTITY")) { r.Add(new Tok(K.Word, "last_insert_rowid()")); continue; }
                    // changes() counts only rows changed by the last INSERT, UPDATE or DELETE,
                    // while SQL Server's @@ROWCOUNT also counts the rows a SELECT returned.
                    if (x.Is("@@ROWCOUNT")) { r.Add(new Tok(K.Word, "changes()")); continue; }
                }
                // FROM f(): a table-valued function without arguments stands as a view of its name (see Function)
                if ((x.Kind == K.Word || x.Kind == K.Quoted) && n != null && n.IsP("(") && Next(t, nx) > 0 && t[Next(t, nx)].IsP(")") && AfterFrom(t, i))
                {
                    r.Add(x); i = Next(t, nx); continue;
                }
                if (x.Kind == K.Word && n != null && n.IsP("("))
                {
                    if (Renamed.TryGetValue(x.Text, out var nn)) { r.Add(new Tok(K.Word, nn)); continue; }
                    if (x.Is("DATEPART") || x.Is("DATEADD") || x.Is("DATEDIFF") || x.Is("DATENAME"))
                    {
                        int a = Next(t, nx);
                        if (a > 0 && t[a].Kind == K.Word) t[a] = new Tok(K.Str, "'" + t[a].Text + "'");
                    }
                    // Index INCLUDE lists and WITH (...) option or hint lists are dropped whole,
                    // so their settings have no effect.
                    if (x.Is("INCLUDE") || x.Is("WITH")) { i = Close(t, nx); continue; }
                }
                if ((x.Is("DELETE") || x.Is("INSERT")) && Prev(t, i) < 0 && n != null && (n.Kind == K.Word || n.Kind == K.Quoted) && !n.Is("FROM") && !n.Is("INTO"))
                {
                    int after = Next(t, nx);
                    if (after > 0 && t[after].IsP(".")) after = Next(t, Next(t, after));
                    if (x.Is("INSERT") || after < 0 || !t[after].Is("FROM")) { r.Add(x); r.Add(new Tok(K.Word, x.Is("DELETE") ? " FROM" : " INTO")); continue; }
                }
                // The CLUSTERED, NONCLUSTERED and ROWGUIDCOL markers are dropped, so the index
                // kind and the row GUID marker have no effect.
                if (x.Is("CLUSTERED") || x.Is("NONCLUSTERED") || x.Is("ROWGUIDCOL")) continue;
                if (x.Is("ON") && n != null && n.IsName("PRIMARY") && !(Next(t, nx) > 0 && t[Next(t, nx)].Is("KEY"))) { i = nx; continue; }
                // An explicit COLLATE and its collation name are dropped, so text compares by the
                // column's own collation, which Table makes NOCASE, even where SQL Server was
                // asked for a case-sensitive one.
                if (x.Is("TEXTIMAGE_ON") || x.Is("FILESTREAM_ON") || x.Is("COLLATE")) { i = nx; continue; }
                if (x.IsP("(") && n != null && n.Is("MAX")) { int c = Next(t, nx); if (c > 0 && t[c].IsP(")")) { i = c; continue; } }
                r.Add(x);
            }
            return r;
        }

        // Whether the name at i follows FROM or JOIN (with its schema before it).
        static bool AfterFrom(List<Tok> t, int i)
        {
            int p = Prev(t, i);
            if (p > 0 && t[p].IsP(".")) p = Prev(t, Prev(t, p));
            return p >= 0 && (t[p].Is("FROM") || t[p].Is("JOIN"));
        }

        // CREATE FUNCTION f() RETURNS TABLE AS RETURN (SELECT ...): an inline table-valued function without arguments
        // is a view in SQLite, read as FROM f (see Local).
        static List<Tok> Function(List<Tok> t)
        {
            var w = Enumerable.Range(0, t.Count).Where(k => t[k].Kind != K.Space).ToList();
            if (w.Count < 10 || !t[w[0]].Is("CREATE") || !t[w[1]].Is("FUNCTION") || !t[w[3]].IsP("(") || !t[w[4]].IsP(")") || !t[w[5]].Is("RETURNS")
                || !t[w[6]].Is("TABLE") || !t[w[7]].Is("AS") || !t[w[8]].Is("RETURN")) return t;
            var r = new List<Tok> { new Tok(K.Word, "CREATE VIEW "), t[w[2]], new Tok(K.Word, " AS ") };
            int body = w[9];
            if (t[body].IsP("(") && Close(t, body) == w[w.Count - 1]) r.AddRange(t.GetRange(body + 1, Close(t, body) - body - 1));
            else r.AddRange(t.Skip(body));
            return r;
        }

        // UPDATE a SET ... FROM a [INNER] JOIN b ON c ... [WHERE w]: SQLite's UPDATE ... FROM names only the other tables,
        // and their join conditions go to the WHERE. Other forms (aliases of a, outer joins) are handed on as they are.
        static List<Tok> UpdateFrom(List<Tok> t)
        {
            int u = Next(t, -1), target = u < 0 ? -1 : Next(t, u);
            if (target < 0 || !t[u].Is("UPDATE")) return t;
            int from = -1, d = 0;
            for (int k = 0; k < t.Count && from < 0; k++)
            {
                if (t[k].IsP("(")) d++; else if (t[k].IsP(")")) d--;
                else if (d == 0 && t[k].Is("FROM")) from = k;
            }
            int a = from < 0 ? -1 : Next(t, from);
            if (a < 0 || !t[a].IsName(t[target].Name)) return t;
            var tables = new List<List<Tok>>();
            var conds = new List<List<Tok>>();
            List<Tok> where = null, cur = null;
            d = 0;
            for (int k = a + 1; k < t.Count; k++)
            {
                var x = t[k];
                if (x.IsP("(")) d++; else if (x.IsP(")")) d--;
                if (d == 0 && where == null && (x.Is("INNER") || x.Is("JOIN")))
                {
                    if (x.Is("INNER")) { k = Next(t, k); if (k < 0 || !t[k].Is("JOIN")) return t; }
                    tables.Add(cur = new List<Tok>());
                    continue;
                }
                if (d == 0 && where == null && x.Is("ON") && cur != null && cur == tables[tables.Count - 1]) { conds.Add(cur = new List<Tok>()); continue; }
                if (d == 0 && x.Is("WHERE")) { where = cur = new List<Tok>(); continue; }
                if (cur == null) { if (x.Kind != K.Space) return t; continue; }
                if (d == 0 && (x.Is("LEFT") || x.Is("RIGHT") || x.Is("FULL") || x.Is("CROSS") || x.Is("OUTER"))) return t;
                cur.Add(x);
            }
            if (tables.Count == 0 || conds.Count != tables.Count) return t;
            var r = t.Take(from).ToList();
            r.Add(new Tok(K.Word, "FROM "));
            for (int k = 0; k < tables.Count; k++) { if (k > 0) r.Add(new Tok(K.Punct, ", ")); r.AddRange(tables[k]); }
            r.Add(new Tok(K.Word, " WHERE "));
            var all = where == null ? conds : conds.Concat(new[] { where }).ToList();
            for (int k = 0; k < all.Count; k++)
            {
                if (k > 0) r.Add(new Tok(K.Word, " AND "));
                r.Add(new Tok(K.Punct, "(")); r.AddRange(all[k]); r.Add(new Tok(K.Punct, ")"));
            }
            return r;
        }

        static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "AND", "OR", "NOT", "IN", "WHEN", "THEN", "ELSE", "SELECT", "WHERE", "ON", "BY", "VALUES", "AS", "IS", "LIKE", "BETWEEN", "EXISTS", "RETURN" };

        static readonly HashSet<string> TextFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "SUBSTRING", "SUBSTR", "LTRIM", "RTRIM", "TRIM", "UPPER", "LOWER", "REPLACE", "TSQL_LEFT", "TSQL_RIGHT", "NCHAR", "CHAR" };

        // '+' between strings is '||' in SQLite: a '+' becomes '||' where one side is seen to be text
        // (a string literal, a string parameter, a text function or conversion, or a group holding one);
        // where neither side is seen to be text or a number, TSQL_ADD(a, b) decides by the values, as SQL Server does by the types.
        static List<Tok> Plus(List<Tok> t, ICollection<string> stringParams)
        {
            bool Text(int b, int e)
            {
                if (b < 0 || e < b) return false;
                if (b == e) return t[b].Kind == K.Str || t[b].Kind == K.Word && stringParams.Contains(t[b].Text) || t[b].IsP("||");
                if (t[b].Kind == K.Word && t[b + 1].IsP("("))
                {
                    if (TextFunctions.Contains(t[b].Text)) return true;
                    if (t[b].Is("CAST")) return t[e - 1].Text == " AS TEXT";
                    if (t[b].Is("TSQL_CONVERT")) return Kind(t[b + 2].Text.Trim('\'')) == "TEXT";
                    if (!t[b].Is("IFNULL") && !t[b].Is("COALESCE")) return false;
                    b++;
                }
                if (!t[b].IsP("(")) return false;
                for (int k = b + 1; k < e; k++)
                {
                    int c = t[k].IsP("(") || t[k].Kind == K.Word && k + 1 < e && t[k + 1].IsP("(") ? Close(t, k) : k;
                    if (Text(k, c) || t[k].Is("THEN") && Text(Next(t, k), Next(t, k))) return true;
                    k = c;
                }
                return false;
            }
            bool Numeric(int b, int e) => b == e && (t[b].Kind == K.Num || t[b].Kind == K.Word && t[b].Text.StartsWith("@", StringComparison.Ordinal));
            bool Tight(int k) => k >= 0 && (t[k].IsP("*") || t[k].IsP("/") || t[k].IsP("%") || t[k].IsP("-") || t[k].IsP("~") || t[k].IsP("||"));
            int c0 = Next(t, -1), c1 = c0 < 0 ? -1 : Next(t, c0);
            bool ddl = c1 > 0 && t[c0].Is("CREATE") && t[c1].Is("TABLE");
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].IsP("+")) continue;
                int p = Prev(t, i), n = Next(t, i);
                if (p < 0 || n < 0) continue;
                int lb = p;
                if (t[p].IsP(")"))
                {
                    int d = 0;
                    for (lb = p; lb > 0; lb--) { if (t[lb].IsP(")")) d++; else if (t[lb].IsP("(") && --d == 0) break; }
                    int f = Prev(t, lb);
                    if (f >= 0 && t[f].Kind == K.Word && !Keywords.Contains(t[f].Text)) lb = f;
                }
                while (Prev(t, lb) > 0 && t[Prev(t, lb)].IsP(".")) lb = Prev(t, Prev(t, lb));
                int re = n;
                if (t[n].IsP("(")) re = Close(t, n);
                else if (t[n].Kind == K.Word && Next(t, n) > 0 && t[Next(t, n)].IsP("(")) re = Close(t, Next(t, n));
                while (Next(t, re) > 0 && t[Next(t, re)].IsP(".")) re = Next(t, Next(t, re));
                if (Text(lb, p) || Text(n, re)) { t[i] = new Tok(K.Punct, "||"); continue; }
                // Neither side is seen to be text or a number (columns, other functions): TSQL_ADD adds or joins by the values.
                if (ddl || Numeric(lb, p) || Numeric(n, re) || Tight(Prev(t, lb)) || Tight(Next(t, re)) && !t[Next(t, re)].IsP("-")) continue;
                var rep = new List<Tok> { new Tok(K.Word, "TSQL_ADD"), new Tok(K.Punct, "(") };
                rep.AddRange(t.GetRange(lb, p - lb + 1)); rep.Add(new Tok(K.Punct, ","));
                rep.AddRange(t.GetRange(n, re - n + 1)); rep.Add(new Tok(K.Punct, ")"));
                t.RemoveRange(lb, re - lb + 1); t.InsertRange(lb, rep);
                i = lb + rep.Count - 1;
            }
            return t;
        }

        // CONVERT(type, x[, style]) and CAST(x AS type): native CAST to SQLite's storage classes, or TSQL_CONVERT for dates and styles.
        static List<Tok> Converts(List<Tok> t)
        {
            for (int i = t.Count - 1; i >= 0; i--)
            {
                // TRY_CONVERT and TRY_CAST are handled as CONVERT and CAST, so a failed conversion
                // does not give NULL as on SQL Server; SQLite's CAST of non-numeric text to a
                // number gives 0.
                bool convert = t[i].Is("CONVERT") || t[i].Is("TRY_CONVERT"), cast = t[i].Is("CAST") || t[i].Is("TRY_CAST");
                int o = Next(t, i);
                if (!(convert || cast) || o < 0 || !t[o].IsP("(")) continue;
                int c = Close(t, o);
                var args = new List<List<Tok>> { new List<Tok>() };
                List<Tok> type = null, expr;
                int d = 0;
                for (int k = o + 1; k < c; k++)
                {
                    if (t[k].IsP("(")) d++; else if (t[k].IsP(")")) d--;
                    if (d == 0 && convert && t[k].IsP(",")) { args.Add(new List<Tok>()); continue; }
                    args[args.Count - 1].Add(t[k]);
                }
                List<Tok> style = null;
                if (convert) { type = args[0]; expr = args.Count > 1 ? args[1] : new List<Tok>(); if (args.Count > 2) style = args[2]; }
                else
                {
                    expr = args[0];
                    int a = expr.FindLastIndex(q => q.Is("AS"));
                    if (a < 0) continue;
                    type = expr.Skip(a + 1).ToList(); expr = expr.Take(a).ToList();
                }
                var typeName = string.Concat(type.Where(q => q.Kind != K.Space).Select(q => q.Name)).ToUpperInvariant();
                var kind = Kind(typeName);
                var rep = new List<Tok>();
                if (kind == "DATE" || style != null)
                {
                    rep.Add(new Tok(K.Word, "TSQL_CONVERT")); rep.Add(new Tok(K.Punct, "(")); rep.Add(new Tok(K.Str, "'" + typeName + "'")); rep.Add(new Tok(K.Punct, ","));
                    rep.AddRange(expr);
                    if (style != null) { rep.Add(new Tok(K.Punct, ",")); rep.AddRange(style); }
                    rep.Add(new Tok(K.Punct, ")"));
                }
                else
                {
                    rep.Add(new Tok(K.Word, "CAST")); rep.Add(new Tok(K.Punct, "("));
                    rep.AddRange(expr);
                    // Only the storage class is kept, so length, precision and scale are dropped:
                    // CAST(1.234 AS DECIMAL(10,2)) gives 1.234 here and 1.23 on SQL Server, and
                    // CAST('abcdef' AS VARCHAR(3)) is not cut to 'abc'.
                    rep.Add(new Tok(K.Word, " AS " + (kind ?? typeName)));
                    rep.Add(new Tok(K.Punct, ")"));
                }
                t.RemoveRange(i, c - i + 1);
                t.InsertRange(i, rep);
            }
            return t;
        }

        /// <summary>The T-SQL types of the result columns that the query names by a CAST of a plain expression
        /// ("CAST(1 AS BIT) AS [id]"): SQLite keeps no type for such a column, SQL Server gives it the cast's.</summary>
        internal static Dictionary<string, string> CastColumns(string sql)
        {
            var columns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(sql ?? "",
                @"\bCAST\s*\(\s*[^()]*?\s+AS\s+(\w+)\s*(?:\([^()]*\))?\s*\)\s*(?:AS\s+)?\[?(\w+)\]?", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                if (!m.Groups[2].Value.Equals("FROM", StringComparison.OrdinalIgnoreCase))
                    columns[m.Groups[2].Value] = m.Groups[1].Value;
            return columns;
        }

        /// <summary>SQLite storage class for a T-SQL type name (DATE for the date and time types), or null.</summary>
        internal static string Kind(string type)
        {
            int p = type.IndexOf('('); if (p >= 0) type = type.Substring(0, p);
            switch (type.Trim().ToUpperInvariant())
            {
                case "INT": case "INTEGER": case "BIGINT": case "SMALLINT": case "TINYINT": case "BIT": return "INTEGER";
                case "DECIMAL": case "NUMERIC": case "MONEY": case "SMALLMONEY": return "NUMERIC";
                case "FLOAT": case "REAL": return "REAL";
                case "CHAR": case "NCHAR": case "VARCHAR": case "NVARCHAR": case "TEXT": case "NTEXT": case "XML": case "UNIQUEIDENTIFIER": case "SYSNAME": return "TEXT";
                case "BINARY": case "VARBINARY": case "IMAGE": return "BLOB";
                case "DATETIME": case "DATE": case "TIME": case "DATETIME2": case "SMALLDATETIME": case "DATETIMEOFFSET": return "DATE";
                default: return null;
            }
        }

        static readonly HashSet<string> TableConstraints = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "CONSTRAINT", "PRIMARY", "UNIQUE", "FOREIGN", "CHECK", "INDEX" };

        // CREATE TABLE: an IDENTITY column becomes SQLite's INTEGER PRIMARY KEY AUTOINCREMENT;
        // text columns compare without regard to case (COLLATE NOCASE), as under SQL Server's usual _CI_ collations.
        // date and time columns compare as dates (COLLATE TSQLDATE), so that they match a text date as SQL Server converts it.
        static List<Tok> Table(List<Tok> t)
        {
            int c0 = Next(t, -1), c1 = c0 < 0 ? -1 : Next(t, c0);
            if (c1 < 0 || !t[c0].Is("CREATE") || !t[c1].Is("TABLE")) return t;
            int o = t.FindIndex(q => q.IsP("(")), c = Close(t, o);
            var items = new List<List<Tok>> { new List<Tok>() };
            int d = 0;
            for (int k = o + 1; k < c; k++)
            {
                if (t[k].IsP("(")) d++; else if (t[k].IsP(")")) d--;
                if (d == 0 && t[k].IsP(",")) items.Add(new List<Tok>()); else items[items.Count - 1].Add(t[k]);
            }
            string idCol = null;
            for (int k = 0; k < items.Count; k++)
            {
                var it = items[k].Where(q => q.Kind != K.Space).ToList();
                int id = it.FindIndex(q => q.Is("IDENTITY"));
                if (id < 0)
                {
                    if (it.Count < 2 || TableConstraints.Contains(it[0].Text)) continue;
                    int end = it.FindIndex(1, q => ColumnConstraints.Contains(q.Name) && q.Kind == K.Word);
                    if (end < 0) end = it.Count;
                    var type = string.Concat(it.Skip(1).Take(end - 1).Select(q => q.Name)).ToUpperInvariant();
                    // UNIQUEIDENTIFIER columns get no NOCASE, so a GUID written in upper case in
                    // the query text does not match the lower-case text that Store saves, where
                    // SQL Server compares GUID values.
                    var collate = Kind(type) == "DATE" ? "COLLATE TSQLDATE" : Kind(type) == "TEXT" && !type.StartsWith("UNIQUEIDENTIFIER", StringComparison.Ordinal) ? "COLLATE NOCASE" : null;
                    if (collate != null)
                        items[k] = it.Take(end).Concat(new[] { new Tok(K.Word, collate) }).Concat(it.Skip(end)).SelectMany(q => new[] { new Tok(K.Space, " "), q }).ToList();
                    continue;
                }
                idCol = it[0].Name;
                int typeEnd = it.FindIndex(1, q => ColumnConstraints.Contains(q.Name) && q.Kind == K.Word);
                var rest = new List<Tok> { it[0], new Tok(K.Word, " INTEGER PRIMARY KEY AUTOINCREMENT") };
                for (int j = typeEnd; j < it.Count; j++)
                {
                    // The IDENTITY seed and increment are skipped, so keys start at 1 and go up by
                    // 1 as SQLite's AUTOINCREMENT gives them, whatever IDENTITY(seed, increment)
                    // says.
                    if (j == id) { if (j + 1 < it.Count && it[j + 1].IsP("(")) j = Close(it, j + 1); continue; }
                    if (it[j].Is("PRIMARY") && j + 1 < it.Count && it[j + 1].Is("KEY")) { j++; continue; }
                    if (it[j].Is("CONSTRAINT") && j + 2 < it.Count && it[j + 2].Is("PRIMARY")) { j++; continue; }
                    rest.Add(new Tok(K.Space, " ")); rest.Add(it[j]);
                }
                items[k] = rest;
            }
            for (int k = 0; idCol != null && k < items.Count; k++)
            {
                var it = items[k].Where(q => q.Kind != K.Space).ToList();
                int pk = it.FindIndex(q => q.Is("PRIMARY"));
                if (pk < 0 || !(it[0].Is("CONSTRAINT") || pk == 0) || pk + 1 >= it.Count || !it[pk + 1].Is("KEY")) continue;
                int po = it.FindIndex(pk, q => q.IsP("("));
                var cols = it.Skip(po + 1).TakeWhile(q => !q.IsP(")")).Where(q => q.Kind == K.Quoted || q.Kind == K.Word && !q.Is("ASC") && !q.Is("DESC")).Select(q => q.Name).ToList();
                if (cols.Count == 1 && string.Equals(cols[0], idCol, StringComparison.OrdinalIgnoreCase)) { items.RemoveAt(k--); continue; }
                // Any other table-level PRIMARY KEY in a table with an identity column becomes
                // UNIQUE, since SQLite allows one primary key per table; SQLite's UNIQUE, unlike a
                // SQL Server key, lets its columns hold NULL.
                it[pk] = new Tok(K.Word, "UNIQUE"); it.RemoveAt(pk + 1);
                items[k] = it.SelectMany(q => new[] { new Tok(K.Space, " "), q }).ToList();
            }
            var r = t.Take(o + 1).ToList();
            for (int k = 0; k < items.Count; k++) { if (k > 0) r.Add(new Tok(K.Punct, ",")); r.AddRange(items[k]); }
            r.AddRange(t.Skip(c));
            return r;
        }

        // SELECT TOP (n) ...: TOP is dropped and LIMIT n is put at the end of that SELECT (its closing parenthesis or the statement's end).
        static List<Tok> Top(List<Tok> t)
        {
            if (!t.Any(q => q.Is("TOP"))) return t;
            var r = new List<Tok>();
            var pending = new Dictionary<int, List<Tok>>();
            int depth = 0;
            for (int i = 0; i < t.Count; i++)
            {
                var x = t[i];
                if (x.IsP("(")) depth++;
                else if (x.IsP(")"))
                {
                    if (pending.TryGetValue(depth, out var lim)) { r.Add(new Tok(K.Word, " LIMIT ")); r.AddRange(lim); r.Add(new Tok(K.Space, " ")); pending.Remove(depth); }
                    depth--;
                }
                r.Add(x);
                if (!x.Is("SELECT")) continue;
                int k = Next(t, i);
                if (k > 0 && (t[k].Is("DISTINCT") || t[k].Is("ALL"))) { for (; i < k; ) r.Add(t[++i]); k = Next(t, i); }
                if (k < 0 || !t[k].Is("TOP")) continue;
                int a = Next(t, k), e = a;
                if (a < 0) continue;
                List<Tok> arg;
                if (t[a].IsP("(")) { e = Close(t, a); arg = t.GetRange(a + 1, e - a - 1); }
                else arg = new List<Tok> { t[a] };
                int p = Next(t, e);
                // TOP ... PERCENT sets no LIMIT here, so every row is returned rather than that
                // share of them.
                if (p > 0 && t[p].Is("PERCENT")) e = p;
                else pending[depth] = arg;
                p = Next(t, e);
                // WITH TIES is dropped, so exactly n rows come back even where SQL Server would
                // add rows that tie with the last one.
                if (p > 0 && t[p].Is("WITH") && Next(t, p) > 0 && t[Next(t, p)].Is("TIES")) e = Next(t, p);
                i = e;
            }
            if (pending.TryGetValue(0, out var last)) { r.Add(new Tok(K.Word, " LIMIT ")); r.AddRange(last); }
            return r;
        }
    }
}
