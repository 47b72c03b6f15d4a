using System;
using System.ServiceModel;

namespace TalroTorInterface
{
    /// <summary>
    /// What the gateway's GUI service calls back on each subscribed window.
    /// </summary>
    public interface ICallbackContract
    {
        [OperationContract(IsOneWay = true)]
        void OnMessageReporting(string message);

        [OperationContract(IsOneWay = true)]
        void OnErrorReporting(string error);
    }

    /// <summary>
    /// The gateway's GUI service (net.pipe://localhost/tfs/Gateway/GuiService): a window
    /// subscribes to the gateway's messages and errors, and pings to see the gateway is up.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(ICallbackContract))]
    public interface ISubscriberContract
    {
        [OperationContract]
        void Ping();

        [OperationContract]
        void SubscribeEvents();

        [OperationContract]
        void UnSubscribeEvents();
    }

    /// <summary>
    /// The asynchronous client side of ISubscriberContract.
    /// </summary>
    [ServiceContract(Name = "ISubscriberContract", CallbackContract = typeof(ICallbackContract))]
    public interface ISubscriberContractAsync
    {
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginPing(AsyncCallback cb, object state);
        void EndPing(IAsyncResult iResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginSubscribeEvents(AsyncCallback cb, object state);
        void EndSubscribeEvents(IAsyncResult iResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginUnSubscribeEvents(AsyncCallback cb, object state);
        void EndUnSubscribeEvents(IAsyncResult iResult);
    }
}
