/*
 * Pairs a hub connection id with a user name and builds join and leave announcements from the
 * name, e.g. User "driver1" gives "driver1 has joined.".
 */
using IDataAccess;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.SignalR;
using ElnoRa.Core.Hubs;
using WindnTrees.ICRUDS.Standard;

namespace ElnoRa.Core.Models
{
    public class HubUser
    {
        public string ConnectionID { get; set; }
        public string User { get; set; }

        public string GetConnectedHubUser => $"{User} has joined.";
        public string GetDisconnectedHubUser => $"{User} has left.";

    }
}
