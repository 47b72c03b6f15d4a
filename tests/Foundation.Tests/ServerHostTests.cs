using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Foundation.Tests
{
    public class ServerHostTests
    {
        private static readonly string HostDir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "..", "..", "..", "..", "TFServiceHost", "bin", "Debug"));

        private static string[] EventLogMessages(string dir)
        {
            string app = Path.Combine(dir, "Application");
            if (!Directory.Exists(app))
                return new string[0];
            // Mono's local event log: one numbered file per entry, the message after the header lines.
            return Directory.GetFiles(app, "*.log")
                .OrderBy(f => int.Parse(Path.GetFileNameWithoutExtension(f)))
                .Select(f => string.Join("\n", File.ReadAllLines(f).Skip(6)).TrimEnd('\0'))
                .ToArray();
        }

        [Fact]
        public void MonoServiceStartsAndStopsTheServerLoggingEachStep()
        {
            string work = Path.Combine(Path.GetTempPath(), "tfsh-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(work);
            string events = Path.Combine(work, "eventlog"), lockFile = Path.Combine(work, "lock");
            ProcessStartInfo psi = new ProcessStartInfo("mono-service",
                string.Format("--debug -d:\"{0}\" -l:\"{1}\" TFServiceHost.exe", HostDir, lockFile))
            { UseShellExecute = false, WorkingDirectory = HostDir };
            psi.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + events;
            using (Process host = Process.Start(psi))
            {
                try
                {
                    for (int i = 0; i < 300 && !EventLogMessages(events).Any(m => m.StartsWith("STARTING EVENT TIMER -")); i++)
                        Thread.Sleep(100);
                    Assert.Equal(new[] { "STARTING DRATEREL ENTERPRISE SERVER", "STARTING CORE SERVICES", "STARTING CORE SERVICES - OK",
                        "STARTING INDIGO SERVICES", "STARTING INDIGO SERVICES - OK", "STARTING EVENT TIMER", "STARTING EVENT TIMER - OK" },
                        EventLogMessages(events));
                    Assert.True(File.Exists(Path.Combine(HostDir, "logs", "TFServiceHost.log")));

                    Process.Start("kill", File.ReadAllText(lockFile).Trim()).WaitForExit();
                    Assert.True(host.WaitForExit(30000));
                    Assert.Equal(new[] { "SHUTTING DOWN DRATEREL ENTERPRISE SERVER", "STOPPING INDIGO SERVICES", "STOPPING INDIGO SERVICES - OK",
                        "STOPPING CORE SERVICES", "STOPPING CORE SERVICES - OK", "STOPPING EVENT TIMER", "STOPPING EVENT TIMER - OK" },
                        EventLogMessages(events).Skip(7));
                }
                finally
                {
                    if (!host.HasExited)
                        host.Kill();
                    Directory.Delete(work, true);
                }
            }
        }

        [Fact]
        public void EventTimerWithoutIntervalInConfigFailsToStart()
        {
            // The test assembly's config has no ServerTimerInterval: the host then logs
            // "STARTING EVENT TIMER - FAILED" instead of running a timer with no interval.
            TFCoreLibrary.Server server = new TFCoreLibrary.Server();
            Assert.Throws<System.Configuration.ConfigurationErrorsException>(() => server.StartServerTimer());
        }
    }
}
