/*
 * Describes an event type with the same shape as the event source record: a text ID, title,
 * description, GUID and byte-array stamp, each serialized under its property name.
 */
using System;

using System.Runtime.Serialization;   //  Required for [DataContract]/[DataMember]

namespace DaldaTra.EventManagement
{
    [DataContract]
    public class EventType
    {
        private String m_ID;

        private String m_Title;

        private String m_Description;

        private Guid m_UID;

        private byte[] m_TStamp;

        [DataMember]
        public String ID { get { return m_ID; } set { m_ID = value; } }

        [DataMember]
        public String Title { get { return m_Title; } set { m_Title = value; } }

        [DataMember]
        public String Description { get { return m_Description; } set { m_Description = value; } }

        [DataMember]
        public Guid UID { get { return m_UID; } set { m_UID = value; } }
        
        [DataMember]
        public byte[] TStamp { get { return m_TStamp; } set { m_TStamp = value; } }

        public EventType(String id, String title, String description, Guid uid, byte[] tstamp)
        {
            this.ID = id;
            this.Title = title;
            this.Description = description;
            this.UID = uid;
            // Keeps the caller's stamp array itself rather than a copy, so the two stay linked,
            // and no argument is validated.
            this.TStamp = tstamp;
        }
    }
}
