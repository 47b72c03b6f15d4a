/*
 * Holds one booking record as a data contract. It is a flat set of fields for the vehicle, its
 * position and readings, the passenger, the stations, the driver, the journey odometer values and
 * the confirmed, cancelled and complete state. The state lives in protected fields marked
 * DataMember, and each public property reads or writes exactly one of them. So values set through
 * the properties, through the full constructor or by deserialization all land in the same fields.
 * Two computed properties return the stored times in local time; they have no DataMember mark, so
 * they are not serialized.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace DaldaTra.Booking
{
    /// <summary>
    /// With DataContract only members marked DataMember are serialized. Because the marks sit on
    /// the fields, the contract member names are field names such as m_UID, so renaming a field
    /// changes the serialized form even when its property keeps its name.
    /// </summary>
    [DataContract]
    public class Booking
    {
        /// <summary>
        /// The fields are protected, so derived classes can read and set them directly. Only the
        /// four Complete* time and position fields are nullable; the other value fields fall back
        /// to their type defaults, such as 0, false or DateTime.MinValue, when never set.
        /// </summary>
        [DataMember] protected Guid m_UID; [DataMember] protected DateTime m_BookingTime; [DataMember] protected string m_GroupID; [DataMember] protected string m_GroupTitle; [DataMember] protected long m_VehicleID; [DataMember] protected string m_RegNo; [DataMember] protected double m_Latitude; [DataMember] protected string m_NS; [DataMember] protected double m_Longitude; [DataMember] protected string m_EW; [DataMember] protected string m_Location; [DataMember] protected string m_Status; [DataMember] protected double m_Speed; [DataMember] protected double m_Odometer; [DataMember] protected double m_Cost; [DataMember] protected string m_PassengerName; [DataMember] protected string m_PassengerID; [DataMember] protected string m_PassengerCell; [DataMember] protected string m_FromStation; [DataMember] protected string m_ToStation; [DataMember] protected bool m_ReturnBooking; [DataMember] protected double m_Distance; [DataMember] protected int m_Stay; [DataMember] protected string m_Driver; [DataMember] protected string m_DriverCell; [DataMember] protected double m_JournyStartOdometer; [DataMember] protected double m_JournyEndOdometer; [DataMember] protected string m_Comment; [DataMember] protected bool m_Confirmed; [DataMember] protected bool m_Cancelled; [DataMember] protected bool m_Complete; [DataMember] protected DateTime? m_CompleteTime; [DataMember] protected double? m_CompleteLatitude; [DataMember] protected double? m_CompleteLongitude; [DataMember] protected string m_CompleteLocation; [DataMember] protected string m_TStamp;
        /// <summary>
        /// None of the properties carries a DataMember mark. Deserialization writes the fields
        /// directly, so any logic later added to a setter here is bypassed for objects that arrive
        /// serialized.
        /// </summary>
        public Guid UID { get { return m_UID; } set { m_UID = value; } }
        /// <summary>
        /// BookingTimeLocal relies on ToLocalTime. It shifts a value of Kind Utc or Unspecified by
        /// the machine offset, so 08:00 UTC reads as 10:00 on a UTC+2 machine. A value already of
        /// Kind Local comes back unchanged.
        /// </summary>
        public DateTime BookingTime { get { return m_BookingTime; } set { m_BookingTime = value; } }
        /// <summary>
        /// BookingTime is held in UTC; this returns it in the local time of the machine reading it.
        /// </summary>
        public DateTime BookingTimeLocal => BookingTime.ToLocalTime();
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
        public double Cost { get { return m_Cost; } set { m_Cost = value; } }
        public string PassengerName { get { return m_PassengerName; } set { m_PassengerName = value; } }
        public string PassengerID { get { return m_PassengerID; } set { m_PassengerID = value; } }
        public string PassengerCell { get { return m_PassengerCell; } set { m_PassengerCell = value; } }
        public string FromStation { get { return m_FromStation; } set { m_FromStation = value; } }
        public string ToStation { get { return m_ToStation; } set { m_ToStation = value; } }
        public bool ReturnBooking { get { return m_ReturnBooking; } set { m_ReturnBooking = value; } }
        public double Distance { get { return m_Distance; } set { m_Distance = value; } }
        public int Stay { get { return m_Stay; } set { m_Stay = value; } }
        public string Driver { get { return m_Driver; } set { m_Driver = value; } }
        public string DriverCell { get { return m_DriverCell; } set { m_DriverCell = value; } }
        public double JournyStartOdometer { get { return m_JournyStartOdometer; } set { m_JournyStartOdometer = value; } }
        public double JournyEndOdometer { get { return m_JournyEndOdometer; } set { m_JournyEndOdometer = value; } }
        public string Comment { get { return m_Comment; } set { m_Comment = value; } }
        public bool Confirmed { get { return m_Confirmed; } set { m_Confirmed = value; } }
        public bool Cancelled { get { return m_Cancelled; } set { m_Cancelled = value; } }
        public bool Complete { get { return m_Complete; } set { m_Complete = value; } }
        /// <summary>
        /// Complete, CompleteTime, CompleteLatitude, CompleteLongitude and CompleteLocation are
        /// separate values, and nothing in this class sets one from another or keeps them in step.
        /// </summary>
        public DateTime? CompleteTime { get { return m_CompleteTime; } set { m_CompleteTime = value; } }
        /// <summary>
        /// CompleteTime in local time, as BookingTimeLocal; null stays null.
        /// </summary>
        public DateTime? CompleteTimeLocal => CompleteTime?.ToLocalTime();
        public double? CompleteLatitude { get { return m_CompleteLatitude; } set { m_CompleteLatitude = value; } }
        public double? CompleteLongitude { get { return m_CompleteLongitude; } set { m_CompleteLongitude = value; } }
        public string CompleteLocation { get { return m_CompleteLocation; } set { m_CompleteLocation = value; } }
        public string TStamp { get { return m_TStamp; } set { m_TStamp = value; } }

        /// <summary>
        /// Leaves every field at its default value, for callers that fill the object through the
        /// properties one at a time.
        /// </summary>
        public Booking()
        { }

        /// <summary>
        /// Takes all 36 values positionally and copies each into its field without any check. The
        /// parameter order is not the field order: vehicleID comes before groupID and groupTitle.
        /// Positional callers must follow this list, and named arguments help avoid swapping the
        /// many adjacent string and double parameters.
        /// </summary>
        public Booking(Guid uid, DateTime bookingTime, long vehicleID, string groupID, string groupTitle, string regNo,
                       double latitude, string ns, double longitude, string ew, string location, string status, double
                       speed, double odometer, double cost, string passengerName, string passengerID, string passengerCell,
                       string fromStation, string toStation, bool returnBooking, double distance, int stay, string driver,
                       string driverCell,
                       double journyStartOdometer, double journyEndOdometer, string comment, bool confirmed, bool cancelled,
                       bool complete, DateTime? completeTime, double? completeLatitude, double? completeLongitude, string
                       completeLocation, string tstamp)
        {
            m_UID = uid;
            m_BookingTime = bookingTime;
            // Each field is assigned exactly once, in parameter order. Adding a field therefore
            // needs a new parameter and a new assignment here, or that field stays at its default
            // for objects built this way.
            m_VehicleID = vehicleID;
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
            m_Cost = cost;
            m_PassengerName = passengerName;
            m_PassengerID = passengerID;
            m_PassengerCell = passengerCell;
            m_FromStation = fromStation;
            m_ToStation = toStation;
            m_ReturnBooking = returnBooking;
            m_Distance = distance;
            m_Stay = stay;
            m_Driver = driver;
            m_DriverCell = driverCell;
            m_JournyStartOdometer = journyStartOdometer;
            m_JournyEndOdometer = journyEndOdometer;
            m_Comment = comment;
            m_Confirmed = confirmed;
            m_Cancelled = cancelled;
            m_Complete = complete;
            // completeTime is stored with whatever Kind the caller gave it; that Kind decides what
            // CompleteTimeLocal returns.
            m_CompleteTime = completeTime;
            m_CompleteLatitude = completeLatitude;
            m_CompleteLongitude = completeLongitude;
            m_CompleteLocation = completeLocation;
            m_TStamp = tstamp;
        }
    }
}
