/*
 * Holds one fuel history record as a data contract. It covers three timestamps, the vehicle
 * position and readings, the fuel amount and cost per liter, the driver, a comment and a cancelled
 * flag. As in Booking, the protected DataMember fields are the serialized state and the public
 * properties map to them one to one. Three computed properties give the stored times in local time
 * and are not serialized.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace DaldaTra.HistoryManagement
{
    [DataContract]
    public class FuelHistory
    {
        /// <summary>
        /// The three DateTime fields m_FuelTime, m_HistoryTime and m_GPSTime are independent, and
        /// none is derived from another. Each defaults to DateTime.MinValue when unset, and none is
        /// nullable.
        /// </summary>
        [DataMember] protected Guid m_UID; [DataMember] protected DateTime m_FuelTime; [DataMember] protected DateTime m_HistoryTime; [DataMember] protected DateTime m_GPSTime; [DataMember] protected string m_GroupID; [DataMember] protected string m_GroupTitle; [DataMember] protected long m_VehicleID; [DataMember] protected string m_RegNo; [DataMember] protected double m_Latitude; [DataMember] protected string m_NS; [DataMember] protected double m_Longitude; [DataMember] protected string m_EW; [DataMember] protected string m_Location; [DataMember] protected string m_Status; [DataMember] protected double m_Speed; [DataMember] protected double m_Odometer; [DataMember] protected double m_Fuel; [DataMember] protected double m_CostPerLiter; [DataMember] protected string m_Driver; [DataMember] protected string m_Comment; [DataMember] protected bool m_Cancelled; [DataMember] protected string m_TStamp;
        public Guid UID { get { return m_UID; } set { m_UID = value; } }
        public DateTime FuelTime { get { return m_FuelTime; } set { m_FuelTime = value; } }
        /// <summary>
        /// These Local properties return the stored UTC times in local time.
        /// </summary>
        public DateTime FuelTimeLocal => FuelTime.ToLocalTime();
        public DateTime HistoryTime { get { return m_HistoryTime; } set { m_HistoryTime = value; } }
        public DateTime HistoryTimeLocal => HistoryTime.ToLocalTime();
        /// <summary>
        /// GPSTimeLocal, like the other Local properties, calls ToLocalTime, which treats a Kind
        /// Unspecified value as UTC. A GPS time of 06:30 UTC therefore reads as 08:30 on a UTC+2
        /// machine.
        /// </summary>
        public DateTime GPSTime { get { return m_GPSTime; } set { m_GPSTime = value; } }
        public DateTime GPSTimeLocal => GPSTime.ToLocalTime();
        public string GroupID { get { return m_GroupID; } set { m_GroupID = value; } }
        public string GroupTitle { get { return m_GroupTitle; } set { m_GroupTitle = value; } }
        public long VehicleID { get { return m_VehicleID; } set { m_VehicleID = value; } }
        public string RegNo { get { return m_RegNo; } set { m_RegNo = value; } }
        public double Latitude { get { return m_Latitude; } set { m_Latitude = value; } }
        public string NS { get { return m_NS; } set { m_NS = value; } }
        public double Longitude { get { return m_Longitude; } set { m_Longitude = value; } }
        public string EW { get { return m_EW; } set { m_EW = value; } }
        public string Location { get { return m_Location; } set { m_Location = value; } }
        public string Status { get { return m_Status; } set { m_Status = value; } }
        public double Speed { get { return m_Speed; } set { m_Speed = value; } }
        public double Odometer { get { return m_Odometer; } set { m_Odometer = value; } }
        /// <summary>
        /// Fuel and CostPerLiter are stored as given, and no total cost is computed or kept in this
        /// class. For example, 40 and 1.5 stay two values rather than becoming 60.
        /// </summary>
        public double Fuel { get { return m_Fuel; } set { m_Fuel = value; } }
        public double CostPerLiter { get { return m_CostPerLiter; } set { m_CostPerLiter = value; } }
        public string Driver { get { return m_Driver; } set { m_Driver = value; } }
        public string Comment { get { return m_Comment; } set { m_Comment = value; } }
        public bool Cancelled { get { return m_Cancelled; } set { m_Cancelled = value; } }
        public string TStamp { get { return m_TStamp; } set { m_TStamp = value; } }

        /// <summary>
        /// Leaves every field at its default value, for filling through the properties.
        /// </summary>
        public FuelHistory()
        { }

        /// <summary>
        /// Copies each of the 22 arguments into its field without checks. The parameter order
        /// differs from the field order: vehicleID sits between fuelTime and historyTime, and
        /// gpsTimeInUTC fills m_GPSTime. Positional callers must follow this list. The UTC in that
        /// parameter name is not enforced, because the value is stored with whatever Kind it
        /// carries.
        /// </summary>
        public FuelHistory(Guid uid, DateTime fuelTime, long vehicleID, DateTime historyTime, DateTime gpsTimeInUTC, string groupID, string groupTitle, string regNo,
                           double latitude, string ns, double longitude, string ew, string location, string status, double
                           speed, double odometer, double fuel, double costPerLiter, string driver, string comment, bool cancelled,
                           string tstamp)
        {
            m_UID = uid;
            m_FuelTime = fuelTime;
            m_VehicleID = vehicleID;
            m_HistoryTime = historyTime;
            // GPSTimeLocal later converts this stored value, so its Kind decides whether it is
            // shifted.
            m_GPSTime = gpsTimeInUTC;
            m_GroupID = groupID;
            m_GroupTitle = groupTitle;
            m_RegNo = regNo;
            m_Latitude = latitude;
            m_NS = ns;
            m_Longitude = longitude;
            m_EW = ew;
            m_Location = location;
            m_Status = status;
            m_Speed = speed;
            m_Odometer = odometer;
            m_Fuel = fuel;
            m_CostPerLiter = costPerLiter;
            m_Driver = driver;
            m_Comment = comment;
            m_Cancelled = cancelled;
            m_TStamp = tstamp;
        }
    }
}
