namespace ValteTra
{
    /// <summary>
    /// The client's settings, read from the program's config by Program.Main: the server's
    /// address (IP, Port, HubsPort for the duplex hub service, EnableSecurity, TransferMode of the
    /// data services) and the maps web site (MapsURL, PollTime in seconds), and whether alarms pop
    /// up (PopupAlerts).
    /// </summary>
    public class Settings
    {
        public string IP { get; set; }
        public int Port { get; set; }
        public int HubsPort { get; set; }
        public bool EnableSecurity { get; set; }
        public System.ServiceModel.TransferMode TransferMode { get; set; }
        public string MapsURL { get; set; }
        public int PollTime { get; set; }
        public bool PopupAlerts { get; set; }
    }
}
