/*
 * Client methods the alerts hub can invoke: alert messages, center messages and the active-client
 * list sent on connect.
 */
using System.Threading.Tasks;

namespace ElnoRa.Core.Hubs
{
    public interface ICommunication
    {
        Task AlertMessage(string sender, string message);
        Task CenterMessage(string sender, string message);
        Task InformationActiveClients(string sender, string[] activeClients);
    }
}
