/*
 * Client methods the control hub calls: command delivery and the active-client list.
 */
using System.Threading.Tasks;

namespace ElnoRa.Core.Hubs
{
    public interface IControl
    {
        Task Command(string sender, string message);
        Task InformationActiveClients(string sender, string[] activeClients);
    }
}
