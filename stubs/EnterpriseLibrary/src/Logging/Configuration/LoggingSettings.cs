// Stands in for Enterprise Library's Logging.Configuration LoggingSettings: the
// <loggingConfiguration> section, reduced to the one flat file every message goes to:
//   <configSections>
//     <section name="loggingConfiguration"
//              type="Microsoft.Practices.EnterpriseLibrary.Logging.Configuration.LoggingSettings, EnterpriseLibrary" />
//   </configSections>
//   <loggingConfiguration fileName="logs/TFServiceHost.log" />
// A relative fileName is taken from the program's folder (AppDomain base directory).
using System.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Configuration
{
    public class LoggingSettings : ConfigurationSection
    {
        public const string SectionName = "loggingConfiguration";

        [ConfigurationProperty("fileName", IsRequired = true)]
        public string FileName
        {
            get { return (string)this["fileName"]; }
            set { this["fileName"] = value; }
        }
    }
}
