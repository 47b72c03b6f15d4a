/*
 * Holds one vehicle's record for an event, keyed by event GUID and vehicle ID, for DataContract
 * serialization. The single constructor sets every value, and EnteringTimeLocal is derived on each
 * read and not serialized.
 */
using System;
using System.Runtime.Serialization;

namespace DaldaTra.EventManagement
{
    [DataContract]
    public class EventUnit
    {
        [DataMember]
        public Guid EventUID { get; set; }
        [DataMember]
        public long VehicleID { get; set; }
        [DataMember]
        public string RegNo { get; set; }
        [DataMember]
        public bool EventAttended { get; set; }

        /// <summary>
        /// The field, not the property, carries DataMember, so this value is serialized under the
        /// name enteringTime.
        /// </summary>
        [DataMember]
        private DateTime? enteringTime;
        public DateTime? EnteringTime
        {
            get { return enteringTime; }
            set { enteringTime = value; }
        }
        /// <summary>
        /// A null EnteringTime stays null; otherwise ToLocalTime converts it, treating an
        /// Unspecified Kind as UTC.
        /// </summary>
        public DateTime? EnteringTimeLocal
        {
            get
            {
                return EnteringTime?.ToLocalTime();
            }
        }

        [DataMember]
        public string TStamp { get; set; }

        public EventUnit(Guid uid, long vehicleid, string regno, bool eventattended, DateTime? enteringTime, string tstamp)
        {
            EventUID = uid;
            VehicleID = vehicleid;
            RegNo = regno;
            EventAttended = eventattended;
            EnteringTime = enteringTime;
            TStamp = tstamp;
        }
    }
}
