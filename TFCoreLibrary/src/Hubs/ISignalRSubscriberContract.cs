namespace TFCommunicatorInterface {
    using System.ServiceModel;
    
    /// <summary>
    /// The server's service for the SignalR communicator (TFCommunicatorSignalr.DrateRelCommunicator),
    /// at net.pipe://localhost/rtvtspipe/SignalR/Service. A subscribed communicator gets the server's
    /// reports through the callback contract and relays them to the web app's hubs.
    /// </summary>
    [ServiceContractAttribute(CallbackContract=typeof(ISignalRCallbackContract))]
    public interface ISignalRSubscriberContract {
        
        [OperationContractAttribute()]
        void SubscribeEvents();
        
        [OperationContractAttribute()]
        void UnSubscribeEvents();
        
        /// <summary>
        /// A command a web user sent through the control hub.
        /// </summary>
        [OperationContractAttribute()]
        void SendCommand(string senderID, string encodedMessage);
        
        /// <summary>
        /// A hub's active clients ("CONTROL", "ALERTS" or "LOCATION"), each encoded as the web app's
        /// HubUser: two digits of user length, status 1 (joined) or 0 (left), user, connection ID.
        /// </summary>
        [OperationContractAttribute()]
        void SendHubInformation(string hub, string senderID, string[] activeClients);
    }
    
    [ServiceContractAttribute(Name="ISignalRSubscriberContract", CallbackContract=typeof(ISignalRCallbackContract))]
    public interface ISignalRSubscriberContractAsync {
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginSubscribeEvents(System.AsyncCallback cb, object state);
        
        void EndSubscribeEvents(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginUnSubscribeEvents(System.AsyncCallback cb, object state);
        
        void EndUnSubscribeEvents(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginSendCommand(string senderID, string encodedMessage, System.AsyncCallback cb, object state);
        
        void EndSendCommand(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginSendHubInformation(string hub, string senderID, string[] activeClients, System.AsyncCallback cb, object state);
        
        void EndSendHubInformation(System.IAsyncResult iResult);
    }
    
    /// <summary>
    /// One-way calls, so a slow communicator does not hold up the server.
    /// </summary>
    public interface ISignalRCallbackContract {
        
        [OperationContractAttribute(IsOneWay=true)]
        void OnMessageReporting(string message);
        
        [OperationContractAttribute(IsOneWay=true)]
        void OnErrorReporting(string error);
        
        /// <summary>
        /// webids: the receiving web accounts, comma-separated.
        /// </summary>
        [OperationContractAttribute(IsOneWay=true)]
        void OnLocationReporting(string webids, string message);
        
        [OperationContractAttribute(IsOneWay=true)]
        void OnAlertReporting(string webids, string message);
        
        [OperationContractAttribute(IsOneWay=true)]
        void OnCommandReporting(string webid, string message);
        
        /// <summary>
        /// Asks the hubs for their active clients; they answer through SendHubInformation with
        /// informationID as the sender.
        /// </summary>
        [OperationContractAttribute(IsOneWay=true)]
        void OnHubInformation(string informationID);
        
        [OperationContractAttribute(IsOneWay=true)]
        void OnAppMessage(string message);
        
        [OperationContractAttribute(IsOneWay=true)]
        void OnAppUserMessage(string userid, string message);
        
        /// <summary>
        /// The server's UTC time; the communicator rebuilds its link after 10 s with no callback.
        /// </summary>
        [OperationContractAttribute(IsOneWay=true)]
        void OnPing(string packet);
    }
}
