// Stand-in for Microsoft SQL Server: splits a T-SQL batch into statements and control flow.
using System;
using System.Collections.Generic;

namespace SqlServer
{
    /// <summary>One T-SQL statement. Kind: SQL, BLOCK, IF, WHILE, TRY, DECLARE, SET, RETURN, EXEC, TRAN, RAISE, ROUTINE, BREAK, CONTINUE, NOOP.</summary>
    internal sealed class Stmt
    {
        public string Kind, Sql, Name, Op;
        public List<Node> A;                 // SQL tokens, condition, expression
        public List<Stmt> Body;              // BLOCK, TRY (try part)
        public Stmt Then, Else;              // IF; WHILE body in Then; TRY catch block in Else
        public List<Decl> Decls;
        public List<Decl> Args;              // EXEC arguments: Name (may be null), Init = expression, Output
    }

    internal sealed class Decl
    {
        public string Name, Type;
        public List<Node> Init, TableDef;
        public bool Output;
    }

    internal sealed class Parser
    {
        private static readonly HashSet<string> Starts = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT","INSERT","UPDATE","DELETE","DECLARE","SET","IF","ELSE","WHILE","BEGIN","END","RETURN","EXEC","EXECUTE","CREATE","DROP",
            "TRUNCATE","ALTER","PRINT","RAISERROR","THROW","COMMIT","ROLLBACK","BREAK","CONTINUE","MERGE","WITH"
        };

        private readonly List<Node> t;
        private readonly string src;
        private int p;

        private Parser(string sql) { src = sql; t = Lexer.Tokenize(sql); }

        public static List<Stmt> Parse(string sql)
        {
            var ps = new Parser(sql);
            var list = new List<Stmt>();
            while (true)
            {
                ps.SkipSemis();
                if (ps.p >= ps.t.Count) return list;
                list.Add(ps.Statement());
            }
        }

        private Node Tok(int i = 0) { return p + i < t.Count ? t[p + i] : null; }
        private bool At(string word, int i = 0) { var x = Tok(i); return x != null && x.Is(word); }
        private void SkipSemis() { while (p < t.Count && t[p].K == TK.Semi) p++; }
        private string SrcFrom(int startTok) { int a = t[startTok].Pos, b = t[Math.Max(startTok, p - 1)].End; return src.Substring(a, Math.Max(0, b - a)); }
        private SqlStandInException Error(string msg) { return new SqlStandInException(msg + (Tok() != null ? " near '" + Tok() + "'" : " at the end of the batch"), src); }

        /// <summary>Is token i a statement keyword (WITH only when it starts a common table expression)?</summary>
        private bool IsStart(int i)
        {
            var x = i < t.Count ? t[i] : null;
            if (x == null || x.K != TK.Ident || !Starts.Contains(x.V)) return false;
            if (x.Is("WITH")) return i + 2 < t.Count && t[i + 1].K != TK.LP && (t[i + 2].Is("AS") || t[i + 2].K == TK.LP);
            return true;
        }

        private Stmt Statement()
        {
            int start = p;
            var x = Tok();
            Stmt s;
            if (x.Is("BEGIN") && (At("TRY", 1)))
            {
                p += 2;
                var body = Until("TRY");
                if (!At("BEGIN") || !At("CATCH", 1)) throw Error("BEGIN CATCH expected");
                p += 2;
                var katch = Until("CATCH");
                s = new Stmt { Kind = "TRY", Body = body, Else = new Stmt { Kind = "BLOCK", Body = katch } };
            }
            else if (x.Is("BEGIN") && (At("TRAN", 1) || At("TRANSACTION", 1) || At("DISTRIBUTED", 1)))
            {
                p += At("DISTRIBUTED", 1) ? 3 : 2;
                if (Tok() != null && Tok().IsName && !IsStart(p)) p++;
                s = new Stmt { Kind = "TRAN", Name = "BEGIN" };
            }
            else if (x.Is("BEGIN"))
            {
                p++;
                s = new Stmt { Kind = "BLOCK", Body = Until(null) };
            }
            else if (x.Is("IF"))
            {
                p++;
                s = new Stmt { Kind = "IF", A = Expr(false) };
                SkipSemis();
                s.Then = Statement();
                int save = p;
                SkipSemis();
                if (At("ELSE")) { p++; SkipSemis(); s.Else = Statement(); } else p = save;
            }
            else if (x.Is("WHILE"))
            {
                p++;
                s = new Stmt { Kind = "WHILE", A = Expr(false) };
                SkipSemis();
                s.Then = Statement();
            }
            else if (x.Is("DECLARE")) { p++; s = new Stmt { Kind = "DECLARE", Decls = Declarations(false) }; }
            else if (x.Is("SET") && Tok(1) != null && Tok(1).K == TK.Var)
            {
                // A SET that names no variable, such as a session option, and PRINT go to the
                // branch below, which parses and drops them, so they change nothing and print
                // nothing, whereas SQL Server applies the option or returns the message.
                var op = Tok(2);
                if (op == null || op.K != TK.Op || !op.V.EndsWith("=")) throw Error("Incorrect syntax");
                p += 3;
                s = new Stmt { Kind = "SET", Name = Tok(-2).V, Op = op.V, A = Expr(false) };
            }
            else if (x.Is("SET") || x.Is("PRINT")) { p++; Expr(false); s = new Stmt { Kind = "NOOP" }; }
            else if (x.Is("RETURN"))
            {
                p++;
                s = new Stmt { Kind = "RETURN" };
                if (Tok() != null && Tok().K != TK.Semi && !IsStart(p)) s.A = Expr(false);
            }
            else if (x.Is("BREAK") || x.Is("CONTINUE")) { p++; s = new Stmt { Kind = x.V.ToUpperInvariant() }; }
            else if (x.Is("EXEC") || x.Is("EXECUTE")) { p++; s = Exec(); }
            else if (x.Is("COMMIT") || x.Is("ROLLBACK"))
            {
                p++;
                // A name after COMMIT or ROLLBACK TRANSACTION is skipped, so a ROLLBACK to a
                // savepoint undoes the whole transaction here, unlike SQL Server; SAVE TRANSACTION
                // is not a statement keyword here and gives an Incorrect syntax error.
                if (At("TRAN") || At("TRANSACTION") || At("WORK")) { p++; if (Tok() != null && Tok().IsName && !IsStart(p)) p++; }
                s = new Stmt { Kind = "TRAN", Name = x.V.ToUpperInvariant() };
            }
            else if (x.Is("RAISERROR") || x.Is("THROW"))
            {
                p++;
                s = new Stmt { Kind = "RAISE", A = Expr(false) };
            }
            else if ((x.Is("CREATE") || x.Is("ALTER")) && (At("PROCEDURE", 1) || At("PROC", 1) || At("FUNCTION", 1)))
            {
                s = new Stmt { Kind = "ROUTINE", Sql = src.Substring(x.Pos), Name = At("FUNCTION", 1) ? "F" : "P" };
                p = t.Count;
                return s;
            }
            else if (IsStart(p) && !x.IsAny("ELSE", "END")) s = Simple();
            else throw Error("Incorrect syntax");
            if (s.Sql == null) s.Sql = SrcFrom(start);
            return s;
        }

        /// <summary>Statements up to END [word].</summary>
        private List<Stmt> Until(string word)
        {
            var list = new List<Stmt>();
            while (true)
            {
                SkipSemis();
                if (p >= t.Count) throw Error("END expected");
                if (At("END") && (word == null || At(word, 1))) { p += word == null ? 1 : 2; return list; }
                list.Add(Statement());
            }
        }

        /// <summary>Tokens of an expression: up to a statement keyword, ';', or (when asked) a comma, outside brackets and CASE.</summary>
        private List<Node> Expr(bool stopAtComma, bool stopAtAs = false)
        {
            var list = new List<Node>();
            int depth = 0, cases = 0;
            while (p < t.Count)
            {
                var x = t[p];
                if (depth == 0 && cases == 0)
                {
                    if (x.K == TK.Semi || stopAtComma && x.K == TK.Comma || x.K == TK.RP || stopAtAs && x.Is("AS")) break;
                    if (IsStart(p) && !(x.Is("SELECT") && list.Count > 0 && list[list.Count - 1].IsAny("UNION", "ALL", "EXCEPT", "INTERSECT"))) break;
                }
                if (x.K == TK.LP) depth++;
                else if (x.K == TK.RP) depth--;
                else if (x.Is("CASE")) cases++;
                else if (x.Is("END") && cases > 0) cases--;
                list.Add(x);
                p++;
            }
            return list;
        }

        /// <summary>A SELECT / INSERT / UPDATE / DELETE / CREATE / DROP … statement, as flat tokens.</summary>
        private Stmt Simple()
        {
            var first = t[p];
            var list = new List<Node> { first };
            p++;
            bool allowSelect = first.IsAny("INSERT", "CREATE", "WITH"), allowSet = first.Is("UPDATE"), allowDml = first.Is("WITH");
            int depth = 0, cases = 0;
            while (p < t.Count)
            {
                var x = t[p];
                if (depth == 0 && cases == 0)
                {
                    if (x.K == TK.Semi || x.K == TK.RP) break;
                    if (IsStart(p))
                    {
                        var prev = list[list.Count - 1];
                        if (x.Is("SELECT") && (allowSelect || prev.IsAny("UNION", "ALL", "EXCEPT", "INTERSECT"))) allowSelect = false;
                        else if ((x.Is("EXEC") || x.Is("EXECUTE")) && allowSelect && first.Is("INSERT")) allowSelect = false;
                        else if (x.Is("SET") && allowSet) allowSet = false;
                        else if (x.IsAny("INSERT", "UPDATE", "DELETE") && allowDml) { allowDml = false; allowSet = x.Is("UPDATE"); allowSelect = x.Is("INSERT"); }
                        else break;
                    }
                    else if (x.Is("VALUES")) allowSelect = false;
                }
                if (x.K == TK.LP) depth++;
                else if (x.K == TK.RP) depth--;
                else if (x.Is("CASE")) cases++;
                else if (x.Is("END") && cases > 0) cases--;
                list.Add(x);
                p++;
            }
            return new Stmt { Kind = "SQL", A = list };
        }

        /// <summary>@name [AS] type [= value], … (also parameter lists of routines when inRoutine).</summary>
        private List<Decl> Declarations(bool inRoutine)
        {
            var list = new List<Decl>();
            while (true)
            {
                var v = Tok();
                if (v == null || v.K != TK.Var) throw Error("Variable expected");
                p++;
                if (At("AS")) p++;
                var d = new Decl { Name = v.V };
                list.Add(d);
                if (At("TABLE"))
                {
                    p++;
                    if (Tok() == null || Tok().K != TK.LP) throw Error("( expected");
                    p++;
                    int depth = 1;
                    d.TableDef = new List<Node>();
                    for (; p < t.Count; p++)
                    {
                        if (t[p].K == TK.LP) depth++;
                        else if (t[p].K == TK.RP && --depth == 0) break;
                        d.TableDef.Add(t[p]);
                    }
                    p++;
                    d.Type = "table";
                }
                else
                {
                    var type = new List<Node>();
                    while (Tok() != null && (Tok().K == TK.Ident || Tok().K == TK.QIdent) && !Tok().IsAny("OUTPUT", "OUT", "READONLY", "AS") && !(type.Count > 0 && IsStart(p))) type.Add(t[p++]);
                    if (Tok() != null && Tok().K == TK.LP) { do type.Add(t[p++]); while (p < t.Count && t[p - 1].K != TK.RP); }
                    d.Type = Lexer.Text(type).Replace(" ", "").ToLowerInvariant();
                }
                if (Tok() != null && Tok().IsOp("=")) { p++; d.Init = Expr(true, true); }
                if (At("OUTPUT") || At("OUT")) { p++; d.Output = true; }
                if (At("READONLY")) p++;
                if (Tok() == null || Tok().K != TK.Comma) return list;
                p++;
            }
        }

        private Stmt Exec()
        {
            var s = new Stmt { Kind = "EXEC", Args = new List<Decl>() };
            if (Tok() != null && Tok().K == TK.Var && Tok(1) != null && Tok(1).IsOp("=")) { s.Op = Tok().V; p += 2; }
            // Dynamic SQL in parentheses is refused here, whereas SQL Server runs the string as a
            // batch.
            if (Tok() != null && Tok().K == TK.LP) throw Error("Dynamic SQL (EXEC('…')) is not supported");
            if (Tok() == null || Tok().K != TK.Ident && Tok().K != TK.QIdent) throw Error("Procedure name expected");
            s.Name = t[p++].V;
            // Only the last part of a dotted procedure name is kept, so schema or database
            // prefixes are ignored, whereas SQL Server resolves them.
            while (Tok() != null && Tok().K == TK.Dot && Tok(1) != null) { s.Name = Tok(1).V; p += 2; }
            while (Tok() != null && Tok().K != TK.Semi && !IsStart(p))
            {
                var a = new Decl();
                if (Tok().K == TK.Var && Tok(1) != null && Tok(1).IsOp("=")) { a.Name = Tok().V; p += 2; }
                a.Init = Expr(true);
                if (a.Init.Count > 0 && a.Init[a.Init.Count - 1].IsAny("OUTPUT", "OUT")) { a.Output = true; a.Init.RemoveAt(a.Init.Count - 1); }
                s.Args.Add(a);
                if (Tok() == null || Tok().K != TK.Comma) break;
                p++;
            }
            return s;
        }

        /// <summary>A stored procedure or function: CREATE PROC name params AS body / CREATE FUNCTION name(params) RETURNS … AS ….</summary>
        private static void Trim(List<Node> body) { while (body.Count > 0 && body[body.Count - 1].K == TK.Semi) body.RemoveAt(body.Count - 1); }

        /// <summary>Does the opening paren at 0 close at the last token?</summary>
        private static bool Closes(List<Node> body)
        {
            int depth = 0;
            for (int i = 0; i < body.Count; i++)
            {
                depth += body[i].K == TK.LP ? 1 : body[i].K == TK.RP ? -1 : 0;
                if (depth == 0) return i == body.Count - 1;
            }
            return false;
        }

        public static Routine ParseRoutine(string sql)
        {
            var ps = new Parser(sql);
            var r = new Routine();
            ps.p = 1;
            r.IsFunction = ps.At("FUNCTION");
            ps.p++;
            string name = "";
            while (ps.Tok() != null && (ps.Tok().K == TK.Ident || ps.Tok().K == TK.QIdent || ps.Tok().K == TK.Dot)) name = ps.t[ps.p++].V;
            r.Name = name;
            bool paren = ps.Tok() != null && ps.Tok().K == TK.LP;
            if (paren) ps.p++;
            r.Params = ps.Tok() != null && ps.Tok().K == TK.Var ? ps.Declarations(true) : new List<Decl>();
            if (paren) { if (ps.Tok() == null || ps.Tok().K != TK.RP) throw ps.Error(") expected"); ps.p++; }
            if (r.IsFunction)
            {
                if (!ps.At("RETURNS")) throw ps.Error("RETURNS expected");
                ps.p++;
                r.ReturnsTable = ps.At("TABLE");
                while (ps.Tok() != null && !ps.At("AS")) ps.p++;
                ps.p++;
                var body = ps.t.GetRange(ps.p, ps.t.Count - ps.p);
                Trim(body);
                // Only an inline body is kept: BEGIN, END and a leading RETURN are dropped and the
                // rest is taken as one expression or SELECT, so declarations, assignments or
                // several statements in a function body are not run as statements the way SQL
                // Server runs them.
                if (body.Count > 0 && body[0].Is("BEGIN")) { body.RemoveAt(0); if (body.Count > 0 && body[body.Count - 1].Is("END")) body.RemoveAt(body.Count - 1); Trim(body); }
                if (body.Count > 0 && body[0].Is("RETURN")) body.RemoveAt(0);
                while (body.Count >= 2 && body[0].K == TK.LP && Closes(body)) { body.RemoveAt(0); body.RemoveAt(body.Count - 1); }
                r.Body = body;
                return r;
            }
            if (!ps.At("AS")) throw ps.Error("AS expected");
            ps.p++;
            r.Statements = new List<Stmt>();
            while (true) { ps.SkipSemis(); if (ps.p >= ps.t.Count) break; r.Statements.Add(ps.Statement()); }
            return r;
        }
    }

    /// <summary>A stored procedure (Statements) or an inline function (Body: a SELECT for table functions, an expression for scalar ones).</summary>
    internal sealed class Routine
    {
        public string Name;
        public bool IsFunction, ReturnsTable;
        public List<Decl> Params;
        public List<Stmt> Statements;
        public List<Node> Body;
    }
}
