// Stand-in for Microsoft SQL Server: runs parsed T-SQL on one SQLite connection — variables, control flow,
// transactions, procedures, and the result sets of the batch.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Mono.Data.Sqlite;

namespace SqlServer
{
    internal sealed class Var
    {
        public string Type;
        public object Value;
    }

    /// <summary>Variables and table variables of a batch or of a procedure call.</summary>
    internal sealed class Scope
    {
        public readonly Dictionary<string, Var> Vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
        public readonly Dictionary<string, string> Tables = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    }

    internal enum Flow { Next, Break, Continue, Return }

    internal sealed partial class Session : IDisposable
    {
        private static int tableSeq;
        private static readonly bool Trace = Environment.GetEnvironmentVariable("SQLSTANDIN_TRACE") == "1";
        private readonly SqliteConnection conn;
        public readonly List<DataTable> Results = new List<DataTable>();
        public int Affected = -1;
        private int rowCount, tranCount;
        private bool inTran;
        private string errorMessage = "";
        private Scope scope = new Scope();
        private Dictionary<string, Routine> routines;
        private readonly Dictionary<string, Dictionary<string, string>> columns = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public Session(string file)
        {
            Functions.Register();
            conn = new SqliteConnection("Data Source=" + file);
            conn.Open();
            Run("PRAGMA synchronous=OFF; PRAGMA temp_store=MEMORY; PRAGMA case_sensitive_like=OFF;");
        }

        public void Dispose()
        {
            if (inTran) try { Run("ROLLBACK"); } catch (SqliteException) { }
            conn.Dispose();
        }

        #region Transactions
        public void BeginOuter() { Run("BEGIN"); inTran = true; tranCount = 1; }

        public void CommitOuter() { if (inTran) Run("COMMIT"); inTran = false; tranCount = 0; }

        private void Tran(string what)
        {
            if (what == "BEGIN") { if (!inTran) { Run("BEGIN"); inTran = true; } tranCount++; }
            else if (what == "COMMIT")
            {
                if (tranCount == 0) throw new SqlStandInException("The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.", "COMMIT");
                if (--tranCount == 0 && inTran) { Run("COMMIT"); inTran = false; }
            }
            else
            {
                if (!inTran) throw new SqlStandInException("The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.", "ROLLBACK");
                Run("ROLLBACK");
                inTran = false;
                tranCount = 0;
            }
        }
        #endregion

        #region Batches and statements
        /// <summary>Runs a batch; parameters become declared variables.</summary>
        public void RunBatch(string tsql, IDictionary<string, object> parameters)
        {
            scope = new Scope();
            if (parameters != null)
                foreach (var kv in parameters)
                {
                    string name = kv.Key.StartsWith("@") ? kv.Key : "@" + kv.Key;
                    object v = kv.Value == DBNull.Value ? null : kv.Value;
                    scope.Vars[name] = new Var { Type = TypeOf(v), Value = v is DateTime ? Functions.FormatDate((DateTime)v) : v is string ? Functions.NormalizeDateLiteral((string)v) : v };
                }
            RunList(Parser.Parse(tsql));
        }

        private Flow RunList(List<Stmt> list)
        {
            foreach (var s in list)
            {
                var f = Run(s);
                if (f != Flow.Next) return f;
            }
            return Flow.Next;
        }

        private Flow Run(Stmt s)
        {
            try
            {
                switch (s.Kind)
                {
                    case "SQL": RunSql(s.A); break;
                    case "BLOCK": return RunList(s.Body);
                    case "IF":
                        if (Truth(s.A)) return Run(s.Then);
                        if (s.Else != null) return Run(s.Else);
                        break;
                    case "WHILE":
                        while (Truth(s.A))
                        {
                            var f = Run(s.Then);
                            if (f == Flow.Break) break;
                            if (f == Flow.Return) return f;
                        }
                        break;
                    case "TRY":
                        try { return RunList(s.Body); }
                        catch (SqlStandInException e)
                        {
                            errorMessage = e.Error;
                            return Run(s.Else);
                        }
                    case "DECLARE":
                        // Each time a DECLARE runs it sets the variable afresh and accepts a name
                        // already declared, so one inside a WHILE loop is reset on every pass; SQL
                        // Server rejects a second declaration of a name in one batch and does not
                        // reset a variable declared without a value.
                        foreach (var d in s.Decls)
                        {
                            if (d.TableDef != null) CreateTableVariable(d);
                            else scope.Vars[d.Name] = new Var { Type = d.Type, Value = d.Init == null ? null : Functions.Coerce(d.Type, Eval(d.Init)) };
                        }
                        break;
                    case "SET":
                        {
                            var v = GetVar(s.Name);
                            var expr = s.A;
                            if (s.Op != "=")
                            {
                                expr = new List<Node> { new Node(TK.Var, s.Name), new Node(TK.Op, s.Op.Substring(0, 1)), new Node(TK.LP, "(") };
                                expr.AddRange(s.A);
                                expr.Add(new Node(TK.RP, ")"));
                            }
                            v.Value = Functions.Coerce(v.Type, Eval(expr));
                            rowCount = 1;
                            break;
                        }
                    // A RETURN value is neither evaluated nor kept, whereas SQL Server hands an
                    // integer status back to EXEC @var = ….
                    case "RETURN": return Flow.Return;
                    case "BREAK": return Flow.Break;
                    case "CONTINUE": return Flow.Continue;
                    case "EXEC": RunExec(s); break;
                    case "TRAN": Tran(s.Name); break;
                    case "RAISE":
                        {
                            var args = s.A.Count == 1 || s.A.Count > 0 && s.A[0].K == TK.LP ? Lexer.SplitCommas(Inner(s.A)) : Lexer.SplitCommas(s.A);
                            int at = s.Sql.TrimStart().StartsWith("THROW", StringComparison.OrdinalIgnoreCase) ? 1 : 0;
                            // RAISERROR takes its first argument as the message without
                            // substituting %d or %s placeholders, and every severity throws and
                            // reaches CATCH, whereas in SQL Server a severity of 10 or less only
                            // returns a message.
                            var msg = Convert.ToString(Eval(args[Math.Min(at, args.Count - 1)]), CultureInfo.InvariantCulture);
                            throw new SqlStandInException(msg, s.Sql);
                        }
                    case "ROUTINE": SaveRoutine(s); break;
                }
                return Flow.Next;
            }
            catch (SqlStandInException e) { if (e.Sql == null) throw new SqlStandInException(e.Error, s.Sql, e); throw; }
            catch (Exception e) when (e is SqliteException || e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException || e is IndexOutOfRangeException)
            {
                // Errors from SQLite keep SQLite's own message text, minus its prefix, so they
                // differ from the messages SQL Server would give.
                throw new SqlStandInException(e.Message.Replace("SQLite error" + Environment.NewLine, "").Replace("SQLite error\n", ""), s.Sql, e);
            }
        }

        private static List<Node> Inner(List<Node> a)
        {
            var t = new List<Node>(a);
            if (t.Count > 0 && t[0].K == TK.LP) { t.RemoveAt(0); if (t.Count > 0 && t[t.Count - 1].K == TK.RP) t.RemoveAt(t.Count - 1); }
            return t;
        }

        private Var GetVar(string name)
        {
            Var v;
            if (!scope.Vars.TryGetValue(name, out v)) throw new SqlStandInException("Must declare the scalar variable \"" + name + "\".", null);
            return v;
        }

        private static string TypeOf(object v)
        {
            if (v is int || v is long || v is short || v is byte) return "bigint";
            if (v is decimal) return "decimal";
            if (v is double || v is float) return "float";
            if (v is bool) return "bit";
            if (v is DateTime) return "datetime";
            return "nvarchar";
        }
        #endregion

        #region Expressions
        /// <summary>Value of a T-SQL expression (literals and variables directly, the rest through SQLite).</summary>
        private object Eval(List<Node> expr)
        {
            if (expr.Count == 1)
            {
                var x = expr[0];
                if (x.K == TK.Str) return Functions.NormalizeDateLiteral(x.V);
                if (x.K == TK.Num) return x.V.Contains(".") ? (object)decimal.Parse(x.V, CultureInfo.InvariantCulture) : long.Parse(x.V, CultureInfo.InvariantCulture);
                if (x.K == TK.Var && !x.V.StartsWith("@@")) return GetVar(x.V).Value;
                if (x.Is("NULL")) return null;
            }
            if (expr.Count == 2 && expr[0].IsOp("-") && expr[1].K == TK.Num) return Eval(new List<Node> { new Node(TK.Num, "-" + expr[1].V) });
            var em = new Emitter(this);
            string sql = "SELECT " + em.List(Lexer.Tree(Preprocess(expr)));
            return Scalar(sql, em.Params);
        }

        private bool Truth(List<Node> cond)
        {
            var em = new Emitter(this);
            string sql = "SELECT CASE WHEN " + em.List(Lexer.Tree(Preprocess(cond))) + " THEN 1 ELSE 0 END";
            return Convert.ToInt64(Scalar(sql, em.Params)) == 1;
        }
        #endregion

        #region SQLite access
        private void Run(string sql) { using (var cmd = new SqliteCommand(sql, conn)) cmd.ExecuteNonQuery(); }

        private SqliteCommand Command(string sql, Dictionary<string, object> prms)
        {
            if (Trace) Console.Error.WriteLine("sqlite> " + sql);
            var cmd = new SqliteCommand(sql, conn);
            if (prms != null) foreach (var kv in prms) cmd.Parameters.Add(new SqliteParameter(kv.Key, Functions.ToDb(kv.Value)));
            return cmd;
        }

        private object Scalar(string sql, Dictionary<string, object> prms)
        {
            using (var cmd = Command(sql, prms))
            using (var r = cmd.ExecuteReader())
            {
                if (!r.Read()) return null;
                return Raw(r, 0);
            }
        }

        private int NonQuery(string sql, Dictionary<string, object> prms)
        {
            using (var cmd = Command(sql, prms)) return cmd.ExecuteNonQuery();
        }

        /// <summary>A column value as stored (text where the declared type can't read it).</summary>
        private static object Raw(SqliteDataReader r, int i)
        {
            if (r.IsDBNull(i)) return null;
            try { return r.GetValue(i); }
            catch (FormatException) { return r.GetString(i); }
            catch (InvalidCastException) { return r.GetString(i); }
        }

        /// <summary>Runs a query into a DataTable typed from the declared types of the source columns and the inferred types of expressions.</summary>
        private DataTable Query(string sql, Dictionary<string, object> prms, List<Item> items)
        {
            using (var cmd = Command(sql, prms))
            using (var r = cmd.ExecuteReader())
            {
                int n = r.FieldCount;
                var types = new Type[n];
                var names = new string[n];
                for (int i = 0; i < n; i++)
                {
                    names[i] = r.GetName(i);
                    string decl = r.GetDataTypeName(i);
                    if (string.IsNullOrEmpty(decl) && items != null)
                    {
                        var it = items.FirstOrDefault(x => x.Name != null && string.Equals(x.Name, names[i], StringComparison.OrdinalIgnoreCase));
                        if (it != null) decl = it.Type;
                    }
                    types[i] = Functions.ClrType(decl);
                }
                var rows = new List<object[]>();
                while (r.Read())
                {
                    var row = new object[n];
                    for (int i = 0; i < n; i++) row[i] = Raw(r, i);
                    rows.Add(row);
                }
                var dt = new DataTable();
                for (int i = 0; i < n; i++)
                {
                    var t = types[i];
                    if (t == null)
                    {
                        var vals = rows.Select(x => x[i]).Where(x => x != null).ToList();
                        if (vals.Any(x => x is string || x is byte[])) t = typeof(string);
                        else if (vals.Any(x => x is double || x is decimal)) t = typeof(decimal);
                        else if (vals.Count > 0 && vals.All(x => x is long || x is int)) t = vals.All(x => Convert.ToInt64(x) >= int.MinValue && Convert.ToInt64(x) <= int.MaxValue) ? typeof(int) : typeof(long);
                        else t = vals.Count > 0 ? vals[0].GetType() : typeof(string);
                    }
                    string name = names[i], unique = name;
                    for (int k = 1; dt.Columns.Contains(unique); k++) unique = name + k;
                    dt.Columns.Add(unique, t);
                }
                dt.BeginLoadData();
                foreach (var row in rows)
                {
                    for (int i = 0; i < n; i++) row[i] = row[i] == null ? DBNull.Value : Functions.To(dt.Columns[i].DataType, row[i]);
                    dt.Rows.Add(row);
                }
                dt.EndLoadData();
                dt.AcceptChanges();
                return dt;
            }
        }
        #endregion

        #region Schema
        /// <summary>Declared column types of a table or view (temp tables included).</summary>
        internal Dictionary<string, string> Columns(string table)
        {
            Dictionary<string, string> cols;
            if (columns.TryGetValue(table, out cols)) return cols;
            cols = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            using (var cmd = new SqliteCommand("PRAGMA table_info(\"" + table.Replace("\"", "\"\"") + "\")", conn))
            using (var r = cmd.ExecuteReader())
                while (r.Read()) cols[r.GetString(1)] = r.IsDBNull(2) ? "" : r.GetString(2);
            columns[table] = cols;
            return cols;
        }

        internal string TableVariable(string name)
        {
            string t;
            return scope.Tables.TryGetValue(name, out t) ? t : null;
        }

        internal bool IsVariable(string name) { return scope.Vars.ContainsKey(name); }
        internal Var Variable(string name) { return GetVar(name); }
        internal int RowCount { get { return rowCount; } }
        internal int TranCount { get { return tranCount; } }
        internal string ErrorMessage { get { return errorMessage; } }

        private void CreateTableVariable(Decl d)
        {
            string name = "@" + d.Name.TrimStart('@') + "#" + (++tableSeq);
            scope.Tables[d.Name] = name;
            var def = new List<Node> { new Node(TK.Ident, "CREATE"), new Node(TK.Ident, "TABLE"), new Node(TK.QIdent, name), new Node(TK.LP, "(") };
            def.AddRange(d.TableDef);
            def.Add(new Node(TK.RP, ")"));
            RunSql(def);
        }
        #endregion

        #region Procedures and functions
        private void EnsureRoutineTable() { Run("CREATE TABLE IF NOT EXISTS __routines(name TEXT PRIMARY KEY COLLATE NOCASE, kind TEXT, body TEXT)"); }

        private void SaveRoutine(Stmt s)
        {
            var r = Parser.ParseRoutine(s.Sql);
            EnsureRoutineTable();
            // INSERT OR REPLACE lets both CREATE and ALTER add or replace a routine, whereas SQL
            // Server rejects ALTER for a routine that does not exist and CREATE for one that
            // already does.
            NonQuery("INSERT OR REPLACE INTO __routines(name, kind, body) VALUES (@n, @k, @b)", new Dictionary<string, object> { { "@n", r.Name }, { "@k", s.Name }, { "@b", s.Sql } });
            routines = null;
        }

        internal Routine FindRoutine(string name)
        {
            if (routines == null)
            {
                routines = new Dictionary<string, Routine>(StringComparer.OrdinalIgnoreCase);
                if (Scalar("SELECT 1 FROM sqlite_master WHERE name = '__routines'", null) != null)
                    using (var cmd = new SqliteCommand("SELECT name, body FROM __routines", conn))
                    using (var rd = cmd.ExecuteReader())
                        while (rd.Read()) routines[rd.GetString(0)] = null;
            }
            Routine r;
            if (!routines.TryGetValue(name, out r)) return null;
            if (r == null) routines[name] = r = Parser.ParseRoutine((string)Scalar("SELECT body FROM __routines WHERE name = @n", new Dictionary<string, object> { { "@n", name } }));
            return r;
        }

        internal bool IsFunction(string name)
        {
            var r = FindRoutine(name);
            return r != null && r.IsFunction;
        }

        private void RunExec(Stmt s)
        {
            // The status variable in EXEC @var = name, kept in s.Op, is left unchanged here,
            // whereas SQL Server sets it to the procedure's return status.
            var results = RunProcedure(s.Name, s.Args);
            Results.AddRange(results);
        }

        /// <summary>Runs a stored procedure with the caller's arguments; gives back its result sets.</summary>
        private List<DataTable> RunProcedure(string name, List<Decl> args)
        {
            var r = FindRoutine(name);
            if (r == null || r.IsFunction) throw new SqlStandInException("Could not find stored procedure '" + name + "'.", null);
            var inner = new Scope();
            var outputs = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < r.Params.Count; i++)
            {
                var prm = r.Params[i];
                var arg = args.FirstOrDefault(a => a.Name != null && string.Equals(a.Name, prm.Name, StringComparison.OrdinalIgnoreCase))
                          ?? (i < args.Count && args[i].Name == null ? args[i] : null);
                object value = null;
                // An OUTPUT parameter with no default may be left out here and starts as null,
                // whereas SQL Server requires it to be supplied.
                if (arg != null && !(arg.Init.Count == 1 && arg.Init[0].Is("DEFAULT"))) value = Eval(arg.Init);
                else if (prm.Init != null) value = Eval(prm.Init);
                else if (!prm.Output) throw new SqlStandInException("Procedure or function '" + name + "' expects parameter '" + prm.Name + "', which was not supplied.", null);
                inner.Vars[prm.Name] = new Var { Type = prm.Type, Value = Functions.Coerce(prm.Type, value) };
                if (arg != null && arg.Output && arg.Init.Count == 1 && arg.Init[0].K == TK.Var) outputs.Add(new KeyValuePair<string, string>(arg.Init[0].V, prm.Name));
            }
            var outer = scope;
            var saved = new List<DataTable>(Results);
            Results.Clear();
            scope = inner;
            try { RunList(r.Statements); }
            finally { scope = outer; }
            // The transaction count is not compared before and after the call, whereas SQL Server
            // raises an error when a procedure exits with a different @@TRANCOUNT than it entered
            // with.
            var produced = new List<DataTable>(Results);
            Results.Clear();
            Results.AddRange(saved);
            foreach (var o in outputs) { var v = GetVar(o.Key); v.Value = Functions.Coerce(v.Type, inner.Vars[o.Value].Value); }
            return produced;
        }
        #endregion
    }
}
