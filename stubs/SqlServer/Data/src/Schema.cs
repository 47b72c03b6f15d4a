// Stands in for SQL Server's DDL and catalog: applies the schema T-SQL (Database/*.sql, GO batches) to a
// new catalog file. Tables get SQLite types (IDENTITY keys autoincrement, text compares case-insensitively
// as in SQL Server's default collation), rowversion columns a new value on every insert and update
// (triggers over one counter); CREATE PROCEDURE keeps its body for the command; CREATE LOGIN fills the
// stand-in's logins; CREATE FUNCTION is skipped (TSql translates the one function used, dbo.Split).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer.StandIn
{
    internal static class Schema
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        public static void Apply(SqliteConnection connection)
        {
            string folder = ConfigurationManager.AppSettings["sqlServerStandIn:schemaFolder"];
            if (string.IsNullOrEmpty(folder))
                folder = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Schema).Assembly.CodeBase).LocalPath), "Database");
            using (SqliteTransaction transaction = connection.BeginTransaction())
            {
                SqlServerConnection.Run(connection, "CREATE TABLE __RowVersion (Value INTEGER NOT NULL); INSERT INTO __RowVersion VALUES (0); " +
                    "CREATE TABLE __Procedures (Name TEXT COLLATE NOCASE PRIMARY KEY, Body TEXT); " +
                    "CREATE TABLE __Logins (LoginName TEXT COLLATE NOCASE PRIMARY KEY, Password TEXT);");
                foreach (string file in Directory.GetFiles(folder, "*.sql").OrderBy(f => f, StringComparer.Ordinal))
                    foreach (string batch in Regex.Split(File.ReadAllText(file), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                        ApplyBatch(connection, batch);
                transaction.Commit();
            }
        }

        private static void ApplyBatch(SqliteConnection connection, string batch)
        {
            batch = Regex.Replace(batch, @"^(\s*--[^\n]*\n)*\s*", "");
            if (Regex.IsMatch(batch, @"^CREATE\s+FUNCTION\b", Options))
                return;
            Match procedure = Regex.Match(batch, @"^\s*CREATE\s+PROC(?:EDURE)?\s+(?:\[?dbo\]?\.)?\[?(\w+)\]?.*?\bAS\b(.*)$", Options);
            if (procedure.Success)
            {
                Execute(connection, "INSERT INTO __Procedures (Name, Body) VALUES (@p0, @p1);", procedure.Groups[1].Value, procedure.Groups[2].Value.Trim());
                return;
            }
            foreach (string text in Statements(batch))
            {
                string statement = Regex.Replace(text, @"^(\s*--[^\n]*\n)*\s*", "");
                if (statement.Length == 0)
                    continue;
                Match login = Regex.Match(statement, @"^\s*CREATE\s+LOGIN\s+\[?(\w+)\]?\s+WITH\s+PASSWORD\s*=\s*N?'((?:[^']|'')*)'", Options);
                if (login.Success)
                    Execute(connection, "INSERT INTO __Logins (LoginName, Password) VALUES (@p0, @p1);", login.Groups[1].Value, login.Groups[2].Value.Replace("''", "'"));
                else if (Regex.IsMatch(statement, @"^\s*(CREATE\s+USER|ALTER\s+ROLE)\b", Options))
                    continue;
                else if (Regex.IsMatch(statement, @"^\s*CREATE\s+TABLE\b", Options))
                    SqlServerConnection.Run(connection, Table(statement));
                else
                    SqlServerConnection.Run(connection, TSql.Translate(statement));
            }
        }

        // Statements split at ';' outside string literals.
        private static IEnumerable<string> Statements(string batch)
        {
            bool quoted = false;
            int start = 0;
            for (int i = 0; i < batch.Length; i++)
            {
                if (batch[i] == '\'') quoted = !quoted;
                else if (batch[i] == ';' && !quoted)
                {
                    if (batch.Substring(start, i - start).Trim().Length > 0)
                        yield return batch.Substring(start, i - start + 1);
                    start = i + 1;
                }
            }
            if (batch.Substring(start).Trim().Length > 0)
                yield return batch.Substring(start);
        }

        private static string Table(string statement)
        {
            string name = Regex.Match(statement, @"CREATE\s+TABLE\s+(?:\[?dbo\]?\.)?\[?(\w+)\]?", Options).Groups[1].Value;
            List<string> versions = new List<string>();
            string s = Regex.Replace(statement, @"\[?dbo\]?\.", "", Options);
            s = Regex.Replace(s, @"\[?(\w+)\]?\s+(?:rowversion|timestamp)\b", m => { versions.Add(m.Groups[1].Value); return m.Groups[1].Value + " bigint"; }, Options);
            s = Regex.Replace(s, @"\b(?:big)?int\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)(?:\s+NOT\s+NULL)?\s+PRIMARY\s+KEY", "INTEGER PRIMARY KEY AUTOINCREMENT", Options);
            s = Regex.Replace(s, @"\(\s*max\s*\)", "", Options);
            s = Regex.Replace(s, @"\bgeography\b", "nvarchar", Options);
            s = Regex.Replace(s, @"\b(?:n?varchar|n?char|uniqueidentifier)\b(?:\s*\(\s*\d+\s*\))?", "$0 COLLATE NOCASE", Options);
            s = Regex.Replace(s, @"\b(?:NON)?CLUSTERED\b", "", Options);
            foreach (string column in versions)
                foreach (string when in new[] { "INSERT", "UPDATE" })
                    s += string.Format(" CREATE TRIGGER {0}_{1}_{2} AFTER {2} ON {0} BEGIN UPDATE __RowVersion SET Value = Value + 1; " +
                        "UPDATE {0} SET {1} = (SELECT Value FROM __RowVersion) WHERE rowid = NEW.rowid; END;", name, column, when);
            return s;
        }

        private static void Execute(SqliteConnection connection, string sql, params string[] values)
        {
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.Add(new SqliteParameter("@p" + i, values[i]));
                command.ExecuteNonQuery();
            }
        }

        public static string Procedure(SqliteConnection connection, string name)
        {
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT Body FROM __Procedures WHERE Name = @p0;";
                command.Parameters.Add(new SqliteParameter("@p0", Regex.Replace(name, @"^(\[?dbo\]?\.)", "").Trim('[', ']')));
                object body = command.ExecuteScalar();
                if (body == null)
                    throw new SqlServerException(string.Format("Could not find stored procedure '{0}'.", name));
                return (string)body;
            }
        }
    }
}
