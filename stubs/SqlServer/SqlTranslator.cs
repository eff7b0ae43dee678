// Stands in for Microsoft SQL Server: a TDS server that hands statements to PostgreSQL.
// This file: the T-SQL -> PostgreSQL rewrites, only the forms the program sends, each a plain
// token or regex rewrite that leaves string literals alone:
//   [name] -> name                        N'text' -> 'text'
//   AS 'Alias' -> AS "Alias"              'a' + x -> 'a' || x   (a + next to a string literal)
//   getdate() -> LOCALTIMESTAMP           ISNULL( -> COALESCE(      LEN( -> LENGTH(
//   @@IDENTITY, SCOPE_IDENTITY() -> lastval()
//   datediff(d|dd|day, a, b) -> ((b)::date - (a)::date)
//   CONVERT(varchar, x) -> CAST(x AS varchar); CONVERT(varchar, x, 101|103|108|110|111|112|120|121) -> to_char(...)
//   CONVERT(type, x) -> CAST(x AS type)   (datetime -> timestamp, nvarchar -> varchar)
//   SELECT [DISTINCT] TOP n ... -> SELECT [DISTINCT] ... LIMIT n   (at the end of the enclosing query)
//   COUNT(x) -> CAST(COUNT(x) AS int)     (SQL Server's COUNT is int, PostgreSQL's bigint)
// Statements answered without PostgreSQL: SET ..., USE ..., ALTER DATABASE ... SET ONLINE; RESTORE DATABASE is recognised here and
// carried out by ClientSession.
namespace SqlServerStandIn
{
    using System.Collections.Generic;
    using System.Text;
    using System.Text.RegularExpressions;

    static class SqlTranslator
    {
        enum Kind { Code, Literal, Identifier, Comment }

        class Segment
        {
            public Kind Kind;
            public string Text;
            public Segment(Kind kind, string text) { Kind = kind; Text = text; }
        }

        /// <summary>Splits text into code, 'literals', "identifiers" / [identifiers] and comments, each as written.</summary>
        static List<Segment> Scan(string sql)
        {
            var list = new List<Segment>();
            var code = new StringBuilder();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                int end = -1;
                Kind kind = Kind.Code;
                if (c == '\'' || c == '"')
                {
                    end = i + 1;
                    while (end < sql.Length && !(sql[end] == c && (end + 1 >= sql.Length || sql[end + 1] != c)))
                        end += sql[end] == c ? 2 : 1;
                    end = System.Math.Min(end + 1, sql.Length);
                    kind = c == '\'' ? Kind.Literal : Kind.Identifier;
                }
                else if (c == '[' && i + 1 < sql.Length && sql[i + 1] != ']')
                {
                    end = sql.IndexOf(']', i);
                    end = end < 0 ? sql.Length : end + 1;
                    kind = Kind.Identifier;
                }
                else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    end = sql.IndexOf('\n', i);
                    end = end < 0 ? sql.Length : end;
                    kind = Kind.Comment;
                }
                else if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                {
                    end = sql.IndexOf("*/", i + 2);
                    end = end < 0 ? sql.Length : end + 2;
                    kind = Kind.Comment;
                }
                if (end < 0)
                {
                    code.Append(c);
                    i++;
                    continue;
                }
                if (code.Length > 0)
                    list.Add(new Segment(Kind.Code, code.ToString()));
                code.Clear();
                list.Add(new Segment(kind, sql.Substring(i, end - i)));
                i = end;
            }
            if (code.Length > 0)
                list.Add(new Segment(Kind.Code, code.ToString()));
            return list;
        }

        /// <summary>Splits a batch at semicolons outside literals and comments; drops empty statements.</summary>
        public static List<string> SplitStatements(string batch)
        {
            var statements = new List<string>();
            var current = new StringBuilder();
            foreach (var s in Scan(batch))
            {
                if (s.Kind != Kind.Code)
                {
                    current.Append(s.Text);
                    continue;
                }
                string[] parts = s.Text.Split(';');
                for (int i = 0; i < parts.Length; i++)
                {
                    if (i > 0)
                    {
                        statements.Add(current.ToString());
                        current.Clear();
                    }
                    current.Append(parts[i]);
                }
            }
            statements.Add(current.ToString());
            statements.RemoveAll(st => Regex.IsMatch(st, @"^\s*$") || Scan(st).TrueForAll(x => x.Kind == Kind.Comment || x.Text.Trim() == ""));
            return statements;
        }

        /// <summary>SET and USE statements that SQL Server clients send, and SMO's SET ONLINE after a restore
        /// (a restored database is online): answered with DONE only.</summary>
        public static bool IsIgnored(string statement) =>
            Regex.IsMatch(statement, @"^\s*(SET|USE)\s|^\s*ALTER\s+DATABASE\s+(\[[^\]]+\]|\S+)\s+SET\s+ONLINE\s*;?\s*$", RegexOptions.IgnoreCase);

        static readonly Regex RestoreRegex = new Regex(
            @"^\s*RESTORE\s+DATABASE\s+(\[[^\]]+\]|\S+)\s+FROM\s+DISK\s*=\s*N?'((?:[^']|'')*)'",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        public static bool IsRestore(string statement, out string database, out string path)
        {
            var m = RestoreRegex.Match(statement);
            database = m.Success ? m.Groups[1].Value.Trim('[', ']') : null;
            path = m.Success ? m.Groups[2].Value.Replace("''", "'") : null;
            return m.Success;
        }

        public static string Translate(string tsql)
        {
            // [name] -> name (or "name" when it is no plain identifier); neighbouring code is joined.
            var segs = new List<Segment>();
            foreach (var s in Scan(tsql))
            {
                if (s.Kind == Kind.Identifier && s.Text.StartsWith("["))
                {
                    string name = s.Text.Trim('[', ']');
                    bool plain = Regex.IsMatch(name, @"^[A-Za-z_][A-Za-z0-9_]*$");
                    s.Kind = plain ? Kind.Code : Kind.Identifier;
                    s.Text = plain ? name : "\"" + name + "\"";
                }
                if (s.Kind == Kind.Code && segs.Count > 0 && segs[segs.Count - 1].Kind == Kind.Code)
                    segs[segs.Count - 1].Text += s.Text;
                else
                    segs.Add(s);
            }
            for (int i = 0; i < segs.Count; i++)
            {
                var s = segs[i];
                if (s.Kind != Kind.Literal)
                    continue;
                Segment before = i > 0 && segs[i - 1].Kind == Kind.Code ? segs[i - 1] : null;
                Segment after = i + 1 < segs.Count && segs[i + 1].Kind == Kind.Code ? segs[i + 1] : null;

                // N'text' -> 'text'
                if (before != null && Regex.IsMatch(before.Text, @"(^|[^A-Za-z0-9_@#$])[Nn]$"))
                    before.Text = before.Text.Substring(0, before.Text.Length - 1);

                // AS 'Alias' -> AS "Alias"
                if (before != null && Regex.IsMatch(before.Text, @"\bAS\s*$", RegexOptions.IgnoreCase))
                {
                    s.Kind = Kind.Identifier;
                    s.Text = "\"" + s.Text.Substring(1, s.Text.Length - 2).Replace("''", "'").Replace("\"", "\"\"") + "\"";
                    continue;
                }

                // + next to a string literal -> ||
                if (before != null)
                    before.Text = Regex.Replace(before.Text, @"\+(\s*)$", "||$1");
                if (after != null)
                    after.Text = Regex.Replace(after.Text, @"^(\s*)\+", "$1||");
            }

            var sb = new StringBuilder();
            foreach (var s in segs)
            {
                string text = s.Text;
                if (s.Kind == Kind.Code)
                {
                    text = Regex.Replace(text, @"\bgetdate\s*\(\s*\)", "LOCALTIMESTAMP", RegexOptions.IgnoreCase);
                    text = Regex.Replace(text, @"\bISNULL\s*\(", "COALESCE(", RegexOptions.IgnoreCase);
                    text = Regex.Replace(text, @"\bLEN\s*\(", "LENGTH(", RegexOptions.IgnoreCase);
                    text = Regex.Replace(text, @"@@IDENTITY\b|\bSCOPE_IDENTITY\s*\(\s*\)", "lastval()", RegexOptions.IgnoreCase);
                }
                sb.Append(text);
            }
            string sql = sb.ToString();
            sql = RewriteCalls(sql, @"\bdatediff\s*\(", DateDiff);
            sql = RewriteCalls(sql, @"\bconvert\s*\(", Convert);
            sql = RewriteCalls(sql, @"(?<!CAST\(\s*)\bcount\s*\(", args => "CAST(COUNT(" + string.Join(",", args) + ") AS int)");
            sql = RewriteTop(sql);
            return sql;
        }

        static string DateDiff(List<string> args)
        {
            if (args.Count != 3 || !Regex.IsMatch(args[0].Trim(), @"^(d|dd|day)$", RegexOptions.IgnoreCase))
                return null;
            return "((" + args[2].Trim() + ")::date - (" + args[1].Trim() + ")::date)";
        }

        static readonly Dictionary<string, string> ConvertStyles = new Dictionary<string, string>
        {
            ["101"] = "MM/DD/YYYY", ["103"] = "DD/MM/YYYY", ["108"] = "HH24:MI:SS", ["110"] = "MM-DD-YYYY",
            ["111"] = "YYYY/MM/DD", ["112"] = "YYYYMMDD", ["120"] = "YYYY-MM-DD HH24:MI:SS", ["121"] = "YYYY-MM-DD HH24:MI:SS.MS",
        };

        static string Convert(List<string> args)
        {
            if (args.Count < 2 || args.Count > 3)
                return null;
            string type = args[0].Trim();
            bool toText = Regex.IsMatch(type, @"^n?(var)?char\b", RegexOptions.IgnoreCase);
            if (args.Count == 3 && toText && ConvertStyles.TryGetValue(args[2].Trim(), out string format))
                return "to_char(" + args[1].Trim() + ", '" + format + "')";
            type = Regex.Replace(type, @"^n(?=(var)?char)", "", RegexOptions.IgnoreCase);
            type = Regex.Replace(type, @"^(datetime|smalldatetime|datetime2)$", "timestamp", RegexOptions.IgnoreCase);
            type = Regex.Replace(type, @"\(\s*max\s*\)", "", RegexOptions.IgnoreCase);
            return "CAST(" + args[1].Trim() + " AS " + type + ")";
        }

        /// <summary>True at each position of sql that is code (not in a literal, identifier or comment).</summary>
        static bool[] CodeMask(string sql)
        {
            var mask = new bool[sql.Length + 1];
            int pos = 0;
            foreach (var s in Scan(sql))
            {
                for (int k = 0; k < s.Text.Length; k++)
                    mask[pos + k] = s.Kind == Kind.Code;
                pos += s.Text.Length;
            }
            mask[sql.Length] = true;
            return mask;
        }

        /// <summary>Rewrites each call name(args...) outside literals; rewrite returns null to keep a call as it is.</summary>
        static string RewriteCalls(string sql, string pattern, System.Func<List<string>, string> rewrite)
        {
            int from = 0;
            while (true)
            {
                var mask = CodeMask(sql);
                var m = new Regex(pattern, RegexOptions.IgnoreCase).Match(sql, from);
                while (m.Success && !mask[m.Index])
                    m = m.NextMatch();
                if (!m.Success)
                    return sql;
                var args = new List<string>();
                int depth = 0, start = m.Index + m.Length, i = start;
                for (; i < sql.Length; i++)
                {
                    if (!mask[i])
                        continue;
                    char c = sql[i];
                    if (c == '(')
                        depth++;
                    else if (c == ')' && depth-- == 0)
                        break;
                    else if (c == ',' && depth == 0)
                    {
                        args.Add(sql.Substring(start, i - start));
                        start = i + 1;
                    }
                }
                if (i >= sql.Length)
                    return sql;
                args.Add(sql.Substring(start, i - start));
                string replacement = rewrite(args);
                if (replacement == null)
                {
                    from = m.Index + m.Length;
                    continue;
                }
                sql = sql.Substring(0, m.Index) + replacement + sql.Substring(i + 1);
                from = m.Index;
            }
        }

        /// <summary>SELECT [DISTINCT] TOP n ... -> SELECT [DISTINCT] ... LIMIT n, closing the query TOP is in.</summary>
        static string RewriteTop(string sql)
        {
            var top = new Regex(@"(\bSELECT\s+(DISTINCT\s+)?)TOP\s*(\(\s*(\d+)\s*\)|(\d+))\s*", RegexOptions.IgnoreCase);
            while (true)
            {
                var mask = CodeMask(sql);
                var m = top.Match(sql);
                while (m.Success && !mask[m.Index])
                    m = m.NextMatch();
                if (!m.Success)
                    return sql;
                string n = m.Groups[4].Success ? m.Groups[4].Value : m.Groups[5].Value;
                int depth = 0, i = m.Index + m.Length;
                for (; i < sql.Length; i++)
                {
                    if (!mask[i])
                        continue;
                    if (sql[i] == '(')
                        depth++;
                    else if (sql[i] == ')' && depth-- == 0)
                        break;
                }
                string limit = "\nLIMIT " + n + (i < sql.Length ? "\n" : "");
                sql = sql.Substring(0, i) + limit + sql.Substring(i);
                sql = sql.Substring(0, m.Index) + m.Groups[1].Value + sql.Substring(m.Index + m.Length);
            }
        }

        /// <summary>
        /// The spelling of a result column name as the statement writes it: PostgreSQL folds unquoted
        /// names to lower case, so a lower-case name is looked up among the statement's identifiers.
        /// </summary>
        public static string OriginalCase(string pgName, Dictionary<string, string> identifiers)
        {
            if (pgName == "?column?")
                return "";
            if (pgName != pgName.ToLowerInvariant())
                return pgName;
            return identifiers.TryGetValue(pgName, out string original) ? original : pgName;
        }

        /// <summary>Identifiers written in the statement (outside literals), keyed by their lower-case form.</summary>
        public static Dictionary<string, string> Identifiers(string tsql)
        {
            var map = new Dictionary<string, string>();
            foreach (var s in Scan(tsql))
            {
                if (s.Kind == Kind.Literal || s.Kind == Kind.Comment)
                    continue;
                // (a [bracketed] or "quoted" name counts as written, without its brackets or quotes)
                foreach (Match m in Regex.Matches(s.Text, @"[A-Za-z_][A-Za-z0-9_]*"))
                    if (!map.ContainsKey(m.Value.ToLowerInvariant()))
                        map[m.Value.ToLowerInvariant()] = m.Value;
            }
            return map;
        }
    }
}
