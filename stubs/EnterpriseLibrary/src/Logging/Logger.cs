// Stands in for Enterprise Library's Logging Logger facade: the process-wide LogWriter that
// Logger.Write hands messages to. Before SetLogWriter, Write does nothing (the clients write
// without ever setting a writer).
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public static class Logger
    {
        private static volatile LogWriter writer;
        private static readonly object sync = new object();

        /// <summary>
        /// With throwIfSet, a second call throws InvalidOperationException; otherwise it replaces
        /// the writer.
        /// </summary>
        public static void SetLogWriter(LogWriter logWriter, bool throwIfSet = true)
        {
            lock (sync)
            {
                if (writer != null && throwIfSet)
                    throw new InvalidOperationException("The log writer is already set.");
                writer = logWriter;
            }
        }

        public static void Write(object message)
        {
            LogWriter current = writer;
            if (current != null)
                current.Write(message);
        }
    }
}
