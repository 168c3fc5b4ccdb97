// Stand-in for Microsoft SQL Server: runs one SELECT / INSERT / UPDATE / DELETE / CREATE / DROP statement,
// rewritten from T-SQL into SQLite's dialect.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SqlServer
{
    internal sealed partial class Session
    {
        private static readonly HashSet<string> Hints = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "NOLOCK", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "READPAST", "READUNCOMMITTED", "READCOMMITTED", "TABLOCK", "TABLOCKX", "PAGLOCK", "XLOCK", "NOWAIT", "INDEX", "FORCESEEK", "SERIALIZABLE", "REPEATABLEREAD" };

        private static int Close(List<Node> t, int open)
        {
            int depth = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].K == TK.LP) depth++;
                else if (t[i].K == TK.RP && --depth == 0) return i;
            }
            throw new SqlStandInException("Incorrect syntax: missing ')'", null);
        }

        /// <summary>Token fixes before the tree is built: dbo. prefixes, table hints, table variables, inline user functions.</summary>
        internal List<Node> Preprocess(List<Node> t, int depth = 0)
        {
            var o = new List<Node>();
            for (int i = 0; i < t.Count; i++)
            {
                var x = t[i];
                bool next = i + 1 < t.Count;
                // Schema prefixes are dropped here, so dbo.T and T name the same table, unlike SQL
                // Server, where dbo is a schema.
                if ((x.K == TK.Ident || x.K == TK.QIdent) && string.Equals(x.V, "dbo", StringComparison.OrdinalIgnoreCase) && next && t[i + 1].K == TK.Dot) { i++; continue; }
                // Table hints such as NOLOCK or UPDLOCK are removed and have no effect in this
                // stub, whereas SQL Server applies their locking behaviour.
                if (x.Is("WITH") && i + 2 < t.Count && t[i + 1].K == TK.LP && Hints.Contains(t[i + 2].V)) { i = Close(t, i + 1); continue; }
                if (x.K == TK.LP && i + 2 < t.Count && t[i + 1].K == TK.Ident && Hints.Contains(t[i + 1].V) && t[i + 2].K == TK.RP && o.Count > 0 && o[o.Count - 1].IsName) { i += 2; continue; }
                if (x.K == TK.Var && TableVariable(x.V) != null) { o.Add(new Node(TK.QIdent, TableVariable(x.V), x.Pos, x.End)); continue; }
                // User functions are expanded inline as text rather than called. A missing
                // trailing argument takes the parameter's default or NULL, where SQL Server
                // rejects calls that omit user-function arguments.
                if ((x.K == TK.Ident || x.K == TK.QIdent) && next && t[i + 1].K == TK.LP && !Lexer.Keywords.Contains(x.V) && !(o.Count > 0 && o[o.Count - 1].K == TK.Dot) && IsFunction(x.V))
                {
                    // Expansion stops past 21 levels of nesting, below SQL Server's limit of 32
                    // nested calls.
                    if (depth > 20) throw new SqlStandInException("Function nesting too deep: " + x.V, null);
                    var r = FindRoutine(x.V);
                    int close = Close(t, i + 1);
                    var args = Lexer.SplitCommas(t.GetRange(i + 2, close - i - 2));
                    var body = new List<Node> { new Node(TK.LP, "(") };
                    foreach (var b in r.Body)
                    {
                        int k = b.K == TK.Var ? r.Params.FindIndex(p => string.Equals(p.Name, b.V, StringComparison.OrdinalIgnoreCase)) : -1;
                        if (k < 0) { body.Add(b); continue; }
                        body.Add(new Node(TK.LP, "("));
                        body.AddRange(k < args.Count ? args[k] : r.Params[k].Init ?? new List<Node> { new Node(TK.Ident, "NULL") });
                        body.Add(new Node(TK.RP, ")"));
                    }
                    body.Add(new Node(TK.RP, ")"));
                    o.AddRange(Preprocess(body, depth + 1));
                    i = close;
                    if (r.ReturnsTable && !(i + 1 < t.Count && (t[i + 1].Is("AS") || t[i + 1].IsName))) o.Add(new Node(TK.QIdent, r.Name));
                    continue;
                }
                o.Add(x);
            }
            return o;
        }

        private void Count(int n)
        {
            rowCount = n;
            Affected = (Affected < 0 ? 0 : Affected) + n;
        }

        /// <summary>Runs one plain SQL statement (flat T-SQL tokens).</summary>
        private void RunSql(List<Node> flat)
        {
            var first = flat[0];
            if (first.Is("INSERT"))
            {
                int exec = flat.FindIndex(x => x.IsAny("EXEC", "EXECUTE"));
                if (exec > 0) { InsertExec(flat.GetRange(0, exec), flat.GetRange(exec, flat.Count - exec)); return; }
            }
            var nodes = Lexer.Tree(Preprocess(flat));
            var em = new Emitter(this);
            if (first.Is("SELECT") || first.Is("WITH") && nodes.Any(x => x.Is("SELECT")) && !nodes.Any(x => x.IsAny("INSERT", "UPDATE", "DELETE"))) RunSelect(nodes, em);
            else if (first.Is("INSERT")) RunDml(nodes, em, InsertSql(nodes, em));
            else if (first.Is("UPDATE")) RunDml(nodes, em, UpdateSql(nodes, em));
            else if (first.Is("DELETE")) RunDml(nodes, em, DeleteSql(nodes, em));
            else if (first.Is("WITH")) Count(NonQuery(em.List(nodes), em.Params));
            else if (first.Is("CREATE") && nodes[1].Is("TABLE")) { CreateTable(nodes, em); columns.Clear(); }
            else if (first.Is("CREATE") && nodes[1].Is("VIEW"))
            {
                int a = Lexer.IndexOf(nodes, 2, "AS");
                NonQuery("CREATE VIEW " + em.Node(nodes[2]) + " AS " + em.List(nodes.GetRange(a + 1, nodes.Count - a - 1)), em.Params);
                columns.Clear();
            }
            else if (first.Is("CREATE") || first.Is("DROP"))
            {
                if (first.Is("DROP") && nodes[1].IsAny("PROCEDURE", "PROC", "FUNCTION"))
                {
                    EnsureRoutineTable();
                    NonQuery("DELETE FROM __routines WHERE name = @n", new Dictionary<string, object> { { "@n", nodes[nodes.Count - 1].V } });
                    routines = null;
                    return;
                }
                em.Collate = false;
                // CLUSTERED and NONCLUSTERED are stripped, so no clustered ordering of rows is
                // built as SQL Server would.
                NonQuery(em.List(nodes.Where(x => !x.IsAny("CLUSTERED", "NONCLUSTERED")).ToList()), em.Params);
                columns.Clear();
            }
            else if (first.Is("TRUNCATE")) NonQuery("DELETE FROM " + em.Node(nodes[2]), null);
            else throw new SqlStandInException("Statement not supported by the SQL Server stand-in", null);
        }

        #region SELECT
        private void RunSelect(List<Node> nodes, Emitter em)
        {
            Node into = null;
            int from = Lexer.IndexOf(nodes, 1, "FROM"), i = Lexer.IndexOf(nodes, 1, "INTO");
            if (nodes[0].Is("SELECT") && i > 0 && (from < 0 || i < from) && i + 1 < nodes.Count)
            {
                into = nodes[i + 1];
                nodes = new List<Node>(nodes);
                nodes.RemoveRange(i, 2);
            }
            em.Capture = true;
            string sql = em.List(nodes);
            if (em.Assign != null)
            {
                var dtA = Query(sql, em.Params, null);
                rowCount = dtA.Rows.Count;
                if (rowCount == 0) return;
                var last = dtA.Rows[rowCount - 1];
                for (int k = 0; k < em.Assign.Count; k++)
                {
                    var v = GetVar(em.Assign[k].Key);
                    object value = last[k] == DBNull.Value ? null : last[k];
                    // A compound assignment such as @v += col is applied once, with the last row's
                    // value only. SQL Server evaluates the assignment for each row.
                    if (em.Assign[k].Value != "=") value = Functions.Add(Functions.ToDb(v.Value), Functions.ToDb(value));
                    v.Value = Functions.Coerce(v.Type, value);
                }
                return;
            }
            var dt = Query(sql, em.Params, em.Items);
            if (into == null) { rowCount = dt.Rows.Count; Results.Add(dt); return; }
            var cols = dt.Columns.Cast<DataColumn>().Select(c => Emitter.Quote(c.ColumnName) + " " + Functions.SqlType(c.DataType)).ToList();
            string name = into.V;
            NonQuery("CREATE " + (name.StartsWith("#") ? "TEMP " : "") + "TABLE " + Emitter.Quote(name) + " (" + string.Join(", ", cols) + ")", null);
            columns.Clear();
            InsertRows(Emitter.Quote(name), null, dt);
            Count(dt.Rows.Count);
        }

        private void InsertRows(string table, string columnList, DataTable dt)
        {
            var names = string.Join(", ", dt.Columns.Cast<DataColumn>().Select((c, k) => "@c" + k));
            string sql = "INSERT INTO " + table + (columnList ?? "") + " VALUES (" + names + ")";
            foreach (DataRow row in dt.Rows)
            {
                var prms = new Dictionary<string, object>();
                for (int k = 0; k < dt.Columns.Count; k++) prms["@c" + k] = row[k] == DBNull.Value ? null : row[k];
                NonQuery(sql, prms);
            }
        }
        #endregion

        #region INSERT / UPDATE / DELETE
        /// <summary>Takes OUTPUT … [INTO target (cols)] out of a statement: RETURNING text, the INTO target and its column list.</summary>
        private static List<Node> TakeOutput(List<Node> nodes, out Node into, out Node intoCols)
        {
            into = intoCols = null;
            int o = Lexer.IndexOf(nodes, 1, "OUTPUT");
            if (o < 0) return null;
            int end = o + 1;
            while (end < nodes.Count && !nodes[end].IsAny("INTO", "FROM", "WHERE", "VALUES", "SELECT", "DEFAULT")) end++;
            var exprs = new List<Node>();
            for (int k = o + 1; k < end; k++)
            {
                // The INSERTED. and DELETED. prefixes are simply stripped, and the SQLite
                // RETURNING clause reports values after the change. In an UPDATE, DELETED.x
                // therefore gives the new value, unlike SQL Server, where it holds the old one.
                if (nodes[k].IsAny("INSERTED", "DELETED") && k + 1 < end && nodes[k + 1].K == TK.Dot) { k++; continue; }
                exprs.Add(nodes[k]);
            }
            int stop = end;
            if (end < nodes.Count && nodes[end].Is("INTO"))
            {
                into = nodes[end + 1];
                stop = end + 2;
                if (stop < nodes.Count && nodes[stop].IsParen && !nodes[stop].IsSubquery) intoCols = nodes[stop++];
            }
            nodes.RemoveRange(o, stop - o);
            return exprs;
        }

        private sealed class Dml { public string Sql; public List<Node> Output; public Node Into, IntoCols; }

        private void RunDml(List<Node> nodes, Emitter em, Dml d)
        {
            if (d.Output == null) { Count(NonQuery(d.Sql, em.Params)); return; }
            var dt = Query(d.Sql + " RETURNING " + em.List(d.Output), em.Params, null);
            Count(dt.Rows.Count);
            if (d.Into == null) { Results.Add(dt); return; }
            InsertRows(em.Node(d.Into), d.IntoCols == null ? null : em.Node(d.IntoCols), dt);
        }

        private Dml InsertSql(List<Node> nodes, Emitter em)
        {
            nodes = new List<Node>(nodes);
            var d = new Dml();
            d.Output = TakeOutput(nodes, out d.Into, out d.IntoCols);
            int t = nodes[1].Is("INTO") ? 2 : 1;
            d.Sql = "INSERT INTO " + em.List(nodes.GetRange(t, nodes.Count - t));
            return d;
        }

        /// <summary>INSERT … EXEC proc: the procedure's first result set goes into the table.</summary>
        private void InsertExec(List<Node> insert, List<Node> exec)
        {
            var nodes = Lexer.Tree(Preprocess(insert));
            int t = nodes[1].Is("INTO") ? 2 : 1;
            var em = new Emitter(this);
            var call = Parser.Parse(Lexer.Text(exec))[0];
            // Only the procedure's first result set is inserted. SQL Server inserts the rows of
            // every result set the procedure returns.
            var dt = RunProcedure(call.Name, call.Args).FirstOrDefault();
            if (dt == null) return;
            InsertRows(em.Node(nodes[t]), t + 1 < nodes.Count ? em.Node(nodes[t + 1]) : null, dt);
            Count(dt.Rows.Count);
        }

        internal sealed class Source { public Node Name, Alias; public List<Node> Derived; }

        /// <summary>The table sources of a FROM clause (nodes from+1..end).</summary>
        internal static List<Source> Sources(List<Node> nodes, int from, int end)
        {
            var list = new List<Source>();
            int i = from + 1;
            while (i < end)
            {
                var s = new Source();
                if (nodes[i].IsGroup) s.Derived = nodes[i++].Kids;
                else
                {
                    s.Name = nodes[i++];
                    while (i + 1 < end && nodes[i].K == TK.Dot) { s.Name = nodes[i + 1]; i += 2; }
                }
                if (i < end && nodes[i].Is("AS")) i++;
                if (i < end && nodes[i].IsName) s.Alias = nodes[i++];
                list.Add(s);
                while (i < end && nodes[i].K != TK.Comma && !nodes[i].IsAny("JOIN", "APPLY")) i++;
                i++;
            }
            return list;
        }

        private static int TopIndex(List<Node> nodes, int from, params string[] words)
        {
            int i = Lexer.IndexOf(nodes, from, words);
            return i < 0 ? nodes.Count : i;
        }

        /// <summary>Target, FROM text and WHERE text of UPDATE/DELETE … FROM …: the target row is matched by rowid.</summary>
        private void Joined(List<Node> nodes, Node target, int from, int where, Emitter em, out string real, out string alias, out string fromText, out string whereText)
        {
            int end = nodes.Count;
            var src = Sources(nodes, from, where < 0 ? end : where).FirstOrDefault(s =>
                s.Alias != null ? string.Equals(s.Alias.V, target.V, StringComparison.OrdinalIgnoreCase) : s.Name != null && string.Equals(s.Name.V, target.V, StringComparison.OrdinalIgnoreCase));
            fromText = em.List(nodes.GetRange(from + 1, (where < 0 ? end : where) - from - 1));
            whereText = where < 0 ? null : em.List(nodes.GetRange(where + 1, end - where - 1));
            if (src == null) { real = alias = em.Node(target); fromText = real + ", " + fromText; }
            else { real = em.Node(src.Name); alias = em.Node(src.Alias ?? src.Name); }
        }

        private Dml UpdateSql(List<Node> nodes, Emitter em)
        {
            nodes = new List<Node>(nodes);
            var d = new Dml();
            d.Output = TakeOutput(nodes, out d.Into, out d.IntoCols);
            int i = 1;
            // The TOP (n) clause is discarded, so every matching row is updated, not just n rows
            // as in SQL Server.
            if (nodes[i].Is("TOP")) nodes.RemoveRange(i, 2);
            var target = nodes[i];
            int set = Lexer.IndexOf(nodes, i, "SET");
            int from = Lexer.IndexOf(nodes, set, "FROM"), where = Lexer.IndexOf(nodes, set, "WHERE");
            int setEnd = from >= 0 ? from : where >= 0 ? where : nodes.Count;
            em.Scope = from >= 0 ? Sources(nodes, from, where < 0 ? nodes.Count : where) : Sources(nodes, i - 1, set);
            var cols = new List<string>();
            var values = new List<string>();
            foreach (var a in Lexer.SplitCommas(nodes.GetRange(set + 1, setEnd - set - 1)))
            {
                int eq = a.FindIndex(x => x.K == TK.Op && x.V.EndsWith("="));
                if (eq < 1) throw new SqlStandInException("Incorrect syntax in SET", null);
                var col = a[eq - 1];
                var value = a.GetRange(eq + 1, a.Count - eq - 1);
                if (a[eq].V != "=")
                {
                    var lhs = a.GetRange(0, eq);
                    value = new List<Node>(lhs) { new Node(TK.Op, a[eq].V.Substring(0, 1)), Node.Group(value, false, 0, 0) };
                }
                // SQL Server allows SET @variable = … inside an UPDATE, but this stub raises an
                // error instead.
                if (a[0].K == TK.Var) throw new SqlStandInException("SET @variable in UPDATE is not supported by the SQL Server stand-in", null);
                cols.Add(em.Node(col));
                values.Add(em.Expr(value));
            }
            if (from < 0)
            {
                d.Sql = "UPDATE " + em.Node(target) + " SET " + string.Join(", ", cols.Select((c, k) => c + " = " + values[k]))
                        + (where >= 0 ? " " + em.List(nodes.GetRange(where, nodes.Count - where)) : "");
                return d;
            }
            string real, alias, fromText, whereText;
            Joined(nodes, target, from, where, em, out real, out alias, out fromText, out whereText);
            string cond = (whereText != null ? "(" + whereText + ") AND " : "") + alias + ".rowid = __t.rowid";
            d.Sql = "UPDATE " + real + " AS __t SET " + (cols.Count == 1 ? cols[0] : "(" + string.Join(", ", cols) + ")")
                    + " = (SELECT " + string.Join(", ", values) + " FROM " + fromText + " WHERE " + cond + ")"
                    + " WHERE __t.rowid IN (SELECT " + alias + ".rowid FROM " + fromText + (whereText != null ? " WHERE " + whereText : "") + ")";
            return d;
        }

        private Dml DeleteSql(List<Node> nodes, Emitter em)
        {
            nodes = new List<Node>(nodes);
            var d = new Dml();
            d.Output = TakeOutput(nodes, out d.Into, out d.IntoCols);
            int i = 1;
            // The TOP (n) clause is discarded here as well, so every matching row is deleted
            // rather than at most n.
            if (nodes[i].Is("TOP")) nodes.RemoveRange(i, 2);
            if (nodes[i].Is("FROM")) i++;
            var target = nodes[i];
            int from = Lexer.IndexOf(nodes, i + 1, "FROM"), where = Lexer.IndexOf(nodes, i + 1, "WHERE");
            em.Scope = from >= 0 ? Sources(nodes, from, where < 0 ? nodes.Count : where) : Sources(nodes, i - 1, i + 1);
            if (from < 0)
            {
                d.Sql = "DELETE FROM " + em.Node(target) + (where >= 0 ? " " + em.List(nodes.GetRange(where, nodes.Count - where)) : "");
                return d;
            }
            string real, alias, fromText, whereText;
            Joined(nodes, target, from, where, em, out real, out alias, out fromText, out whereText);
            d.Sql = "DELETE FROM " + real + " WHERE rowid IN (SELECT " + alias + ".rowid FROM " + fromText + (whereText != null ? " WHERE " + whereText : "") + ")";
            return d;
        }
        #endregion

        #region CREATE TABLE
        private void CreateTable(List<Node> nodes, Emitter em)
        {
            em.Collate = false;
            var name = nodes[2];
            var defs = new List<string>();
            string identity = null;
            foreach (var def in Lexer.SplitCommas(nodes[3].Kids))
            {
                if (def.Count == 0) continue;
                if (def[0].IsAny("CONSTRAINT", "PRIMARY", "UNIQUE", "FOREIGN", "CHECK"))
                {
                    int cut = def.FindIndex(x => x.IsAny("WITH", "ON"));
                    defs.Add(em.Seq(def.Take(cut < 0 ? def.Count : cut).Where(x => !x.IsAny("CLUSTERED", "NONCLUSTERED")).ToList()));
                    continue;
                }
                if (def[0].Is("INDEX")) continue;
                int i = 1;
                string type = def[i++].V;
                if (i < def.Count && def[i].IsParen)
                {
                    if (!def[i].Kids.Any(x => x.Is("MAX"))) type += "(" + string.Join(",", def[i].Kids.Where(x => x.K == TK.Num).Select(x => x.V)) + ")";
                    i++;
                }
                var col = new List<string> { Emitter.Quote(def[0].V), type };
                if (Functions.ClrType(type) == typeof(string)) col.Add("COLLATE NOCASE");
                bool isIdentity = def.Any(x => x.Is("IDENTITY"));
                if (isIdentity) identity = def[0].V;
                for (; i < def.Count; i++)
                {
                    var x = def[i];
                    // The seed and increment of IDENTITY(seed, increment) are ignored. The trigger
                    // below numbers rows as MAX + 1 starting from 1, so values freed by deleting
                    // the highest row are reused, which SQL Server does not do. Explicit values
                    // are also accepted without IDENTITY_INSERT.
                    if (x.Is("IDENTITY")) { if (i + 1 < def.Count && def[i + 1].IsParen) i++; }
                    else if (x.IsAny("CLUSTERED", "NONCLUSTERED", "ROWGUIDCOL")) { }
                    else if (x.Is("COLLATE")) i++;
                    else if (x.Is("NOT") && isIdentity) i++;
                    else if (x.Is("DEFAULT") && i + 1 < def.Count)
                    {
                        var v = def[i + 1];
                        while (v.IsParen && v.Kids.Count == 1) v = v.Kids[0];
                        if (v.IsParen && v.Kids.Count == 2) v = v.Kids[0];
                        // The default stores local time as text to whole seconds. SQL Server's
                        // datetime and datetime2 types keep fractions of a second.
                        if (v.IsAny("GETDATE", "SYSDATETIME", "CURRENT_TIMESTAMP")) col.Add("DEFAULT (strftime('%Y-%m-%d %H:%M:%S','now','localtime'))");
                        else if (v.Is("NEWID")) col.Add("DEFAULT (lower(hex(randomblob(16))))");
                        else col.Add("DEFAULT " + em.Node(def[i + 1]));
                        i++;
                        if (i + 1 < def.Count && def[i + 1].IsParen && def[i].K == TK.Ident) i++;
                    }
                    else col.Add(em.Node(x));
                }
                defs.Add(string.Join(" ", col));
            }
            string table = em.Node(name);
            bool temp = name.V.StartsWith("#") || name.V.StartsWith("@");
            NonQuery("CREATE " + (temp ? "TEMP " : "") + "TABLE " + table + " (" + string.Join(", ", defs) + ")", null);
            if (identity != null)
                NonQuery("CREATE " + (temp ? "TEMP " : "") + "TRIGGER " + Emitter.Quote("identity " + name.V) + " AFTER INSERT ON " + table + " WHEN NEW." + Emitter.Quote(identity)
                         + " IS NULL BEGIN UPDATE " + table + " SET " + Emitter.Quote(identity) + " = (SELECT IFNULL(MAX(" + Emitter.Quote(identity) + "), 0) + 1 FROM " + table
                         + ") WHERE rowid = NEW.rowid; END", null);
        }
        #endregion
    }
}
