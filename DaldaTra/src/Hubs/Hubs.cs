/*
 * Declares a duplex WCF contract. Clients subscribe and unsubscribe by id, request hub information
 * and send messages, and the service calls back through IHubsCallbackContract with a list of
 * HubUser objects. Every client-to-service operation returns void, so the callback is the only
 * path in these contracts that carries data back to the client.
 */
namespace DaldaTra.Hubs {
    using System.ServiceModel;
    
    /// <summary>
    /// CallbackContract makes the contract duplex, so the client must supply an
    /// IHubsCallbackContract implementation when it creates the channel.
    /// </summary>
    [ServiceContractAttribute(CallbackContract=typeof(IHubsCallbackContract))]
    public interface IHubs {
        
        [OperationContractAttribute()]
        void SubscribeEvents(string id);
        
        [OperationContractAttribute()]
        void UnSubscribeEvents(string id);
        
        [OperationContractAttribute()]
        void GetHubInformation(string informationID);
        
        [OperationContractAttribute()]
        void SendUserMessage(string user, string message, string supportid);
        
        [OperationContractAttribute()]
        void SendMessage(string message, string supportid);
    }
    
    /// <summary>
    /// Names the same callback type as IHubs, so both views of the contract stay duplex with one
    /// callback.
    /// </summary>
    [ServiceContractAttribute(Name="IHubs", CallbackContract=typeof(IHubsCallbackContract))]
    public interface IHubsAsync {
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginSubscribeEvents(string id, System.AsyncCallback cb, object state);
        
        void EndSubscribeEvents(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginUnSubscribeEvents(string id, System.AsyncCallback cb, object state);
        
        void EndUnSubscribeEvents(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetHubInformation(string informationID, System.AsyncCallback cb, object state);
        
        void EndGetHubInformation(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginSendUserMessage(string user, string message, string supportid, System.AsyncCallback cb, object state);
        
        void EndSendUserMessage(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginSendMessage(string message, string supportid, System.AsyncCallback cb, object state);
        
        void EndSendMessage(System.IAsyncResult iResult);
    }
    
    public interface IHubsCallbackContract {
        
        /// <summary>
        /// IsOneWay means the service does not wait for the client to handle the call, and no reply
        /// or fault comes back, which is why the method returns void.
        /// </summary>
        [OperationContractAttribute(IsOneWay=true)]
        void OnHubInformation(System.Collections.Generic.List<HubUser> hubUsers);
    }
}
