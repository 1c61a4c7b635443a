// Stand-in for SQL Server, used only to run this site here (SQL Server can't be had on these machines).
// This file turns the T-SQL the site and its schema send into SQLite's dialect: only the forms the
// site's code and src/App_Data/schema.sql use (TOP n, OFFSET/FETCH, LEN, GETDATE, '+' on strings,
// N'...' literals, dbo. prefixes, CREATE TABLE with IDENTITY and (max)).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStub
{
    enum K { Ws, Comment, Str, Quoted, Word, Num, Param, Op }

    sealed class Tok
    {
        public K Kind;
        public string Text;
        public Tok(K kind, string text) { Kind = kind; Text = text; }
        public bool Is(string word) => (Kind == K.Word || Kind == K.Op) && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
        public bool Blank => Kind == K.Ws || Kind == K.Comment;
        public override string ToString() => Text;
    }

    /// <summary>One statement ready for SQLite. Sql is null for statements that are only acknowledged (SET, USE).</summary>
    sealed class Statement
    {
        public string Sql;
        public string Verb; // SELECT, INSERT, UPDATE, DELETE, ... (upper case)
    }

    static class Translate
    {
        static readonly HashSet<string> DateTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "datetime", "datetime2", "date", "smalldatetime", "datetimeoffset", "time" };
        static readonly HashSet<string> TextTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "char", "varchar", "nchar", "nvarchar", "text", "ntext", "sysname" };

        public static List<Tok> Tokenize(string s)
        {
            var list = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                int st = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < n && char.IsWhiteSpace(s[i])) i++;
                    list.Add(new Tok(K.Ws, s.Substring(st, i - st)));
                }
                else if (c == '-' && i + 1 < n && s[i + 1] == '-')
                {
                    while (i < n && s[i] != '\n') i++;
                    list.Add(new Tok(K.Comment, s.Substring(st, i - st)));
                }
                else if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = e < 0 ? n : e + 2;
                    list.Add(new Tok(K.Comment, s.Substring(st, i - st)));
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    if (c != '\'') { i++; st = i; } // N'...' is just '...' in SQLite
                    i++;
                    while (i < n)
                    {
                        if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { i += 2; continue; } i++; break; }
                        i++;
                    }
                    list.Add(new Tok(K.Str, s.Substring(st, i - st)));
                }
                else if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    i++;
                    while (i < n)
                    {
                        if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { i += 2; continue; } i++; break; }
                        i++;
                    }
                    list.Add(new Tok(K.Quoted, s.Substring(st, i - st)));
                }
                else if (c == '@')
                {
                    i++;
                    if (i < n && s[i] == '@') i++;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '$' || s[i] == '#')) i++;
                    list.Add(new Tok(K.Param, s.Substring(st, i - st)));
                }
                else if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '$' || s[i] == '#')) i++;
                    list.Add(new Tok(K.Word, s.Substring(st, i - st)));
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E')) { i++; if (i < n && (s[i] == '+' || s[i] == '-')) i++; while (i < n && char.IsDigit(s[i])) i++; }
                    list.Add(new Tok(K.Num, s.Substring(st, i - st)));
                }
                else
                {
                    i++;
                    list.Add(new Tok(K.Op, c.ToString()));
                }
            }
            return list;
        }

        /// <summary>Splits a batch (or the schema file) into statements at ';' and GO lines, and translates each.</summary>
        public static List<Statement> Batch(string sql, ISet<string> stringParams)
        {
            var result = new List<Statement>();
            var cur = new List<Tok>();
            var toks = Tokenize(sql);
            for (int i = 0; i < toks.Count; i++)
            {
                var t = toks[i];
                bool goLine = t.Is("GO") && AtLineStart(toks, i) && AtLineEnd(toks, i);
                if (t.Is(";") || goLine)
                {
                    Add(result, cur, stringParams);
                    cur = new List<Tok>();
                }
                else cur.Add(t);
            }
            Add(result, cur, stringParams);
            return result;
        }

        static bool AtLineStart(List<Tok> t, int i)
        {
            if (i == 0) return true;
            var p = t[i - 1];
            return p.Kind == K.Ws && p.Text.Contains('\n');
        }

        static bool AtLineEnd(List<Tok> t, int i)
        {
            if (i + 1 >= t.Count) return true;
            var p = t[i + 1];
            return (p.Kind == K.Ws && p.Text.Contains('\n')) || p.Kind == K.Comment;
        }

        static void Add(List<Statement> result, List<Tok> toks, ISet<string> stringParams)
        {
            var sig = toks.Where(t => !t.Blank).ToList();
            if (sig.Count == 0) return;
            string verb = sig[0].Text.ToUpperInvariant();
            // SET, USE and PRINT are never run here, while SQL Server would apply the option,
            // switch database or send the message.
            if (verb == "SET" || verb == "USE" || verb == "PRINT")
            {
                result.Add(new Statement { Sql = null, Verb = verb });
                return;
            }
            result.Add(new Statement { Sql = One(toks, stringParams), Verb = verb });
        }

        static int Next(List<Tok> t, int i)
        {
            i++;
            while (i < t.Count && t[i].Blank) i++;
            return i;
        }

        static int Prev(List<Tok> t, int i)
        {
            i--;
            while (i >= 0 && t[i].Blank) i--;
            return i;
        }

        static Tok At(List<Tok> t, int i) => i >= 0 && i < t.Count ? t[i] : new Tok(K.Ws, "");

        /// <summary>Index of the ')' that closes the '(' at index open.</summary>
        static int Close(List<Tok> t, int open)
        {
            int d = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].Is("(")) d++;
                else if (t[i].Is(")")) { d--; if (d == 0) return i; }
            }
            return t.Count - 1;
        }

        /// <summary>Translates one statement's tokens into SQLite text.</summary>
        static string One(List<Tok> toks, ISet<string> stringParams)
        {
            var t = new List<Tok>(toks);

            // dbo.x -> x
            for (int i = 0; i < t.Count; i++)
            {
                if ((t[i].Is("dbo") || (t[i].Kind == K.Quoted && t[i].Text.Equals("[dbo]", StringComparison.OrdinalIgnoreCase)))
                    && At(t, i + 1).Is("."))
                {
                    t.RemoveRange(i, 2);
                    i--;
                }
            }

            int first = Next(t, -1);
            if (At(t, first).Is("CREATE") && At(t, Next(t, first)).Is("TABLE"))
                return CreateTable(t);
            if (At(t, first).Is("INSERT") && !At(t, Next(t, first)).Is("INTO"))
                t.Insert(first + 1, new Tok(K.Word, " INTO"));

            for (int i = 0; i < t.Count; i++)
            {
                var tk = t[i];
                if (tk.Kind == K.Param)
                {
                    // @@IDENTITY gets the same last_insert_rowid() as SCOPE_IDENTITY() below. In
                    // SQL Server, @@IDENTITY is not limited to the current scope as
                    // SCOPE_IDENTITY() is.
                    if (tk.Text.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase))
                        t[i] = new Tok(K.Word, "last_insert_rowid()");
                    else
                        t[i] = new Tok(K.Param, tk.Text.ToLowerInvariant());
                    continue;
                }
                if (tk.Kind != K.Word && tk.Kind != K.Op) continue;
                int nx = Next(t, i);
                // GETDATE() and SYSDATETIME() both become local time as text to the whole second.
                // SQL Server returns datetime and datetime2 values with fractions of a second.
                if ((tk.Is("GETDATE") || tk.Is("SCOPE_IDENTITY") || tk.Is("SYSDATETIME")) && At(t, nx).Is("(") && At(t, Next(t, nx)).Is(")"))
                {
                    string repl = tk.Is("SCOPE_IDENTITY") ? "last_insert_rowid()" : "datetime('now','localtime')";
                    t.RemoveRange(i, Next(t, nx) - i + 1);
                    t.Insert(i, new Tok(K.Word, repl));
                }
                else if (tk.Is("LEN") && At(t, nx).Is("("))
                    t[i] = new Tok(K.Word, "length");
                else if (tk.Is("ISNULL") && At(t, nx).Is("("))
                    t[i] = new Tok(K.Word, "ifnull");
                else if (tk.Is("CAST") && At(t, nx).Is("("))
                {
                    // CAST('2020-01-01T00:00:00' AS DateTime) keeps the text: SQLite would make it a number.
                    int a = Next(t, nx), b = Next(t, a), c = Next(t, b), d = Next(t, c);
                    if (At(t, a).Kind == K.Str && At(t, b).Is("AS") && DateTypes.Contains(Unquote(At(t, c).Text)) && At(t, d).Is(")"))
                    {
                        var lit = t[a];
                        t.RemoveRange(i, d - i + 1);
                        t.Insert(i, lit);
                    }
                }
                else if (tk.Is("+"))
                {
                    // '+' joins strings when a side is a string literal, or a string parameter not added to a number.
                    Tok l = At(t, Prev(t, i)), r = At(t, nx);
                    // With no literal or listed string parameter on either side, '+' is left as
                    // is. SQLite then adds two text columns as numbers, where SQL Server would
                    // join them.
                    if (l.Kind == K.Str || r.Kind == K.Str ||
                        (l.Kind != K.Num && r.Kind != K.Num && (IsStringParam(l, stringParams) || IsStringParam(r, stringParams))))
                        t[i] = new Tok(K.Op, "||");
                }
                else if (tk.Is("SELECT"))
                    Top(t, i);
                else if (tk.Is("OFFSET"))
                    OffsetFetch(t, i);
            }
            return string.Concat(t.Select(x => x.Text));
        }

        static bool IsStringParam(Tok t, ISet<string> stringParams) =>
            t.Kind == K.Param && stringParams != null && stringParams.Contains(t.Text.ToLowerInvariant());

        /// <summary>SELECT [DISTINCT] TOP n ... -> SELECT [DISTINCT] ... LIMIT n (at the end of that SELECT).</summary>
        static void Top(List<Tok> t, int sel)
        {
            int i = Next(t, sel);
            if (At(t, i).Is("DISTINCT") || At(t, i).Is("ALL")) i = Next(t, i);
            if (!At(t, i).Is("TOP")) return;
            int topAt = i;
            int v = Next(t, i);
            string count;
            int last;
            if (At(t, v).Is("("))
            {
                int c = Close(t, v);
                count = string.Concat(t.Skip(v + 1).Take(c - v - 1).Select(x => x.Text)).Trim();
                last = c;
            }
            else { count = At(t, v).Text; last = v; }
            // TOP n PERCENT is passed on untranslated, though SQL Server supports it and SQLite
            // has no TOP.
            if (At(t, Next(t, last)).Is("PERCENT")) return; // not used by the site
            // The end of this SELECT: the ')' that closes its enclosing bracket, or the statement's end.
            int depth = 0, end = t.Count;
            for (int j = last + 1; j < t.Count; j++)
            {
                if (t[j].Is("(")) depth++;
                else if (t[j].Is(")")) { if (depth == 0) { end = j; break; } depth--; }
            }
            while (end > 0 && t[end - 1].Blank) end--;
            t.Insert(end, new Tok(K.Word, " LIMIT " + count));
            t.RemoveRange(topAt, last - topAt + 1);
        }

        /// <summary>OFFSET n ROWS [FETCH FIRST|NEXT m ROWS ONLY] -> LIMIT m OFFSET n.</summary>
        static void OffsetFetch(List<Tok> t, int off)
        {
            int a = Next(t, off);
            int b = Next(t, a);
            if (!(At(t, b).Is("ROWS") || At(t, b).Is("ROW"))) return;
            string offset = At(t, a).Text, limit = "-1";
            int end = b;
            int f = Next(t, b);
            if (At(t, f).Is("FETCH"))
            {
                int fn = Next(t, f), m = Next(t, fn), r = Next(t, m), o = Next(t, r);
                if ((At(t, fn).Is("FIRST") || At(t, fn).Is("NEXT")) && (At(t, r).Is("ROWS") || At(t, r).Is("ROW")) && At(t, o).Is("ONLY"))
                {
                    limit = At(t, m).Text;
                    end = o;
                }
            }
            t.RemoveRange(off, end - off + 1);
            t.Insert(off, new Tok(K.Word, "LIMIT " + limit + " OFFSET " + offset));
        }

        static List<Tok> Spaced(IEnumerable<Tok> toks)
        {
            var l = new List<Tok>();
            foreach (var x in toks) { if (l.Count > 0) l.Add(new Tok(K.Ws, " ")); l.Add(x); }
            return l;
        }

        static string Unquote(string s) =>
            s.Length >= 2 && (s[0] == '[' || s[0] == '"') ? s.Substring(1, s.Length - 2) : s;

        static string Text(IEnumerable<Tok> t) => string.Concat(t.Select(x => x.Text)).Trim();

        /// <summary>CREATE TABLE in T-SQL (IDENTITY, (max), [type], CLUSTERED, WITH(...), ON [PRIMARY]) to SQLite.</summary>
        static string CreateTable(List<Tok> t)
        {
            int open = t.FindIndex(x => x.Is("("));
            if (open < 0) return Text(t);
            int close = Close(t, open);
            string head = Text(t.Take(open));

            // Split the body at top-level commas.
            var parts = new List<List<Tok>>();
            var cur = new List<Tok>();
            int depth = 0;
            for (int i = open + 1; i < close; i++)
            {
                if (t[i].Is("(")) depth++;
                if (t[i].Is(")")) depth--;
                if (depth == 0 && t[i].Is(",")) { parts.Add(cur); cur = new List<Tok>(); }
                else cur.Add(t[i]);
            }
            parts.Add(cur);

            var columns = new List<string>();
            var constraints = new List<List<Tok>>();
            string identity = null;
            foreach (var part in parts)
            {
                var p = part.Where(x => !x.Blank).ToList();
                if (p.Count == 0) continue;
                if (p[0].Is("CONSTRAINT") || p[0].Is("PRIMARY") || p[0].Is("UNIQUE") || p[0].Is("FOREIGN") || p[0].Is("CHECK") || p[0].Is("INDEX"))
                {
                    constraints.Add(p);
                    continue;
                }
                string name = p[0].Text;
                int i = 1;
                string type = p.Count > 1 ? Unquote(p[1].Text) : "";
                i = 2;
                string size = "";
                if (At(p, i).Is("("))
                {
                    int c = Close(p, i);
                    string inner = Text(p.Skip(i + 1).Take(c - i - 1));
                    // Other sizes are kept, but SQLite does not enforce them. Text longer than the
                    // size is stored where SQL Server would raise a truncation error.
                    if (!inner.Equals("max", StringComparison.OrdinalIgnoreCase)) size = "(" + inner + ")";
                    i = c + 1;
                }
                bool isIdentity = false;
                var rest = new List<string>();
                while (i < p.Count)
                {
                    var x = p[i];
                    if (x.Is("IDENTITY"))
                    {
                        isIdentity = true;
                        // IDENTITY's seed and step are skipped. AUTOINCREMENT numbers upward from
                        // 1 whatever IDENTITY(seed, step) says.
                        if (At(p, i + 1).Is("(")) i = Close(p, i + 1);
                    }
                    else if (x.Is("CLUSTERED") || x.Is("NONCLUSTERED") || x.Is("ROWGUIDCOL") || x.Is("SPARSE")) { }
                    else if (x.Is("COLLATE")) i++;
                    else if (x.Is("(")) { int c = Close(p, i); rest.Add(One(Spaced(p.Skip(i).Take(c - i + 1)), null).Trim()); i = c; }
                    else rest.Add(One(new List<Tok> { x }, null));
                    i++;
                }
                string restText = string.Join(" ", rest);
                if (isIdentity)
                {
                    identity = Unquote(name);
                    restText = restText.Replace("PRIMARY KEY", "", StringComparison.OrdinalIgnoreCase)
                                       .Replace("NOT NULL", "", StringComparison.OrdinalIgnoreCase).Trim();
                    columns.Add((name + " INTEGER PRIMARY KEY AUTOINCREMENT " + restText).Trim());
                }
                else
                {
                    string col = name + " " + type + size + (restText.Length > 0 ? " " + restText : "");
                    // NOCASE folds only ASCII letters, so 'Ü' and 'ü' compare as different. A
                    // case-insensitive SQL Server collation treats them as equal.
                    if (TextTypes.Contains(type)) col += " COLLATE NOCASE";
                    columns.Add(col);
                }
            }
            foreach (var c in constraints)
            {
                // Drop CLUSTERED, WITH (...), ON [x]; a primary key on the identity column is already there.
                var keep = new List<Tok>();
                for (int i = 0; i < c.Count; i++)
                {
                    if (c[i].Is("CLUSTERED") || c[i].Is("NONCLUSTERED")) continue;
                    if (c[i].Is("WITH") && At(c, i + 1).Is("(")) { i = Close(c, i + 1); continue; }
                    if (c[i].Is("ON") && i + 1 < c.Count && !At(c, i + 1).Is("DELETE") && !At(c, i + 1).Is("UPDATE")) { i++; continue; }
                    keep.Add(c[i]);
                }
                bool pk = keep.Any(x => x.Is("PRIMARY"));
                if (pk && identity != null)
                {
                    int o = keep.FindIndex(x => x.Is("("));
                    var cols = o < 0 ? new List<string>() : keep.Skip(o + 1).TakeWhile(x => !x.Is(")"))
                        .Where(x => x.Kind == K.Quoted || (x.Kind == K.Word && !x.Is("ASC") && !x.Is("DESC"))).Select(x => Unquote(x.Text)).ToList();
                    if (cols.Count == 1 && cols[0].Equals(identity, StringComparison.OrdinalIgnoreCase)) continue;
                    // Another key next to the identity column: keep it as UNIQUE.
                    int k = keep.FindIndex(x => x.Is("PRIMARY"));
                    keep[k] = new Tok(K.Word, "UNIQUE");
                    keep.RemoveAt(k + 1);
                }
                columns.Add(string.Join(" ", keep.Select(x => x.Text)));
            }
            return head + " (\n  " + string.Join(",\n  ", columns) + "\n)";
        }
    }
}
