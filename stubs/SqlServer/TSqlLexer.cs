// Stand-in for Microsoft SQL Server: T-SQL tokens and the bracket tree the rewriter works on.
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServer
{
    internal enum TK { Ident, QIdent, Var, Str, Num, Op, LP, RP, Comma, Semi, Dot, Raw, Group }

    /// <summary>A T-SQL token, or a bracket group (paren group or CASE … END) holding tokens.</summary>
    internal sealed class Node
    {
        public TK K;
        public string V;
        public int Pos, End;
        public List<Node> Kids;     // group: contents without the brackets
        public bool IsCase;         // group opened by CASE and closed by END

        public Node(TK k, string v, int pos = 0, int end = 0) { K = k; V = v; Pos = pos; End = end; }
        public static Node Group(List<Node> kids, bool isCase, int pos, int end) { return new Node(TK.Group, null, pos, end) { Kids = kids, IsCase = isCase }; }
        public static Node Raw(string text) { return new Node(TK.Raw, text); }

        public bool IsGroup { get { return Kids != null; } }
        public bool IsParen { get { return Kids != null && !IsCase; } }
        public bool Is(string word) { return K == TK.Ident && Kids == null && string.Equals(V, word, StringComparison.OrdinalIgnoreCase); }
        public bool IsAny(params string[] words) { foreach (var w in words) if (Is(w)) return true; return false; }
        public bool IsOp(string op) { return K == TK.Op && V == op; }
        public bool IsName { get { return Kids == null && (K == TK.QIdent || K == TK.Ident && !Lexer.Keywords.Contains(V)); } }
        /// <summary>Paren group whose first token is SELECT (a subquery).</summary>
        public bool IsSubquery { get { return IsParen && Kids.Count > 0 && (Kids[0].Is("SELECT") || Kids[0].IsSubquery); } }

        public override string ToString()
        {
            if (Kids != null) return IsCase ? "CASE " + Lexer.Text(Kids) + " END" : "(" + Lexer.Text(Kids) + ")";
            switch (K)
            {
                case TK.QIdent: return "[" + V + "]";
                case TK.Str: return "'" + V.Replace("'", "''") + "'";
                default: return V;
            }
        }
    }

    internal static class Lexer
    {
        public static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "ADD","ALL","ALTER","AND","ANY","APPLY","AS","ASC","BEGIN","BETWEEN","BREAK","BY","CASE","CATCH","COLLATE","COMMIT","CONSTRAINT",
            "CONTINUE","CREATE","CROSS","DECLARE","DEFAULT","DELETE","DESC","DISTINCT","DROP","ELSE","END","ESCAPE","EXCEPT","EXEC","EXECUTE",
            "EXISTS","FETCH","FOR","FROM","FULL","FUNCTION","GO","GROUP","HAVING","IF","IN","INNER","INSERT","INTERSECT","INTO","IS","JOIN",
            "KEY","LEFT","LIKE","NOT","NULL","OF","ON","OR","ORDER","OUTER","OUTPUT","OVER","PARTITION","PERCENT","PRIMARY","PRINT","PROC",
            "PROCEDURE","RAISERROR","RETURN","RETURNS","RIGHT","ROLLBACK","SELECT","SET","TABLE","THEN","THROW","TIES","TOP","TRAN",
            "TRANSACTION","TRUNCATE","TRY","UNION","UNIQUE","UPDATE","VALUES","VIEW","WHEN","WHERE","WHILE","WITH"
        };

        /// <summary>Splits T-SQL into tokens (comments dropped; N'…' is a string; [x] and "x" are quoted names).</summary>
        public static List<Node> Tokenize(string s)
        {
            var list = new List<Node>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                int start = i;
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                // An unclosed block comment silently swallows the rest of the batch here, whereas
                // SQL Server reports a missing end comment mark.
                if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int depth = 0;
                    while (i < n)
                    {
                        if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { depth++; i += 2; }
                        else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { i += 2; if (--depth == 0) break; }
                        else i++;
                    }
                    continue;
                }
                if (c == '\'' || (c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'')
                {
                    if (c != '\'') i++;
                    var sb = new StringBuilder();
                    i++;
                    while (true)
                    {
                        if (i >= n) throw new SqlStandInException("Unclosed quotation mark", s);
                        if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                        sb.Append(s[i++]);
                    }
                    list.Add(new Node(TK.Str, sb.ToString(), start, i));
                    continue;
                }
                if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    // A quoted name ends at the first closing bracket or quote, so a doubled ]] or
                    // "" inside it is not read as an escaped character, unlike SQL Server, which
                    // reads it as one.
                    int j = s.IndexOf(close, i + 1);
                    if (j < 0) throw new SqlStandInException("Unclosed quoted name", s);
                    list.Add(new Node(TK.QIdent, s.Substring(i + 1, j - i - 1), start, j + 1));
                    i = j + 1;
                    continue;
                }
                // A binary literal such as 0x1F splits here into the number 0 and a name x1F,
                // whereas SQL Server reads it as one binary constant.
                if (char.IsDigit(c) || c == '.' && i + 1 < n && char.IsDigit(s[i + 1]))
                {
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+'))
                    { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                    list.Add(new Node(TK.Num, s.Substring(start, i - start), start, i));
                    continue;
                }
                if (IsNameChar(c) || c == '@' || c == '#')
                {
                    i++;
                    while (i < n && (IsNameChar(s[i]) || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                    string word = s.Substring(start, i - start);
                    list.Add(new Node(c == '@' ? TK.Var : TK.Ident, word, start, i));
                    continue;
                }
                i++;
                switch (c)
                {
                    case '(': list.Add(new Node(TK.LP, "(", start, i)); break;
                    case ')': list.Add(new Node(TK.RP, ")", start, i)); break;
                    case ',': list.Add(new Node(TK.Comma, ",", start, i)); break;
                    case ';': list.Add(new Node(TK.Semi, ";", start, i)); break;
                    case '.': list.Add(new Node(TK.Dot, ".", start, i)); break;
                    default:
                        string op = c.ToString();
                        if (i < n && "<>!+-*/%&|^=".IndexOf(c) >= 0 && (s[i] == '=' || c == '<' && s[i] == '>' || c == '!' && (s[i] == '<' || s[i] == '>')))
                            op += s[i++];
                        list.Add(new Node(TK.Op, op, start, i));
                        break;
                }
            }
            return list;
        }

        private static bool IsNameChar(char c) { return char.IsLetterOrDigit(c) || c == '_'; }

        /// <summary>Builds the bracket tree: paren groups and CASE … END groups become one node each.</summary>
        public static List<Node> Tree(List<Node> tokens)
        {
            int i = 0;
            var top = Build(tokens, ref i, null);
            if (i < tokens.Count) throw new SqlStandInException("Incorrect syntax near ')'", Text(tokens));
            return top;
        }

        private static List<Node> Build(List<Node> t, ref int i, string until)
        {
            var list = new List<Node>();
            while (i < t.Count)
            {
                var tok = t[i];
                if (tok.K == TK.RP) { if (until == ")") { i++; return list; } if (until == null) return list; throw new SqlStandInException("Incorrect syntax near ')'", Text(t)); }
                if (until == "END" && tok.Is("END")) { i++; return list; }
                i++;
                if (tok.K == TK.LP) { var kids = Build(t, ref i, ")"); list.Add(Node.Group(kids, false, tok.Pos, i > 0 ? t[i - 1].End : tok.End)); }
                else if (tok.Is("CASE")) { var kids = Build(t, ref i, "END"); list.Add(Node.Group(kids, true, tok.Pos, t[i - 1].End)); }
                else list.Add(tok);
            }
            if (until != null) throw new SqlStandInException("Incorrect syntax: missing " + until, Text(t));
            return list;
        }

        public static string Text(IEnumerable<Node> nodes)
        {
            var sb = new StringBuilder();
            foreach (var x in nodes) { if (sb.Length > 0) sb.Append(' '); sb.Append(x); }
            return sb.ToString();
        }

        /// <summary>Splits a node list at top-level commas.</summary>
        public static List<List<Node>> SplitCommas(List<Node> list)
        {
            var parts = new List<List<Node>> { new List<Node>() };
            foreach (var x in list) { if (x.K == TK.Comma && !x.IsGroup) parts.Add(new List<Node>()); else parts[parts.Count - 1].Add(x); }
            return parts;
        }

        public static int IndexOf(List<Node> list, int from, params string[] words)
        {
            for (int i = from; i < list.Count; i++) if (list[i].IsAny(words)) return i;
            return -1;
        }
    }
}
