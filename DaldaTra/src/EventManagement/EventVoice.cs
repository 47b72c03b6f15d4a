/*
 * Links a voice record to an event by pairing their GUIDs with a timestamp string, for
 * DataContract serialization.
 */
using System;
using System.Runtime.Serialization;

namespace DaldaTra.EventManagement
{
    [DataContract]
    public class EventVoice
    {
        private Guid eventUID;
        private Guid voiceUID;
        private string tstamp;

        /// <summary>
        /// Here the properties carry DataMember, so the contract names are EventUID, VoiceUID and
        /// TStamp, not the field names.
        /// </summary>
        [DataMember]
        public Guid EventUID
        {
            get { return eventUID; }
            set { eventUID = value; }
        }

        [DataMember]
        public Guid VoiceUID
        {
            get { return voiceUID; }
            set { voiceUID = value; }
        }

        [DataMember]
        public string TStamp
        {
            get { return tstamp; }
            set { tstamp = value; }
        }

        public EventVoice(Guid eventuid, Guid voiceuid, string tstamp)
        {
            this.eventUID = eventuid;
            this.voiceUID = voiceuid;
            this.tstamp = tstamp;
        }
    }
}
