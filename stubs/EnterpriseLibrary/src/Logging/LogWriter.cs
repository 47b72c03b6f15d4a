// Stands in for Enterprise Library's Logging LogWriter: writes each message as one line, with a
// time stamp, to the flat file that the logging configuration names (created with the writer).
using System;
using System.Globalization;
using System.IO;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogWriter : IDisposable
    {
        private readonly string fileName;
        private readonly object sync = new object();

        public LogWriter(string fileName)
        {
            this.fileName = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));
            Directory.CreateDirectory(Path.GetDirectoryName(this.fileName));
            File.AppendAllText(this.fileName, string.Empty);
        }

        public string FileName
        {
            get { return fileName; }
        }

        public void Write(object message)
        {
            string line = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff} {1}{2}", DateTime.Now, message, Environment.NewLine);
            lock (sync)
            {
                File.AppendAllText(fileName, line);
            }
        }

        public void Dispose()
        {
        }
    }
}
