using System;
using System.Collections.Concurrent;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using Microsoft.AspNetCore.SignalR.Client;
using SqlServer.StandIn;
using Xunit;

namespace Communicator.Tests
{
    /// <summary>
    /// The web app (005, as built) on a free port of 127.0.0.1, over a new catalog of the SQL Server
    /// stand-in holding the web accounts "DrateRelGPS" (the communicator) and "alice", password "secret".
    /// </summary>
    public class WebAppFixture : IDisposable
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "communicator-" + Guid.NewGuid().ToString("N"));
        public readonly string Server = "comm-" + Guid.NewGuid().ToString("N");
        public readonly int Port;
        private readonly Process web;

        public WebAppFixture()
        {
            using (DbConnection connection = SqlServerFactory.Instance.CreateConnection())
            {
                connection.ConnectionString = "Server=" + Server + ";Database=DrateRel;User Id=tfadmin;Password=TfAdmin#2026;";
                connection.Open();
                DbCommand customer = connection.CreateCommand();
                customer.CommandText = "INSERT INTO Customers (BranchID, NIC, FirstName, LastName, RegisteredOn, RegisteredBy, UID) VALUES ('B', 'N', 'Al', 'Ice', GETUTCDATE(), 'test', NEWID());";
                customer.ExecuteNonQuery();
                foreach (string webID in new[] { "DrateRelGPS", "alice" })
                {
                    DbCommand insert = connection.CreateCommand();
                    insert.CommandText = "INSERT INTO WebAccounts (WebID, WebPassword, CustomerID, WebAccType, Enabled, CreatedOn, CreatedBy, UID) VALUES (@WebID, 'secret', 1, 'Express', 1, GETUTCDATE(), 'test', NEWID());";
                    DbParameter parameter = insert.CreateParameter();
                    parameter.ParameterName = "@WebID";
                    parameter.Value = webID;
                    insert.Parameters.Add(parameter);
                    insert.ExecuteNonQuery();
                }
            }

            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            Directory.CreateDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, "appsettings.json"), "{ \"sqlServerStandIn\": { \"dataFolder\": " + Json(Path.GetDirectoryName(Path.GetDirectoryName(SqlServerConnection.CatalogFile(Server, "DrateRel"))))
                + " }, \"DataRepoBaseFactory\": { \"ServerPath\": " + Json(Server) + ", \"ServerCatalog\": \"DrateRel\", \"ServerCatalogHistory\": \"DrateRelHistory\", \"ServerUserID\": \"tfadmin\", \"ServerPassword\": \"TfAdmin#2026\" } }");
            web = Process.Start(new ProcessStartInfo("dotnet", "\"" + Path.Combine(Root, "ElnoRaCore/bin/Debug/ElnoRaCore.dll") + "\" --urls http://127.0.0.1:" + Port) { WorkingDirectory = Folder, UseShellExecute = false, RedirectStandardOutput = true });
            web.BeginOutputReadLine();
            for (int i = 0; i < 300; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", Port))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        private static string Json(string text)
        {
            return "\"" + text.Replace("\\", "\\\\") + "\"";
        }

        public void Dispose()
        {
            web.Kill();
            web.WaitForExit();
            Directory.Delete(Folder, true);
            Directory.Delete(Path.GetDirectoryName(SqlServerConnection.CatalogFile(Server, "DrateRel")), true);
        }
    }

    public class CommunicatorTests : IClassFixture<WebAppFixture>
    {
        private readonly WebAppFixture app;
        private readonly BlockingCollection<string> output = new BlockingCollection<string>();

        public CommunicatorTests(WebAppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// TFCommunicatorConsole.exe as built, with its config pointed at the test's web app.
        /// </summary>
        private Process StartCommunicator(string password)
        {
            string folder = Path.Combine(app.Folder, "communicator-" + password);
            Directory.CreateDirectory(folder);
            foreach (string file in Directory.GetFiles(Path.Combine(WebAppFixture.Root, "TFCommunicatorConsole/bin/Debug")))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            string config = Path.Combine(folder, "TFCommunicatorConsole.exe.config");
            XmlDocument xml = new XmlDocument();
            xml.Load(config);
            ((XmlElement)xml.SelectSingleNode("//appSettings/add[@key='Port']")).SetAttribute("value", app.Port.ToString());
            ((XmlElement)xml.SelectSingleNode("//appSettings/add[@key='Password']")).SetAttribute("value", password);
            xml.Save(config);

            Process communicator = Process.Start(new ProcessStartInfo("mono", "TFCommunicatorConsole.exe") { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            communicator.OutputDataReceived += (sender, e) => { if (e.Data != null) output.Add(e.Data); };
            communicator.BeginOutputReadLine();
            return communicator;
        }

        private string WaitFor(string text)
        {
            string line;
            while (output.TryTake(out line, 20000))
            {
                if (line.Contains(text))
                    return line;
            }
            throw new TimeoutException("No output line with " + text);
        }

        private static string Take(BlockingCollection<string> received)
        {
            string item;
            Assert.True(received.TryTake(out item, 20000));
            return item;
        }

        [Fact]
        public void ConsoleCommandsReachAWebUser()
        {
            BlockingCollection<string> received = new BlockingCollection<string>();
            HubConnection alice = new HubConnectionBuilder()
                .WithUrl("http://127.0.0.1:" + app.Port + "/GPSAlertsHub", options => options.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("alice:secret"))))
                .Build();
            alice.On<string, string>("CenterMessage", (receiver, message) => received.Add(message));
            alice.StartAsync().Wait();
            Process communicator = StartCommunicator("secret");
            try
            {
                WaitFor("AlertsHub Connected");
                communicator.StandardInput.WriteLine("help");
                WaitFor("APPMESSAGE;MESSAGE");
                // The help's old form (a space) is not what the parser takes: nothing is sent.
                communicator.StandardInput.WriteLine("appmessage hello");
                communicator.StandardInput.WriteLine("appmessage;hello all");
                Assert.Equal("hello all", Take(received));
                communicator.StandardInput.WriteLine("aum;alice;hello alice");
                Assert.Equal("hello alice", Take(received));

                communicator.StandardInput.WriteLine("reset");
                WaitFor("AlertsHub Connected");
                communicator.StandardInput.WriteLine("am;after reset");
                Assert.Equal("after reset", Take(received));

                communicator.StandardInput.WriteLine("shutdown");
                WaitFor("COMMUNICATOR SHUT DOWN SUCCESSFULLY");
            }
            finally
            {
                if (!communicator.WaitForExit(10000))
                    communicator.Kill();
                alice.DisposeAsync().AsTask().Wait();
            }
        }

        [Fact]
        public void WrongPasswordIsReportedAndTheCommunicatorShutsDown()
        {
            Process communicator = StartCommunicator("wrong");
            try
            {
                Assert.Contains("401", WaitFor("AlertsHub Disconnected (Initialize Exception)"));
                communicator.StandardInput.WriteLine("shutdown");
                WaitFor("COMMUNICATOR SHUT DOWN SUCCESSFULLY");
            }
            finally
            {
                if (!communicator.WaitForExit(10000))
                    communicator.Kill();
            }
        }

        [Fact]
        public void AMessageWhileTheHubIsDownIsReportedAndTheCommunicatorGoesOn()
        {
            Process communicator = StartCommunicator("bad");
            try
            {
                WaitFor("AlertsHub Disconnected (Initialize Exception)");
                communicator.StandardInput.WriteLine("am;hello");
                WaitFor("AlertsHub App message Failed");
                communicator.StandardInput.WriteLine("shutdown");
                WaitFor("COMMUNICATOR SHUT DOWN SUCCESSFULLY");
            }
            finally
            {
                if (!communicator.WaitForExit(10000))
                    communicator.Kill();
            }
        }
    }
}
