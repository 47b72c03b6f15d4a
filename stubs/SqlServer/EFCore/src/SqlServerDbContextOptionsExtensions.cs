// Stands in for EF Core's SQL Server provider (Microsoft.EntityFrameworkCore.SqlServer): UseSqlServer hands the
// context on to the SQLite provider, on the catalog file that the SQL Server stand-in of the net48 side
// (stubs/SqlServer/Data) uses for the same server and catalog: <data folder>/<Server>/<Catalog>.db. The data
// folder is "sqlServerStandIn:dataFolder" of appsettings.json (default: the user's local application data
// folder, SqlServerStandIn), as the net48 side reads it from its appSettings.
using System;
using System.Data.SqlClient;
using System.IO;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;

namespace Microsoft.EntityFrameworkCore
{
    public static class SqlServerDbContextOptionsExtensions
    {
        private static readonly string DataFolder = new ConfigurationBuilder()
            .SetBasePath(Directory.GetCurrentDirectory())
            .AddJsonFile("appsettings.json", optional: true)
            .Build()["sqlServerStandIn:dataFolder"];

        public static DbContextOptionsBuilder UseSqlServer(this DbContextOptionsBuilder optionsBuilder, string connectionString)
        {
            SqlConnectionStringBuilder conn = new SqlConnectionStringBuilder(connectionString);
            string folder = string.IsNullOrEmpty(DataFolder)
                ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SqlServerStandIn")
                : DataFolder;
            string server = conn.DataSource;
            foreach (char c in Path.GetInvalidFileNameChars())
                server = server.Replace(c, '_');
            SqliteConnectionStringBuilder file = new SqliteConnectionStringBuilder();
            file.DataSource = Path.Combine(folder, server.Replace('\\', '_').Replace(':', '_'), conn.InitialCatalog + ".db");
            return optionsBuilder.UseSqlite(file.ToString());
        }
    }
}
