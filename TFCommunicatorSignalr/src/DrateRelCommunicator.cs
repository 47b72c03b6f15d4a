/*
 * Bridges three SignalR hub connections, owned by a CommunicationHandler, with a DrateRel GPS
 * server reached over a duplex WCF named-pipe channel. Hub events (commands and active-client
 * lists) go to the server through the proxy. Server callbacks arriving on this object are fanned
 * out to the hubs through the handler. Each callback other than OnMessageReporting and
 * OnErrorReporting stamps m_CallbackPingTime, and a one-second watchdog timer closes and reopens
 * the server subscription when that stamp is more than ten seconds old. The factory and proxy are
 * rebuilt on demand whenever they are missing, closed or faulted, and all progress and errors are
 * reported as text through OnStatusMessage.
 */
using System;
using System.ServiceModel;
using System.Threading;
using Microsoft.AspNetCore.SignalR.Client;
using TFCommunicatorInterface;
using System.Timers;

namespace TFCommunicatorSignalr
{
    public class DrateRelCommunicator : ISignalRCallbackContract
    {
        /// <summary>
        /// Hub names sent with BeginSendHubInformation so the server can tell which hub an
        /// active-client list came from.
        /// </summary>
        private const string s_CONTROLHUB = "CONTROL";
        private const string s_ALERTSHUB = "ALERTS";
        private const string s_LOCATIONHUB = "LOCATION";

        /// <summary>
        /// Watchdog timer; it is null until StartPingTimer runs and again after StopPingTimer.
        /// </summary>
        protected System.Timers.Timer m_PingTimer;
        /// <summary>
        /// Time of the latest server callback. Because it starts at construction time, the watchdog
        /// cannot trigger in the first ten seconds after the object is built.
        /// </summary>
        private DateTime m_CallbackPingTime = DateTime.Now;

        /// <summary>
        /// Creates a one-second timer when none exists, attaches the tick handler and starts it;
        /// any error is swallowed.
        /// </summary>
        public void StartPingTimer()
        {
            try
            {
                if (m_PingTimer == null)
                {
                    m_PingTimer = new System.Timers.Timer(1000);
                }
                m_PingTimer.Elapsed += m_PingTimer_Elapsed;
                m_PingTimer.Start();
            }
            catch { }

        }

        /// <summary>
        /// Runs on each tick on a thread-pool thread. Example: the last callback was 11 seconds
        /// ago, so delta is 11, above 10, and the subscription is closed and reopened; at 9 seconds
        /// nothing happens.
        /// </summary>
        protected virtual void m_PingTimer_Elapsed(object source, ElapsedEventArgs e)
        {
            try
            {
                double delta = DateTime.Now.Subtract(m_CallbackPingTime).TotalSeconds;
                if (delta > 10)
                {
                    // The stamp is reset before restoring, so if the restore fails and no callback
                    // arrives, the next attempt comes ten seconds later rather than on every tick.
                    m_CallbackPingTime = DateTime.Now;
                    FireCommunicatorMessage(string.Format("PING TIMEOUT ({0} SECONDS), RESTORING PROXY ...", delta));
                    ///Close Communication
                    CloseDrateRelCommunication();
                    ///Open Communication
                    OpenDrateRelCommunication();

                    FireCommunicatorMessage("PROXY RESTORED.");
                }
            }
            catch { }
        }

        /// <summary>
        /// Detaches the handler, stops the timer and drops it, so a later StartPingTimer builds a
        /// new timer.
        /// </summary>
        public void StopPingTimer()
        {
            try
            {
                if (m_PingTimer != null)
                {
                    m_PingTimer.Elapsed -= m_PingTimer_Elapsed;
                    m_PingTimer.Stop();
                    m_PingTimer = null;
                }
            }
            catch { }
        }


        private CommunicationHandler m_CommunicationHandler;
        public CommunicationHandler CommunicationHandler
        {   
            get { return m_CommunicationHandler; }
        }
        public event CommunicatorMessageDelegate OnStatusMessage;
        /// <summary>
        /// Raises OnStatusMessage; with no subscribers the message is dropped.
        /// </summary>
        public void FireCommunicatorMessage(string message)
        {   
            if (OnStatusMessage != null) { OnStatusMessage(message); }
        }
        #region DATA EXCHANGE CHANNEL
        /// <summary>
        /// Duplex factory and its channel; the properties below build and rebuild both on demand.
        /// </summary>
        private DuplexChannelFactory<ISignalRSubscriberContractAsync> m_TFCommunicatorSignalRFactory;
        private ISignalRSubscriberContractAsync m_TFCommunicatorSignalRProxy;

        /// <summary>
        /// Passing this as the callback instance makes the DrateRel server's calls land on this
        /// object's On* methods. The factory is built on first use and replaced when faulted,
        /// always targeting a local named pipe with transport security.
        /// </summary>
        private DuplexChannelFactory<ISignalRSubscriberContractAsync> TFCommunicatorSignalRFactory
        {   
            get
            {   
                if (m_TFCommunicatorSignalRFactory == null)
                {
                    NetNamedPipeBinding binding = new NetNamedPipeBinding(NetNamedPipeSecurityMode.Transport);
                    EndpointAddress endpointAddress = new EndpointAddress("net.pipe://localhost/rtvtspipe/SignalR/Service");
                    m_TFCommunicatorSignalRFactory = new DuplexChannelFactory<ISignalRSubscriberContractAsync>(this, binding, endpointAddress);
                }
                else if (m_TFCommunicatorSignalRFactory.State == CommunicationState.Faulted)
                {
                    NetNamedPipeBinding binding = new NetNamedPipeBinding(NetNamedPipeSecurityMode.Transport);
                    EndpointAddress endpointAddress = new EndpointAddress("net.pipe://localhost/rtvtspipe/SignalR/Service");
                    m_TFCommunicatorSignalRFactory = new DuplexChannelFactory<ISignalRSubscriberContractAsync>(this, binding, endpointAddress);
                }
                return m_TFCommunicatorSignalRFactory;
            }
        }

        /// <summary>
        /// Returns the cached channel, or creates a new one when it is missing or the factory is
        /// closed or faulted. Each new channel gets a Faulted handler, so a broken channel is
        /// discarded and rebuilt on the next access.
        /// </summary>
        private ISignalRSubscriberContractAsync TFCommunicatorSignalRProxy
        {   
            get
            {   
                if (m_TFCommunicatorSignalRProxy == null ||
                   TFCommunicatorSignalRFactory.State == CommunicationState.Closed ||
                   TFCommunicatorSignalRFactory.State == CommunicationState.Faulted)
                {   
                    m_TFCommunicatorSignalRProxy = TFCommunicatorSignalRFactory.CreateChannel();
                    ((ICommunicationObject)m_TFCommunicatorSignalRProxy).Faulted += new EventHandler(m_TFCommunicatorSignalRProxy_Faulted);
                }

                return m_TFCommunicatorSignalRProxy;
            }
        }

        /// <summary>
        /// Removing a fresh EventHandler works because delegates compare by target and method.
        /// Aborting and clearing the field lets the proxy property create a replacement on the next
        /// access.
        /// </summary>
        private void m_TFCommunicatorSignalRProxy_Faulted(object sender, EventArgs args)
        {   
            ((ICommunicationObject)m_TFCommunicatorSignalRProxy).Faulted -= new EventHandler(m_TFCommunicatorSignalRProxy_Faulted);
            ((ICommunicationObject)m_TFCommunicatorSignalRProxy).Abort();
            m_TFCommunicatorSignalRProxy = null;
        }
        #endregion

        #region ISignalRCallbackContract - CALLBACK FROM DRATEREL
        /// <summary>
        /// This callback and OnErrorReporting are empty and leave the ping time unchanged.
        /// </summary>
        public void OnMessageReporting(string message)
        {
        }
        public void OnErrorReporting(string error)
        {
        }
        /// <summary>
        /// Sends the same message to each comma-separated web id: "a,b" gives two SendLocation
        /// calls, an empty string gives one call with an empty id, and a null webids throws.
        /// </summary>
        public void OnLocationReporting(string webids, string message)
        {
            ///Update Ping Time.
            m_CallbackPingTime = DateTime.Now;
            foreach (string webid in webids.Split(','))
            {
                m_CommunicationHandler.SendLocation(webid, message);
            }  
        }
        /// <summary>
        /// Same fan-out as OnLocationReporting, but each id is passed to SendAlert.
        /// </summary>
        public void OnAlertReporting(string webids, string message)
        {
            ///Update Ping Time.
            m_CallbackPingTime = DateTime.Now;
            foreach (string webid in webids.Split(','))
            {
                m_CommunicationHandler.SendAlert(webid, message);
            }
        }
        /// <summary>
        /// Like the callbacks around it, this refreshes the ping time before forwarding, which
        /// keeps the watchdog from restoring while the server is active.
        /// </summary>
        public void OnCommandReporting(string webid, string message)
        {
            ///Update Ping Time.
            m_CallbackPingTime = DateTime.Now;
            m_CommunicationHandler.SendCommandReply(webid, message);
        }
        public void OnHubInformation(string informationID)
        {   
            ///Update Ping Time.
            m_CallbackPingTime = DateTime.Now;
            m_CommunicationHandler.GetHubsInformation(informationID); 
        }
        public void OnAppMessage(string message)
        {   
            ///Update Ping Time.
            m_CallbackPingTime = DateTime.Now;
            m_CommunicationHandler.SendAppMessage(message);
        }

        public void OnAppUserMessage(string userid, string message)
        {
            ///Update Ping Time.
            m_CallbackPingTime = DateTime.Now;
            m_CommunicationHandler.SendAppUserMessage(userid, message);
        }
        /// <summary>
        /// Heartbeat from the server: it only refreshes the ping time and logs the server's packet
        /// beside the local time.
        /// </summary>
        public void OnPing(string packet)
        {   
            ///Update Ping Time.
            m_CallbackPingTime = DateTime.Now;
            FireCommunicatorMessage(string.Format("SERVER-UTC: {0}, Local:{1} PING OK.", packet, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
        }

        #endregion
        /// <summary>
        /// Track Communicator Constructor
        /// </summary>
        /// <param name="communicationHandler"></param>
        public DrateRelCommunicator(CommunicationHandler communicationHandler)
        {
            // The handler and its three hub clients must already exist. Subscribing here means
            // handlers get registered on each later connection.
            m_CommunicationHandler = communicationHandler;
            m_CommunicationHandler.ControlHubClient.OnHubConnection += ControlHubClient_OnHubConnection;
            m_CommunicationHandler.AlertsHubClient.OnHubConnection += AlertsHubClient_OnHubConnection;
            m_CommunicationHandler.LocationHubClient.OnHubConnection += LocationHubClient_OnHubConnection;
        }   
        #region RECIEVED EVENTS FROM HUBS
        /// <summary>
        /// Handlers are attached only on connect; a disconnect notification does nothing.
        /// </summary>
        private void ControlHubClient_OnHubConnection(bool connected)
        {
            if(connected)
                ListenAndExecuteControlEvents();
        }

        /// <summary>
        /// Registers hub-method handlers on the control hub's current HubConnection, so that
        /// connection object must already be set.
        /// </summary>
        public void ListenAndExecuteControlEvents()
        {   
            FireCommunicatorMessage($"LISTENING NEW CONTROL CONNECTION {m_CommunicationHandler.ControlHubClient.HubConnection.ConnectionId} ...");
            // A "Command" from a hub client is relayed to the server. The loop blocks the hub's
            // callback thread, polling every 10 ms, and EndSendCommand rethrows any failure of the
            // call.
            m_CommunicationHandler.ControlHubClient.HubConnection.On<string, string>("Command", (senderID, encodedMessage) =>
            {
                try
                {
                    FireCommunicatorMessage($"RELAYING COMMAND TO DRATEREL GPS SERVER.");
                    var result = TFCommunicatorSignalRProxy.BeginSendCommand(senderID, encodedMessage, null, null);
                    while(result.IsCompleted == false) { Thread.Sleep(10); }
                    TFCommunicatorSignalRProxy.EndSendCommand(result);
                    FireCommunicatorMessage($"RELAYING COMMAND OK.");
                }
                catch(Exception ce)
                {   
                    FireCommunicatorMessage($"DRATEREL CHANNEL FAILURE. {ce.Message}");
                    // Failures are reported both as local status and through the control hub
                    // client's status event.
                    m_CommunicationHandler.ControlHubClient.FireStatusEventMessage($"DRATEREL CHANNEL FAILURE. {ce.Message}");
                }
            });
            // Forwards the control hub's active-client list to the server, tagged with the CONTROL
            // name.
            m_CommunicationHandler.ControlHubClient.HubConnection.On<string, string[]>("InformationActiveClients", (senderID, activeClients) =>
            {   
                try
                {   
                    FireCommunicatorMessage($"SHARING {s_CONTROLHUB} HUB INFORMATION TO DRATEREL GPS SERVER.");
                    var result = TFCommunicatorSignalRProxy.BeginSendHubInformation(s_CONTROLHUB, senderID, activeClients, null, null);
                    while (result.IsCompleted == false) { Thread.Sleep(10); }
                    TFCommunicatorSignalRProxy.EndSendHubInformation(result);
                    FireCommunicatorMessage($"{s_CONTROLHUB} HUB SHARING INFORMATION OK.");
                }
                catch(Exception ce)
                {   
                    FireCommunicatorMessage($"DRATEREL CHANNEL FAILURE. {ce.Message}");
                    m_CommunicationHandler.ControlHubClient.FireStatusEventMessage($"DRATEREL CHANNEL FAILURE. {ce.Message}");
                }
            });
            FireCommunicatorMessage("LISTENING NEW CONTROL CONNECTION OK");
 
        }

        private void AlertsHubClient_OnHubConnection(bool connected)
        {
            if (connected)
                ListenAndExecuteAlertsEvents();
        }

        public void ListenAndExecuteAlertsEvents()
        {
            FireCommunicatorMessage($"LISTENING NEW ALERTS CONNECTION {m_CommunicationHandler.AlertsHubClient.HubConnection.ConnectionId} ...");
            // Same relay as the control hub's, tagged ALERTS; failures are still reported through
            // the control hub client.
            m_CommunicationHandler.AlertsHubClient.HubConnection.On<string, string[]>("InformationActiveClients", (senderID, activeClients) =>
            {
                try
                {
                    FireCommunicatorMessage($"SHARING {s_ALERTSHUB} HUB INFORMATION TO DRATEREL GPS SERVER.");
                    var result = TFCommunicatorSignalRProxy.BeginSendHubInformation(s_ALERTSHUB, senderID, activeClients, null, null);
                    while (result.IsCompleted == false) { Thread.Sleep(10); }
                    TFCommunicatorSignalRProxy.EndSendHubInformation(result);
                    FireCommunicatorMessage($"{s_ALERTSHUB} HUB SHARING INFORMATION OK.");
                }
                catch (Exception ce)
                {
                    FireCommunicatorMessage($"DRATEREL CHANNEL FAILURE. {ce.Message}");
                    m_CommunicationHandler.ControlHubClient.FireStatusEventMessage($"DRATEREL CHANNEL FAILURE. {ce.Message}");
                }
            });
            FireCommunicatorMessage("LISTENING NEW ALERTS CONNECTION OK");

        }


        private void LocationHubClient_OnHubConnection(bool connected)
        {
            if (connected)
                ListenAndExecuteLocationEvents();
        }

        public void ListenAndExecuteLocationEvents()
        {
            FireCommunicatorMessage($"LISTENING NEW LOCATION CONNECTION {m_CommunicationHandler.LocationHubClient.HubConnection.ConnectionId} ...");
            // Same relay, tagged LOCATION, with failures again reported through the control hub
            // client.
            m_CommunicationHandler.LocationHubClient.HubConnection.On<string, string[]>("InformationActiveClients", (senderID, activeClients) =>
            {
                try
                {
                    FireCommunicatorMessage($"SHARING {s_LOCATIONHUB} HUB INFORMATION TO DRATEREL GPS SERVER.");
                    var result = TFCommunicatorSignalRProxy.BeginSendHubInformation(s_LOCATIONHUB, senderID, activeClients, null, null);
                    while (result.IsCompleted == false) { Thread.Sleep(10); }
                    TFCommunicatorSignalRProxy.EndSendHubInformation(result);
                    FireCommunicatorMessage($"{s_LOCATIONHUB} HUB SHARING INFORMATION OK.");
                }
                catch (Exception ce)
                {
                    FireCommunicatorMessage($"DRATEREL CHANNEL FAILURE. {ce.Message}");
                    m_CommunicationHandler.ControlHubClient.FireStatusEventMessage($"DRATEREL CHANNEL FAILURE. {ce.Message}");
                }
            });
            FireCommunicatorMessage("LISTENING NEW LOCATION CONNECTION OK");

        }
        #endregion
        #region SIGNALR COMMUNICATION METHODS
        /// <summary>
        /// Starts the handler's SignalR connections; exceptions become status messages instead of
        /// propagating.
        /// </summary>
        public void OpenSignalRCommunication()
        {   
            try
            {   
                m_CommunicationHandler.IntializeSignalrCommunication();
            }
            catch (Exception ce)
            {   
                FireCommunicatorMessage(ce.Message);
            }
        }
        /// <summary>
        /// Stops those connections, with the same error handling.
        /// </summary>
        public void StopSignalRCommunication()
        {
            try
            {   
                m_CommunicationHandler.StopSignalrCommunication();
            }
            catch (Exception ce)
            {   
                FireCommunicatorMessage(ce.Message);
            }
        }
        #endregion
        #region DRATEREL SIGNALR WCF CONNECTIONS
        /// <summary>
        /// Subscribes this object for server callbacks and waits for that call to finish. A failure
        /// is reported, not thrown. When the watchdog made the call, it tries again on a later tick
        /// once ten more seconds pass without callbacks.
        /// </summary>
        public void OpenDrateRelCommunication()
        {   
            try
            {   
                FireCommunicatorMessage("OPENING DRATEREL PROXY...");
                var result = TFCommunicatorSignalRProxy.BeginSubscribeEvents(null, null);
                while (result.IsCompleted == false) { Thread.Sleep(10); }
                TFCommunicatorSignalRProxy.EndSubscribeEvents(result);
                FireCommunicatorMessage("OPENING DRATEREL PROXY OK.");
            }
            catch (Exception ce)
            {   
                FireCommunicatorMessage($"{ce.Message}");
            }
        }

        /// <summary>
        /// Unsubscribes, then closes and clears the channel so the next proxy access builds a new
        /// one. If unsubscribing fails, the channel is left as it is; a failed close is reported on
        /// its own.
        /// </summary>
        public void CloseDrateRelCommunication()
        {   
            try
            {   
                FireCommunicatorMessage("CLOSING DRATEREL PROXY...");
                var result = TFCommunicatorSignalRProxy.BeginUnSubscribeEvents(null, null);
                while (result.IsCompleted == false) { Thread.Sleep(10); }
                TFCommunicatorSignalRProxy.EndUnSubscribeEvents(result);
                FireCommunicatorMessage("CLOSING DRATEREL PROXY OK.");
                try
                {
                    ((ICommunicationObject)m_TFCommunicatorSignalRProxy).Close();
                    m_TFCommunicatorSignalRProxy = null;
                }
                catch (Exception ce)
                {
                    FireCommunicatorMessage($"{ce.Message}");
                }
            }
            catch (Exception ce)
            {   
                FireCommunicatorMessage($"{ce.Message}");
            }
        }
        #endregion
    }
}
