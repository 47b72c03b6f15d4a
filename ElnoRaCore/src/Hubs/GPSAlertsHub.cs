/*
 * Routes alerts and alert messages through SignalRHelper and reports hub membership on connect and
 * disconnect, in the same way as the control and location hubs.
 */
using IDataAccess;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Threading.Tasks;
using ElnoRa.Core.Controllers;
using WindnTrees.Abstraction.Core.Controllers;
using WindnTrees.ICRUDS.Standard;

namespace ElnoRa.Core.Hubs
{
    public class GPSAlertsHub : Hub<ICommunication>
    {
        public async Task CommunicateUserAlert(string recieverID, string encodedMessage)
        {
            await SignalRHelper.CommunicateAlert(recieverID, encodedMessage);
        }

        /// <summary>
        /// This targets the given receiver, whereas CommunicateMessage passes the caller's own
        /// connection id to the same helper.
        /// </summary>
        public async Task CommunicateUserMessage(string recieverID, string message)
        {
            await SignalRHelper.CommunicateAlertMessage(recieverID, message);
        }

        public async Task CommunicateMessage(string message)
        {
            await SignalRHelper.CommunicateAlertMessage(Context.ConnectionId, message);
        }

        public async Task Information(string informationID)
        {

            await SignalRHelper.Information(Context.ConnectionId, informationID);
        }
        /// <summary>
        /// The caller learns its connection id at once; the empty array serves as the initial
        /// active-client list.
        /// </summary>
        public override Task OnConnectedAsync()
        {
            SignalRHelper.Connected(this);
            return Clients.Caller.InformationActiveClients(Context.ConnectionId, new string[0]);
        }

        public override Task OnDisconnectedAsync(Exception exception)
        {
            // SignalRHelper is notified first, and the base cleanup runs afterwards.
            SignalRHelper.InformationHubsList(Context.ConnectionId);
            return base.OnDisconnectedAsync(exception);
        }

    }
}
