using System;
using System.Collections.Generic;
using System.ServiceModel;

using Microsoft.Practices.EnterpriseLibrary.Logging;
using TFServerInterface;

namespace TFCoreLibrary
{
    /// <summary>
    /// The service manager's service: lists the live sessions of the server's TCP listener and
    /// passes the server's reports to the clients that subscribed. A client whose callback fails
    /// is dropped.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ServerService : IServerInterface
    {
        private readonly List<ISubscriberEventsContract> m_Subscribers = new List<ISubscriberEventsContract>();

        public void SubscribeEvents()
        {
            ISubscriberEventsContract subscriber = OperationContext.Current.GetCallbackChannel<ISubscriberEventsContract>();
            lock (m_Subscribers)
            {
                if (!m_Subscribers.Contains(subscriber))
                    m_Subscribers.Add(subscriber);
            }
        }

        public void UnSubscribeEvents()
        {
            lock (m_Subscribers)
            {
                m_Subscribers.Remove(OperationContext.Current.GetCallbackChannel<ISubscriberEventsContract>());
            }
        }

        /// <summary>
        /// Empty while the listener is not started.
        /// </summary>
        public LiveSession[] GetTCPConnections()
        {
            TCPSessionListener listener = ServiceManager.Listener;
            return listener == null ? new LiveSession[0] : listener.GetSessions();
        }

        internal void CallSubscribers(Action<ISubscriberEventsContract> call)
        {
            ISubscriberEventsContract[] subscribers;
            lock (m_Subscribers)
            {
                subscribers = m_Subscribers.ToArray();
            }
            foreach (ISubscriberEventsContract subscriber in subscribers)
            {
                try
                {
                    call(subscriber);
                }
                catch (Exception ex)
                {
                    lock (m_Subscribers)
                    {
                        m_Subscribers.Remove(subscriber);
                    }
                    Logger.Write(string.Format("{0} - Service manager subscriber dropped: {1}", DateTime.Now.ToLocalTime(), ex.Message));
                }
            }
        }
    }
}
