using System.IO;
using Microsoft.Extensions.Configuration;

namespace WindnTrees.Abstraction.Core.DataAccess.RepoFactorys
{
    /// <summary>
    /// The database server and catalogs the data contexts connect to, read from the
    /// "DataRepoBaseFactory" section of appsettings.json in the working directory.
    /// </summary>
    public static class DataRepoBaseFactory
    {
        public static string ServerPath { get; set; }
        public static string ServerCatalog { get; set; }
        public static string ServerCatalogHistory { get; set; }
        public static string ServerUserID { get; set; }
        public static string ServerPassword { get; set; }

        static DataRepoBaseFactory()
        {
            IConfigurationSection settings = new ConfigurationBuilder()
                .SetBasePath(Directory.GetCurrentDirectory())
                .AddJsonFile("appsettings.json", optional: true)
                .Build()
                .GetSection("DataRepoBaseFactory");

            ServerPath = settings["ServerPath"];
            ServerCatalog = settings["ServerCatalog"];
            ServerCatalogHistory = settings["ServerCatalogHistory"];
            ServerUserID = settings["ServerUserID"];
            ServerPassword = settings["ServerPassword"];
        }
    }
}
