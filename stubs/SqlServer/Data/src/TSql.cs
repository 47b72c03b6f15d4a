// Stands in for SQL Server's T-SQL dialect: rewrites, at execution, what SQLite lacks into SQLite SQL
// (the given statements stay as written in the callers). Functions SQLite lacks are in SqlFunctions.
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServer.StandIn
{
    internal static class TSql
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        private static readonly Regex FromAt = new Regex(@"\G\sFROM\b", Options);
        private static readonly ConcurrentDictionary<string, string> Cache = new ConcurrentDictionary<string, string>();

        public static string Translate(string sql)
        {
            return Cache.GetOrAdd(sql, TranslateText);
        }

        private static string TranslateText(string sql)
        {
            List<string> literals = new List<string>();
            string s = Protect(sql, literals);
            s = Regex.Replace(s, @"\bISNULL\s*\(", "IFNULL(", Options);
            s = Regex.Replace(s, @"\b(DATEDIFF|DATEADD)\s*\(\s*([A-Za-z]+)\s*,", m => m.Groups[1].Value + "(" + Literal(literals, m.Groups[2].Value) + ",", Options);
            s = Regex.Replace(s, @"CAST\(\s*FLOOR\(\s*CAST\((.+?)\s+AS\s+FLOAT\s*\)\s*\)\s+AS\s+DATETIME\s*\)", "datetime(date($1))", Options);
            // String '+' next to a string literal is concatenation.
            s = Regex.Replace(s, @"\+(\s*)(?=\x01)", "||$1");
            s = Regex.Replace(s, @"(?<=\x02)(\s*)\+", "$1||");
            s = Regex.Replace(s, @"\bSELECT\s+\*\s+FROM\s+(?:dbo\.)?Split\(\s*(@\w+)\s*,\s*(\x01\d+\x02)\s*\)",
                m => "SELECT trim(value) FROM json_each(" + Literal(literals, "[\"") + " || replace(" + m.Groups[1].Value + ", " + m.Groups[2].Value + ", " + Literal(literals, "\",\"") + ") || " + Literal(literals, "\"]") + ")", Options);
            s = Geography(s);
            s = Top(s);
            s = SelectAliases(s);
            StringBuilder result = new StringBuilder();
            foreach (string statement in Split(s))
                result.Append(UpdateFrom(statement));
            return Restore(result.ToString(), literals);
        }

        // Replaces each string literal with \x01n\x02 so that rules see no quoted text (N'' loses its N).
        private static string Protect(string sql, List<string> literals)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < sql.Length; i++)
            {
                if (sql[i] != '\'')
                {
                    sb.Append(sql[i]);
                    continue;
                }
                int end = i + 1;
                while (end < sql.Length && !(sql[end] == '\'' && (end + 1 == sql.Length || sql[end + 1] != '\'')))
                    end += sql[end] == '\'' ? 2 : 1;
                if (sb.Length > 0 && (sb[sb.Length - 1] == 'N' || sb[sb.Length - 1] == 'n') && (sb.Length == 1 || !char.IsLetterOrDigit(sb[sb.Length - 2])))
                    sb.Length--;
                literals.Add(sql.Substring(i, System.Math.Min(end, sql.Length - 1) - i + 1));
                i = end;
                sb.Append('\x01').Append(literals.Count - 1).Append('\x02');
            }
            return sb.ToString();
        }

        private static string Literal(List<string> literals, string text)
        {
            literals.Add("'" + text.Replace("'", "''") + "'");
            return "\x01" + (literals.Count - 1) + "\x02";
        }

        private static string Restore(string s, List<string> literals)
        {
            return Regex.Replace(s, @"\x01(\d+)\x02", m => literals[int.Parse(m.Groups[1].Value)]);
        }

        // Index of the parenthesis closing the one at open.
        private static int Close(string s, int open)
        {
            int depth = 0;
            for (int i = open; i < s.Length; i++)
            {
                if (s[i] == '(') depth++;
                else if (s[i] == ')' && --depth == 0) return i;
            }
            return s.Length - 1;
        }

        // GEOGRAPHY::STGeomFromText(wkt, srid).STWithin(g) -> STWITHIN(STGEOMFROMTEXT(wkt, srid), g), and
        // column.STAsText() -> STASTEXT(column).
        private static string Geography(string s)
        {
            Match m;
            while ((m = Regex.Match(s, @"GEOGRAPHY::STGeomFromText\(", Options)).Success)
            {
                int close = Close(s, m.Index + m.Length - 1);
                string point = "STGEOMFROMTEXT(" + s.Substring(m.Index + m.Length, close - m.Index - m.Length) + ")";
                Match method = Regex.Match(s.Substring(close + 1), @"^\.(ST\w+)\(", Options);
                if (!method.Success)
                {
                    s = s.Substring(0, m.Index) + point + s.Substring(close + 1);
                    continue;
                }
                int open = close + method.Length;
                int end = Close(s, open);
                s = s.Substring(0, m.Index) + method.Groups[1].Value.ToUpperInvariant() + "(" + point + ", " + s.Substring(open + 1, end - open - 1) + ")" + s.Substring(end + 1);
            }
            return Regex.Replace(s, @"([\w\.\[\]]+)\.(STAsText|STLength)\(\)", m => m.Groups[2].Value.ToUpperInvariant() + "(" + m.Groups[1].Value + ")", Options);
        }

        // SELECT TOP n ... -> SELECT ... LIMIT n, at the end of that SELECT (its closing parenthesis or ';').
        private static string Top(string s)
        {
            Match m;
            while ((m = Regex.Match(s, @"\bSELECT\s+TOP\s+(\d+)\s+", Options)).Success)
            {
                int depth = 0, i = m.Index + m.Length;
                for (; i < s.Length; i++)
                {
                    if (s[i] == '(') depth++;
                    else if ((s[i] == ')' && depth-- == 0) || (s[i] == ';' && depth == 0)) break;
                }
                s = s.Substring(0, m.Index) + "SELECT " + s.Substring(m.Index + m.Length, i - m.Index - m.Length).TrimEnd() + " LIMIT " + m.Groups[1].Value + s.Substring(i);
            }
            return s;
        }

        // alias = expression in a select list -> expression AS alias; a qualified column gets its name as
        // alias, so that ORDER BY finds it by that name first, as in SQL Server.
        private static string SelectAliases(string s)
        {
            StringBuilder sb = new StringBuilder();
            int last = 0;
            foreach (Match m in Regex.Matches(s, @"\bSELECT\b(\s+DISTINCT\b)?", Options))
            {
                if (m.Index < last) continue;
                int start = m.Index + m.Length, depth = 0, i = start, item = start;
                sb.Append(s, last, start - last);
                for (; i <= s.Length; i++)
                {
                    bool end = i == s.Length || (depth == 0 && (s[i] == ';' || s[i] == ')' || FromAt.IsMatch(s, i)));
                    if (end || (depth == 0 && s[i] == ','))
                    {
                        string part = s.Substring(item, i - item);
                        Match alias = Regex.Match(part, @"^(\s*)(\[?\w+\]?)\s*=(?!=)\s*(.+?)(\s*)$", Options);
                        Match column = Regex.Match(part, @"^\s*\w+\.\[?(\w+)\]?(?=\s*$)", Options);
                        if (alias.Success)
                            part = alias.Groups[1].Value + alias.Groups[3].Value + " AS " + alias.Groups[2].Value + alias.Groups[4].Value;
                        else if (column.Success)
                            part = column.Value + " AS " + column.Groups[1].Value;
                        sb.Append(part);
                        if (end) break;
                        sb.Append(',');
                        item = i + 1;
                    }
                    else if (s[i] == '(') depth++;
                    else if (s[i] == ')') depth--;
                }
                last = i;
            }
            return sb.Append(s, last, s.Length - last).ToString();
        }

        // Statements of a batch, each with its ';' (string literals are protected already).
        public static IEnumerable<string> Split(string s)
        {
            int start = 0;
            for (int i = 0; i < s.Length; i++)
                if (s[i] == ';')
                {
                    yield return s.Substring(start, i - start + 1);
                    start = i + 1;
                }
            if (start < s.Length)
                yield return s.Substring(start);
        }

        // UPDATE a SET ... FROM T a, U WHERE ... -> UPDATE T AS a SET ... FROM U WHERE ...; a join on the
        // target moves its condition into the WHERE clause.
        private static string UpdateFrom(string statement)
        {
            Match m = Regex.Match(statement, @"^(\s*UPDATE\s+)\[?(\w+)\]?(\s+SET\s.*?\s)FROM\s+\[?(\w+)\]?(?:\s+(?!WHERE\b|LEFT\b|INNER\b|JOIN\b)(\w+))?\s*(.*)$", Options);
            if (!m.Success) return statement;
            string target = m.Groups[2].Value, table = m.Groups[4].Value, alias = m.Groups[5].Value, rest = m.Groups[6].Value;
            if (!target.Equals(table, System.StringComparison.OrdinalIgnoreCase) && !target.Equals(alias, System.StringComparison.OrdinalIgnoreCase))
                return statement;
            string head = m.Groups[1].Value + table + (alias.Length > 0 ? " AS " + alias : "") + m.Groups[3].Value;
            if (rest.StartsWith(","))
                return head + "FROM " + rest.Substring(1).TrimStart();
            Match join = Regex.Match(rest, @"^(?:(?:LEFT|INNER)\s+(?:OUTER\s+)?)?JOIN\s+(\w+)\s+ON\s+(\(.*?\))\s+WHERE\s+(.*)$", Options);
            if (join.Success)
                return head + "FROM " + join.Groups[1].Value + " WHERE " + join.Groups[2].Value + " AND " + join.Groups[3].Value;
            return head + rest;
        }
    }
}
