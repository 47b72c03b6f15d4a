using System;
using System.Configuration;
using System.Diagnostics;
using System.Net;
using System.ServiceModel;
using System.Threading;

using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace TFCoreLibrary
{
    /// <summary>
    /// The server's service manager: its TCP listener (Start/Stop, with the core services), the
    /// ServerService that lists the listener's sessions (OpenHost/CloseHost, with the WCF
    /// services), a status report to the subscribers every StatusInterval, and the shutdown
    /// notice when the server fires its shutting-down event.
    /// </summary>
    public static class ServiceManager
    {
        public const string PipeAddress = "net.pipe://localhost/rtvtspipe/ServiceManager/ServerService";

        /// <summary>
        /// appSettings keys of the address the TCP listener listens on.
        /// </summary>
        public const string TCPListenerIPKey = "TCPListenerIP";
        public const string TCPListenerPortKey = "TCPListenerPort";

        public const double StatusInterval = 5000;

        public static readonly ServerService Service = new ServerService();

        private static readonly object s_Lock = new object();
        private static Server s_Server;
        private static ServiceHost s_Host;
        private static System.Timers.Timer s_StatusTimer;
        private static DateTime s_StartingTime;
        private static TimeSpan s_LastProcessorTime;
        private static DateTime s_LastStatusTime;

        public static TCPSessionListener Listener { get; private set; }

        /// <summary>
        /// Starts the TCP listener at TCPListenerIP:TCPListenerPort and the status reports, and
        /// sends the server's shutting-down event to the subscribers.
        /// </summary>
        public static void Start(Server server)
        {
            TCPSessionListener listener = new TCPSessionListener(IPAddress.Parse(ConfigurationManager.AppSettings[TCPListenerIPKey]), int.Parse(ConfigurationManager.AppSettings[TCPListenerPortKey]));
            listener.Start();
            lock (s_Lock)
            {
                Listener = listener;
                s_Server = server;
                server.EvtShuttingDown += Server_EvtShuttingDown;
                s_StartingTime = s_LastStatusTime = DateTime.Now;
                s_LastProcessorTime = Process.GetCurrentProcess().TotalProcessorTime;
                s_StatusTimer = new System.Timers.Timer(StatusInterval);
                s_StatusTimer.Elapsed += delegate { ReportStatus(); };
                s_StatusTimer.Start();
            }
            Log(string.Format("TCP listener listening at {0}:{1}.", ConfigurationManager.AppSettings[TCPListenerIPKey], ConfigurationManager.AppSettings[TCPListenerPortKey]));
        }

        public static void Stop()
        {
            lock (s_Lock)
            {
                if (s_StatusTimer != null)
                {
                    s_StatusTimer.Dispose();
                    s_StatusTimer = null;
                }
                if (s_Server != null)
                {
                    s_Server.EvtShuttingDown -= Server_EvtShuttingDown;
                    s_Server = null;
                }
                if (Listener != null)
                {
                    Listener.Stop();
                    Listener = null;
                }
            }
        }

        /// <summary>
        /// Opens the ServerService at PipeAddress (the binding of TFServiceClient's FrmTCPConnections).
        /// </summary>
        public static void OpenHost()
        {
            NetNamedPipeBinding binding = new NetNamedPipeBinding(NetNamedPipeSecurityMode.Transport);
            binding.MaxBufferSize = int.MaxValue;
            binding.MaxReceivedMessageSize = int.MaxValue;
            ServiceHost host = new ServiceHost(Service);
            host.AddServiceEndpoint(typeof(TFServerInterface.IServerInterface), binding, PipeAddress);
            host.Open();
            s_Host = host;
            Log("Service manager listening at " + PipeAddress + ".");
        }

        public static void CloseHost()
        {
            if (s_Host != null)
            {
                try { s_Host.Close(); }
                catch { s_Host.Abort(); }
                s_Host = null;
            }
        }

        private static void Server_EvtShuttingDown(object sender, EventArgs e)
        {
            Service.CallSubscribers(s => s.OnServerShutdown());
        }

        /// <summary>
        /// The process's CPU share since the last report, its threads and memory, the thread
        /// pool, and the TCP listener's packets and state. The server has no UDP or serial intake.
        /// </summary>
        private static void ReportStatus()
        {
            TCPSessionListener listener;
            int cpu;
            Process process = Process.GetCurrentProcess();
            lock (s_Lock)
            {
                listener = Listener;
                if (listener == null)
                    return;
                DateTime now = DateTime.Now;
                TimeSpan processorTime = process.TotalProcessorTime;
                cpu = (int)((processorTime - s_LastProcessorTime).TotalMilliseconds * 100 / ((now - s_LastStatusTime).TotalMilliseconds * Environment.ProcessorCount));
                s_LastProcessorTime = processorTime;
                s_LastStatusTime = now;
            }
            int workerThreads, ioThreads, maxWorkerThreads, maxIOThreads;
            ThreadPool.GetAvailableThreads(out workerThreads, out ioThreads);
            ThreadPool.GetMaxThreads(out maxWorkerThreads, out maxIOThreads);
            int processThreads = process.Threads.Count;
            long memory = process.WorkingSet64;
            long packets = listener.Packets;
            bool tcpStatus = listener.Active;
            DateTime startingTime = s_StartingTime;
            Service.CallSubscribers(s => s.OnStatusReporting(startingTime, cpu, processThreads, memory, workerThreads, maxWorkerThreads, ioThreads, maxIOThreads, packets, 0, 0, tcpStatus, false, false));
        }

        private static void Log(string message)
        {
            Logger.Write(string.Format("{0} - {1}", DateTime.Now.ToLocalTime(), message));
        }
    }
}
