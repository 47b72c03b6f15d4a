using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrariZa;
using BrariZa.SmsLogs;
using DaldaTra.SmsLogs;
using Microsoft.Win32;
using TFModemLibrary;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gateway.Tests
{
    // Each test runs ModemServer with one GSM modem stand-in, on a new catalog of the SQL Server
    // stand-in and a registry of the test's own (MONO_REGISTRY_PATH).
    public class GatewayTests : IDisposable
    {
        private static readonly string inbox = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestInbox");
        private readonly GsmModem.Modem modem = new GsmModem.Modem(null, inbox);
        private readonly ModemServer server = new ModemServer();
        private readonly List<string> errors = new List<string>();
        private readonly RegistryKey settings;

        static GatewayTests()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestRegistry"));
        }

        public GatewayTests()
        {
            foreach (FieldInfo field in typeof(DxUtil).GetFields(BindingFlags.Public | BindingFlags.Static))
                if (ConfigurationManager.AppSettings[field.Name] != null)
                    field.SetValue(null, ConfigurationManager.AppSettings[field.Name]);
            File.Delete(SqlServer.StandIn.SqlServerConnection.CatalogFile(DxUtil.CoreServer, DxUtil.CoreCatalog));
            Registry.LocalMachine.DeleteSubKeyTree(ModemServer.RegistryKeyName, false);
            settings = Registry.LocalMachine.CreateSubKey(ModemServer.RegistryKeyName);
            settings.SetValue("gateways", "GW1");
            settings.SetValue("comports", modem.PortName);
            settings.SetValue("hppolltime", "1");
            settings.SetValue("lpqpolltime", "1");
            settings.SetValue("smstransmissionwaittime", "0");
            server.EvtError += e => errors.Add((string)e);
        }

        public void Dispose()
        {
            server.StopServer();
            modem.Dispose();
        }

        private void RunUntil(Func<bool> done, Action started = null)
        {
            server.StartServer();
            started?.Invoke();
            for (int i = 0; i < 600 && !done(); i++)
                Thread.Sleep(100);
            server.StopServer();
        }

        [Fact]
        public void QueuedSmsGoOutHighBeforeLowFilteredAndAreMarked()
        {
            settings.SetValue("gsmcharacters", "abcdefghijklmnopqrstuvwxyz ");
            DxSmsSentLog log = new DxSmsSentLog();
            log.QueueSMS("+923001111111", "low one!", null, null, "LOW", "test", null);
            log.QueueSMS("+923002222222", "high one", null, null, "HIGH", "test", null);
            log.QueueSMS("not-a-number", "high two", null, null, "HIGH", "test", null);

            RunUntil(() => log.GetSMS("%", "QUEUED", "%").Length == 0);

            Assert.Equal(new[] { "+923002222222 high one", "+923001111111 low one" }, modem.Sent.Select(s => s[0] + " " + s[1]));
            SMS[] all = log.GetSMS("%", "%", "%");
            Assert.Equal(new[] { "SENT", "SENT", "FAILED" }, new[] { "low one!", "high one", "high two" }.Select(m => all.Single(s => s.Message == m).Status));
            Assert.All(all, s => Assert.Equal("GW1", s.Gateway));
            Assert.Contains(errors, e => e.Contains("not-a-number"));
        }

        [Theory]
        [InlineData("yes")]
        [InlineData("no")]
        public void ReceivedSmsIsLogged(string useBuffer)
        {
            settings.SetValue("usebuffer", useBuffer);
            DxSmsRecievedLog log = new DxSmsRecievedLog();
            DateTime from = DateTime.UtcNow.AddMinutes(-1);

            RunUntil(() => log.GetRecievedSMS(from, DateTime.UtcNow.AddMinutes(1)).Length > 0, () => File.WriteAllText(Path.Combine(inbox, "sms"), "+923339990000\nHello\ngateway"));

            SMS sms = Assert.Single(log.GetRecievedSMS(from, DateTime.UtcNow.AddMinutes(1)));
            Assert.Equal(new[] { "+923339990000", "Hello\ngateway", "GW1" }, new[] { sms.CellNo, sms.Message, sms.Gateway });
        }

        [Fact]
        public void TalroTorSavesItsSettingsAndReadsThemBack()
        {
            using (TalroTor.FrmApplication application = new TalroTor.FrmApplication())
            using (TalroTor.FrmSettings form = new TalroTor.FrmSettings(new TalroTor.Settings { Gateways = "GW1,GW2", EnableHandshake = true, UseBuffer = false, HPQueuePollTime = 3, StartupScript = "ATE0\r\nAT+CSCS=\"GSM\"" }))
            {
                form.Show(application);
                ((Button)form.AcceptButton).PerformClick();

                TalroTor.Settings read = (TalroTor.Settings)typeof(TalroTor.FrmApplication).GetMethod("LoadConfigurationsFromRegistry", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(application, null);
                Assert.Equal(new object[] { "GW1,GW2", true, false, 3, "ATE0\r\nAT+CSCS=\"GSM\"" }, new object[] { read.Gateways, read.EnableHandshake, read.UseBuffer, read.HPQueuePollTime, read.StartupScript });
            }
        }
    }
}
