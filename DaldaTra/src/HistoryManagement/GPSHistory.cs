using System;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Data.SqlTypes;
using System.Data.SqlClient;

namespace DaldaTra.HistoryManagement
{
    /// <summary>
    /// WCF serializes the protected backing fields, not the properties, so the DataMember
    /// attributes on the fields define the contract.
    /// </summary>
    [DataContract]
    // This class is used to transfer data between back end and front end about GPS History
    public class GPSHistory
    {
        [DataMember]
        protected DateTime m_HistoryTime;

        // This is the GPS Time returned from GPS Tracker
        [DataMember]
        protected DateTime m_GPSTime;

        [DataMember]
        protected string m_GroupID;

        // This is the unique identifier for a Vehicle that is returned from GPS tracker
        // Although it is called ID, it is most probably never auto generated number
        // In this system, the corresponding VehiceID is a concatanation of UserID (6 bytes) + VehicleID from GPS Tracker
        [DataMember]
        protected long m_VehicleID;

        // Vehicle Registration Number, displayed on interface
        [DataMember]
        protected string m_RegNo;

        // Vehicle Latitude geo-location returned from Tracker
        [DataMember]
        protected float m_Latitude;

        // Indicates whether the vehicle is at North or South of equator
        [DataMember]
        protected string m_NS;

        // Vehicle Longitude geo-location returned from Tracker
        [DataMember]
        protected float m_Longitude;

        // Indicates whether the vehicle is at EAST or WEST of the prime meridian
        [DataMember]
        protected string m_EW;

        // Current location returned by 'reverse_geocode' function call, if service is available
        // Or in this sytem, it return default location of where the user is located.
        [DataMember]
        protected string m_Location;

        // Indicates where the GPS Tracker is still able to communicate with the tracker
        [DataMember]
        protected string m_Status;

        [DataMember]
        protected float m_Speed;

        [DataMember]
        protected float m_Direction;

        [DataMember]
        protected float m_Odometer;

        [DataMember]
        protected float m_Height;

        // Indicates whether tracker has trigged the GEO Fence Digital Output
        [DataMember]
        protected bool m_Geofence;

        // Indicates whether the vehicle is engine on but stop
        [DataMember]
        protected bool m_Idle;

        // Indicate whether the vehicle is exceeded the speed limit
        [DataMember]
        protected bool m_Overspeed;

        // Digital Input Device 1 Tag in the Tracker
        [DataMember]
        protected string m_DINP1Tag;

        // Digital Input Device 1 Value in the Tracker
        [DataMember]
        protected bool m_DINP1;

        // Digital Input Device 2 Tag in the Tracker
        [DataMember]
        protected string m_DINP2Tag;

        // Digital Input Device 2 Value in the Tracker
        [DataMember]
        protected bool m_DINP2;

        // Indicate SOS Button on the tracker is pressed
        [DataMember]
        protected bool m_SOS;

        // Indicate Digital Output 1 on the tracter is activated
        [DataMember]
        protected bool m_DOUT1;

        // Indicate Digital Output 2 on the tracter is activated (Immobilizer)
        [DataMember]
        protected bool m_DOUT2;

        // Indicate tracker has triggered Low Battery Alarm
        [DataMember]
        protected bool m_LowBattery;

        [DataMember]
        protected bool m_PowerRemoved;
        
        [DataMember]
        protected float m_AINP1VAL;

        [DataMember]
        protected string m_AINP1Unit;

        [DataMember]
        protected float m_AINP2VAL;

        [DataMember]
        protected string m_AINP2Unit;

        // Last Settings Tag returned by Tracker
        // It indicates whether the device has acknowledge the settings upload or not
        // Or it is trying to download/ upload configuration
        [DataMember]
        protected string m_SettingsTag;

        [DataMember]
        protected string m_SRC;

        // Time when the History record is inserted into database
        public DateTime HistoryTime
        {
            get { return m_HistoryTime; }
            set { m_HistoryTime = value; }
        }

        /// <summary>
        /// The stored HistoryTime, which is UTC, in local time.
        /// </summary>
        public DateTime HistoryTimeLocal
        {
            get { return m_HistoryTime.ToLocalTime(); }
        }

        // GPS Time from the Tracker in GMT
        public DateTime GPSTime
        {
            get { return m_GPSTime; }
            set { m_GPSTime = value; }
        }

        /// <summary>
        /// Like HistoryTimeLocal, this returns GPSTime, which the constructor documents as UTC, in
        /// local time.
        /// </summary>
        public DateTime GPSTimeLocal
        {
            get { return m_GPSTime.ToLocalTime(); }
        }

        public string GroupID
        {
            get { return m_GroupID; }
            set
            {
                // string.Compare treats null as less than any string and two nulls as equal, so
                // assigning the same value, including null over null, leaves the field untouched.
                if (string.Compare(value, m_GroupID) != 0)
                {
                    // Group ID may need to be update by server if automatic assignment was set
                    // And also there were insufficient quota in the corresponding GroupID.
                    m_GroupID = value;
                }
            }
        }

        // This is a concatenation result of UserID + DevceID
        public long VehicleID
        {
            get { return m_VehicleID; }
            set { m_VehicleID = value; }
        }

        public string RegNo
        {
            get { return m_RegNo; }
            set { m_RegNo = value; }
        }

        public float Latitude
        {
            get { return m_Latitude; }
            set { m_Latitude = value; }
        }

        public string NS
        {
            get { return m_NS; }
            set { m_NS = value; }
        }

        public float Longitude
        {
            get { return m_Longitude; }
            set { m_Longitude = value; }
        }

        public string EW
        {
            get { return m_EW; }
            set { m_EW = value; }
        }

        public string Location
        {
            get { return m_Location; }
            set { m_Location = value; }
        }

        public string Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }

        public float Speed
        {
            get { return m_Speed; }
            set { m_Speed = value; }
        }

        public float Direction
        {
            get { return m_Direction; }
            set { m_Direction = value; }
        }

        public float Odometer
        {
            get { return m_Odometer; }
            set { m_Odometer = value; }
        }
        public float Height
        {
            get { return m_Height; }
            set { m_Height = value; }
        }

        public bool Geofence
        {
            get { return m_Geofence; }
            set { m_Geofence = value; }
        }

        public bool Idle
        {
            get { return m_Idle; }
            set { m_Idle = value; }
        }

        public bool Overspeed
        {
            get { return m_Overspeed; }
            set { m_Overspeed = value; }
        }

        public string DINP1Tag
        {
            get { return m_DINP1Tag; }
            set { m_DINP1Tag = value; }
        }

        public bool DINP1
        {
            get { return m_DINP1; }
            set { m_DINP1 = value; }
        }

        public string DINP2Tag
        {
            get { return m_DINP2Tag; }
            set { m_DINP2Tag = value; }
        }

        public bool DINP2
        {
            get { return m_DINP2; }
            set { m_DINP2 = value; }
        }

        public bool SOS
        {
            get { return m_SOS; }
            set { m_SOS = value; }
        }

        public bool DOUT1
        {
            get { return m_DOUT1; }
            set { m_DOUT1 = value; }
        }

        public bool DOUT2
        {
            get { return m_DOUT2; }
            set { m_DOUT2 = value; }
        }

        public bool LowBattery
        {
            get { return m_LowBattery; }
            set { m_LowBattery = value; }
        }

        public bool PowerRemoved
        {
            get { return m_PowerRemoved; }
            set { m_PowerRemoved = value; }
        }

        public float AINP1VAL
        {
            get { return m_AINP1VAL; }
            set { m_AINP1VAL = value; }
        }

        public string AINP1Unit
        {
            get { return m_AINP1Unit; }
            set { m_AINP1Unit = value; }
        }

        public float AINP2VAL
        {
            get { return m_AINP2VAL; }
            set { m_AINP2VAL = value; }
        }

        public string AINP2Unit
        {
            get { return m_AINP2Unit; }
            set { m_AINP2Unit = value; }
        }

        public string SettingsTag
        {
            get { return m_SettingsTag; }
            set { m_SettingsTag = value; }
        }

        public string SRC
        {
            get { return m_SRC; }
            set { m_SRC = value; }
        }

        /// <summary>
        /// Read-only and computed on each read; it is not a DataMember, so it is not serialized.
        /// </summary>
        public string GetKMLCoordinate
        {
            get {
                // KML coordinates are written longitude first, then latitude. ToString uses the
                // invariant culture, so the decimal separator is always a point.
                return m_Longitude.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + m_Latitude.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }
    
        /// <summary>
        /// Parameterless constructor for callers that set properties one by one; all fields start
        /// at their defaults (null strings, false, zero).
        /// </summary>
        public GPSHistory()
        {
        }

        /// <summary>
        /// Thirty-three positional parameters, many sharing the type bool or float. Swapping two
        /// neighbouring ones compiles cleanly but corrupts the record, so keep callers in this
        /// exact order.
        /// </summary>
        public GPSHistory(DateTime historyTime, DateTime gpsTimeInUTC, string groupID, long vehicleID, string regNo, float latitude, string ns, float longitude, string ew, string location, string status
                        , float speed, float direction, float odometer, float height, bool geofence, bool idle, bool overspeed, string dinp1tag, bool dinp1, string dinp2tag, bool dinp2, bool sos
                        , bool dout1, bool dout2, bool lowbattery, bool powerremoved, float ainp1VAL, string ainp1Unit, float ainp2VAL, string ainp2Unit, string settings, string src)
        {
            HistoryTime = historyTime;
            GPSTime = gpsTimeInUTC;
            // Goes through the GroupID setter, so the compare-then-assign rule applies here too.
            GroupID = groupID;
            VehicleID = vehicleID;
            RegNo = regNo;
            Latitude = latitude;
            NS = ns;
            Longitude = longitude;
            EW = ew;
            Location = location;
            Status = status;

            Speed = speed;
            Direction = direction;
            Odometer = odometer;
            Height = height;
            Geofence = geofence;
            Idle = idle;
            Overspeed = overspeed;
            DINP1Tag = dinp1tag;
            DINP1 = dinp1;
            DINP2Tag = dinp2tag;
            DINP2 = dinp2;
            SOS = sos;
            DOUT1 = dout1;
            DOUT2 = dout2;
            LowBattery = lowbattery;
            PowerRemoved = powerremoved;
            AINP1VAL = ainp1VAL;
            AINP1Unit = ainp1Unit;
            AINP2VAL = ainp2VAL;
            AINP2Unit = ainp2Unit;

            // The settings parameter fills SettingsTag.
            SettingsTag = settings;
            SRC = src;
        }
    }
}
