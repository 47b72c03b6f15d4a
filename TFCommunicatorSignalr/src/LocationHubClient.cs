/*
 * Keeps one SignalR connection to the location hub, used for location updates and information
 * requests. The public InitializeSignalR builds the address and Basic header, starts the
 * connection, and stores the start task in StartTask. Senders that cannot await the async void
 * initializer await StartTask instead. Status and connection results are raised through the two
 * events. A Closed handler restarts the connection after it closes.
 */
using Microsoft.AspNetCore.SignalR.Client;
using System;
using System.Threading.Tasks;
using System.Configuration;
using System.Text;

namespace TFCommunicatorSignalr
{
    public class LocationHubClient
    {
        public HubConnection HubConnection { get; set; }
        private string WebID { get; set; }
        private string Password { get; set; }
        private string LocationHubAddress { get; set; }
        /// <summary>
        /// Holds the task returned by the latest StartAsync call, so SendLocation and Information
        /// can wait for a rebuild to finish before invoking.
        /// </summary>
        private Task StartTask { get; set; }

        public event StatusMessageDelegate OnStatusMessage;

        /// <summary>
        /// Subscribers are optional, so the event is invoked only when it is non-null.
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
        /// Receives true after a start or restart, and false after a failed initialization.
        /// </summary>
        public void FireHubConnectionStatus(Boolean connected)
        {
            if (OnHubConnection != null)
            {
                OnHubConnection(connected);
            }
        }

        // Constructor.
        public LocationHubClient(string webid, string password)
        {
            this.WebID = webid; ;
            this.Password = password;
        }

        /// <summary>
        /// Initializes the Signalr.
        /// </summary>
        public async void InitializeSignalR()
        {
            try
            {
                String credential = Convert.ToBase64String(Encoding.UTF8.GetBytes($"{this.WebID}:{this.Password}"));
                this.LocationHubAddress = $"http://{ConfigurationManager.AppSettings["Domain"]}:{ConfigurationManager.AppSettings["Port"]}" +
                    $"{((ConfigurationManager.AppSettings["Service"].Trim()).Length > 0 ? "/" : "")}{ConfigurationManager.AppSettings["Service"].Trim()}/GPSLocationHub";
                this.HubConnection = new HubConnectionBuilder()
                    .WithUrl(this.LocationHubAddress, options =>
                    {
                        options.Headers.Add("Authorization", "Basic " + credential);
                    })
                    .Build();                              
                this.FireStatusEventMessage($"LocationHub Connecting...");
                
                this.HubConnection.Closed += HubConnection_Closed;
                // The task is stored before the first await. A caller that invoked this method
                // synchronously can therefore read the new task as soon as the call returns.
                this.StartTask = this.HubConnection.StartAsync();
                await this.StartTask;
                this.FireHubConnectionStatus(true);
                this.FireStatusEventMessage($"LocationHub Connected");
            }
            catch (Exception ex)
            {
                // The same start failure is also seen by any sender awaiting StartTask, so one
                // failed start can produce both this message and a Failed message.
                this.FireHubConnectionStatus(false);
                this.FireStatusEventMessage($"LocationHub Disconnected (Initialize Exception). {ex.Message}");
            }
        }

        /// <summary>
        /// Restarts the same connection after a close and reports it as connected.
        /// </summary>
        private async Task HubConnection_Closed(Exception arg)
        {
            await this.HubConnection.StartAsync();
            this.FireHubConnectionStatus(true);
            this.FireStatusEventMessage($"LocationHub Connected");
        }

        /// <summary>
        /// Stops the signalr.
        /// </summary>
        public async void StopSignalR()
        {
            try
            {
                this.FireStatusEventMessage($"LocationHub Disconnecting...");
                // A null connection throws here, and the catch turns that into a connection error
                // message.
                await this.HubConnection.StopAsync();
                this.FireStatusEventMessage($"LocationHub Disconnected.");
            }
            catch (Exception ex)
            {
                this.FireStatusEventMessage($"LocationHub Connection error has occured. {ex.Message}");
            }
        }

        public async void SendLocation(string recieverWebid, string location)
        {
            try
            {
                if (this.HubConnection != null && this.HubConnection.State == HubConnectionState.Disconnected)
                {
                    // InitializeSignalR cannot be awaited because it returns void. The following
                    // await on StartTask makes the invoke wait until the new connection's start
                    // completes or fails.
                    this.InitializeSignalR();
                    await this.StartTask;
                }

                // The receiver id comes before the location text, matching the order of the hub
                // method's parameters.
                await this.HubConnection.InvokeAsync("CommunicateUserLocation", recieverWebid, location);
                FireStatusEventMessage($"LocationHub Location Ok.");
            }
            catch (Exception ex)
            {
                // This catch also receives start failures rethrown by awaiting StartTask, as well
                // as invoke failures.
                this.FireStatusEventMessage($"LocationHub Location Failed. {ex.Message}");
            }
        }

        /// <summary>
        /// Gets the hub information.
        /// </summary>
        /// <param name="informationID">The information identifier.</param>
        public async void Information(string informationID)
        {
            try
            {
                if (this.HubConnection != null && this.HubConnection.State == HubConnectionState.Disconnected)
                {
                    // This is the same rebuild-then-wait sequence as in SendLocation, so the
                    // invoke runs only after the new connection has finished starting.
                    this.InitializeSignalR();
                    await this.StartTask;
                }

                // The information id is the only argument sent to the hub's "Information" method.
                await this.HubConnection.InvokeAsync("Information", informationID);
                this.FireStatusEventMessage($"LocationHub Information Ok.");
            }
            catch
            {
                this.FireStatusEventMessage($"LocationHub Information Failed.");
            }
        }
    }
}
