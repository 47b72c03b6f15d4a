// Stands in for SQL Server's SqlCommand: translates the T-SQL at execution (TSql), binds the parameters
// to SQLite, fills the output parameter of "; SET @X=SCOPE_IDENTITY()" and runs stored procedures
// from the catalog (CREATE PROCEDURE bodies kept by Schema). A reader's command lives until its
// connection is closed, which the callers do (cmd.Connection.Close()).
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer.StandIn
{
    public sealed class SqlServerCommand : DbCommand
    {
        private static readonly Regex ScopeIdentity = new Regex(@";\s*SET\s+(@\w+)\s*=\s*SCOPE_IDENTITY\(\)\s*;?\s*$", RegexOptions.IgnoreCase);
        private readonly SqlServerParameterCollection parameters = new SqlServerParameterCollection();

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;
        protected override DbConnection DbConnection { get; set; }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        protected override DbTransaction DbTransaction { get; set; }

        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new SqlServerParameter(); }

        private SqliteCommand Build(out string identityParameter)
        {
            SqlServerConnection connection = (SqlServerConnection)Connection;
            if (connection == null || connection.Inner == null)
                throw new InvalidOperationException("The command needs an open connection.");
            string text = CommandType == CommandType.StoredProcedure ? Schema.Procedure(connection.Inner, CommandText) : CommandText;
            identityParameter = null;
            Match identity = ScopeIdentity.Match(text);
            if (identity.Success)
            {
                identityParameter = identity.Groups[1].Value;
                text = text.Substring(0, identity.Index) + ";";
            }
            SqliteCommand command = connection.Inner.CreateCommand();
            command.CommandText = TSql.Translate(text);
            command.CommandTimeout = CommandTimeout;
            if (Transaction != null)
                command.Transaction = ((SqlServerTransaction)Transaction).Inner;
            foreach (DbParameter parameter in parameters)
                if (parameter.Direction == ParameterDirection.Input || parameter.Direction == ParameterDirection.InputOutput)
                    command.Parameters.Add(Bind(parameter));
            return command;
        }

        // GUIDs go in as upper-case text and dates as 'yyyy-MM-dd HH:mm:ss.FFFFFFF' text (Mono.Data.Sqlite's
        // ISO8601 form), the forms EF Core's SQLite provider reads and writes.
        private static SqliteParameter Bind(DbParameter parameter)
        {
            object value = parameter.Value ?? DBNull.Value;
            DbType type = parameter.DbType;
            if (value is Guid || (type == DbType.Guid && value is string))
            {
                value = value.ToString().ToUpperInvariant();
                type = DbType.String;
            }
            return new SqliteParameter(parameter.ParameterName, type) { Value = value };
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand command = Build(out string identityParameter))
            {
                int rows = command.ExecuteNonQuery();
                if (identityParameter != null)
                {
                    command.CommandText = "SELECT last_insert_rowid();";
                    command.Parameters.Clear();
                    Parameters[identityParameter].Value = command.ExecuteScalar();
                }
                return rows;
            }
        }

        public override object ExecuteScalar()
        {
            using (SqliteCommand command = Build(out string identityParameter))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                object value = reader.Read() ? reader.GetValue(0) : null;
                // COUNT gives an int on SQL Server (a 64-bit integer on SQLite); callers unbox it as one.
                return value is long && reader.GetName(0).StartsWith("COUNT(", StringComparison.OrdinalIgnoreCase) ? (int)(long)value : value;
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            SqliteCommand command = Build(out string identityParameter);
            ((SqlServerConnection)Connection).Readers.Add(command);
            return command.ExecuteReader(behavior & ~CommandBehavior.CloseConnection);
        }
    }
}
