// Part of the Oracle client stand-in: rewrites the Oracle-only SQL this program sends into
// PostgreSQL. Sequences (seq.nextval), hierarchical queries (START WITH ... CONNECT BY PRIOR,
// with level, in pre-order) and (+) outer joins are rewritten; dual, nvl, decode and to_number
// come from schema.sql.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Oracle.ManagedDataAccess.Client
{
    internal static class OracleSql
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        private static readonly Regex Hierarchy = new Regex(
            @"^select\s+(?<cols>.+?)\s+from\s+(?<table>\w+)\s+(?:where\s+(?<where>.+?)\s+)?start\s+with\s+(?<start>.+?)\s+connect\s+by\s+" +
            @"(?:(?<child>\w+)\s*=\s*prior\s+(?<parent>\w+)|prior\s+(?<parent>\w+)\s*=\s*(?<child>\w+))\s*$", Options);

        internal static string Rewrite(string sql)
        {
            sql = Regex.Replace(sql, @"\b(\w+)\.nextval\b", "nextval('$1')", Options);
            Match start;
            while ((start = Regex.Match(Mask(sql), @"\bstart\s+with\b", Options)).Success)
            {
                sql = RewriteHierarchy(sql, start.Index);
            }
            return sql.Contains("(+)") ? RewriteOuterJoins(sql) : sql;
        }

        /// <summary>
        /// The text with every quoted literal blanked, so keywords and brackets are found only in
        /// the SQL itself.
        /// </summary>
        private static string Mask(string sql)
        {
            return Regex.Replace(sql, "'[^']*'", m => new string('_', m.Length));
        }

        /// <summary>
        /// Bracket depth before each character of the masked text.
        /// </summary>
        private static int[] Depths(string masked)
        {
            int[] depth = new int[masked.Length + 1];
            for (int i = 0; i < masked.Length; i++)
            {
                depth[i + 1] = depth[i] + (masked[i] == '(' ? 1 : masked[i] == ')' ? -1 : 0);
            }
            return depth;
        }

        /// <summary>
        /// Replaces the SELECT that holds the START WITH at the given place, at its own bracket
        /// depth, with a recursive query ordered by the path from its root.
        /// </summary>
        private static string RewriteHierarchy(string sql, int at)
        {
            string masked = Mask(sql);
            int[] depth = Depths(masked);
            int begin = 0;
            foreach (Match select in Regex.Matches(masked.Substring(0, at), @"\bselect\b", Options))
            {
                if (depth[select.Index] == depth[at])
                {
                    begin = select.Index;
                }
            }
            int end = at;
            while (end < sql.Length && !(masked[end] == ')' && depth[end] == depth[at]))
            {
                end++;
            }
            Match h = Hierarchy.Match(sql.Substring(begin, end - begin));
            string query = string.Format(
                "WITH RECURSIVE cb_ AS (SELECT t_.*, 1 AS level, ARRAY[t_.{2}::text] AS path_ FROM {1} t_ WHERE {3} " +
                "UNION ALL SELECT t_.*, cb_.level + 1, cb_.path_ || t_.{2}::text FROM {1} t_ JOIN cb_ ON t_.{4} = cb_.{2}) " +
                "SELECT {0} FROM cb_{5} ORDER BY path_",
                h.Groups["cols"].Value, h.Groups["table"].Value, h.Groups["parent"].Value, h.Groups["start"].Value,
                h.Groups["child"].Value, h.Groups["where"].Success ? " WHERE " + h.Groups["where"].Value : "");
            return sql.Substring(0, begin) + query + sql.Substring(end);
        }

        /// <summary>
        /// Turns each top-level "x = t.c(+)" into a LEFT JOIN of the FROM item aliased t; the
        /// other FROM items stay inner (cross) joins.
        /// </summary>
        private static string RewriteOuterJoins(string sql)
        {
            string masked = Mask(sql);
            int[] depth = Depths(masked);
            Match from = Regex.Match(masked, @"\bfrom\b", Options);
            while (depth[from.Index] != 0)
            {
                from = from.NextMatch();
            }
            Match where = Regex.Match(masked.Substring(from.Index), @"\bwhere\b", Options);
            while (depth[from.Index + where.Index] != 0)
            {
                where = where.NextMatch();
            }
            int listStart = from.Index + from.Length;
            int listEnd = from.Index + where.Index;

            Dictionary<string, List<string>> outer = new Dictionary<string, List<string>>();
            string rest = Regex.Replace(sql.Substring(listEnd), @"([\w.]+)\s*=\s*(\w+)\.(\w+)\s*\(\+\)", m =>
            {
                string alias = m.Groups[2].Value.ToLower();
                if (!outer.ContainsKey(alias))
                {
                    outer[alias] = new List<string>();
                }
                outer[alias].Add(m.Groups[1].Value + " = " + m.Groups[2].Value + "." + m.Groups[3].Value);
                return "1=1";
            });

            List<string> inner = new List<string>();
            string joins = "";
            int itemStart = listStart;
            for (int i = listStart; i <= listEnd; i++)
            {
                if (i < listEnd && !(masked[i] == ',' && depth[i] == 0))
                {
                    continue;
                }
                string item = sql.Substring(itemStart, i - itemStart).Trim();
                string alias = Regex.Match(item, @"(\w+)$").Value.ToLower();
                if (outer.ContainsKey(alias))
                {
                    joins += " LEFT JOIN " + item + " ON " + string.Join(" AND ", outer[alias]);
                }
                else
                {
                    inner.Add(item);
                }
                itemStart = i + 1;
            }
            return sql.Substring(0, listStart) + " " + string.Join(" CROSS JOIN ", inner) + joins + " " + rest;
        }
    }
}
