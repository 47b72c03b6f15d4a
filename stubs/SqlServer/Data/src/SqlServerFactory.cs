// Stands in for SQL Server's ADO.NET provider (System.Data.SqlClient.SqlClientFactory): the pieces
// Enterprise Library's Database uses, running on a SQLite file through Mono.Data.Sqlite.
using System.Data.Common;

namespace SqlServer.StandIn
{
    public sealed class SqlServerFactory : DbProviderFactory
    {
        public static readonly SqlServerFactory Instance = new SqlServerFactory();

        public override DbConnection CreateConnection() { return new SqlServerConnection(); }

        public override DbCommand CreateCommand() { return new SqlServerCommand(); }

        public override DbParameter CreateParameter() { return new SqlServerParameter(); }

        public override DbDataAdapter CreateDataAdapter() { return new SqlServerDataAdapter(); }
    }

    public sealed class SqlServerDataAdapter : DbDataAdapter
    {
    }

    // Raised where SQL Server raises SqlException, e.g. a failed login on Open.
    public sealed class SqlServerException : DbException
    {
        public SqlServerException(string message) : base(message) { }
    }
}
