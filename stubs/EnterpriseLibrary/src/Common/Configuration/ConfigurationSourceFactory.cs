// Stands in for Enterprise Library's Common.Configuration ConfigurationSourceFactory: Create() gives
// the program's own configuration file (X.exe.config) as the configuration source.
using System.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    public static class ConfigurationSourceFactory
    {
        public static IConfigurationSource Create()
        {
            return new SystemConfigurationSource();
        }
    }

    /// <summary>
    /// Reads sections from the configuration file of the current application domain.
    /// </summary>
    public class SystemConfigurationSource : IConfigurationSource
    {
        public ConfigurationSection GetSection(string sectionName)
        {
            return ConfigurationManager.GetSection(sectionName) as ConfigurationSection;
        }
    }
}
