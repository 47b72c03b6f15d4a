/*
 * Runs the modem server as a console application. Main configures Enterprise Library logging,
 * prints a banner, subscribes the two static handlers to the server's message and error events,
 * and starts the server. It then reads console lines until "shutdown" is typed, and finally stops
 * the server and unsubscribes. Both handlers write a timestamped line to the console and to the
 * log.
 */
using System;
using TFModemLibrary;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;

namespace TFModemConsole
{
    public class Program
    {
        private ModemServer m_ModemServer = new ModemServer();
        public ModemServer TFModemServer
        {
            get
            {
                // Lazily creates the server if the field is null, so callers always get an
                // instance.
                if (m_ModemServer == null)
                {
                    m_ModemServer = new ModemServer();
                }
                return (m_ModemServer);
            }
        }
        public static void Main(string[] args)
        {
            LogWriter _LogWriter = new LogWriterFactory(ConfigurationSourceFactory.Create()).Create();
            // This must run before any Logger.Write call, including the startup message below;
            // true makes it throw if a writer is already set.
            Logger.SetLogWriter(_LogWriter, true);

            Console.Out.Write("EXAMPLE SYSTEMS");
            Console.Out.Write("\nDRATEREL MODEM SERVER ENTERPRISE EDITION");
            Console.Out.Write("\n--------------------------------------\n");

            Program _Program = new Program();
            Server_EvtMessage("STARTING UP DRATEREL MODEM SERVER...");
            _Program.TFModemServer.EvtMessage += new dlg_SingleParamDelegate(Server_EvtMessage);
            _Program.TFModemServer.EvtError += new dlg_SingleParamDelegate(Server_EvtError);
            _Program.TFModemServer.StartServer();
            try
            {
                string _Str = "";
                do
                {
                    Console.Out.Write("\nModem:");
                    _Str = Console.ReadLine();
                }
                while (!_Str.Equals("shutdown", StringComparison.OrdinalIgnoreCase));
            }
            catch (Exception _Ex)
            {
                Server_EvtError(_Ex.Message);
            }
            _Program.TFModemServer.StopServer();
            // Removal works with a new delegate because delegates to the same static method
            // compare equal.
            _Program.TFModemServer.EvtMessage -= new dlg_SingleParamDelegate(Server_EvtMessage);
            _Program.TFModemServer.EvtError -= new dlg_SingleParamDelegate(Server_EvtError);
            Server_EvtMessage("SHUTTING DOWN DRATEREL MODEM...\n\n");
        }

        private static void Server_EvtMessage(object message)
        {
            // The timestamp is year, month and day, then 24-hour time.
            string s = string.Format("{0}  MSG: {1}", DateTime.Now.ToString("yyyyMMdd HH:mm:ss"), message);
            Console.WriteLine(s);
            Logger.Write(s);
        }

        private static void Server_EvtError(object message)
        {
            string s = string.Format("{0}  ERR: {1}", DateTime.Now.ToString("yyyyMMdd HH:mm:ss"), message);
            Console.WriteLine(s);
            Logger.Write(s);
        }
    }
}
