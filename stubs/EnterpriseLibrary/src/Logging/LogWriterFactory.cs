// Stands in for Enterprise Library's Logging LogWriterFactory: builds the LogWriter from the
// loggingConfiguration section of the given configuration source.
using System.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogWriterFactory
    {
        private readonly IConfigurationSource configurationSource;

        public LogWriterFactory(IConfigurationSource configurationSource)
        {
            this.configurationSource = configurationSource;
        }

        /// <summary>
        /// Throws ConfigurationErrorsException when the source has no loggingConfiguration section.
        /// </summary>
        public LogWriter Create()
        {
            LoggingSettings settings = configurationSource.GetSection(LoggingSettings.SectionName) as LoggingSettings;
            if (settings == null)
                throw new ConfigurationErrorsException("The configuration has no " + LoggingSettings.SectionName + " section.");
            return new LogWriter(settings.FileName);
        }
    }
}
