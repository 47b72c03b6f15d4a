/*
 * Describes one client connection to a hub (window, hub, connection, user and status strings) as a
 * data contract whose members are the public properties. Every value starts null and is set
 * through its property, and UserName is kept out of the serialized form.
 */
using System.Runtime.Serialization;

namespace DaldaTra.Hubs
{
    /// <summary>
    /// DataMember sits on the properties here, so serialized names follow the property names rather
    /// than the private fields.
    /// </summary>
    [DataContract]
    public class HubUser
    {
        private string windowID;
        private string hubName;
        private string connectionID;
        private string user;
        private string userName;
        private string status;

        [DataMember]
        public string WindowID
        {
            get { return windowID; }
            set { windowID = value; }
        }

        [DataMember]
        public string HubName
        {
            get { return hubName; }
            set { hubName = value; }
        }

        [DataMember]
        public string ConnectionID
        {
            get { return connectionID; }
            set { connectionID = value; }
        }

        [DataMember]
        public string User
        {
            get { return user; }
            set { user = value; }
        }

        /// <summary>
        /// Excluded from serialization, so a HubUser rebuilt from serialized data has a null
        /// UserName until it is set again.
        /// </summary>
        [IgnoreDataMember]
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        [DataMember]
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
    }
}
