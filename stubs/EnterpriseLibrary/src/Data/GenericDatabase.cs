// Stands in for Enterprise Library's GenericDatabase (Data Access Application Block). As Enterprise Library
// maps providers in its dataConfiguration section, an appSettings key "dataConfiguration:<invariant name>"
// points the handed factory's provider at another registered provider (e.g. the SQL Server stand-in).
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public class GenericDatabase : Database
    {
        public GenericDatabase(string connectionString, DbProviderFactory dbProviderFactory)
            : base(connectionString, MappedFactory(dbProviderFactory))
        {
        }

        private static DbProviderFactory MappedFactory(DbProviderFactory dbProviderFactory)
        {
            string typeName = dbProviderFactory.GetType().FullName;
            foreach (DataRow row in DbProviderFactories.GetFactoryClasses().Rows)
            {
                if (((string)row["AssemblyQualifiedName"]).Split(',')[0].Trim() != typeName)
                    continue;
                string mapped = ConfigurationManager.AppSettings["dataConfiguration:" + row["InvariantName"]];
                if (!string.IsNullOrEmpty(mapped))
                    return DbProviderFactories.GetFactory(mapped);
            }
            return dbProviderFactory;
        }
    }
}
