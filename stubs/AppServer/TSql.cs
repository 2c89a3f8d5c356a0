// Part of the stand-in for the application server: rewrites the client's T-SQL (SQL Server's
// dialect) into the MariaDB forms before a statement runs. The SQL is tokenized, nested by
// parentheses and each rule below works on that tree, so that string literals, comments and
// names are never touched by mistake. Also compiled into ClientSys, where DBUtil reaches MariaDB
// directly; internal in each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace AppServer
{
    /// <summary>What the schema knows of a column name: its values are strings, dates, or other.</summary>
    internal enum ColumnKind { Unknown, String, Date, Other }

    internal static class TSql
    {
        class Node { }

        class Tok : Node
        {
            public char Kind; // ' ' space or comment, 's' string, 'n' number, 'w' word, 'q' quoted name, 'o' operator
            public string Text;
            public Tok(char kind, string text) { Kind = kind; Text = text; }
        }

        class Grp : Node
        {
            public List<Node> Items = new List<Node>();
            public bool Limited; // a select inside got its "top N" turned into "limit N"
        }

        // Words that end or join expressions; never an operand of + or a function name.
        static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "select", "from", "where", "and", "or", "not", "on", "as", "when", "then", "else", "end", "case",
            "by", "order", "group", "having", "in", "like", "between", "is", "join", "inner", "outer", "cross",
            "full", "union", "all", "distinct", "top", "values", "set", "into", "insert", "update", "delete",
            "exists", "asc", "desc", "any", "some", "with", "limit", "interval", "escape", "declare", "exec",
        };

        // Words that start a new statement: the end of a "top N" select at the same level.
        static readonly HashSet<string> StatementWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "insert", "update", "delete", "union", "declare", "exec", "execute", "if", "begin",
        };

        // Functions whose result is a string, for the "+ between strings" rule.
        static readonly HashSet<string> StringFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "concat", "left", "right", "substring", "ltrim", "rtrim", "trim", "upper", "lower", "replace",
            "date_format", "char", "space", "reverse", "lpad", "rpad", "group_concat",
        };

        // CONVERT(varchar, date, style): the styles the client uses, as date_format patterns.
        static readonly Dictionary<int, string> DateStyles = new Dictionary<int, string>
        {
            { 1, "%m/%d/%y" }, { 101, "%m/%d/%Y" }, { 2, "%y.%m.%d" }, { 102, "%Y.%m.%d" },
            { 3, "%d/%m/%y" }, { 103, "%d/%m/%Y" }, { 8, "%H:%i:%s" }, { 108, "%H:%i:%s" },
            { 11, "%y/%m/%d" }, { 111, "%Y/%m/%d" }, { 12, "%y%m%d" }, { 112, "%Y%m%d" },
            { 20, "%Y-%m-%d %H:%i:%s" }, { 120, "%Y-%m-%d %H:%i:%s" },
            { 21, "%Y-%m-%d %H:%i:%s.%f" }, { 121, "%Y-%m-%d %H:%i:%s.%f" }, { 23, "%Y-%m-%d" },
            { 24, "%H:%i:%s" }, { 126, "%Y-%m-%dT%H:%i:%s" },
        };

        static readonly string[] UsDates = { "M/d/yyyy", "M/d/yyyy H:mm", "M/d/yyyy H:mm:ss", "M/d/yyyy h:mm tt", "M/d/yyyy h:mm:ss tt" };

        /// <summary>
        /// The MariaDB form of a T-SQL text. columnKind tells, by column name, whether a column
        /// holds strings or dates (for "+" between strings and "date + 1").
        /// </summary>
        public static string Rewrite(string sql, Func<string, ColumnKind> columnKind)
        {
            if (string.IsNullOrEmpty(sql)) return sql;
            var root = Parse(sql);
            int aliases = 0;
            RewriteLevel(root, columnKind ?? (n => ColumnKind.Unknown), ref aliases);
            var sb = new StringBuilder();
            Write(root.Items, sb);
            return sb.ToString();
        }

        #region tokens and tree

        static Grp Parse(string s)
        {
            var stack = new Stack<Grp>();
            var cur = new Grp();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
                    cur.Items.Add(new Tok(' ', s.Substring(start, i - start)));
                }
                else if (c == '-' && At(s, i + 1) == '-')
                {
                    while (i < s.Length && s[i] != '\n') i++;
                    cur.Items.Add(new Tok(' ', s.Substring(start, i - start)));
                }
                else if (c == '/' && At(s, i + 1) == '*')
                {
                    int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = e < 0 ? s.Length : e + 2;
                    cur.Items.Add(new Tok(' ', s.Substring(start, i - start)));
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && At(s, i + 1) == '\'' && !IsWordChar(At(s, i - 1))))
                {
                    // Rule: N'...' (a Unicode literal) is a plain '...' literal in MariaDB.
                    if (c != '\'') { i++; start = i; }
                    i++;
                    while (i < s.Length)
                    {
                        if (s[i] == '\'' && At(s, i + 1) == '\'') i += 2;
                        else if (s[i] == '\'') { i++; break; }
                        else i++;
                    }
                    // Rule: a backslash in a T-SQL literal is itself; MariaDB reads it as an escape, so it is doubled.
                    cur.Items.Add(new Tok('s', s.Substring(start, i - start).Replace("\\", "\\\\")));
                }
                else if (c == '[' || c == '"' || c == '`')
                {
                    // Rule: [name] and "name" (T-SQL quoted names) become `name`.
                    char close = c == '[' ? ']' : c;
                    var name = new StringBuilder();
                    i++;
                    while (i < s.Length)
                    {
                        if (s[i] == close && At(s, i + 1) == close) { name.Append(close); i += 2; }
                        else if (s[i] == close) { i++; break; }
                        else name.Append(s[i++]);
                    }
                    cur.Items.Add(new Tok('q', "`" + name.ToString().Replace("`", "``") + "`"));
                }
                else if (char.IsDigit(c) || (c == '.' && char.IsDigit(At(s, i + 1))))
                {
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '.')) i++;
                    cur.Items.Add(new Tok('n', s.Substring(start, i - start)));
                }
                else if (IsWordChar(c))
                {
                    while (i < s.Length && IsWordChar(s[i])) i++;
                    cur.Items.Add(new Tok('w', s.Substring(start, i - start)));
                }
                else if (c == '(')
                {
                    var g = new Grp();
                    cur.Items.Add(g);
                    stack.Push(cur);
                    cur = g;
                    i++;
                }
                else if (c == ')' && stack.Count > 0)
                {
                    cur = stack.Pop();
                    i++;
                }
                else
                {
                    // Rule: T-SQL allows blanks inside a comparison operator ("> =", "< =", "< >",
                    // "! ="); MariaDB does not, so they are joined.
                    int k = i + 1;
                    while (k < s.Length && char.IsWhiteSpace(s[k])) k++;
                    if ((c == '<' || c == '>' || c == '!') && k > i + 1 && (At(s, k) == '=' || (c == '<' && At(s, k) == '>')))
                    {
                        cur.Items.Add(new Tok('o', c.ToString() + s[k]));
                        i = k + 1;
                        continue;
                    }
                    string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
                    if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "!<" || two == "!>" || two == "||" || two == ":=")
                        i += 2;
                    else
                        i++;
                    cur.Items.Add(new Tok('o', s.Substring(start, i - start)));
                }
            }
            while (stack.Count > 0) cur = stack.Pop();
            return cur;
        }

        static char At(string s, int i) { return i >= 0 && i < s.Length ? s[i] : '\0'; }

        // '@' is a word character: a parameter's @Name is one word, which no rule rewrites.
        static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$';
        }

        static void Write(List<Node> items, StringBuilder sb)
        {
            foreach (var n in items)
            {
                if (n is Tok t) sb.Append(t.Text);
                else { sb.Append('('); Write(((Grp)n).Items, sb); sb.Append(')'); }
            }
        }

        static string Text(List<Node> items)
        {
            var sb = new StringBuilder();
            Write(items, sb);
            return sb.ToString().Trim();
        }

        static bool IsWord(Node n, string w) { return n is Tok t && t.Kind == 'w' && string.Equals(t.Text, w, StringComparison.OrdinalIgnoreCase); }
        static bool IsOp(Node n, string o) { return n is Tok t && t.Kind == 'o' && t.Text == o; }
        static bool IsSpace(Node n) { return n is Tok t && t.Kind == ' '; }

        static int Next(List<Node> items, int i)
        {
            i++;
            while (i < items.Count && IsSpace(items[i])) i++;
            return i;
        }

        static int Prev(List<Node> items, int i)
        {
            i--;
            while (i >= 0 && IsSpace(items[i])) i--;
            return i;
        }

        /// <summary>The items split at the commas of this level, e.g. a function's arguments.</summary>
        static List<List<Node>> Args(Grp g)
        {
            var args = new List<List<Node>> { new List<Node>() };
            foreach (var n in g.Items)
            {
                if (IsOp(n, ",")) args.Add(new List<Node>());
                else args[args.Count - 1].Add(n);
            }
            return args;
        }

        static Grp Group(params object[] parts)
        {
            var g = new Grp();
            foreach (var p in parts)
            {
                if (p is string s) g.Items.Add(new Tok('w', s));
                else if (p is List<Node> l) g.Items.AddRange(l);
                else g.Items.Add((Node)p);
            }
            return g;
        }

        #endregion

        static void RewriteLevel(Grp level, Func<string, ColumnKind> kind, ref int aliases)
        {
            var items = level.Items;
            foreach (var n in items)
                if (n is Grp g) RewriteLevel(g, kind, ref aliases);

            for (int i = 0; i < items.Count; i++)
            {
                if (!(items[i] is Tok t) || t.Kind != 'w') continue;
                int j = Next(items, i);
                var call = j < items.Count ? items[j] as Grp : null;
                string w = t.Text.ToLowerInvariant();

                // Rule: isnull(a, b) is ifnull(a, b).
                if (w == "isnull" && call != null) t.Text = "ifnull";
                // Rule: getdate() is now().
                else if (w == "getdate" && call != null) t.Text = "now";
                // Rule: len(s) is char_length(s) (T-SQL's len ignores trailing spaces, so rtrim first).
                else if (w == "len" && call != null) { t.Text = "char_length"; items[j] = Group("rtrim", call); }
                // Rule: dateadd(unit, n, d) is date_add(d, interval (n) unit).
                else if (w == "dateadd" && call != null)
                {
                    var a = Args(call);
                    if (a.Count == 3)
                    {
                        t.Text = "date_add";
                        items[j] = Group(a[2], new Tok('o', ","), " interval (", a[1], ") ", DatePart(Text(a[0])));
                    }
                }
                // Rule: CONVERT(type, x[, style]) is date_format(x, pattern) for a string of a date
                // in a style (cut to the string's length like varchar(n) does), else cast(x as type).
                else if (w == "convert" && call != null)
                {
                    var a = Args(call);
                    if (a.Count >= 2 && a.Count <= 3)
                    {
                        string type = Text(a[0]).ToLowerInvariant().Replace(" ", "");
                        string len = null;
                        int p = type.IndexOf('(');
                        string baseType = p < 0 ? type : type.Substring(0, p);
                        if (p >= 0) len = type.Substring(p + 1).TrimEnd(')');
                        bool isString = baseType == "varchar" || baseType == "nvarchar" || baseType == "char" || baseType == "nchar";
                        if (isString && a.Count == 3 && int.TryParse(Text(a[2]), out int style) && DateStyles.TryGetValue(style, out string fmt))
                        {
                            var df = Group(a[1], new Tok('o', ","), new Tok('s', "'" + fmt + "'"));
                            if (len != null && len != "max") { t.Text = "left"; items[j] = Group("date_format", df, new Tok('o', ","), len); }
                            else { t.Text = "date_format"; items[j] = df; }
                        }
                        else
                        {
                            t.Text = "cast";
                            items[j] = Group(a[1], " as ", CastType(baseType, len));
                        }
                    }
                }
                // Rule: cast(x as varchar(n)) / cast(x as int) take MariaDB's type names: char(n), signed, ….
                else if (w == "cast" && call != null)
                {
                    int a = call.Items.FindLastIndex(n => IsWord(n, "as"));
                    if (a > 0)
                    {
                        string type = Text(call.Items.GetRange(a + 1, call.Items.Count - a - 1)).ToLowerInvariant().Replace(" ", "");
                        int p = type.IndexOf('(');
                        var x = call.Items.GetRange(0, a);
                        items[j] = Group(x, "as ", CastType(p < 0 ? type : type.Substring(0, p), p < 0 ? null : type.Substring(p + 1).TrimEnd(')')));
                    }
                }
                // Rule: "delete X where …" (no FROM) is "delete from X where …".
                else if (w == "delete" && j < items.Count && items[j] is Tok nt && (nt.Kind == 'w' || nt.Kind == 'q') && !IsWord(nt, "from"))
                {
                    int after = Next(items, j);
                    if (after >= items.Count || IsWord(items[after], "where") || IsOp(items[after], ";")) t.Text = "delete from";
                }
            }

            // Rule: select [distinct] top N ... is select [distinct] ... limit N, the limit at the end
            // of that select (this level's end, a ';' or the next statement's word).
            for (int i = 0; i < items.Count; i++)
            {
                if (!IsWord(items[i], "select")) continue;
                int k = Next(items, i);
                if (k < items.Count && (IsWord(items[k], "distinct") || IsWord(items[k], "all"))) k = Next(items, k);
                if (k >= items.Count || !IsWord(items[k], "top")) continue;
                int nIdx = Next(items, k);
                if (nIdx >= items.Count) continue;
                string count = items[nIdx] is Grp cg ? Text(cg.Items) : ((Tok)items[nIdx]).Text;
                int after = Next(items, nIdx);
                if (after < items.Count && IsWord(items[after], "percent")) continue;
                items.RemoveRange(k, after - k);
                int end = k;
                while (end < items.Count && !IsOp(items[end], ";") && !(items[end] is Tok et && et.Kind == 'w' && StatementWords.Contains(et.Text)))
                    end++;
                while (end > k && IsSpace(items[end - 1])) end--;
                items.Insert(end, new Tok('w', " limit " + count));
                level.Limited = true;
            }

            // Rule: x in (select ... limit N): MariaDB takes no LIMIT in an IN/ANY/ALL/SOME
            // subquery, so the subquery becomes a derived table: in (select * from (...) _tN).
            for (int i = 0; i < items.Count; i++)
            {
                if (!(items[i] is Grp g) || !g.Limited) continue;
                int f = Next(g.Items, -1);
                int p = Prev(items, i);
                if (f < g.Items.Count && IsWord(g.Items[f], "select") && p >= 0
                    && (IsWord(items[p], "in") || IsWord(items[p], "any") || IsWord(items[p], "all") || IsWord(items[p], "some")))
                {
                    var inner = new Grp { Items = g.Items };
                    items[i] = Group("select * from ", inner, " _t" + (++aliases));
                }
            }

            // Rules on expressions: "date + n" and "+ between strings". First the expressions
            // inside case ... end, then those that hold a whole case as an operand.
            foreach (bool caseIsTerm in new[] { false, true })
                for (int i = 0; i < items.Count; i++)
                {
                    if (IsSpace(items[i]) || (!caseIsTerm && IsWord(items[i], "case"))) continue;
                    int end = ExprEnd(items, i, caseIsTerm, out List<int> ops);
                    if (end < 0) continue;
                    if (ops.Count > 0 && RewriteExpr(items, i, end, ops, kind))
                        i--; // look at the new node again: it may start a longer expression
                    else
                        i = end;
                }

            for (int i = 0; i < items.Count; i++)
            {
                // Rule: "full [outer] join" is "left join": MariaDB has no full join. The client's
                // two uses filter the rows of one side away in their where clause anyway.
                if (IsWord(items[i], "full"))
                {
                    int n = Next(items, i);
                    if (n < items.Count && IsWord(items[n], "outer")) { items.RemoveRange(i + 1, n - i); n = Next(items, i); }
                    if (n < items.Count && IsWord(items[n], "join")) ((Tok)items[i]).Text = "left";
                }
                // Rule: a date literal in the US form 'M/d/yyyy[ h:mm:ss[ AM|PM]]' (a date the
                // client formats by its culture) becomes 'yyyy-MM-dd HH:mm:ss'.
                else if (items[i] is Tok dt && dt.Kind == 's' && dt.Text.Length > 9 && dt.Text.Length < 30
                    && DateTime.TryParseExact(dt.Text.Trim('\''), UsDates, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out DateTime d))
                    dt.Text = "'" + d.ToString(d.TimeOfDay == TimeSpan.Zero && dt.Text.IndexOf(':') < 0 ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss") + "'";
            }

            // Rule: a bit compared with 'True' / 'False' (as SQL Server converts them) is 1 / 0.
            for (int i = 0; i < items.Count; i++)
            {
                if (!(items[i] is Tok t) || t.Kind != 's') continue;
                string v = t.Text.ToLowerInvariant();
                if (v != "'true'" && v != "'false'") continue;
                int p = Prev(items, i), n = Next(items, i);
                if ((p >= 0 && IsComparison(items[p])) || (n < items.Count && IsComparison(items[n])))
                    items[i] = new Tok('n', v == "'true'" ? "1" : "0");
            }
        }

        static bool IsComparison(Node n)
        {
            return n is Tok t && t.Kind == 'o' && (t.Text == "=" || t.Text == "<>" || t.Text == "!=");
        }

        static string DatePart(string unit)
        {
            switch (unit.ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return "year";
                case "quarter": case "qq": case "q": return "quarter";
                case "month": case "mm": case "m": return "month";
                case "week": case "wk": case "ww": return "week";
                case "hour": case "hh": return "hour";
                case "minute": case "mi": case "n": return "minute";
                case "second": case "ss": case "s": return "second";
                default: return "day";
            }
        }

        static string CastType(string type, string len)
        {
            switch (type)
            {
                case "varchar": case "nvarchar": case "char": case "nchar": case "text": case "ntext":
                    return len == null || len == "max" ? "char" : "char(" + len + ")";
                case "int": case "bigint": case "smallint": case "tinyint": case "bit": return "signed";
                case "float": case "real": return "double";
                case "money": case "smallmoney": return "decimal(19,4)";
                case "decimal": case "numeric": return len == null ? "decimal(18,0)" : "decimal(" + len + ")";
                case "datetime": case "smalldatetime": case "datetime2": return "datetime";
                default: return len == null ? type : type + "(" + len + ")";
            }
        }

        #region expressions

        /// <summary>
        /// From items[start], the last index of an expression "term (op term)*" of this level,
        /// op being + - * / %; ops gets the indexes of its top-level + and -. -1 when no term starts there.
        /// </summary>
        static int ExprEnd(List<Node> items, int start, bool caseIsTerm, out List<int> ops)
        {
            ops = new List<int>();
            int i = start;
            int last = -1;
            while (true)
            {
                int e = TermEnd(items, i, caseIsTerm);
                if (e < 0) return last;
                last = e;
                int o = Next(items, e);
                if (o >= items.Count || !(items[o] is Tok t) || t.Kind != 'o' || !(t.Text == "+" || t.Text == "-" || t.Text == "*" || t.Text == "/" || t.Text == "%"))
                    return last;
                int n = Next(items, o);
                if (TermEnd(items, n, caseIsTerm) < 0) return last;
                if (t.Text == "+" || t.Text == "-") ops.Add(o);
                i = n;
            }
        }

        /// <summary>The last index of one operand starting at items[i]: a literal, a (qualified)
        /// name, a call, a parenthesized expression or a case ... end; -1 when none starts there.</summary>
        static int TermEnd(List<Node> items, int i, bool caseIsTerm)
        {
            if (i >= items.Count) return -1;
            var n = items[i];
            if (n is Grp) return i;
            var t = (Tok)n;
            if (t.Kind == 's' || t.Kind == 'n') return i;
            if (t.Kind == 'o' && (t.Text == "-" || t.Text == "+"))
            {
                // a sign: only where no operand stands before it
                int p = Prev(items, i);
                if (p >= 0 && TermLike(items[p])) return -1;
                return TermEnd(items, Next(items, i), caseIsTerm);
            }
            if (IsWord(t, "case"))
            {
                if (!caseIsTerm) return -1;
                int depth = 0;
                for (int k = i; k < items.Count; k++)
                {
                    if (IsWord(items[k], "case")) depth++;
                    else if (IsWord(items[k], "end") && --depth == 0) return k;
                }
                return -1;
            }
            if (t.Kind == 'q' || (t.Kind == 'w' && (!Keywords.Contains(t.Text) || IsWord(t, "null"))))
            {
                int k = i;
                while (true)
                {
                    int d = Next(items, k);
                    if (d < items.Count && IsOp(items[d], "."))
                    {
                        int nn = Next(items, d);
                        if (nn < items.Count && items[nn] is Tok nt && (nt.Kind == 'w' || nt.Kind == 'q' || (nt.Kind == 'o' && nt.Text == "*"))) { k = nn; continue; }
                    }
                    break;
                }
                int c = k + 1; // a call's parentheses follow the name directly or after spaces
                while (c < items.Count && IsSpace(items[c])) c++;
                if (c < items.Count && items[c] is Grp && k == i && t.Kind == 'w') return c;
                return k;
            }
            return -1;
        }

        static bool TermLike(Node n)
        {
            if (n is Grp) return true;
            var t = (Tok)n;
            return t.Kind == 's' || t.Kind == 'n' || t.Kind == 'q' || (t.Kind == 'w' && (!Keywords.Contains(t.Text) || IsWord(t, "end") || IsWord(t, "null")));
        }

        static bool RewriteExpr(List<Node> items, int start, int end, List<int> ops, Func<string, ColumnKind> kind)
        {
            // split the expression at its top-level + and -
            var parts = new List<List<Node>>();
            var signs = new List<string>();
            int from = start;
            foreach (int o in ops)
            {
                parts.Add(items.GetRange(from, o - from));
                signs.Add(((Tok)items[o]).Text);
                from = o + 1;
            }
            parts.Add(items.GetRange(from, end + 1 - from));

            // Rule: date + n / date - n (n a number) is date_add(date, interval n day) / date_sub.
            if (parts.Count == 2 && Kind(parts[0], kind) == ColumnKind.Date && IsNumber(parts[1]))
            {
                var g = Group(parts[0], new Tok('o', ","), " interval ", parts[1], " day");
                Replace(items, start, end, new Tok('w', signs[0] == "+" ? "date_add" : "date_sub"), g);
                return true;
            }

            // Rule: a + b where an operand is a string (a literal, a string function or a column
            // the schema knows as text) is concat(a, b); parts joined by - stay numeric inside.
            bool anyString = false;
            var operands = new List<List<Node>> { new List<Node>() };
            for (int p = 0; p < parts.Count; p++)
            {
                if (p > 0)
                {
                    if (signs[p - 1] == "+") operands.Add(new List<Node>());
                    else operands[operands.Count - 1].Add(new Tok('o', "-"));
                }
                operands[operands.Count - 1].AddRange(parts[p]);
            }
            if (operands.Count < 2) return false;
            foreach (var op in operands)
                if (Kind(op, kind) == ColumnKind.String) anyString = true;
            if (!anyString) return false;
            var args = new Grp();
            for (int p = 0; p < operands.Count; p++)
            {
                if (p > 0) args.Items.Add(new Tok('o', ", "));
                args.Items.Add(new Tok('w', Text(operands[p])));
            }
            Replace(items, start, end, new Tok('w', "concat"), args);
            return true;
        }

        static void Replace(List<Node> items, int start, int end, Node name, Grp args)
        {
            // keep the spaces around the expression where they were
            int s = start, e = end;
            while (s <= e && IsSpace(items[s])) s++;
            while (e >= s && IsSpace(items[e])) e--;
            items.RemoveRange(s, e - s + 1);
            items.Insert(s, args);
            items.Insert(s, name);
        }

        static bool IsNumber(List<Node> part)
        {
            var sig = part.FindAll(n => !IsSpace(n));
            return sig.Count == 1 && sig[0] is Tok t && t.Kind == 'n';
        }

        /// <summary>What an operand yields: a string, a date, or unknown.</summary>
        static ColumnKind Kind(List<Node> part, Func<string, ColumnKind> kind)
        {
            var sig = part.FindAll(n => !IsSpace(n));
            if (sig.Count == 0) return ColumnKind.Unknown;
            var first = sig[0];
            if (first is Grp g0)
                return sig.Count == 1 ? Kind(g0.Items, kind) : ColumnKind.Unknown;
            var t = (Tok)first;
            if (t.Kind == 's') return sig.Count == 1 ? ColumnKind.String : ColumnKind.Unknown;
            if (t.Kind == 'n') return ColumnKind.Other;
            if (IsWord(t, "case"))
            {
                // a case whose branches give a string literal
                for (int k = 1; k < sig.Count; k++)
                    if ((IsWord(sig[k - 1], "then") || IsWord(sig[k - 1], "else")) && sig[k] is Tok bt && bt.Kind == 's')
                        return ColumnKind.String;
                return ColumnKind.Unknown;
            }
            if (sig.Count == 2 && sig[1] is Grp call && t.Kind == 'w')
            {
                string f = t.Text.ToLowerInvariant();
                if (StringFunctions.Contains(f)) return ColumnKind.String;
                if (f == "now" || f == "date_add" || f == "date_sub") return ColumnKind.Date;
                if (f == "cast")
                {
                    string c = Text(call.Items).ToLowerInvariant();
                    return c.EndsWith(" as char") || c.Contains(" as char(") ? ColumnKind.String : ColumnKind.Unknown;
                }
                if (f == "ifnull" || f == "coalesce")
                {
                    var result = ColumnKind.Unknown;
                    foreach (var a in Args(call))
                    {
                        var k = Kind(a, kind);
                        if (k == ColumnKind.String || k == ColumnKind.Date) return k;
                    }
                    return result;
                }
                return ColumnKind.Unknown;
            }
            // a column, maybe qualified: its last name
            if (t.Kind == 'w' || t.Kind == 'q')
            {
                for (int k = 1; k < sig.Count; k++)
                {
                    bool dot = k % 2 == 1;
                    if (dot ? !IsOp(sig[k], ".") : !(sig[k] is Tok nt && (nt.Kind == 'w' || nt.Kind == 'q'))) return ColumnKind.Unknown;
                }
                if (sig.Count % 2 == 0) return ColumnKind.Unknown;
                string name = ((Tok)sig[sig.Count - 1]).Text.Trim('`');
                return kind(name);
            }
            return ColumnKind.Unknown;
        }

        #endregion
    }
}
