/*
 * Keeps one SignalR connection to the control hub and uses it to send command replies and
 * information requests. Initialization reads the address from app settings, adds a Basic header
 * from the stored id and password, and starts the connection. It reports the outcome through the
 * status and connection events, because the public methods are async void. Before each send, a
 * connection found Disconnected is rebuilt. A Closed handler restarts the connection.
 */
using Microsoft.AspNetCore.SignalR.Client;
using System;
using System.Threading.Tasks;
using System.Configuration;
using System.Text;

namespace TFCommunicatorSignalr
{
    public class ControlHubClient
    {
        /// <summary>
        /// Null until the first initialization, and replaced with a new instance on each one.
        /// </summary>
        public HubConnection HubConnection { get; set; }

        private string WebID { get; set; }

        private string Password { get; set; }

        private string ControlHubAddress { get; set; }

        public event StatusMessageDelegate OnStatusMessage;

        /// <summary>
        /// Subscribers can be absent, so the event is raised only after the null check.
        /// </summary>
        public void FireStatusEventMessage(string message)
        {
            if (OnStatusMessage != null)
            {
                OnStatusMessage(message);
            }
        }

        public event HubConnected OnHubConnection;

        /// <summary>
        /// Raised with true after a start or restart, and with false when initialization fails.
        /// </summary>
        public void FireHubConnectionStatus(Boolean connected)
        {
            if (OnHubConnection != null)
            {
                OnHubConnection(connected);
            }
        }

        // Constructor.
        public ControlHubClient(string webid, string password)
        {
            this.WebID = webid; ;
            this.Password = password;
        }

        /// <summary>
        /// Initializes the Signalr.
        /// </summary>
        public async void InitializeSignalR()
        {
            // This call returns to the caller at this await. Exceptions are handled inside
            // InitializeSignalRAsync.
            await this.InitializeSignalRAsync();
        }

        private async Task InitializeSignalRAsync()
        {
            try
            {
                // Encodes "id:password" as UTF-8 Base64, the format a Basic Authorization value
                // uses.
                String credential = Convert.ToBase64String(Encoding.UTF8.GetBytes($"{this.WebID}:{this.Password}"));
                ControlHubAddress = $"http://{ConfigurationManager.AppSettings["Domain"]}:{ConfigurationManager.AppSettings["Port"]}" +
                    $"{((ConfigurationManager.AppSettings["Service"].Trim()).Length > 0 ? "/" : "")}{ConfigurationManager.AppSettings["Service"].Trim()}/ControlHub";
                this.HubConnection = new HubConnectionBuilder()
                    .WithUrl(this.ControlHubAddress, options =>
                    {
                        options.Headers.Add("Authorization", "Basic " + credential);
                    })
                    .Build();                
                this.FireStatusEventMessage($"ControlHub Connecting...");              
                
                // The handler is attached before starting, so closes after a successful start
                // trigger the restart.
                this.HubConnection.Closed += HubConnection_Closed;
                await this.HubConnection.StartAsync();
                this.FireHubConnectionStatus(true);
                this.FireStatusEventMessage($"ControlHub Connected");
            }
            catch (Exception ex)
            {
                // Any setup or start failure leaves HubConnection either built but not connected,
                // or null if the builder was never reached.
                this.FireHubConnectionStatus(false);
                this.FireStatusEventMessage($"ControlHub Disconnected (Initialize Exception). {ex.Message}");
            }
        }
        
        /// <summary>
        /// Reuses the current connection object, not a new one, when the server or network closes
        /// it.
        /// </summary>
        private async Task HubConnection_Closed(Exception arg)
        {
            await this.HubConnection.StartAsync();
            this.FireHubConnectionStatus(true);
            this.FireStatusEventMessage($"ControlHub Connected");
        }

        /// <summary>
        /// Stops the signalr.
        /// </summary>
        public async void StopSignalR()
        {
            try
            {
                this.FireStatusEventMessage($"ControlHub Disconnecting...");
                // When HubConnection is null, this throws, and the catch reports a connection
                // error.
                await this.HubConnection.StopAsync();
                this.FireStatusEventMessage($"ControlHub Disconnected.");
            }
            catch (Exception ex)
            {
                this.FireStatusEventMessage($"ControlHub Connection error has occured. {ex.Message}");
            }
        }

        public async void SendCommandReply(string recieverWebid, string commandReply)
        {
            // Only an existing, Disconnected connection is rebuilt. A null connection falls
            // through to the invoke, which throws and reports Failed.
            if (this.HubConnection != null && this.HubConnection.State == HubConnectionState.Disconnected)
            {
                await this.InitializeSignalRAsync();
            }

            try
            {
                // Sends to the hub method "SendCommand", with the receiver id first and the reply
                // text second.
                await this.HubConnection.InvokeAsync("SendCommand", recieverWebid, commandReply);
                FireStatusEventMessage($"ControlHub Command Reply Ok.");
            }
            catch (Exception ex)
            {
                // Unlike Information, the failure message includes the exception text.
                FireStatusEventMessage($"ControlHub Command Reply Failed. {ex.Message}");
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
                await this.InitializeSignalRAsync();
            }
            try
            {
                // The information id is the single argument, and failures are reported without
                // exception details.
                await this.HubConnection.InvokeAsync("Information", informationID);
                this.FireStatusEventMessage($"ControlHub Information Ok.");
            }
            catch
            {
                this.FireStatusEventMessage($"ControlHub Information Failed.");
            }
        }
    }
}
