/*
 * Points the core entities context at SQL Server, using server, catalog and credentials from
 * DataRepoBaseFactory's static settings.
 */
using DataAccess.Core.TFERPModels;
using Microsoft.EntityFrameworkCore;
using System.Data.SqlClient;
using WindnTrees.Abstraction.Core.DataAccess.RepoFactorys;

namespace ElnoRa.Core.Data
{
    public class AppServiceCoreEntitiesContext : CoreEntities
    {

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {

            // This runs only when no provider was configured, so options passed by a caller take
            // precedence. PersistSecurityInfo keeps the password in the connection string after
            // the connection opens.
            if (!optionsBuilder.IsConfigured)
            {
                SqlConnectionStringBuilder conn = new SqlConnectionStringBuilder();
                conn.DataSource = DataRepoBaseFactory.ServerPath;
                conn.InitialCatalog = DataRepoBaseFactory.ServerCatalog;
                conn.Password = DataRepoBaseFactory.ServerPassword;
                conn.UserID = DataRepoBaseFactory.ServerUserID;
                conn.PersistSecurityInfo = true;
                optionsBuilder.UseSqlServer(conn.ToString());
            }

           
        }
    }
}
