/*
 * Runs a modem server as a Windows service and routes its message and error events into Enterprise
 * Library logging, with start and stop milestones also written to the service's event log. OnStart
 * sets up the logger, subscribes the two handlers and then starts the server. OnStop stops it and
 * then unsubscribes. Exceptions from starting or stopping are caught and written to the event log
 * rather than rethrown.
 */
using System;
using System.ServiceProcess;
using TFModemLibrary;

using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace TorriZa
{
    internal partial class DrateRelGateway : ServiceBase
    {
        private ModemServer m_Server = new TFModemLibrary.ModemServer();
        public TFModemLibrary.ModemServer Server
        {
            get
            {
                // The field is initialized at construction, so this branch only runs if the field
                // is later set to null.
                if (m_Server == null)
                {
                    m_Server = new TFModemLibrary.ModemServer();
                }

                return m_Server;
            }
        }

        public DrateRelGateway()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The log writer must be set before the first Logger.Write, which happens at the first
        /// Server_EvtMessage call below.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            // Configure and set logger active
            Logger.SetLogWriter(new LogWriterFactory(ConfigurationSourceFactory.Create()).Create(), true);
 
            try
            {
                // The handlers are subscribed before StartServer so that events raised during
                // startup are logged.
                Server.EvtMessage += new dlg_SingleParamDelegate(Server_EvtMessage);
                Server.EvtError += new dlg_SingleParamDelegate(Server_EvtError);

                Server_EvtMessage("STARTING UP DRATEREL MODEM SERVER...");
                EventLog.WriteEntry("STARTING UP DRATEREL MODEM SERVER...", System.Diagnostics.EventLogEntryType.Information);
                Server.StartServer();
                Server_EvtMessage("DRATEREL MODEM SERVER STARTED.");
                EventLog.WriteEntry("DRATEREL MODEM SERVER STARTED.", System.Diagnostics.EventLogEntryType.Information);
            }
            catch (Exception ex)
            {
                // Because the exception is not rethrown, OnStart returns normally to the service
                // controller.
                EventLog.WriteEntry(string.Format("FAILED TO START DRATEREL MODEM SERVER. {0}", ex.Message));
            }
        }

        protected override void OnStop()
        {
            try
            {
                Server_EvtMessage("SHUTTING DOWN DRATEREL MODEM SERVER...");
                EventLog.WriteEntry("SHUTTING DOWN DRATEREL MODEM SERVER...", System.Diagnostics.EventLogEntryType.Information);
                Server.StopServer();
                Server_EvtMessage("DRATEREL MODEM SERVER IS DOWN");
                EventLog.WriteEntry("DRATEREL MODEM SERVER IS DOWN", System.Diagnostics.EventLogEntryType.Information);
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(string.Format("FAILED TO STOP DRATEREL MODEM SERVER. {0}", ex.Message));
            }
            finally
            {
                // This runs in finally, so both handlers are removed even if StopServer throws.
                Server.EvtMessage -= new dlg_SingleParamDelegate(Server_EvtMessage);
                Server.EvtError -= new dlg_SingleParamDelegate(Server_EvtError);
            }
        }

        void Server_EvtMessage(object message)
        {
            try { 
			// The "h" specifier gives a 12-hour hour with no AM/PM marker. Logging failures go to
			// the event log instead of escaping.
			Logger.Write(String.Format("{0}  MSG: {1}", DateTime.Now.ToString("yyyyMMdd h:mm:ss"), message));
			} catch (Exception ex) { EventLog.WriteEntry(ex.Message, System.Diagnostics.EventLogEntryType.Error); }
        }

        void Server_EvtError(object message)
        {
            try {
			Logger.Write(String.Format("{0}  ERR: {1}", DateTime.Now.ToString("yyyyMMdd h:mm:ss"), message));
			} catch (Exception ex) { EventLog.WriteEntry(ex.Message, System.Diagnostics.EventLogEntryType.Error); }
        }
    }
}
