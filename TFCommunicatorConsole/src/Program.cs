/*
 * Runs a console host for a DrateRelCommunicator whose CommunicationHandler is built from the
 * "User" and "Password" app settings. Startup brings up SignalR first, attaches status handlers to
 * three hub clients, opens the DrateRel side, and optionally starts a ping timer. A loop then
 * reads commands until "shutdown". Each status source gets its own tag; every line is timestamped,
 * echoed to the console and written through the Enterprise Library Logger. Shutdown runs in
 * reverse order: stop the ping timer, close DrateRel, detach the hub handlers, stop SignalR.
 */
using System;
using System.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using TFCommunicatorSignalr;

namespace TFCommunicatorConsole
{
    public class Program
    {
        #region[DrateRelCommunicator]

        private DrateRelCommunicator m_DrateRelCommunicator = null;
        /// <summary>
        /// Lazily creates the communicator on first access. Because creation happens only once, the
        /// status handler is subscribed exactly once, and every later access returns the same
        /// instance.
        /// </summary>
        public DrateRelCommunicator DrateRelCommunicator
        {
            get
            {
                if(m_DrateRelCommunicator == null)
                {
                    m_DrateRelCommunicator = new DrateRelCommunicator(new CommunicationHandler(ConfigurationManager.AppSettings["User"], 
                        ConfigurationManager.AppSettings["Password"]));
                    m_DrateRelCommunicator.OnStatusMessage += M_DrateRelCommunicator_OnStatusMessage;
                }
                return m_DrateRelCommunicator;
            }
        }

        #endregion[DrateRelCommunicator]

        #region[Events]

        /// <summary>
        /// Instance handler, since it is attached inside the instance property. A message "X" is
        /// printed as the timestamp followed by "  DRATEREL COMMUNICATOR: X".
        /// </summary>
        private void M_DrateRelCommunicator_OnStatusMessage(string message)
        {
            string msg = string.Format("{0}  DRATEREL COMMUNICATOR: {1}", DateTime.Now.ToString("yyyyMMdd HH:mm:ss"), message);
            Console.WriteLine(msg);
            Logger.Write(msg);
        }

        #endregion[Events]

        #region[Main]

        static void Main(string[] args)
        {
            // This must run before any status handler or LogStatusMessage calls Logger.Write.
            // Passing true makes SetLogWriter throw if a writer is already set.
            Logger.SetLogWriter(new LogWriterFactory(ConfigurationSourceFactory.Create()).Create(), true);

            Console.Out.Write("BLUEPEAK SOFTWARE");
            Console.Out.Write("\nDRATEREL COMMUNICATOR");
            Console.Out.Write("\n--------------------------------------\n");

            // The Program instance only hosts the lazy communicator. Its first use, in the SignalR
            // initialization line below, constructs it.
            var program = new Program();            
            LogStatusMessage("STARTING UP COMMUNICATOR...");

            LogStatusMessage("INITIALIZING SIGNALR COMMUNICATION...");
            //INTIALIZE SINGALR            
            program.DrateRelCommunicator.CommunicationHandler.IntializeSignalrCommunication();
            LogStatusMessage("SIGNALR COMMUNICATION OK.");

            // The hub handlers are attached only after SignalR initialization. Status messages
            // raised during that initialization therefore do not pass through them.
            program.DrateRelCommunicator.CommunicationHandler.AlertsHubClient.OnStatusMessage += AlertsHubClient_OnStatusMessage;
            program.DrateRelCommunicator.CommunicationHandler.ControlHubClient.OnStatusMessage += ControlHubClient_OnStatusMessage;
            program.DrateRelCommunicator.CommunicationHandler.LocationHubClient.OnStatusMessage += LocationHubClient_OnStatusMessage;
           
            LogStatusMessage("INITIALIZING DRATEREL COMMUNICATION...");
            //OPEN COMMUNICATION DRATEREL
            program.DrateRelCommunicator.OpenDrateRelCommunication();
            LogStatusMessage("DRATEREL COMMUNICATION OK.");
            
            //PING IF NECESSARY...
            bool pingDrateRel = false;
            // bool.Parse accepts "true" or "false" in any letter case. A value such as "yes"
            // throws FormatException, which the empty catch swallows, leaving pinging off. An
            // absent or empty setting also leaves it off.
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["CommunicatorPing"]))
                try
                {
                    pingDrateRel = bool.Parse(ConfigurationManager.AppSettings["CommunicatorPing"]);
                }
                catch { }

            if (pingDrateRel)
            {
                LogStatusMessage("STARTING PING TIMER ...");
                program.DrateRelCommunicator.StartPingTimer();
                LogStatusMessage("STARTING PING TIMER OK.");
            }

            // If the input stream ends, ReadLine returns null and the Equals call throws. That
            // exception, like any other from a command, ends the loop and falls through to the
            // normal shutdown sequence.
            try
            {
                string cmd = "";
                do                    
                {

                    Console.Out.Write("\nCommunicator:");
                    cmd = Console.ReadLine();

                    if (cmd.Equals("reset", StringComparison.OrdinalIgnoreCase))
                    {
                        // The SignalR connection is stopped and restarted before the DrateRel
                        // side is closed and reopened, the same order used at startup.
                        program.DrateRelCommunicator.CommunicationHandler.StopSignalrCommunication();
                        program.DrateRelCommunicator.CommunicationHandler.IntializeSignalrCommunication();
                        program.DrateRelCommunicator.CloseDrateRelCommunication();
                        program.DrateRelCommunicator.OpenDrateRelCommunication();
                    }
                    else if (cmd.Equals("help", StringComparison.OrdinalIgnoreCase))
                    {
                        Console.WriteLine("DRATEREL COMMUNICATOR HELP MENU");
                        Console.WriteLine("1. APPMESSAGE;MESSAGE (or AM;MESSAGE)");
                        Console.WriteLine("2. APPUSERMESSAGE;USER;MESSAGE (or AUM;USER;MESSAGE)");
                        Console.WriteLine("3. RESET");
                        Console.WriteLine("4. HELP");                        
                    }
                    else if (cmd.StartsWith("appmessage", StringComparison.OrdinalIgnoreCase) || cmd.StartsWith("am", StringComparison.OrdinalIgnoreCase))
                    {
                        var toks = cmd.Split(';');
                        if(toks.Length == 2 &&  (toks[0].Equals("appmessage", StringComparison.OrdinalIgnoreCase) || toks[0].Equals("am", StringComparison.OrdinalIgnoreCase)))
                        {
                            program.DrateRelCommunicator.CommunicationHandler.SendAppMessage(toks[1]);
                        }
                    }
                    else if (cmd.StartsWith("appusermessage", StringComparison.OrdinalIgnoreCase) || cmd.StartsWith("aum", StringComparison.OrdinalIgnoreCase))
                    {
                        var toks = cmd.Split(';');
                        if (toks.Length == 3)
                        {
                            if (toks[0].Equals("appusermessage", StringComparison.OrdinalIgnoreCase) || toks[0].Equals("aum", StringComparison.OrdinalIgnoreCase))
                            {
                                program.DrateRelCommunicator.CommunicationHandler.SendAppUserMessage(toks[1], toks[2]);
                            }
                        }
                    }
                }
                while (!cmd.Equals("shutdown", StringComparison.OrdinalIgnoreCase));
               
            }
            catch(Exception ex)
            {
                // LogStatusMessage adds its own timestamp, so this error line carries two
                // timestamps.
                LogStatusMessage(string.Format("{0}  ERR: {1}", DateTime.Now.ToString("yyyyMMdd HH:mm:ss"), ex.Message));
            }

            // The same flag used at startup guards the stop, so StopPingTimer is called only when
            // the timer was started.
            if (pingDrateRel)
            {
                LogStatusMessage("STOPING PING TIMER ...");
                program.DrateRelCommunicator.StopPingTimer();
                LogStatusMessage("STOPING PING TIMER OK.");
            }

            LogStatusMessage("CLOSING DRATEREL COMMUNICATION...");
            //CLOSE COMMUNICATION DRATEREL
            program.DrateRelCommunicator.CloseDrateRelCommunication();
            LogStatusMessage("CLOSING DRATEREL COMMUNICATION OK.");

            LogStatusMessage("CLOSING SIGNALR COMMUNICATION...");
            //CLOSE COMMUNICATION SIGNALR SERVER
            // unregister handler
            program.DrateRelCommunicator.CommunicationHandler.AlertsHubClient.OnStatusMessage -= AlertsHubClient_OnStatusMessage;
            program.DrateRelCommunicator.CommunicationHandler.ControlHubClient.OnStatusMessage -= ControlHubClient_OnStatusMessage;
            program.DrateRelCommunicator.CommunicationHandler.LocationHubClient.OnStatusMessage -= LocationHubClient_OnStatusMessage;

            program.DrateRelCommunicator.CommunicationHandler.StopSignalrCommunication();
            LogStatusMessage("CLOSING SIGNALR COMMUNICATION OK.");

            // unregister handler
            program.DrateRelCommunicator.OnStatusMessage -= program.M_DrateRelCommunicator_OnStatusMessage;
            // This final line still reaches the console and log because LogStatusMessage is static
            // and independent of the communicator.
            LogStatusMessage("COMMUNICATOR SHUT DOWN SUCCESSFULLY.\n\n");
        }

        #endregion[Main]

        #region[EventHandlers]


        /// <summary>
        /// Static, like the other hub handlers, because it is subscribed from static Main. Each
        /// handler differs only in its tag.
        /// </summary>
        private static void ControlHubClient_OnStatusMessage(string message)
        {
            string msg = string.Format("{0}  CONTROL-HUB: {1}", DateTime.Now.ToString("yyyyMMdd HH:mm:ss"), message);
            Console.WriteLine(msg);
            Logger.Write(msg);
        }

        private static void AlertsHubClient_OnStatusMessage(string message)
        {
            string msg = string.Format("{0}  ALERTS-HUB: {1}", DateTime.Now.ToString("yyyyMMdd HH:mm:ss"), message);
            Console.WriteLine(msg);
            Logger.Write(msg);
        }

        private static void LocationHubClient_OnStatusMessage(string message)
        {
            string msg = string.Format("{0}  LOCATION-HUB: {1}", DateTime.Now.ToString("yyyyMMdd HH:mm:ss"), message);
            Console.WriteLine(msg);
            Logger.Write(msg);
        }

        #endregion[EventHandlers]

        #region[Utilities]

        /// <summary>
        /// Used for Main's own progress and error lines, tagged "MSG:". It writes to both the
        /// console and the configured log writer.
        /// </summary>
        private static void LogStatusMessage(string message)
        {
            string msg = string.Format("{0}  MSG: {1}", DateTime.Now.ToString("yyyyMMdd HH:mm:ss"), message);
            Console.WriteLine(msg);
            Logger.Write(msg);
        }

        #endregion[Utilities]
    }
}
