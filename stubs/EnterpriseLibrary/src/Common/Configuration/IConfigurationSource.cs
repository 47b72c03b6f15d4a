// Stands in for Enterprise Library's Common.Configuration IConfigurationSource: where the
// application blocks read their configuration sections from.
using System.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    public interface IConfigurationSource
    {
        /// <summary>
        /// The named section, or null when the configuration has none.
        /// </summary>
        ConfigurationSection GetSection(string sectionName);
    }
}
