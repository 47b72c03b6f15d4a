/*
 * Reports, for one vehicle and event, the start time, an entering time (null when none is given)
 * and a stored duration in seconds. The constructor sets every value, while the Local and minutes
 * properties are computed on each read and are not serialized. The two times and the seconds count
 * are serialized through their fields, and the rest through properties.
 */
using System;
using System.Runtime.Serialization;

namespace DaldaTra.EventManagement
{
    [DataContract]
    public class VehicleReachReport
    {
        private Guid eventUID;
        private string title;
        private long vehicleID;
        private string regNo;
        private bool eventAttended;
        [DataMember]
        private DateTime startTime;
        [DataMember]
        private DateTime? enteringTime;
        /// <summary>
        /// Serialized as timeTakeninSeconds; the TimeTookInSeconds property is a plain wrapper and
        /// is not itself a data member.
        /// </summary>
        [DataMember]
        private int timeTakeninSeconds;

        public DateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        public DateTime? EnteringTime
        {
            get { return enteringTime; }
            set { enteringTime = value; }
        }

        public int TimeTookInSeconds
        {
            get
            {
                return timeTakeninSeconds;
            }
            set
            {
                timeTakeninSeconds = value;
            }
        }

        [DataMember]
        public Guid EventUID
        {
            get { return eventUID; }
            set { eventUID = value; }
        }

        [DataMember]
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        [DataMember]
        public long VehicleID
        {
            get { return vehicleID; }
            set { vehicleID = value; }
        }

        [DataMember]
        public string RegNo
        {
            get { return regNo; }
            set { regNo = value; }
        }

        [DataMember]
        public bool EventAttended
        {
            get { return eventAttended; }
            set { eventAttended = value; }
        }

        public DateTime StartTimeLocal
        {
            get
            {
                return startTime.ToLocalTime();
            }
        }

        /// <summary>
        /// A null entering time stays null; otherwise it is converted the same way as
        /// StartTimeLocal.
        /// </summary>
        public DateTime? EnteringTimeLocal
        {
            get
            {
                return enteringTime?.ToLocalTime();
            }
        }

        /// <summary>
        /// Integer division truncates toward zero: 150 seconds gives 2, 59 gives 0 and -90 gives
        /// -1.
        /// </summary>
        public int TimeTookInMinutes
        {
            get { return (timeTakeninSeconds / 60); }
        }

        /// <summary>
        /// The seconds value is stored as passed and is not computed from starttime and entertime,
        /// so it is not checked against them.
        /// </summary>
        public VehicleReachReport(Guid uid, string title, long vehicleid, string regno, bool eventAttended, DateTime starttime,
            DateTime? entertime, int timetakeninseconds)
        {
            this.eventUID = uid;
            this.title = title;
            this.vehicleID = vehicleid;
            this.regNo = regno;
            this.eventAttended = eventAttended;
            this.startTime = starttime;
            this.enteringTime = entertime;
            this.timeTakeninSeconds = timetakeninseconds;
        }
    }
}
