using System;
using System.Collections.Generic;
using System.Configuration;
using System.ServiceModel;
using System.Timers;

using DaldaTra.Hubs;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TFCommunicatorInterface;

namespace TFCoreLibrary
{
    /// <summary>
    /// The server's side of the web app's hubs: the SignalR communicator subscribes at
    /// net.pipe://localhost/rtvtspipe/SignalR/Service (ISignalRSubscriberContract), the operator
    /// client's windows at net.tcp://{ServerIP}:{HubsPort}/SignalRHubInformation/Service (IHubs).
    /// Operator requests go on to the communicators; the hub information they send back goes to the
    /// windows through IHubsCallbackContract.OnHubInformation.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class SignalRService : ISignalRSubscriberContract, IHubs
    {
        public const string PipeAddress = "net.pipe://localhost/rtvtspipe/SignalR/Service";
        public const string HubsPath = "SignalRHubInformation/Service";

        /// <summary>
        /// Well within the communicator's 10 second watchdog.
        /// </summary>
        public const double PingInterval = 5000;

        private readonly List<ISignalRCallbackContract> m_Communicators = new List<ISignalRCallbackContract>();
        private readonly Dictionary<string, IHubsCallbackContract> m_Windows = new Dictionary<string, IHubsCallbackContract>();
        private Timer m_PingTimer;

        /// <summary>
        /// The two hosts (communicator pipe, then IHubs) around one service instance; closing the
        /// pipe host stops the pings. appSettings: ServerIP, HubsPort (default ServerPort; Mono's
        /// net.tcp cannot share a port between listeners of different bindings), EnableSecurity as
        /// for IndigoServer.
        /// </summary>
        public static ServiceHost[] CreateHosts()
        {
            SignalRService service = new SignalRService();

            ServiceHost pipeHost = new ServiceHost(service);
            pipeHost.AddServiceEndpoint(typeof(ISignalRSubscriberContract), new NetNamedPipeBinding(NetNamedPipeSecurityMode.Transport), PipeAddress);
            pipeHost.Opened += delegate { Log("SignalR communicator service listening at " + PipeAddress + "."); };
            pipeHost.Closed += delegate { service.StopPingTimer(); };

            // The server side of ValteTra.Util.GetTCPDuplexBinding: buffered, as callbacks need.
            NetTcpBinding binding = IndigoServer.GetTCPBinding();
            binding.TransferMode = TransferMode.Buffered;
            string port = ConfigurationManager.AppSettings["HubsPort"] ?? ConfigurationManager.AppSettings["ServerPort"];
            string address = string.Format("net.tcp://{0}:{1}/{2}", ConfigurationManager.AppSettings["ServerIP"], port, HubsPath);
            ServiceHost hubsHost = new ServiceHost(service);
            hubsHost.AddServiceEndpoint(typeof(IHubs), binding, address);
            hubsHost.Opened += delegate { Log("Hub information service listening at " + address + "."); };

            return new ServiceHost[] { pipeHost, hubsHost };
        }

        private static void Log(string message)
        {
            Logger.Write(string.Format("{0} - {1}", DateTime.Now.ToLocalTime(), message));
        }

        #region ISignalRSubscriberContract
        public void SubscribeEvents()
        {
            ISignalRCallbackContract callback = OperationContext.Current.GetCallbackChannel<ISignalRCallbackContract>();
            lock (m_Communicators)
            {
                if (!m_Communicators.Contains(callback))
                    m_Communicators.Add(callback);
                // The pings start with the first communicator.
                if (m_PingTimer == null)
                {
                    m_PingTimer = new Timer(PingInterval);
                    m_PingTimer.Elapsed += delegate { CallCommunicators(c => c.OnPing(DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss"))); };
                    m_PingTimer.Start();
                }
            }
            Log("SignalR communicator subscribed.");
        }

        public void UnSubscribeEvents()
        {
            lock (m_Communicators)
            {
                m_Communicators.Remove(OperationContext.Current.GetCallbackChannel<ISignalRCallbackContract>());
            }
            Log("SignalR communicator unsubscribed.");
        }

        /// <summary>
        /// The server has no device link here (its core services are not part of this code), so
        /// a web user's command is logged.
        /// </summary>
        public void SendCommand(string senderID, string encodedMessage)
        {
            Log(string.Format("Command from web user {0}: {1}", senderID, encodedMessage));
        }

        /// <summary>
        /// Sent to the window that asked (senderID is its window ID), or, for a hub's own notice
        /// (a user joined or left), to every window with no WindowID.
        /// </summary>
        public void SendHubInformation(string hub, string senderID, string[] activeClients)
        {
            List<HubUser> hubUsers = new List<HubUser>();
            foreach (string client in activeClients ?? new string[0])
            {
                // Encoded as the web app's HubUser: "{user length:00}{1|0}{user}{connection ID}".
                int length = int.Parse(client.Substring(0, 2));
                hubUsers.Add(new HubUser { HubName = hub, Status = client.Substring(2, 1), User = client.Substring(3, length), ConnectionID = client.Substring(3 + length) });
            }

            IHubsCallbackContract asker = null;
            Dictionary<string, IHubsCallbackContract> windows;
            lock (m_Windows)
            {
                if (senderID != null && m_Windows.TryGetValue(senderID, out asker))
                    windows = new Dictionary<string, IHubsCallbackContract> { { senderID, asker } };
                else
                    windows = new Dictionary<string, IHubsCallbackContract>(m_Windows);
            }
            foreach (HubUser hubUser in hubUsers)
                hubUser.WindowID = asker != null ? senderID : null;
            foreach (KeyValuePair<string, IHubsCallbackContract> window in windows)
                CallWindow(window.Key, window.Value, hubUsers);
        }
        #endregion

        #region IHubs
        public void SubscribeEvents(string id)
        {
            lock (m_Windows)
            {
                m_Windows[id] = OperationContext.Current.GetCallbackChannel<IHubsCallbackContract>();
            }
            Log("Operator window " + id + " subscribed to hub information.");
        }

        public void UnSubscribeEvents(string id)
        {
            lock (m_Windows)
            {
                m_Windows.Remove(id);
            }
            Log("Operator window " + id + " unsubscribed from hub information.");
        }

        /// <summary>
        /// The communicators ask the hubs, whose answers come back through SendHubInformation. With
        /// no communicator subscribed no hub can be reached, and the window gets an empty list.
        /// </summary>
        public void GetHubInformation(string informationID)
        {
            if (!CallCommunicators(c => c.OnHubInformation(informationID)))
                OperationContext.Current.GetCallbackChannel<IHubsCallbackContract>().OnHubInformation(new List<HubUser>());
        }

        public void SendUserMessage(string user, string message, string supportid)
        {
            Log(string.Format("App message from {0} to {1}.", supportid, user));
            CallCommunicators(c => c.OnAppUserMessage(user, message));
        }

        public void SendMessage(string message, string supportid)
        {
            Log(string.Format("App message from {0} to all.", supportid));
            CallCommunicators(c => c.OnAppMessage(message));
        }
        #endregion

        #region Callbacks
        /// <summary>
        /// Calls every subscribed communicator, dropping those whose channel is gone; false when
        /// none was reached.
        /// </summary>
        private bool CallCommunicators(Action<ISignalRCallbackContract> call)
        {
            ISignalRCallbackContract[] communicators;
            lock (m_Communicators)
            {
                communicators = m_Communicators.ToArray();
            }
            bool reached = false;
            foreach (ISignalRCallbackContract communicator in communicators)
            {
                try
                {
                    call(communicator);
                    reached = true;
                }
                catch (Exception ex)
                {
                    lock (m_Communicators)
                    {
                        m_Communicators.Remove(communicator);
                    }
                    Log("SignalR communicator dropped: " + ex.Message);
                }
            }
            return reached;
        }

        private void CallWindow(string id, IHubsCallbackContract window, List<HubUser> hubUsers)
        {
            try
            {
                window.OnHubInformation(hubUsers);
            }
            catch (Exception ex)
            {
                lock (m_Windows)
                {
                    m_Windows.Remove(id);
                }
                Log("Operator window " + id + " dropped: " + ex.Message);
            }
        }

        private void StopPingTimer()
        {
            lock (m_Communicators)
            {
                if (m_PingTimer != null)
                {
                    m_PingTimer.Stop();
                    m_PingTimer.Dispose();
                    m_PingTimer = null;
                }
            }
        }
        #endregion
    }
}
