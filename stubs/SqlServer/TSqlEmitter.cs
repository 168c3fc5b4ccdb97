// Stand-in for Microsoft SQL Server: writes T-SQL expressions and queries in SQLite's dialect
// (functions, string +, TOP, select-list aliases, variables as parameters, case-insensitive literals).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServer
{
    /// <summary>A column of the batch's result: its name and its T-SQL type where known.</summary>
    internal sealed class Item { public string Name, Type; }

    internal sealed class Emitter
    {
        private static readonly string[] ListEnd = { "FROM", "INTO", "WHERE", "GROUP", "HAVING", "ORDER", "UNION", "EXCEPT", "INTERSECT", "OPTION", "FOR" };
        private readonly Session s;
        private readonly Dictionary<string, string> paramOf = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public readonly Dictionary<string, object> Params = new Dictionary<string, object>();
        public bool Collate = true;
        /// <summary>Set before emitting a query: the first top-level select list fills Items (or Assign for SELECT @v = …).</summary>
        public bool Capture;
        public List<Item> Items;
        public List<KeyValuePair<string, string>> Assign;
        /// <summary>The table sources whose columns the expressions being written can name (types for ISNULL/CONVERT).</summary>
        public List<Session.Source> Scope;
        private int depth, unnamed;

        public Emitter(Session session) { s = session; }

        public static string Quote(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }

        #region Lists and select lists
        /// <summary>A node list that may hold SELECTs (TOP becomes LIMIT, select items get their aliases).</summary>
        public string List(List<Node> L)
        {
            L = Top(L);
            var sb = new StringBuilder();
            int start = 0;
            var outer = Scope;
            depth++;
            for (int i = 0; i < L.Count; i++)
            {
                if (!L[i].Is("SELECT")) continue;
                Append(sb, Expr(L.GetRange(start, i - start)));
                Append(sb, "SELECT");
                int j = i + 1;
                if (j < L.Count && L[j].IsAny("DISTINCT", "ALL")) Append(sb, L[j++].V);
                int k = j;
                while (k < L.Count && !L[k].IsAny(ListEnd) && L[k].K != TK.Raw) k++;
                bool capture = Capture && depth == 1;
                if (capture) { Capture = false; Items = new List<Item>(); }
                var items = Lexer.SplitCommas(L.GetRange(j, k - j));
                var from = Lexer.IndexOf(L, k, "FROM");
                var sources = from >= 0 ? Session.Sources(L, from, End(L, from)) : null;
                Scope = sources == null ? outer : outer == null ? sources : sources.Concat(outer).ToList();
                Append(sb, string.Join(", ", items.Select(it => SelectItem(it, capture, capture ? sources : null))));
                start = k;
                i = k - 1;
            }
            Append(sb, Expr(L.GetRange(start, L.Count - start)));
            Scope = outer;
            depth--;
            return sb.ToString();
        }

        private static int End(List<Node> L, int from)
        {
            int e = from + 1;
            while (e < L.Count && !L[e].IsAny("WHERE", "GROUP", "HAVING", "ORDER", "UNION", "EXCEPT", "INTERSECT", "OPTION") && L[e].K != TK.Raw) e++;
            return e;
        }

        private static void Append(StringBuilder sb, string text)
        {
            if (text.Length == 0) return;
            if (sb.Length > 0) sb.Append(' ');
            sb.Append(text);
        }

        /// <summary>TOP n / TOP (n) of each SELECT of this level becomes LIMIT n at the end of that SELECT.</summary>
        private static List<Node> Top(List<Node> L)
        {
            if (!L.Any(x => x.Is("TOP"))) return L;
            L = new List<Node>(L);
            for (int i = 0; i < L.Count; i++)
            {
                if (!L[i].Is("SELECT")) continue;
                int j = i + 1;
                if (j < L.Count && L[j].IsAny("DISTINCT", "ALL")) j++;
                if (j + 1 >= L.Count || !L[j].Is("TOP")) continue;
                var count = L[j + 1];
                int k = j + 2;
                // A PERCENT keyword is dropped, so TOP 10 PERCENT gives at most 10 rows here,
                // unlike SQL Server, which gives that share of the rows; WITH TIES is dropped as
                // well, so rows tied with the last one are not added as SQL Server adds them.
                if (k < L.Count && L[k].Is("PERCENT")) k++;
                if (k + 1 < L.Count && L[k].Is("WITH") && L[k + 1].Is("TIES")) k += 2;
                L.RemoveRange(j, k - j);
                int end = Lexer.IndexOf(L, i, "UNION", "EXCEPT", "INTERSECT");
                if (end < 0) { L.Add(SqlServer.Node.Raw("LIMIT")); L.Add(count); continue; }
                L.InsertRange(end, new[] { SqlServer.Node.Raw("LIMIT"), count, SqlServer.Node.Raw(")") });
                L.Insert(i, SqlServer.Node.Raw("SELECT * FROM ("));
                i++;
            }
            return L;
        }

        /// <summary>Splits "expr [AS] alias" / "alias = expr"; alias null when none.</summary>
        internal static List<Node> SplitAlias(List<Node> it, out string alias)
        {
            alias = null;
            int n = it.Count;
            if (n >= 3 && (it[0].IsName || it[0].K == TK.Str) && it[1].IsOp("=")) { alias = it[0].V; return it.GetRange(2, n - 2); }
            if (n >= 3 && it[n - 2].Is("AS") && (it[n - 1].IsName || it[n - 1].K == TK.Str)) { alias = it[n - 1].V; return it.GetRange(0, n - 2); }
            if (n >= 2 && (it[n - 1].IsName || it[n - 1].K == TK.Str))
            {
                var prev = it[n - 2];
                bool operandEnd = prev.IsGroup || prev.K == TK.QIdent || prev.K == TK.Str || prev.K == TK.Num || prev.K == TK.Var || prev.IsName || prev.Is("NULL");
                if (operandEnd) { alias = it[n - 1].V; return it.GetRange(0, n - 1); }
            }
            return it;
        }

        private string SelectItem(List<Node> it, bool capture, List<Session.Source> sources)
        {
            if (capture && it.Count >= 2 && it[0].K == TK.Var && it[1].K == TK.Op && it[1].V.EndsWith("="))
            {
                if (Assign == null) Assign = new List<KeyValuePair<string, string>>();
                s.Variable(it[0].V);
                Assign.Add(new KeyValuePair<string, string>(it[0].V, it[1].V));
                return Expr(it.GetRange(2, it.Count - 2));
            }
            string alias;
            var e = SplitAlias(it, out alias);
            int n = e.Count;
            bool star = n > 0 && e[n - 1].IsOp("*") && (n == 1 || e[n - 2].K == TK.Dot);
            if (star) return Seq(e);
            if (alias == null && n > 0 && (e[n - 1].IsName || e[n - 1].K == TK.Ident && e[n - 1].V.StartsWith("#")) && (n == 1 || e[n - 2].K == TK.Dot)) alias = e[n - 1].V;
            if (capture)
            {
                if (alias == null) alias = "Column" + (++unnamed);
                Items.Add(new Item { Name = alias, Type = Infer(e, sources) });
            }
            return Expr(e) + (alias != null ? " AS " + Quote(alias) : "");
        }
        #endregion

        #region Expressions
        /// <summary>An expression region: binary + becomes tsql_add (concatenation for text, addition for numbers).</summary>
        public string Expr(List<Node> L)
        {
            if (!L.Any(x => x.IsOp("+"))) return Seq(L);
            var sb = new StringBuilder();
            int i = 0;
            while (i < L.Count)
            {
                var terms = new List<KeyValuePair<string, List<Node>>>();
                int j = i;
                bool expectOperand = true;
                var cur = new List<Node>();
                string op = null;
                while (j < L.Count)
                {
                    var x = L[j];
                    if (expectOperand)
                    {
                        if (x.K == TK.Op && (x.V == "-" || x.V == "+" || x.V == "~")) { cur.Add(x); j++; continue; }
                        int e = UnitEnd(L, j);
                        if (e == j) break;
                        cur.AddRange(L.GetRange(j, e - j));
                        j = e;
                        expectOperand = false;
                    }
                    else
                    {
                        if (x.K != TK.Op || "+-*/%&|^".IndexOf(x.V[0]) < 0 || x.V.Length > 1) break;
                        if (x.V == "+" || x.V == "-") { terms.Add(new KeyValuePair<string, List<Node>>(op, cur)); cur = new List<Node>(); op = x.V; }
                        else cur.Add(x);
                        j++;
                        expectOperand = true;
                    }
                }
                if (j == i) { Append(sb, Seq(new List<Node> { L[i] })); i++; continue; }
                terms.Add(new KeyValuePair<string, List<Node>>(op, cur));
                string acc = null;
                foreach (var t in terms)
                    acc = t.Key == null ? Seq(t.Value) : t.Key == "+" ? "tsql_add(" + acc + ", " + Seq(t.Value) + ")" : "(" + acc + " - " + Seq(t.Value) + ")";
                Append(sb, acc);
                i = j;
            }
            return sb.ToString();
        }

        /// <summary>End of the operand starting at j (name, a.b, call, literal, variable, bracket group), or j when none.</summary>
        private static int UnitEnd(List<Node> L, int j)
        {
            var x = L[j];
            bool call = j + 1 < L.Count && L[j + 1].IsParen && x.K == TK.Ident && (!Lexer.Keywords.Contains(x.V) || x.IsAny("LEFT", "RIGHT"));
            if (!(x.IsGroup || x.IsName || call || x.K == TK.Str || x.K == TK.Num || x.K == TK.Var || x.Is("NULL") || x.K == TK.Ident && x.V.StartsWith("#"))) return j;
            j++;
            while (j + 1 < L.Count && L[j].K == TK.Dot) j += 2;
            if (j < L.Count && L[j].IsParen && L[j - 1].K == TK.Ident) j++;
            if (j + 1 < L.Count && L[j].Is("OVER") && L[j + 1].IsParen) j += 2;
            return j;
        }

        /// <summary>Nodes one by one (function calls rewritten).</summary>
        public string Seq(List<Node> L)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < L.Count; i++)
            {
                var x = L[i];
                string text;
                if (x.K == TK.Ident && !x.V.StartsWith("#") && i + 1 < L.Count && L[i + 1].IsParen && (!Lexer.Keywords.Contains(x.V) || x.IsAny("LEFT", "RIGHT")))
                    text = Call(x.V, L[++i]);
                else text = Node(x);
                if (sb.Length > 0 && x.K != TK.Dot && !(i > 0 && L[i - 1].K == TK.Dot) && x.K != TK.Comma) sb.Append(' ');
                sb.Append(text);
            }
            return sb.ToString();
        }

        public string Node(Node x)
        {
            if (x.IsGroup) return x.IsCase ? "CASE " + List(x.Kids) + " END" : "(" + List(x.Kids) + ")";
            switch (x.K)
            {
                case TK.QIdent: return Quote(x.V);
                case TK.Ident:
                    if (x.V.StartsWith("#")) return Quote(x.V);
                    if (x.Is("CURRENT_TIMESTAMP")) return "tsql_getdate()";
                    return x.V;
                case TK.Str:
                    return "'" + Functions.NormalizeDateLiteral(x.V).Replace("'", "''") + "'" + (Collate ? Functions.CollateText : "");
                case TK.Var: return Variable(x.V);
                case TK.Op: return x.V == "!<" ? ">=" : x.V == "!>" ? "<=" : x.V;
                case TK.Semi: return "";
                default: return x.V;
            }
        }

        private string Variable(string name)
        {
            switch (name.ToUpperInvariant())
            {
                case "@@ROWCOUNT": return s.RowCount.ToString(CultureInfo.InvariantCulture);
                case "@@TRANCOUNT": return s.TranCount.ToString(CultureInfo.InvariantCulture);
                // @@ERROR is always 0 in this stub, whereas SQL Server gives the error number of
                // the last statement run and 0 only when that statement succeeded.
                case "@@ERROR": return "0";
                case "@@IDENTITY": return "last_insert_rowid()";
                // @@SPID is fixed at 1 here; SQL Server gives the id of the current session.
                case "@@SPID": return "1";
            }
            return Param(name, s.Variable(name).Value);
        }

        private string Param(string key, object value)
        {
            string p;
            if (!paramOf.TryGetValue(key, out p)) { paramOf[key] = p = "@p" + paramOf.Count; Params[p] = value; }
            return p + (Collate && value is string ? Functions.CollateText : "");
        }

        private static string TypeText(List<Node> t) { return Lexer.Text(t).Replace(" ", "").ToLowerInvariant(); }

        private string Call(string name, Node group)
        {
            var a = group.Kids.Count == 0 ? new List<List<Node>>() : Lexer.SplitCommas(group.Kids);
            Func<int, string> A = i => Expr(a[i]);
            Func<int, string> From = i => string.Join(", ", a.Skip(i).Select(x => Expr(x)));
            string upper = name.ToUpperInvariant();
            switch (upper)
            {
                case "ISNULL": return Typed(Infer(a[0], Scope), "ifnull(" + From(0) + ")");
                case "LEN": return "length(rtrim(" + A(0) + "))";
                // SQLite's length counts characters for text, so DATALENGTH gives characters here
                // where SQL Server gives bytes, for example twice the character count for an
                // nvarchar value.
                case "DATALENGTH": return "length(" + A(0) + ")";
                case "GETDATE": case "SYSDATETIME": case "GETUTCDATE": return "tsql_getdate()";
                case "CONVERT": case "TRY_CONVERT": return Typed(TypeText(a[0]), "tsql_convert('" + TypeText(a[0]) + "', " + From(1) + ")");
                case "CAST": case "TRY_CAST":
                    {
                        int k = group.Kids.FindLastIndex(x => x.Is("AS"));
                        string type = TypeText(group.Kids.GetRange(k + 1, group.Kids.Count - k - 1));
                        return Typed(type, "tsql_convert('" + type + "', " + Expr(group.Kids.GetRange(0, k)) + ")");
                    }
                case "DATEADD": case "DATEDIFF": case "DATENAME": case "DATEPART": return "tsql_" + upper.ToLowerInvariant() + "('" + a[0][0].V + "', " + From(1) + ")";
                case "YEAR": case "MONTH": case "DAY": return "tsql_datepart('" + upper + "', " + A(0) + ")";
                case "CHARINDEX": case "CEILING": case "FLOOR": case "RIGHT": case "ISNUMERIC": case "REPLICATE": case "SPACE": case "NEWID": case "REPLACE":
                    return "tsql_" + upper.ToLowerInvariant() + "(" + From(0) + ")";
                case "LEFT": return "substr(" + A(0) + ", 1, " + A(1) + ")";
                case "SUBSTRING": return "substr(" + From(0) + ")";
                case "ERROR_MESSAGE": return Param("ERROR_MESSAGE()", s.ErrorMessage);
                // ERROR_NUMBER is always 50000 here; SQL Server gives the number of the error that
                // reached the CATCH block.
                case "ERROR_NUMBER": return "50000";
                // These give 0 in this stub; SQL Server gives the line, severity and state of the
                // caught error.
                case "ERROR_LINE": case "ERROR_SEVERITY": case "ERROR_STATE": return "0";
                // Both become the last inserted rowid of the connection, so IDENT_CURRENT ignores
                // its table argument and SCOPE_IDENTITY ignores scope, unlike SQL Server, which
                // gives the last identity value of the named table or of the current scope.
                case "SCOPE_IDENTITY": case "IDENT_CURRENT": return "last_insert_rowid()";
                // OBJECT_ID gives 1 when anything of that name is listed in sqlite_master or
                // sqlite_temp_master and NULL otherwise, rather than the object's id as in SQL
                // Server; the schema part and the brackets of the name are dropped, so
                // dbo.[Orders] and Orders are looked up alike.
                case "OBJECT_ID":
                    {
                        string obj = a[0][0].V;
                        obj = "'" + obj.Substring(obj.LastIndexOf('.') + 1).Trim('[', ']').Replace("'", "''") + "'";
                        return "(SELECT 1 FROM sqlite_master WHERE name = " + obj + " UNION ALL SELECT 1 FROM sqlite_temp_master WHERE name = " + obj + ")";
                    }
            }
            return name + "(" + From(0) + ")";
        }

        /// <summary>An expression given the affinity of its T-SQL type, so that it compares with a literal or variable as
        /// SQL Server compares that type (numbers as numbers, text ignoring case); unchanged when the type is not known.</summary>
        private string Typed(string type, string sql)
        {
            var t = Functions.ClrType(type);
            if (t == typeof(string)) return "CAST(" + sql + " AS TEXT)" + (Collate ? Functions.CollateText : "");
            return t != null && t != typeof(DateTime) && t != typeof(byte[]) ? "CAST(" + sql + " AS NUMERIC)" : sql;
        }
        #endregion

        #region Types of result columns
        /// <summary>T-SQL type of an expression where it can be told (CAST/CONVERT, columns, literals, aggregates, arithmetic); null otherwise.</summary>
        private string Infer(List<Node> e, List<Session.Source> sources)
        {
            while (e.Count == 1 && e[0].IsParen && !e[0].IsSubquery) e = e[0].Kids;
            if (e.Count == 0) return null;
            var x = e[0];
            if (e.Count == 1)
            {
                if (x.K == TK.Num) return x.V.Contains(".") ? "decimal" : "int";
                if (x.K == TK.Str) return "varchar";
                if (x.K == TK.Var) return x.V.StartsWith("@@") ? "int" : s.IsVariable(x.V) ? s.Variable(x.V).Type : null;
                if (x.IsName) return Column(null, x.V, sources);
                if (x.IsCase)
                {
                    // as SQL Server: the type of highest precedence among the THEN and ELSE results (of those told; NULL has none)
                    var results = new List<string>();
                    for (int at = Lexer.IndexOf(x.Kids, 0, "THEN", "ELSE"); at >= 0; )
                    {
                        int end = Lexer.IndexOf(x.Kids, at + 1, "WHEN", "ELSE");
                        var result = x.Kids.GetRange(at + 1, (end < 0 ? x.Kids.Count : end) - at - 1);
                        string type = Infer(result, sources);
                        if (type != null) results.Add(type);
                        at = end < 0 ? -1 : x.Kids[end].Is("ELSE") ? end : Lexer.IndexOf(x.Kids, end, "THEN");
                    }
                    return results.Count == 0 ? null : Widest(results);
                }
                if (x.IsSubquery)
                {
                    var q = x.Kids;
                    int j = 1;
                    if (j < q.Count && q[j].IsAny("DISTINCT", "ALL")) j++;
                    if (j < q.Count && q[j].Is("TOP")) j += 2;
                    int k = j;
                    while (k < q.Count && !q[k].IsAny(ListEnd)) k++;
                    string alias;
                    var first = SplitAlias(Lexer.SplitCommas(q.GetRange(j, k - j))[0], out alias);
                    int from = Lexer.IndexOf(q, k, "FROM");
                    return Infer(first, from >= 0 ? Session.Sources(q, from, End(q, from)) : null);
                }
                return null;
            }
            if (e.Count == 3 && e[1].K == TK.Dot && e[2].IsName) return Column(e[0].V, e[2].V, sources);
            if (x.K == TK.Ident && e[1].IsParen && (e.Count == 2 || e.Count == 4 && e[2].Is("OVER")))
            {
                var args = e[1].Kids.Count == 0 ? new List<List<Node>>() : Lexer.SplitCommas(e[1].Kids);
                switch (x.V.ToUpperInvariant())
                {
                    case "CAST": case "TRY_CAST": { int k = e[1].Kids.FindLastIndex(y => y.Is("AS")); return TypeText(e[1].Kids.GetRange(k + 1, e[1].Kids.Count - k - 1)); }
                    case "CONVERT": case "TRY_CONVERT": return TypeText(args[0]);
                    case "ISNULL": case "COALESCE": return Infer(args[0], sources) ?? (args.Count > 1 ? Infer(args[1], sources) : null);
                    case "SUM": case "MIN": case "MAX": case "AVG": case "ABS": case "ROUND": case "CEILING": case "FLOOR": case "NULLIF":
                        return args.Count > 0 ? Infer(args[0].Where(y => !y.IsAny("DISTINCT", "ALL")).ToList(), sources) : null;
                    case "COUNT": case "LEN": case "CHARINDEX": case "DATEDIFF": case "DATEPART": case "YEAR": case "MONTH": case "DAY": case "DATALENGTH": case "ISNUMERIC": return "int";
                    case "ROW_NUMBER": case "RANK": case "DENSE_RANK": case "COUNT_BIG": return "bigint";
                    case "GETDATE": case "DATEADD": case "GETUTCDATE": case "SYSDATETIME": return "datetime";
                    case "SUBSTRING": case "LEFT": case "RIGHT": case "REPLACE": case "UPPER": case "LOWER": case "LTRIM": case "RTRIM": case "DATENAME": case "REPLICATE": case "SPACE": case "NEWID":
                        return "varchar";
                }
                return null;
            }
            // arithmetic: the widest operand type
            var types = new List<string>();
            for (int i = 0; i < e.Count;)
            {
                if (e[i].K == TK.Op && i == 0) { i++; continue; }
                int end = UnitEnd(e, i);
                if (end == i) return null;
                types.Add(Infer(e.GetRange(i, end - i), sources));
                if (end < e.Count && (e[end].K != TK.Op || e[end].V.Length > 1)) return null;
                i = end + 1;
            }
            return types.Any(t => t == null) ? null : Widest(types);
        }

        /// <summary>The type of highest precedence among known types (datetime, float, decimal, bigint, int; text only when all are text).</summary>
        private static string Widest(List<string> types)
        {
            var clr = types.Select(Functions.ClrType).ToList();
            if (clr.All(t => t == typeof(string))) return "varchar";
            if (clr.Contains(typeof(DateTime))) return "datetime";
            if (clr.Contains(typeof(double))) return "float";
            if (clr.Contains(typeof(decimal))) return "decimal";
            if (clr.Contains(typeof(long))) return "bigint";
            return clr.All(t => t == typeof(int) || t == typeof(bool) || t == typeof(string)) ? "int" : null;
        }

        private string Column(string alias, string col, List<Session.Source> sources)
        {
            if (sources == null) return null;
            foreach (var src in sources)
            {
                if (alias != null && !string.Equals(src.Alias != null ? src.Alias.V : src.Name != null ? src.Name.V : null, alias, StringComparison.OrdinalIgnoreCase)) continue;
                if (src.Name != null)
                {
                    string t;
                    if (s.Columns(src.Name.V).TryGetValue(col, out t)) return t;
                }
                else if (src.Derived != null && src.Derived.Count > 0 && src.Derived[0].Is("SELECT"))
                {
                    var q = src.Derived;
                    int k = 1;
                    while (k < q.Count && !q[k].IsAny(ListEnd)) k++;
                    int from = Lexer.IndexOf(q, k, "FROM");
                    foreach (var it in Lexer.SplitCommas(q.GetRange(1, k - 1)))
                    {
                        string name;
                        var e = SplitAlias(it, out name);
                        if (name == null && e.Count > 0 && e[e.Count - 1].IsName) name = e[e.Count - 1].V;
                        if (string.Equals(name, col, StringComparison.OrdinalIgnoreCase)) return Infer(e, from >= 0 ? Session.Sources(q, from, End(q, from)) : null);
                    }
                }
            }
            return null;
        }
        #endregion
    }
}
