/*
 * Carries one stored position record for a vehicle as a data contract. Either constructor sets the
 * private fields, and the serializer transfers only the fields marked DataMember. Two read-only
 * properties pass the stored history and GPS times through ClientHelper.SetLocalTime on every
 * read. ToString builds a short one-line label from the registration, GPS time and location.
 */
using System;
using System.Runtime.Serialization;

namespace DaldaTra.HistoryManagement
{
    [DataContract]
    public class VehiclesWeeklyHistory
    {
        /// <summary>
        /// The serializer reads and writes these private fields directly, and with no explicit Name
        /// on DataMember the field name is the serialized member name, so renaming a field changes
        /// the wire format.
        /// </summary>
        [DataMember]
        private Guid uid;
        public Guid UID
        {
            get
            {
                return uid;
            }
            set
            {
                uid = value;
            }
        }
        [DataMember]
        private DateTime historyTime;
        public DateTime HistoryTime
        {
            get { return historyTime; }
            set { historyTime = value; }
        }
        /// <summary>
        /// Returns the stored UTC historyTime in local time, as VehiclesHistory does.
        /// </summary>
        public DateTime HistoryTimeLocal
        {
            // Computed on each get and not marked DataMember, so the converted value is never
            // serialized; only historyTime travels.
            get { return ClientHelper.SetLocalTime(historyTime); }
        }
        [DataMember]
        private DateTime gpsTime;
        public DateTime GPSTime
        {
            get { return gpsTime; }
            set { gpsTime = value; }
        }
        /// <summary>
        /// Returns the stored UTC gpsTime in local time, as HistoryTimeLocal does.
        /// </summary>
        public DateTime GPSLocalTime
        {
            // Like HistoryTimeLocal this is recomputed on every read, so a new GPSTime shows up
            // here at once.
            get { return ClientHelper.SetLocalTime(gpsTime); }
        }
        [DataMember]
        private long vehicleID;
        public long VehicleID
        {
            get { return vehicleID; }
            set { vehicleID = value; }
        }
        [DataMember]
        private string regNo;
        public string RegNo
        {
            get { return regNo; }
            set { regNo = value; }
        }
        [DataMember]
        private string simNo;
        public string SimNo
        {
            get { return simNo; }
            set { simNo = value; }
        }
        [DataMember]
        private string groupID;
        public string GroupID
        {
            get { return groupID; }
            set { groupID = value; }
        }
        [DataMember]
        private double hx;
        public double Hx
        {
            get { return hx; }
            set { hx = value; }
        }
        [DataMember]
        private string ew;
        public string EW
        {
            get { return ew; }
            set { ew = value; }
        }
        [DataMember]
        private double hy;
        public double Hy
        {
            get { return hy; }
            set { hy = value; }
        }
        [DataMember]
        private string ns;
        public string NS
        {
            get { return ns; }
            set { ns = value; }
        }
        [DataMember]
        private string status;
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        [DataMember]
        private double lx;
        public double Lx
        {
            get { return lx; }
            set { lx = value; }
        }
        [DataMember]
        private double ly;
        public double Ly
        {
            get { return ly; }
            set { ly = value; }
        }
        [DataMember]
        private double dx;
        public double Dx
        {
            get { return dx; }
            set { dx = value; }
        }
        [DataMember]
        private string location;
        public string Location
        {
            get { return location; }
            set { location = value; }
        }
        [DataMember]
        private string hLocation;
        public string HLocation
        {
            get { return hLocation; }
            set { hLocation = value; }
        }
        [DataMember]
        private double speed;
        public double Speed
        {
            get { return speed; }
            set { speed = value; }
        }
        /// <summary>
        /// Direction, Odometer and Height are nullable, so a record without those readings keeps
        /// null rather than 0 and the null round-trips through serialization; readers must check
        /// HasValue before using them.
        /// </summary>
        [DataMember]
        private double? direction;
        public double? Direction
        {
            get { return direction; }
            set { direction = value; }
        }
        [DataMember]
        private double? odometer;
        public double? Odometer
        {
            get { return odometer; }
            set { odometer = value; }
        }
        [DataMember]
        private double? height;
        public double? Height
        {
            get { return height; }
            set { height = value; }
        }
        /// <summary>
        /// ServerAlarms and NmeaAlarms are kept as plain strings; this class does no parsing or
        /// checking of their content.
        /// </summary>
        [DataMember]
        private string serverAlarms;
        public string ServerAlarms
        {
            get { return serverAlarms; }
            set { serverAlarms = value; }
        }
        [DataMember]
        private string nmeaAlarms;
        public string NmeaAlarms
        {
            get { return nmeaAlarms; }
            set { nmeaAlarms = value; }
        }
        [DataMember]
        private string refNMEA;
        public string RefNMEA
        {
            get { return refNMEA; }
            set { refNMEA = value; }
        }
        [DataMember]
        private string src;
        public string SRC
        {
            get { return src; }
            set { src = value; }
        }
        /// <summary>
        /// TStamp is a string kept beside the DateTime fields and is neither converted to nor
        /// compared with them here.
        /// </summary>
        [DataMember]
        private string tStamp;
        public string TStamp
        {
            get { return tStamp; }
            set { tStamp = value; }
        }
        /// <summary>
        /// Leaves every field at its default: UID is Guid.Empty, the times are DateTime.MinValue,
        /// numbers are 0, and nullable numbers and strings are null. Callers using it must set the
        /// properties themselves.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public VehiclesWeeklyHistory() { }

        /// <summary>
        /// The parameters share the property names and hide them inside this body, so each
        /// assignment writes the lowercase field straight from the argument. All 26 values are
        /// copied as given, with no checks or conversion.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public VehiclesWeeklyHistory(Guid UID, DateTime HistoryTime, DateTime GPSTime, long VehicleID, string RegNo, string SimNo, string GroupID, double Hx, string EW, double Hy, string NS, string Status, double Lx, double Ly, double Dx, string Location, string HLocation, double Speed, double? Direction, double? Odometer, double? Height, string ServerAlarms, string NmeaAlarms, string RefNMEA, string SRC, string TStamp)
        {
            uid = UID;
            historyTime = HistoryTime;
            gpsTime = GPSTime;
            vehicleID = VehicleID;
            regNo = RegNo;
            simNo = SimNo;
            groupID = GroupID;
            hx = Hx;
            ew = EW;
            hy = Hy;
            ns = NS;
            status = Status;
            lx = Lx;
            ly = Ly;
            dx = Dx;
            location = Location;
            hLocation = HLocation;
            speed = Speed;
            direction = Direction;
            odometer = Odometer;
            height = Height;
            serverAlarms = ServerAlarms;
            nmeaAlarms = NmeaAlarms;
            refNMEA = RefNMEA;
            src = SRC;
            tStamp = TStamp;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // gpsTime is printed as stored, not through GPSLocalTime, in the current culture's
            // default DateTime format. A null regNo or location prints as an empty string, so a
            // record with no location ends in a trailing space.
            return string.Format("{0} {1} {2}", regNo, gpsTime, location);
        }
    }
}
