using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ServiceModel;
using DaldaTra.Hubs;
using TFCommunicatorInterface;
using TFCoreLibrary;
using Xunit;

namespace Communicator.Tests
{
    [CallbackBehavior(UseSynchronizationContext = false)]
    public class Window : IHubsCallbackContract
    {
        public readonly BlockingCollection<List<HubUser>> Received = new BlockingCollection<List<HubUser>>();

        public void OnHubInformation(List<HubUser> hubUsers) { Received.Add(hubUsers); }
    }

    [CallbackBehavior(UseSynchronizationContext = false)]
    public class Relay : ISignalRCallbackContract
    {
        public readonly BlockingCollection<string> Calls = new BlockingCollection<string>();
        public readonly BlockingCollection<string> Pings = new BlockingCollection<string>();

        public void OnMessageReporting(string message) { Calls.Add("OnMessageReporting " + message); }
        public void OnErrorReporting(string error) { Calls.Add("OnErrorReporting " + error); }
        public void OnLocationReporting(string webids, string message) { Calls.Add("OnLocationReporting " + webids); }
        public void OnAlertReporting(string webids, string message) { Calls.Add("OnAlertReporting " + webids); }
        public void OnCommandReporting(string webid, string message) { Calls.Add("OnCommandReporting " + webid); }
        public void OnHubInformation(string informationID) { Calls.Add("OnHubInformation " + informationID); }
        public void OnAppMessage(string message) { Calls.Add("OnAppMessage " + message); }
        public void OnAppUserMessage(string userid, string message) { Calls.Add("OnAppUserMessage " + userid + " " + message); }
        public void OnPing(string packet) { Pings.Add(packet); }
    }

    public class HubServicesTests
    {
        // As ValteTra.Util.GetTCPDuplexBinding.
        private static NetTcpBinding Buffered()
        {
            return new NetTcpBinding(SecurityMode.None, false) { TransferMode = TransferMode.Buffered, MaxBufferSize = int.MaxValue, MaxReceivedMessageSize = int.MaxValue };
        }

        private static T Take<T>(BlockingCollection<T> received)
        {
            T item;
            Assert.True(received.TryTake(out item, 10000));
            return item;
        }

        private static IHubsAsync Subscribe(Window window, string address, string id)
        {
            IHubsAsync proxy = new DuplexChannelFactory<IHubsAsync>(window, Buffered(), address).CreateChannel();
            proxy.EndSubscribeEvents(proxy.BeginSubscribeEvents(id, null, null));
            return proxy;
        }

        [Fact]
        public void ServerOpensBothServicesAndAnswersAWindowWhenNoCommunicatorIsThere()
        {
            ServiceHost[] hosts = SignalRService.CreateHosts();
            try
            {
                foreach (ServiceHost host in hosts)
                    host.Open();
                Assert.Equal(SignalRService.PipeAddress, hosts[0].Description.Endpoints[0].Address.Uri.ToString());

                Window window = new Window();
                IHubsAsync hubs = Subscribe(window, "net.tcp://127.0.0.1:18731/SignalRHubInformation/Service", "w1");
                hubs.EndGetHubInformation(hubs.BeginGetHubInformation("w1", null, null));

                Assert.Empty(Take(window.Received));
            }
            finally
            {
                foreach (ServiceHost host in hosts)
                    host.Abort();
            }
        }

        [Fact]
        public void WindowsAndCommunicatorReachEachOtherThroughTheService()
        {
            // Mono has no named-pipe client, so here the communicator's contract is served over net.tcp.
            Uri baseAddress = new Uri("net.tcp://127.0.0.1:18732/");
            NetTcpBinding binding = Buffered();
            ServiceHost host = new ServiceHost(new SignalRService(), baseAddress);
            host.AddServiceEndpoint(typeof(ISignalRSubscriberContract), binding, "SignalR/Service").ListenUri = baseAddress;
            host.AddServiceEndpoint(typeof(IHubs), binding, SignalRService.HubsPath).ListenUri = baseAddress;
            host.Open();
            try
            {
                Relay relay = new Relay();
                ISignalRSubscriberContractAsync communicator = new DuplexChannelFactory<ISignalRSubscriberContractAsync>(relay, binding, baseAddress + "SignalR/Service").CreateChannel();
                communicator.EndSubscribeEvents(communicator.BeginSubscribeEvents(null, null));
                Window w1 = new Window(), w2 = new Window();
                IHubsAsync hubs1 = Subscribe(w1, baseAddress + SignalRService.HubsPath, "w1");
                IHubsAsync hubs2 = Subscribe(w2, baseAddress + SignalRService.HubsPath, "w2");

                // The asking window gets the hub's answer, decoded from the web app's HubUser form.
                hubs1.EndGetHubInformation(hubs1.BeginGetHubInformation("w1", null, null));
                Assert.Equal("OnHubInformation w1", Take(relay.Calls));
                communicator.EndSendHubInformation(communicator.BeginSendHubInformation("ALERTS", "w1", new[] { "051aliceconn-1" }, null, null));
                HubUser user = Assert.Single(Take(w1.Received));
                Assert.Equal(new[] { "w1", "ALERTS", "alice", "1", "conn-1" }, new[] { user.WindowID, user.HubName, user.User, user.Status, user.ConnectionID });

                // A hub's own notice (a user left) goes to every window.
                communicator.EndSendHubInformation(communicator.BeginSendHubInformation("LOCATION", "conn-2", new[] { "030bobconn-2" }, null, null));
                foreach (Window window in new[] { w1, w2 })
                {
                    user = Assert.Single(Take(window.Received));
                    Assert.Null(user.WindowID);
                    Assert.Equal("0", user.Status);
                }

                hubs2.EndSendUserMessage(hubs2.BeginSendUserMessage("alice", "hello", "operator", null, null));
                Assert.Equal("OnAppUserMessage alice hello", Take(relay.Calls));
                hubs2.EndSendMessage(hubs2.BeginSendMessage("to all", "operator", null, null));
                Assert.Equal("OnAppMessage to all", Take(relay.Calls));

                // Often enough for the communicator's 10 second watchdog.
                Take(relay.Pings);
            }
            finally
            {
                host.Abort();
            }
        }
    }
}
