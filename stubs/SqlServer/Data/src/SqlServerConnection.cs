// Stands in for SQL Server's SqlConnection. Server and catalog of the connection string name a SQLite
// file, <data folder>/<Server>/<Catalog>.db; the data folder is appSettings "sqlServerStandIn:dataFolder"
// (relative to the program's folder; default: SqlServerStandIn in the user's local application data
// folder, shared by the programs of this user). A catalog without tables (new, or left empty by the web
// app's SQLite provider) gets the schema
// T-SQL of the schema folder (appSettings "sqlServerStandIn:schemaFolder", default: Database beside
// this assembly). User and password must match a login of the catalog (CREATE LOGIN in the schema),
// otherwise Open fails as on SQL Server.
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace SqlServer.StandIn
{
    public sealed class SqlServerConnection : DbConnection
    {
        private static readonly object CreateLock = new object();
        private string connectionString = string.Empty;
        private string server = string.Empty;
        private string catalog = string.Empty;
        private string user = string.Empty;
        private string password = string.Empty;

        static SqlServerConnection()
        {
            SqlFunctions.Register();
        }

        internal SqliteConnection Inner { get; private set; }

        // Commands whose readers are open; closing the connection ends them.
        internal readonly System.Collections.Generic.List<SqliteCommand> Readers = new System.Collections.Generic.List<SqliteCommand>();

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? string.Empty;
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
                server = Setting(builder, "Server", "Data Source", "Address", "Addr");
                catalog = Setting(builder, "Database", "Initial Catalog");
                user = Setting(builder, "User Id", "UID", "User");
                password = Setting(builder, "Password", "PWD");
            }
        }

        private static string Setting(DbConnectionStringBuilder builder, params string[] keys)
        {
            foreach (string key in keys)
                if (builder.TryGetValue(key, out object value))
                    return Convert.ToString(value);
            return string.Empty;
        }

        public override string Database { get { return catalog; } }
        public override string DataSource { get { return server; } }
        public override string ServerVersion { get { return "11.00.0000"; } }
        public override ConnectionState State { get { return Inner == null ? ConnectionState.Closed : Inner.State; } }

        public static string CatalogFile(string server, string catalog)
        {
            string folder = ConfigurationManager.AppSettings["sqlServerStandIn:dataFolder"];
            if (string.IsNullOrEmpty(folder))
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SqlServerStandIn");
            folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
            foreach (char c in Path.GetInvalidFileNameChars())
                server = server.Replace(c, '_');
            return Path.Combine(folder, server.Replace('\\', '_').Replace(':', '_'), catalog + ".db");
        }

        public override void Open()
        {
            if (catalog.Length == 0)
                throw new SqlServerException("Cannot open a database without a catalog (Database/Initial Catalog).");
            string file = CatalogFile(server, catalog);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            SqliteConnection inner = new SqliteConnection("Data Source=" + file + ";BinaryGUID=False;Journal Mode=Wal");
            try
            {
                // A schema that fails is rolled back whole: the catalog stays without tables.
                lock (CreateLock)
                {
                    inner.Open();
                    Run(inner, "PRAGMA busy_timeout=30000;");
                    using (SqliteCommand tables = new SqliteCommand("SELECT COUNT(*) FROM sqlite_master;", inner))
                        if (Convert.ToInt64(tables.ExecuteScalar()) == 0)
                            Schema.Apply(inner);
                }
                using (SqliteCommand check = inner.CreateCommand())
                {
                    check.CommandText = "SELECT COUNT(*) FROM __Logins WHERE LoginName=@u AND Password=@p;";
                    check.Parameters.Add(new SqliteParameter("@u", user));
                    check.Parameters.Add(new SqliteParameter("@p", password));
                    if (Convert.ToInt64(check.ExecuteScalar()) == 0)
                        throw new SqlServerException(string.Format("Login failed for user '{0}'.", user));
                }
            }
            catch
            {
                inner.Dispose();
                throw;
            }
            Inner = inner;
        }

        internal static void Run(SqliteConnection connection, string sql)
        {
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        public override void Close()
        {
            foreach (SqliteCommand command in Readers)
                command.Dispose();
            Readers.Clear();
            if (Inner != null)
            {
                Inner.Dispose();
                Inner = null;
            }
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new SqlServerTransaction(this, Inner.BeginTransaction());
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlServerCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }

    public sealed class SqlServerTransaction : DbTransaction
    {
        private readonly SqlServerConnection connection;

        internal SqlServerTransaction(SqlServerConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        internal SqliteTransaction Inner { get; }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        protected override DbConnection DbConnection { get { return connection; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }
    }
}
