/*
 * Carries an event's identifier, title and start time along with a reach time that may be absent.
 * The two times serialize under their field names, while the identifier and title serialize under
 * their property names.
 */
using System;

using System.Runtime.Serialization;   //  Required for [DataContract]/[DataMember]

namespace DaldaTra.EventManagement
{
    [DataContract]
    public class EventReachReport
    {
        private Guid m_EventUID;
        [DataMember] public Guid EventUID { get { return m_EventUID; } set { m_EventUID = value; } }

        private String m_Title;
        [DataMember] public  String Title { get { return m_Title; } set { m_Title = value; } }

        [DataMember]
        private DateTime m_StartTime;
        public DateTime StartTime { get { return m_StartTime; } set { m_StartTime = value; } } 
        public DateTime StartTimeLocal { get { return StartTime.ToLocalTime(); } } 

        [DataMember]
        private Nullable<DateTime> m_ReachTime;
        public Nullable<DateTime> ReachTime { get { return m_ReachTime; } set { m_ReachTime = value; } } 
        /// <summary>
        /// Keeps an absent reach time absent: null stays null, and any other value is unwrapped and
        /// converted to local time.
        /// </summary>
        public Nullable<DateTime> ReachTimeLocal { get { return null == ReachTime ? (Nullable<DateTime>)null : ((DateTime)ReachTime).ToLocalTime(); } }

        public EventReachReport(Guid uid, String title, DateTime starttime, Nullable<DateTime> reachtime)
        {
            this.EventUID = uid;
            this.Title = title;
            this.StartTime = starttime;
            this.ReachTime = reachtime;
        }
    }
}
