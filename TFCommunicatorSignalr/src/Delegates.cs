/*
 * Delegate types for status text and hub connection state changes.
 */
namespace TFCommunicatorSignalr
{
    public delegate void CommunicatorMessageDelegate(string message);
    public delegate void StatusMessageDelegate(string message);
    public delegate void HubConnected(bool connected);

}
