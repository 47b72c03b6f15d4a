using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using ElnoRa.Core.Models;

namespace ElnoRa.Core.Hubs
{
    /// <summary>
    /// Delivers the hubs' messages to web accounts (receiver ids are web ids, the connections' user ids)
    /// and keeps the hub users, whose encoded list (HubUser) answers Information requests.
    /// </summary>
    public static class SignalRHelper
    {
        private static readonly ConcurrentDictionary<string, (Type Hub, HubUser User)> s_HubUsers = new ConcurrentDictionary<string, (Type, HubUser)>();

        private static IHubContext<THub, T> HubContext<THub, T>() where THub : Hub<T> where T : class
        {
            return Startup.APP.ApplicationServices.GetRequiredService<IHubContext<THub, T>>();
        }

        private static IHubClients HubClients(Type hub)
        {
            return ((IHubContext)Startup.APP.ApplicationServices.GetRequiredService(typeof(IHubContext<>).MakeGenericType(hub))).Clients;
        }

        public static void Connected(Hub hub)
        {
            s_HubUsers[hub.Context.ConnectionId] = (hub.GetType(), new HubUser { ConnectionID = hub.Context.ConnectionId, User = hub.Context.UserIdentifier ?? string.Empty });
        }

        public static Task SendCommand(string recieverID, string encodedMessage)
        {
            return HubContext<ControlHub, IControl>().Clients.User(recieverID).Command(recieverID, encodedMessage);
        }

        public static Task CommunicateAlert(string recieverID, string encodedMessage)
        {
            return HubContext<GPSAlertsHub, ICommunication>().Clients.User(recieverID).AlertMessage(recieverID, encodedMessage);
        }

        /// <summary>
        /// Goes to every client of the alerts hub: it carries both user messages (the receiver's web id)
        /// and app messages (the sending connection's id), and clients take those meant for them.
        /// </summary>
        public static Task CommunicateAlertMessage(string recieverID, string message)
        {
            return HubContext<GPSAlertsHub, ICommunication>().Clients.All.CenterMessage(recieverID, message);
        }

        public static Task CommunicateVehicleLocation(string recieverID, string encodedMessage)
        {
            return HubContext<GPSLocationHub, ILocation>().Clients.User(recieverID).LocationMessage(recieverID, encodedMessage);
        }

        /// <summary>
        /// Answers the asking connection with the users connected to its hub.
        /// </summary>
        public static Task Information(string connectionID, string informationID)
        {
            if (!s_HubUsers.TryGetValue(connectionID, out var caller))
            {
                return Task.CompletedTask;
            }

            string[] activeClients = s_HubUsers.Values.Where(l => l.Hub == caller.Hub).Select(l => l.User.GetConnectedHubUser).ToArray();
            return HubClients(caller.Hub).Client(connectionID).SendAsync("InformationActiveClients", informationID, activeClients);
        }

        /// <summary>
        /// Removes a closed connection and tells its hub's clients that the user has left.
        /// </summary>
        public static Task InformationHubsList(string connectionID)
        {
            if (!s_HubUsers.TryRemove(connectionID, out var left))
            {
                return Task.CompletedTask;
            }

            return HubClients(left.Hub).All.SendAsync("InformationActiveClients", connectionID, new[] { left.User.GetDisconnectedHubUser });
        }
    }
}
