/*
 * Records one note written against an event, with who wrote it, when, and a text stamp.
 * Serialization mixes members: the time goes out under its field name m_NoteTime, while the
 * identifiers, text, author and stamp go out under their property names.
 */
using System;

using System.Runtime.Serialization;   //  Required for [DataContract]/[DataMember]

namespace DaldaTra.EventManagement
{
    [DataContract]
    public class EventNote
    {
        private Guid m_UID;

        private Guid m_EventUID;

        [DataMember]
        private DateTime m_NoteTime;

        private String m_Note;

        private String m_NotedBy;

        private String m_TStamp;

        [DataMember]
        public Guid UID { get { return m_UID; } set { m_UID = value; } }

        [DataMember]
        public Guid EventUID { get { return m_EventUID; } set { m_EventUID = value; } }

        public DateTime NoteTime { get { return m_NoteTime; } set { m_NoteTime = value; } } 
        /// <summary>
        /// Converts through NoteTime, so an Unspecified time is taken as UTC and shifted to the
        /// machine's zone.
        /// </summary>
        public DateTime NoteTimeLocal { get { return NoteTime.ToLocalTime(); } }

        [DataMember]
        public String Note { get { return m_Note; } set { m_Note = value; } }

        [DataMember]
        public String NotedBy { get { return m_NotedBy; } set { m_NotedBy = value; } }

        [DataMember]
        public String TStamp { get { return m_TStamp; } set { m_TStamp = value; } }

        /// <summary>
        /// Sets every member through its property, and no value is checked or defaulted.
        /// </summary>
        public EventNote(Guid uid, Guid eventuid, DateTime notetime, String note, String notedby, String tstamp)
        {
            this.UID = uid;
            this.EventUID = eventuid;
            this.NoteTime = notetime;
            this.Note = note;
            this.NotedBy = notedby;
            this.TStamp = tstamp;
        }
    }
}
