using System.Collections.Generic;
using System.ServiceModel;
using TalroTorInterface;

namespace TFModemLibrary
{
    /// <summary>
    /// The gateway's GUI service: relays the gateway's messages and errors to the windows that
    /// subscribed (TalroTor). A window whose callback fails is dropped.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class GuiService : ISubscriberContract
    {
        private readonly List<ICallbackContract> m_Subscribers = new List<ICallbackContract>();

        public void Ping()
        {
        }

        public void SubscribeEvents()
        {
            ICallbackContract subscriber = OperationContext.Current.GetCallbackChannel<ICallbackContract>();
            lock (m_Subscribers)
            {
                if (!m_Subscribers.Contains(subscriber))
                    m_Subscribers.Add(subscriber);
            }
        }

        public void UnSubscribeEvents()
        {
            ICallbackContract subscriber = OperationContext.Current.GetCallbackChannel<ICallbackContract>();
            lock (m_Subscribers)
            {
                m_Subscribers.Remove(subscriber);
            }
        }

        public void Report(string text, bool isError)
        {
            ICallbackContract[] subscribers;
            lock (m_Subscribers)
            {
                subscribers = m_Subscribers.ToArray();
            }
            foreach (ICallbackContract subscriber in subscribers)
            {
                try
                {
                    if (isError)
                        subscriber.OnErrorReporting(text);
                    else
                        subscriber.OnMessageReporting(text);
                }
                catch
                {
                    lock (m_Subscribers)
                    {
                        m_Subscribers.Remove(subscriber);
                    }
                }
            }
        }
    }
}
