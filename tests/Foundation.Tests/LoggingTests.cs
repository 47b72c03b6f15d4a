using System;
using System.Configuration;
using System.IO;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;
using Xunit;

namespace Foundation.Tests
{
    public class LoggingTests
    {
        private class Source : IConfigurationSource
        {
            public LoggingSettings Settings;
            public ConfigurationSection GetSection(string sectionName)
            {
                return sectionName == LoggingSettings.SectionName ? Settings : null;
            }
        }

        [Fact]
        public void LoggerWritesNothingUntilSetThenOneStampedLinePerMessage()
        {
            // The clients write without ever setting a writer: that must not throw.
            Logger.Write("before any writer");

            Assert.Throws<ConfigurationErrorsException>(() => new LogWriterFactory(new Source()).Create());

            string file = Path.Combine(Path.GetTempPath(), "entlib-" + Guid.NewGuid().ToString("N"), "server.log");
            Logger.SetLogWriter(new LogWriterFactory(new Source { Settings = new LoggingSettings { FileName = file } }).Create(), true);
            Logger.Write("first");
            Logger.Write("second");

            string[] lines = File.ReadAllLines(file);
            Assert.Equal(2, lines.Length);
            Assert.Matches(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}\.\d{3} first$", lines[0]);
            Assert.EndsWith(" second", lines[1]);
            Assert.Throws<InvalidOperationException>(() => Logger.SetLogWriter(new LogWriter(file), true));
            Directory.Delete(Path.GetDirectoryName(file), true);
        }
    }
}
