/*
 * Holds three hub clients built with one sender id and password, and forwards each request to the
 * client that owns the matching hub. Start, stop and information requests go to all three clients;
 * command replies, alerts, messages and locations each go to one. Every client method called here
 * is async void, so these methods return before the hub work finishes. Results reach callers only
 * through each client's OnStatusMessage and OnHubConnection events, which are reached through the
 * public client properties.
 */
namespace TFCommunicatorSignalr
{
    public class CommunicationHandler
    {        
        private string CommunicationWebID { get; set; }
        private string CommunicationPassword { get; set; }
        public ControlHubClient ControlHubClient { get; set; }
        public AlertsHubClient AlertsHubClient { get; set; }
        public LocationHubClient LocationHubClient { get; set; }

        // Constructor.
        public CommunicationHandler(string senderWebid = "DrateRelGPS", string senderPassword = "")
        {
            // The default sender id and the empty password apply when the caller passes none.
            this.CommunicationWebID = senderWebid;
            this.CommunicationPassword = senderPassword;

            // Each client gets the same credentials and builds its own Basic header from them
            // whenever it connects.
            this.AlertsHubClient = new AlertsHubClient(this.CommunicationWebID, this.CommunicationPassword);
            this.ControlHubClient = new ControlHubClient(this.CommunicationWebID, this.CommunicationPassword);
            this.LocationHubClient = new LocationHubClient(this.CommunicationWebID, this.CommunicationPassword);
        }

        /// <summary>
        /// Initialize SignalR.
        /// </summary>
        public void IntializeSignalrCommunication()
        {
            // The three connections start at the same time. Each call returns at its client's
            // first incomplete await, so this order does not make one hub connect before another.
            this.AlertsHubClient.InitializeSignalR();
            this.ControlHubClient.InitializeSignalR();
            this.LocationHubClient.InitializeSignalR();
        }

        /// <summary>
        /// Stops the signalr communication.
        /// </summary>
        public void StopSignalrCommunication()
        {
            // Each stop is also fire-and-forget, and its outcome arrives only as that client's
            // status messages.
            this.AlertsHubClient.StopSignalR();
            this.ControlHubClient.StopSignalR();
            this.LocationHubClient.StopSignalR();
        }

        /// <summary>
        /// Sends the command result.
        /// </summary>
        /// <param name="recieverWebid">The reciever webid.</param>
        /// <param name="commandReply">The command reply.</param>
        public void SendCommandReply(string recieverWebid, string commandReply)
        {
            // Command replies are the only traffic that goes over the control hub.
            this.ControlHubClient.SendCommandReply(recieverWebid, commandReply);
        }

        /// <summary>
        /// Sends the alert.
        /// </summary>
        /// <param name="recieverWebid">The alert receiver webid.</param>
        /// <param name="newAlert">The alert.</param>
        public void SendAlert(string recieverWebid, string newAlert)
        {
            // Alerts and both kinds of app message share the alerts hub connection.
            this.AlertsHubClient.SendAlert(recieverWebid, newAlert);
        }

        public void SendAppUserMessage(string recieverWebid, string message)
        {
            this.AlertsHubClient.SendAppUserMessage(recieverWebid, message);
        }

        public void SendAppMessage(string message)
        {
            this.AlertsHubClient.SendAppMessage(message);
        }

        /// <summary>
        /// Sends the location.
        /// </summary>
        /// <param name="recieverWebid">The reciever webid.</param>
        /// <param name="newLocation">The location.</param>
        public void SendLocation(string recieverWebid, string newLocation)
        {
            this.LocationHubClient.SendLocation(recieverWebid, newLocation);
        }

        /// <summary>
        /// Gets for the Hubs Information.
        /// </summary>
        /// <param name="informationID">The information identifier.</param>
        public void GetHubsInformation(string informationID)
        {
            // All three hubs get the same id and each raises its own Ok or Failed message, so
            // subscribers can see three results in any order.
            this.ControlHubClient.Information(informationID);
            this.AlertsHubClient.Information(informationID);
            this.LocationHubClient.Information(informationID);
        }
    }
}
