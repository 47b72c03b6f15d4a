/*
 * Holds one event's identity, start time, title, position, area, count, status and stamp as a
 * serializable record. The serializer reads and writes the protected fields directly, so the wire
 * names are the m_-prefixed field names. The public properties only pass values through to those
 * fields.
 */
using System;
using System.Runtime.Serialization;   //  Required for [DataContract]/[DataMember]

namespace DaldaTra.EventManagement
{
    [DataContract]
    public class EventNodeTag
    {
        [DataMember]
        protected Guid m_UID;

        [DataMember]
        protected DateTime m_EventStartTime;

        [DataMember]
        protected String m_Title;
        
        [DataMember]
        protected String m_Latitude;

        [DataMember]
        protected String m_Longitude;

        [DataMember]
        protected int m_RadialArea;

        [DataMember]
        protected int m_VCount;

        [DataMember]
        protected String m_Status;

        [DataMember]
        protected String m_TStamp;

        public Guid UID { get { return m_UID; } set { m_UID = value; } }
        public DateTime EventStartTime { get { return m_EventStartTime; } set { m_EventStartTime = value; } }
        /// <summary>
        /// ToLocalTime treats an Unspecified kind as UTC. A value set by the parameterless
        /// constructor is already Local, so it comes back unchanged.
        /// </summary>
        public DateTime EventStartTimeLocal { get { return m_EventStartTime.ToLocalTime(); } }
        public String Title { get { return m_Title; } set { m_Title = value; } }
        public String Latitude { get { return m_Latitude; } set { m_Latitude = value; } }
        public String Longitude { get { return m_Longitude; } set { m_Longitude = value; } }
        public int RadialArea { get { return m_RadialArea; } set { m_RadialArea = value; } }
        public int VCount { get { return m_VCount; } set { m_VCount = value; } }
        public String Status { get { return m_Status; } set { m_Status = value; } }
        public String TStamp { get { return m_TStamp; } set { m_TStamp = value; } }

        /// <summary>
        /// Defaults the start to the current local time. Deserialization does not run this
        /// constructor, so a received object keeps the serialized start instead.
        /// </summary>
        public EventNodeTag() { EventStartTime = DateTime.Now; }
        public EventNodeTag(Guid uid, DateTime starttime, String title, String latitue, String longitude, int radialarea, int vCount, String status, String tstamp)
        {
            this.UID = uid;
            this.EventStartTime = starttime;
            this.Title = title;
            // Latitude and longitude are stored as the strings given, with no parsing or range
            // check.
            this.Latitude = latitue;
            this.Longitude = longitude;
            this.RadialArea = radialarea;
            this.VCount = vCount;
            this.Status = status;
            this.TStamp = tstamp;
        }
    }
}
