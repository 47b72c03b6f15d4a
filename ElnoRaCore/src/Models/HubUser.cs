namespace ElnoRa.Core.Models
{
    public class HubUser
    {
        public string ConnectionID { get; set; }

        public string User { get; set; }

        public string GetConnectedHubUser
        {
            get
            {
                return string.Format("{0}1{1}{2}", User.Length.ToString("00"), User, ConnectionID);
            }
        }

        public string GetDisconnectedHubUser
        {
            get
            {
                return string.Format("{0}0{1}{2}", User.Length.ToString("00"), User, ConnectionID);
            }
        }
    }
}
