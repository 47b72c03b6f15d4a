/*
 * Links an image to an event through their two GUIDs plus a text stamp. All three are exposed as
 * data members, so the serializer writes them under the property names.
 */
using System;

using System.Runtime.Serialization;   //  Required for [DataContract]/[DataMember]

namespace DaldaTra.EventManagement
{
    [DataContract]
    public class EventImage
    {
        [DataMember]
        public Guid EventUID { get; set; }
        
        [DataMember]
        public Guid ImageUID { get; set; }

        [DataMember]
        public String TStamp { get; set; } 

        public EventImage(Guid eventuid, Guid imageuid, String tstamp)
        { 
            this.EventUID = eventuid;
            this.ImageUID = imageuid;
            this.TStamp = tstamp; 
        }
    }
}
