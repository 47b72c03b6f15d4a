/*
 * Client methods the location hub calls: location messages and the active-client list.
 */
using System.Threading.Tasks;

namespace ElnoRa.Core.Hubs
{
    public interface ILocation
    {
        Task LocationMessage(string sender, string message);
        Task InformationActiveClients(string sender, string[] activeClients);
    }
}
