using System;
using System.ServiceModel;

namespace TFServerInterface
{
    public enum MessageTarget
    {
        All
    }

    public enum MessageType
    {
        Information,
        Error
    }

    /// <summary>
    /// What the server's service manager calls back on each subscribed client. One-way calls, so
    /// a slow client does not hold up the server.
    /// </summary>
    public interface ISubscriberEventsContract
    {
        [OperationContract(IsOneWay = true)]
        void OnMessageReporting(string message, MessageTarget msgTarget, MessageType msgType);

        /// <summary>
        /// The server's state: process figures, thread pool, packets received on each intake and
        /// whether each intake is listening.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void OnStatusReporting(DateTime startingTime, int cpu, int processThreads, long memory, int workerThreads, int maxWorkerThreads, int ioThreads, int maxIOThreads, long tcpNmeas, long udpNmeas, long smsNmea, bool tcpStatus, bool udpStatus, bool serialStatus);

        [OperationContract(IsOneWay = true)]
        void OnServerShutdown();
    }

    /// <summary>
    /// The server's service manager (net.pipe://localhost/rtvtspipe/ServiceManager/ServerService):
    /// its live TCP sessions, and its reports to the clients that subscribed.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(ISubscriberEventsContract))]
    public interface IServerInterface
    {
        [OperationContract]
        void SubscribeEvents();

        [OperationContract]
        void UnSubscribeEvents();

        [OperationContract]
        LiveSession[] GetTCPConnections();
    }

    /// <summary>
    /// The asynchronous client side of IServerInterface.
    /// </summary>
    [ServiceContract(Name = "IServerInterface", CallbackContract = typeof(ISubscriberEventsContract))]
    public interface IServerInterfaceAsync
    {
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginSubscribeEvents(AsyncCallback cb, object state);
        void EndSubscribeEvents(IAsyncResult iResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginUnSubscribeEvents(AsyncCallback cb, object state);
        void EndUnSubscribeEvents(IAsyncResult iResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetTCPConnections(AsyncCallback cb, object state);
        LiveSession[] EndGetTCPConnections(IAsyncResult iResult);
    }
}
