using System;
using System.Runtime.Serialization;

namespace DaldaTra.HistoryManagement
{
    /// <summary>
    /// Visit Record
    /// </summary>
    [DataContract]
    public class VisitRecord
    {
        /// <summary>
        /// History record time. (UTC standard)
        /// </summary>
        [DataMember]
        protected DateTime m_HistoryTime;
        /// <summary>
        /// History record time. (UTC standard)
        /// </summary>
        public DateTime HistoryTime { get { return m_HistoryTime; } set { m_HistoryTime = value; } }
        /// <summary>
        /// History record time in local time.
        /// </summary>
        public DateTime HistoryTimeLocal { get { return m_HistoryTime.ToLocalTime(); } }

        /// <summary>
        /// GPS time. (UTC standard)
        /// </summary>
        [DataMember]
        protected DateTime m_GPSTime;
        /// <summary>
        /// GPS time. (UTC standard)
        /// </summary>
        public DateTime GPSTime { get { return m_GPSTime; } set { m_GPSTime = value; } }
        /// <summary>
        /// GPS time in local time.
        /// </summary>
        public DateTime GPSTimeLocal { get { return m_GPSTime.ToLocalTime(); } }

        /// <summary>
        /// GPS local time string.
        /// </summary>
        [DataMember]
        protected string m_GPSLocalTimeStr;
        /// <summary>
        /// GPS local time string.
        /// </summary>
        public string GPSTimeLocalStr { get { return m_GPSLocalTimeStr; } set { m_GPSLocalTimeStr = value; } }

        /// <summary>
        /// Group ID.
        /// </summary>
        [DataMember]
        protected string m_GroupID;
        /// <summary>
        /// Group ID.
        /// </summary>
        public string GroupID { get { return m_GroupID; } set { m_GroupID = value; } }

        /// <summary>
        /// Vehicle ID.
        /// </summary>
        [DataMember]
        protected long m_VehicleID;
        /// <summary>
        /// Vehicle ID.
        /// </summary>
        public long VehicleID { get { return m_VehicleID; } set { m_VehicleID = value; } }

        /// <summary>
        /// Vehicle registration number.
        /// </summary>
        [DataMember]
        protected string m_RegNo;
        /// <summary>
        /// Vehicle registration number.
        /// </summary>
        public string RegNo { get { return m_RegNo; } set { m_RegNo = value; } }

        /// <summary>
        /// Latitude.
        /// </summary>
        [DataMember]
        protected float m_Latitude;
        /// <summary>
        /// Latitude.
        /// </summary>
        public float Latitude { get { return m_Latitude; } set { m_Latitude = value; } }

        /// <summary>
        /// Longitude.
        /// </summary>
        [DataMember]
        protected float m_Longitude;
        /// <summary>
        /// Longitude.
        /// </summary>
        public float Longitude { get { return m_Longitude; } set { m_Longitude = value; } }

        /// <summary>
        /// Ignition.
        /// </summary>
        [DataMember]
        protected bool m_Ignition;
        /// <summary>
        /// Ignition.
        /// </summary>
        public bool Ignition { get { return m_Ignition; } set { m_Ignition = value; } }

        /// <summary>
        /// Location description.
        /// </summary>
        [DataMember]
        protected string m_Location;
        /// <summary>
        /// Location description.
        /// </summary>
        public string Location { get { return m_Location; } set { m_Location = value; } }

        /// <summary>
        /// Vehicle status description.
        /// </summary>
        [DataMember]
        protected string m_Status;
        /// <summary>
        /// Vehicle status description.
        /// </summary>
        public string Status { get { return m_Status; } set { m_Status = value; } }

        /// <summary>
        /// Speed.
        /// </summary>
        [DataMember]
        protected float m_Speed;
        /// <summary>
        /// Speed.
        /// </summary>
        public float Speed { get { return m_Speed; } set { m_Speed = value; } }

        /// <summary>
        /// Direction.
        /// </summary>
        [DataMember]
        protected float m_Direction;
        /// <summary>
        /// Direction.
        /// </summary>
        public float Direction { get { return m_Direction; } set { m_Direction = value; } }

        /// <summary>
        /// Odometer.
        /// </summary>
        [DataMember]
        protected float m_Odometer;
        /// <summary>
        /// Odometer.
        /// </summary>
        public float Odometer { get { return m_Odometer; } set { m_Odometer = value; } }

        /// <summary>
        /// Deserialization with DataContractSerializer never runs this constructor; it writes the
        /// [DataMember] fields directly, so any setup added here is skipped for records received
        /// over WCF. Fields left unset keep their defaults: null strings, zero numbers, false
        /// ignition and DateTime.MinValue with Kind Unspecified, which ToLocalTime treats as UTC.
        /// </summary>
        public VisitRecord()
        {
        }

        /// <summary>
        /// Every argument is stored as given, with no null, range or time-zone checks.
        /// GPSTimeLocalStr is never set here and stays null until assigned.
        /// </summary>
        public VisitRecord(DateTime historyTime, DateTime gpsTimeInUTC, string groupID, long vehicleID, string regNo, float latitude, float longitude, bool ign, string location, string status,
                           float speed, float direction, float odometer)
        {
            // The DateTime Kind is kept as passed. The local-time views call ToLocalTime, which
            // returns a Local value unchanged and converts an Unspecified one as if it were UTC.
            // So a local time passed here is reported unchanged by HistoryTimeLocal, while
            // HistoryTime then holds that local time rather than UTC.
            m_HistoryTime = historyTime;
            // The same Kind rule as historyTime applies; GPSTimeLocal is derived from this value
            // each time it is read.
            m_GPSTime = gpsTimeInUTC;
            // GroupID, RegNo, Location and Status may be null; callers reading them must allow for
            // that.
            m_GroupID = groupID;
            m_VehicleID = vehicleID;
            m_RegNo = regNo;
            // The coordinates are float and keep about seven significant digits. For example,
            // 103.851959 keeps roughly five decimal places, about a metre of precision.
            m_Latitude = latitude;
            m_Longitude = longitude;
            m_Ignition = ign;
            m_Location = location;
            m_Status = status;
            m_Speed = speed;
            m_Direction = direction;
            m_Odometer = odometer;
        }
    }
}
