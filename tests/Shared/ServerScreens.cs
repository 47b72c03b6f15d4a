using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrariZa;
using Microsoft.Practices.EnterpriseLibrary.Data;
using TFCoreLibrary;
using ValteTra;
using Timer = System.Windows.Forms.Timer;

namespace Shared
{
    /// <summary>
    /// Screens against the real server (TFCoreLibrary.Server hosting the BrariZa services, on the
    /// ports of the test project's App.config) on a new catalog of the SQL Server stand-in; the
    /// message boxes' texts are gathered in messages. Linked into the test projects that use it.
    /// </summary>
    public abstract class ServerScreens : IDisposable
    {
        private readonly string catalog;
        private readonly Server server = new Server();
        protected readonly List<string> messages = new List<string>();
        private readonly Timer boxCloser = new Timer { Interval = 100 };
        private volatile bool disposed;

        protected ServerScreens(string catalogPrefix)
        {
            catalog = catalogPrefix + Guid.NewGuid().ToString("N");
            server.StartServer();
            DxUtil.CoreCatalog = catalog;
            // The services are opened on a thread of their own: opened here they would run on this
            // thread's forms message loop, and Mono's ServiceHost.Open leaves an ambient
            // transaction on the opening thread, which would swallow this test's own SQL.
            Thread opener = new Thread(() => server.IndigoServer.StartServices());
            opener.Start();
            opener.Join();
            Util.ClientSettings = new Settings { IP = "127.0.0.1", Port = Convert.ToInt32(ConfigurationManager.AppSettings["ServerPort"]), HubsPort = Convert.ToInt32(ConfigurationManager.AppSettings["HubsPort"]) };
            // Mono's net.tcp streamed channels fail on their second call ("Preamble Ack Record is
            // expected"), and the forms make several calls per channel: both ends use Buffered.
            ((System.ServiceModel.NetTcpBinding)Util.GetTCPBinding()).TransferMode = System.ServiceModel.TransferMode.Buffered;
            // Message boxes are read and closed as they come up.
            boxCloser.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            boxCloser.Start();
            // Mono's net.tcp listener can miss the wake-up for a connection that comes in just as it
            // starts to wait, and serves it only when the next connection arrives: a form alone
            // with the server would wait for ever. A channel opened and closed every half second
            // is that next connection.
            new Thread(() =>
            {
                while (!disposed)
                {
                    try
                    {
                        var knock = (System.ServiceModel.ICommunicationObject)Util.MembersFactory.CreateChannel();
                        knock.Open();
                        knock.Close();
                    }
                    catch (Exception) { }
                    Thread.Sleep(500);
                }
            }) { IsBackground = true }.Start();
        }

        public virtual void Dispose()
        {
            boxCloser.Stop();
            disposed = true;
            server.StopServer();
            server.IndigoServer.StopServices();
            string folder = Path.GetDirectoryName(SqlServer.StandIn.SqlServerConnection.CatalogFile(DxUtil.CoreServer, catalog));
            foreach (string f in Directory.Exists(folder) ? Directory.GetFiles(folder, catalog + ".db*") : new string[0])
                File.Delete(f);
        }

        protected static object Sql(string sql)
        {
            // Mono's client channels leave an ambient transaction on this thread; the test's own
            // SQL stays out of it.
            using (new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Suppress))
            {
                Database db = DxUtil.GetCoreDatabase();
                var cmd = db.GetSqlStringCommand(sql);
                try { return db.ExecuteScalar(cmd); }
                finally { cmd.Connection.Close(); }
            }
        }

        protected static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        protected static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        protected static void Click(Form form, string button)
        {
            Find<Button>(form, button).PerformClick();
            Pump(() => true);
        }

        protected static void Type(Form form, params string[] nameValues)
        {
            for (int i = 0; i < nameValues.Length; i += 2)
                Find<TextBox>(form, nameValues[i]).Text = nameValues[i + 1];
        }
    }
}
