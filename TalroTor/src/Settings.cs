namespace TalroTor
{
    /// <summary>
    /// The gateway's settings as the settings window edits them. Gateways, Sims, ComPorts,
    /// Baudrates and GatewayTypes are comma-separated lists with one entry per modem; times are
    /// seconds (SmsTimeout, the poll times) or milliseconds (SMSTransmissionWaitTime, the pause
    /// after each SMS; SerialTolerance, the time a modem may take to answer a command). GsmFilter
    /// holds the characters an SMS may carry (any when empty); StartupScript the AT commands each
    /// modem gets when opened, one a line.
    /// </summary>
    public class Settings
    {
        public string IP = "127.0.0.1";
        public int Port = 8001;
        public string Sims = "";
        public string Gateways = "";
        public string ComPorts = "";
        public string Baudrates = "";
        public string GatewayTypes = "";
        public bool EnableSecurity = false;
        public bool EnableHandshake = false;
        public bool UseBuffer = true;
        public int SmsTimeout = 30;
        public int HPQueuePollTime = 5;
        public int LPQueuePollTime = 30;
        public int SMSTransmissionWaitTime = 1000;
        public int SerialTolerance = 2000;
        public string GsmFilter = "";
        public string StartupScript = "ATE0";
    }
}
