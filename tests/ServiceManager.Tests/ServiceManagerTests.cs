using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using TFCoreLibrary;
using TFServerInterface;
using Xunit;

namespace ServiceManager.Tests
{
    [CallbackBehavior(UseSynchronizationContext = false)]
    public class Subscriber : ISubscriberEventsContract
    {
        public readonly BlockingCollection<string> Calls = new BlockingCollection<string>();

        public void OnMessageReporting(string message, MessageTarget msgTarget, MessageType msgType) { Calls.Add("OnMessageReporting " + message); }
        public void OnStatusReporting(DateTime startingTime, int cpu, int processThreads, long memory, int workerThreads, int maxWorkerThreads, int ioThreads, int maxIOThreads, long tcpNmeas, long udpNmeas, long smsNmea, bool tcpStatus, bool udpStatus, bool serialStatus)
        {
            Calls.Add(string.Format("OnStatusReporting tcpNmeas={0} tcpStatus={1} udpStatus={2}", tcpNmeas, tcpStatus, udpStatus));
        }
        public void OnServerShutdown() { Calls.Add("OnServerShutdown"); }
    }

    public class ServiceManagerTests
    {
        private static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++)
                Thread.Sleep(100);
            Assert.True(condition());
        }

        // Mono has no named-pipe client, so the test reaches the ServerService over net.tcp.
        private static ServiceHost OpenTcpHost(string address)
        {
            ServiceHost host = new ServiceHost(TFCoreLibrary.ServiceManager.Service);
            host.AddServiceEndpoint(typeof(IServerInterface), new NetTcpBinding(SecurityMode.None), address);
            host.Open();
            return host;
        }

        [Fact]
        public void ServerServiceListsTheConnectionsOfTheServersTCPListener()
        {
            Server server = new Server();
            TFCoreLibrary.ServiceManager.Start(server);
            TFCoreLibrary.ServiceManager.OpenHost();
            ServiceHost host = OpenTcpHost("net.tcp://127.0.0.1:18742/ServiceManager/ServerService");
            try
            {
                using (TcpClient device = new TcpClient("127.0.0.1", 18741))
                {
                    IServerInterfaceAsync proxy = new DuplexChannelFactory<IServerInterfaceAsync>(new Subscriber(), new NetTcpBinding(SecurityMode.None), "net.tcp://127.0.0.1:18742/ServiceManager/ServerService").CreateChannel();
                    LiveSession[] sessions = null;
                    WaitFor(() => (sessions = proxy.EndGetTCPConnections(proxy.BeginGetTCPConnections(null, null))).Length == 1);
                    Assert.Equal("alive", sessions[0].Status);
                    Assert.Equal("127.0.0.1", sessions[0].IP);
                    Assert.Equal(((IPEndPoint)device.Client.LocalEndPoint).Port, sessions[0].Port);
                }
            }
            finally
            {
                host.Abort();
                TFCoreLibrary.ServiceManager.CloseHost();
                TFCoreLibrary.ServiceManager.Stop();
            }
        }

        [Fact]
        public void SessionAppearsOnConnectKeepsItsLastPacketTimeAndGoesOnClose()
        {
            TCPSessionListener listener = new TCPSessionListener(IPAddress.Loopback, 18743);
            listener.Start();
            try
            {
                TcpClient device = new TcpClient("127.0.0.1", 18743);
                WaitFor(() => listener.GetSessions().Length == 1);
                Assert.Null(listener.GetSessions()[0].LastPacketTime);

                device.GetStream().Write(new byte[] { 1, 2, 3 }, 0, 3);
                WaitFor(() => listener.GetSessions()[0].LastPacketTime != null);
                DateTime first = listener.GetSessions()[0].LastPacketTime.Value;
                Thread.Sleep(50);
                device.GetStream().Write(new byte[] { 4 }, 0, 1);
                WaitFor(() => listener.GetSessions()[0].LastPacketTime > first);
                Assert.Equal(2, listener.Packets);

                device.Close();
                WaitFor(() => listener.GetSessions().Length == 0);
            }
            finally
            {
                listener.Stop();
            }
            Assert.False(listener.Active);
        }

        [Fact]
        public void SubscribersGetTheStatusAndTheServersShutdownNotice()
        {
            Server server = new Server();
            TFCoreLibrary.ServiceManager.Start(server);
            ServiceHost host = OpenTcpHost("net.tcp://127.0.0.1:18744/ServiceManager/ServerService");
            try
            {
                Subscriber subscriber = new Subscriber();
                IServerInterfaceAsync proxy = new DuplexChannelFactory<IServerInterfaceAsync>(subscriber, new NetTcpBinding(SecurityMode.None), "net.tcp://127.0.0.1:18744/ServiceManager/ServerService").CreateChannel();
                proxy.EndSubscribeEvents(proxy.BeginSubscribeEvents(null, null));

                string call;
                Assert.True(subscriber.Calls.TryTake(out call, 10000));
                Assert.Equal("OnStatusReporting tcpNmeas=0 tcpStatus=True udpStatus=False", call);

                server.FireShuttingDownEvent();
                do
                    Assert.True(subscriber.Calls.TryTake(out call, 10000));
                while (call != "OnServerShutdown");
            }
            finally
            {
                host.Abort();
                TFCoreLibrary.ServiceManager.Stop();
            }
        }
    }
}
