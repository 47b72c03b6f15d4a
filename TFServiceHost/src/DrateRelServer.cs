/*
 * Runs the core server as a Windows service. OnStart sets up Enterprise Library logging, then
 * starts the core services, the IndigoServer services and the event timer, in that order, logging
 * each step to the event log. OnStop raises a shutdown event, then stops the IndigoServer
 * services, the core services and the timer. Both methods work on one server object that the
 * Server property creates the first time it is read.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using TFCoreLibrary;

// Ref: Logging EntLib
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;

namespace TFServiceHost
{
    internal partial class DrateRelServer : ServiceBase
    {
        /// <summary>
        /// Null until the Server property is first read; afterwards it holds the one instance that
        /// every start and stop call uses.
        /// </summary>
        private TFCoreLibrary.Server m_ServerInstance;

        public Server Server 
        { 
            get
            {
                // On the first read a new Server is created. Later reads return that same object,
                // so OnStop stops what OnStart started. If OnStart never ran, OnStop gets a fresh,
                // never-started instance.
                if (m_ServerInstance == null )
                {
                    m_ServerInstance = new Server();
                }

                return m_ServerInstance;
            }
        }

        public DrateRelServer()
        {
            // Sets ServiceName to "DrateRelServer", the same name the installer registers.
            InitializeComponent();
        }

        protected override void OnStart(string[] args)
        {
            // Setup logging for the server
            Logger.SetLogWriter(new LogWriterFactory(ConfigurationSourceFactory.Create()).Create(),true);
            // This is ServiceBase.EventLog, so entries are written under this service's event
            // source.
            EventLog.WriteEntry("STARTING DRATEREL ENTERPRISE SERVER", EventLogEntryType.Information);

            // Each step catches and logs its own exception. A core services failure is rethrown so
            // the start aborts; a later failed step is logged and OnStart still returns normally.
            try
            {
                EventLog.WriteEntry("STARTING CORE SERVICES", EventLogEntryType.Information);
                Server.StartServer();
                EventLog.WriteEntry("STARTING CORE SERVICES - OK", EventLogEntryType.Information);
            }
            catch (Exception e)
            {
                EventLog.WriteEntry("STARTING CORE SERVICES - FAILED\n" + e.Message, EventLogEntryType.Error);
                // A plain throw keeps the original stack trace. The IndigoServer and timer steps
                // are never reached.
                throw;
            }

            // Runs only after the core services have started.
            try
            {
                EventLog.WriteEntry("STARTING INDIGO SERVICES", EventLogEntryType.Information);
                Server.IndigoServer.StartServices();
                EventLog.WriteEntry("STARTING INDIGO SERVICES - OK", EventLogEntryType.Information);
            }
            catch (Exception e)
            {
                // Only e.Message is logged. The stack trace and any inner exception are lost.
                EventLog.WriteEntry("STARTING INDIGO SERVICES - FAILED\n" + e.Message, EventLogEntryType.Error);
            }

            try
            {
                EventLog.WriteEntry("STARTING EVENT TIMER", EventLogEntryType.Information);
                // The timer step still runs if the IndigoServer step failed, because that failure
                // is caught above.
                Server.StartServerTimer();
                EventLog.WriteEntry("STARTING EVENT TIMER - OK", EventLogEntryType.Information);
            }
            catch (Exception e)
            {
                EventLog.WriteEntry("STARTING EVENT TIMER - FAILED\n" + e.Message, EventLogEntryType.Error);
            }
        }

        protected override void OnStop()
        {
            EventLog.WriteEntry("SHUTTING DOWN DRATEREL ENTERPRISE SERVER", EventLogEntryType.Information);

            // This call is outside every try block. If it throws, none of the stop steps below
            // run.
            Server.FireShuttingDownEvent();

            try
            {
                EventLog.WriteEntry("STOPPING INDIGO SERVICES", EventLogEntryType.Information);
                // The IndigoServer services are stopped before the core services, the reverse of
                // their start order. The timer is stopped last.
                Server.IndigoServer.StopServices();
                EventLog.WriteEntry("STOPPING INDIGO SERVICES - OK", EventLogEntryType.Information);
            }
            catch (Exception e)
            {
                EventLog.WriteEntry("STOPPING INDIGO SERVICES - FAILED\n" + e.Message, EventLogEntryType.Error);
            }

            try
            {
                EventLog.WriteEntry("STOPPING CORE SERVICES", EventLogEntryType.Information);
                Server.StopServer();
                EventLog.WriteEntry("STOPPING CORE SERVICES - OK", EventLogEntryType.Information);
            }
            catch (Exception e)
            {
                EventLog.WriteEntry("STOPPING CORE SERVICES - FAILED\n" + e.Message, EventLogEntryType.Error);
            }

            try
            {
                EventLog.WriteEntry("STOPPING EVENT TIMER", EventLogEntryType.Information);
                Server.StopServerTimer();
                EventLog.WriteEntry("STOPPING EVENT TIMER - OK", EventLogEntryType.Information);
            }
            catch (Exception e)
            {
                EventLog.WriteEntry("STOPPING EVENT TIMER - FAILED\n" + e.Message, EventLogEntryType.Error);
            }
        }
    }
}
