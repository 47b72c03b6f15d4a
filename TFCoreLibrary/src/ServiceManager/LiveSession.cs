using System;
using System.Runtime.Serialization;

namespace TFServerInterface
{
    /// <summary>
    /// One connection accepted by the server's TCP listener. Status is "alive" until the
    /// connection closes; LastPacketTime is null until its first packet.
    /// </summary>
    [DataContract]
    public class LiveSession
    {
        [DataMember]
        public DateTime ConnectionTime { get; set; }

        [DataMember]
        public string ConnectionID { get; set; }

        /// <summary>
        /// The vehicle on the connection; the listener reads no packet contents, so none is known.
        /// </summary>
        [DataMember]
        public string VehicleTag { get; set; }

        [DataMember]
        public DateTime? LastPacketTime { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public string IP { get; set; }

        [DataMember]
        public int Port { get; set; }
    }
}
