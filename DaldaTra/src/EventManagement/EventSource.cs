/*
 * Describes an event source by a text ID, title, description, GUID and a byte-array stamp, all
 * serialized under their property names.
 */
using System.Runtime.Serialization; 

namespace DaldaTra.EventManagement
{
    [DataContract]
    public class EventSource
    {
        private string m_ID;

        private string m_Title;

        private string m_Description;

        private System.Guid m_UID;

        private byte[] m_TStamp;


        [DataMember]
        public string ID { get { return m_ID; } set { m_ID = value; } }
        [DataMember]
        public string Title { get { return m_Title; } set { m_Title = value; } }
        [DataMember]
        public string Description { get { return m_Description; } set { m_Description = value; } }
        [DataMember]
        public System.Guid UID { get { return m_UID; } set { m_UID = value; } }
        [DataMember]
        public byte[] TStamp { get { return m_TStamp; } set { m_TStamp = value; } }

        public EventSource(string id, string title, string description, System.Guid uid, byte[] tstamp) 
        {
            this.ID = id;
            this.Title = title;
            this.Description = description;
            this.UID = uid;
            // The stamp array is stored by reference, not copied, so later changes the caller
            // makes to that array show up in this object.
            this.TStamp = tstamp;
        }
    }
}
