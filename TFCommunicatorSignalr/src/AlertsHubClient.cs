/*
 * Keeps one SignalR connection to the alerts hub and passes alerts, app messages and information
 * requests to it. Setup builds the hub address from app settings, adds a Basic Authorization
 * header made from the stored id and password, then starts the connection. The two events are the
 * only way callers learn results, because the public methods are async void and return at their
 * first incomplete await. Each send method rebuilds the connection when the current one is
 * Disconnected, invokes a named hub method and raises an Ok or Failed status message. A Closed
 * handler restarts the connection and reports it as connected again.
 */
using Microsoft.AspNetCore.SignalR.Client;
using System;
using System.Threading.Tasks;
using System.Configuration;
using System.Text;

namespace TFCommunicatorSignalr
{
    public class AlertsHubClient
    {
        /// <summary>
        /// Replaced by a new connection on every InitializeSignalRAsync run. It stays null until
        /// the first run; a send made before then throws inside its try and reports Failed.
        /// </summary>
        public HubConnection HubConnection { get; set; }

        private string WebID { get; set; }
        private string Password { get; set; }
        private string AlertsHubAddress { get; set; }

        /// <summary>
        /// Carries every step's status text, including exception messages from failed starts and
        /// stops.
        /// </summary>
        public event StatusMessageDelegate OnStatusMessage;

        /// <summary>
        /// The null check matters because raising an event with no subscribers would throw a
        /// NullReferenceException.
        /// </summary>
        public void FireStatusEventMessage(string message)
        {
            if (OnStatusMessage != null)
            {
                OnStatusMessage(message);
            }
        }

        /// <summary>
        /// Raised with true after a successful start or restart, and with false when initialization
        /// throws.
        /// </summary>
        public event HubConnected OnHubConnection;

        public void FireHubConnectionStatus(Boolean connected)
        {
            if (OnHubConnection != null)
            {
                OnHubConnection(connected);
            }
        }

        // Constructor.
        public AlertsHubClient(string webid, string password)
        {
            this.WebID = webid; ;
            this.Password = password;
        }

        /// <summary>
        /// Initializes the Signalr.
        /// </summary>
        public async void InitializeSignalR()
        {
            // The caller returns here while the connection is still starting.
            // InitializeSignalRAsync catches its own exceptions, so nothing escapes this async
            // void method.
            await this.InitializeSignalRAsync();
        }

        private async Task InitializeSignalRAsync()
        {
            try
            {
                // For example, id "a" and password "b" give "a:b", which encodes to "YTpi" and is
                // sent as "Basic YTpi".
                String credential = Convert.ToBase64String(Encoding.UTF8.GetBytes($"{this.WebID}:{this.Password}"));
                this.AlertsHubAddress = $"http://{ConfigurationManager.AppSettings["Domain"]}:{ConfigurationManager.AppSettings["Port"]}" +
                    $"{((ConfigurationManager.AppSettings["Service"].Trim()).Length > 0 ? "/" : "")}{ConfigurationManager.AppSettings["Service"].Trim()}/GPSAlertsHub";
                this.HubConnection = new HubConnectionBuilder()
                    .WithUrl(this.AlertsHubAddress, options =>
                    {
                        options.Headers.Add("Authorization", "Basic " + credential);
                    })
                    .Build();      
                this.FireStatusEventMessage($"AlertsHub Connecting...");
                
                // The handler is attached before StartAsync, so a close that happens any time
                // after the start is handled.
                this.HubConnection.Closed += HubConnection_Closed;
                await this.HubConnection.StartAsync();
                this.FireHubConnectionStatus(true);
                this.FireStatusEventMessage($"AlertsHub Connected");
            }
            catch (Exception ex)
            {
                // This catch covers failures in reading settings, building the connection and
                // starting it. Each failure is reported as a disconnect together with the
                // exception message.
                this.FireHubConnectionStatus(false);
                this.FireStatusEventMessage($"AlertsHub Disconnected (Initialize Exception). {ex.Message}");
            }
        }

        /// <summary>
        /// Restarts the same connection object that the latest initialization built, then raises
        /// the same connected notifications as a first start.
        /// </summary>
        private async Task HubConnection_Closed(Exception arg)
        {
            await this.HubConnection.StartAsync();
            this.FireHubConnectionStatus(true);
            this.FireStatusEventMessage($"AlertsHub Connected");
        }

        /// <summary>
        /// Stops the signalr.
        /// </summary>
        public async void StopSignalR()
        {
            try
            {
                this.FireStatusEventMessage($"AlertsHub Disconnecting...");
                // This catches the NullReferenceException thrown when InitializeSignalR never ran,
                // and reports it as a connection error.
                await this.HubConnection.StopAsync();
                this.FireStatusEventMessage($"AlertsHub Disconnected.");
            }
            catch (Exception ex)
            {
                this.FireStatusEventMessage($"AlertsHub Connection error has occured. {ex.Message}");
            }
        }

        /// <summary>
        /// Sends the alert.
        /// </summary>
        /// <param name="recieverWebid">The alert receiver web identifier.</param>
        /// <param name="alert">The alert.</param>
        public async void SendAlert(string recieverWebid, string alert)
        {
            // A rebuild happens only when a connection exists and is Disconnected. Other states,
            // such as Connecting, go straight to the invoke.
            if (this.HubConnection != null && this.HubConnection.State == HubConnectionState.Disconnected)
            {
                await this.InitializeSignalRAsync();
            }

            try
            {
                // The hub method name and the argument order must match the server hub's method,
                // otherwise InvokeAsync throws and the Failed message is raised.
                await this.HubConnection.InvokeAsync("CommunicateUserAlert", recieverWebid, alert);
                this.FireStatusEventMessage($"AlertsHub Alert Ok.");
            }
            catch
            {
                this.FireStatusEventMessage($"AlertsHub Alert Failed.");
            }
        }

        /// <summary>
        /// Gets the hub information.
        /// </summary>
        /// <param name="informationID">The information identifier.</param>
        public async void Information(string informationID)
        {
            if (this.HubConnection != null && this.HubConnection.State == HubConnectionState.Disconnected)
            {
                // This uses the same reconnect-then-invoke pattern, but the only argument is the
                // information id.
                await this.InitializeSignalRAsync();
            }

            try
            {
                await this.HubConnection.InvokeAsync("Information", informationID);
                this.FireStatusEventMessage($"AlertsHub Information Ok.");
            }
            catch
            {
                this.FireStatusEventMessage($"AlertsHub Information Failed.");
            }
        }

        public async void SendAppUserMessage(string recieverWebid, string message)
        {
            if (this.HubConnection != null && this.HubConnection.State == HubConnectionState.Disconnected)
            {
                await this.InitializeSignalRAsync();
            }

            try
            {
                // The receiver id comes first, followed by the message text.
                await this.HubConnection.InvokeAsync("CommunicateUserMessage", recieverWebid, message);
                this.FireStatusEventMessage($"AlertsHub App user message Ok.");
            }
            catch
            {
                this.FireStatusEventMessage($"AlertsHub App user message Failed.");
            }
        }

        public async void SendAppMessage(string message)
        {
            if (this.HubConnection != null && this.HubConnection.State == HubConnectionState.Disconnected)
            {
                await this.InitializeSignalRAsync();
            }

            try
            {
                // This is the only alerts call with no receiver id; the message text is its single
                // argument.
                await this.HubConnection.InvokeAsync("CommunicateMessage", message);
                this.FireStatusEventMessage($"AlertsHub App message Ok.");
            }
            catch
            {
                this.FireStatusEventMessage($"AlertsHub App message Failed.");
            }
        }
    }
}
