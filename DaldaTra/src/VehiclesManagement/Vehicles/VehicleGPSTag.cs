/*
 * Holds one position reading for a vehicle as a serializable data contract. It pairs the vehicle's
 * identifiers and status with a GPS fix: time, coordinates, ignition, speed, direction, odometer
 * and an alert flag. Data arrives through the full constructor, or through the parameterless
 * constructor followed by property setters. Each property reads or writes its field without
 * checks, while DataContractSerializer reads the marked fields directly.
 */
using System;
using System.Runtime.Serialization;

namespace DaldaTra.VehiclesManagement.Vehicles
{
    [DataContract]
    public class VehicleGPSTag
    {
        [DataMember]
        private long m_VehicleID;
        [DataMember]
        private string m_RegNo;
        [DataMember]
        private string m_CustomerID;
        [DataMember]
        private string m_GroupID;
        [DataMember]
        private string m_BranchID;
        [DataMember]
        private string m_PackageID;
        [DataMember]
        private string m_ServiceStatusID;
        /// <summary>
        /// These fields are protected, unlike the rest, so a derived class can change them directly
        /// without going through the setters.
        /// </summary>
        [DataMember]
        protected DateTime m_GPSTime;
        /// <summary>
        /// A float keeps about seven significant digits. Near longitude 179 the gap between
        /// representable values is 2^-16, about 0.000015 degrees, so finer precision from a source
        /// is rounded off.
        /// </summary>
        [DataMember]
        protected float m_Latitude;
        [DataMember]
        protected float m_Longitude;
        [DataMember]
        private string m_LocationStatus;
        [DataMember]
        private bool m_IgnitionStatus;
        [DataMember]
        private float m_Speed;
        [DataMember]
        protected float m_Direction;
        [DataMember]
        protected float m_Odometer;
        [DataMember]
        private bool m_Alert;

        #region Properties
        public long VehicleID
        {
            get { return this.m_VehicleID; }
            set { this.m_VehicleID = value; }
        }
        public string RegNo
        {
            get { return this.m_RegNo; }
            set { this.m_RegNo = value; }
        }
        public string CustomerID
        {
            get { return this.m_CustomerID; }
            set { this.m_CustomerID = value; }
        }
        public string GroupID
        {
            get { return this.m_GroupID; }
            set { this.m_GroupID = value; }
        }
        public string BranchID
        {
            get { return this.m_BranchID; }
            set { this.m_BranchID = value; }
        }
        public string PackageID
        {
            get { return this.m_PackageID; }
            set { this.m_PackageID = value; }
        }
        public string ServiceStatusID
        {
            get { return this.m_ServiceStatusID; }
            set { this.m_ServiceStatusID = value; }
        }
        public DateTime GPSTime
        {
            get { return this.m_GPSTime; }
            set { this.m_GPSTime = value; }
        }
        /// <summary>
        /// Returns m_GPSTime as stored, with no time-zone conversion, and has no setter. It is not
        /// a data member, so it is not serialized.
        /// </summary>
        public DateTime GPSTimeLocal
        {
            get { return this.m_GPSTime; }
        }
        public float Latitude
        {
            get { return this.m_Latitude; }
            set { this.m_Latitude = value; }
        }
        public float Longitude
        {
            get { return this.m_Longitude; }
            set { this.m_Longitude = value; }
        }
        public string LocationStatus
        {
            get { return this.m_LocationStatus; }
            set { this.m_LocationStatus = value; }
        }
        public bool IgnitionStatus
        {
            get { return this.m_IgnitionStatus; }
            set { this.m_IgnitionStatus = value; }
        }
        public float Speed
        {
            get { return this.m_Speed; }
            set { this.m_Speed = value; }
        }
        public float Direction
        {
            get { return this.m_Direction; }
            set { this.m_Direction = value; }
        }
        public float Odometer
        {
            get { return this.m_Odometer; }
            set { this.m_Odometer = value; }
        }
        public bool Alert
        {
            get { return this.m_Alert; }
            set { this.m_Alert = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves every field at its default (0, null, false, DateTime.MinValue), so values must
        /// come from setters or object-initializer syntax.
        /// </summary>
        public VehicleGPSTag()
        {
        }

        /// <summary>
        /// Copies each argument into its field unchanged; here customer is a string, unlike the
        /// long CustomerID in Vehicle. The float arguments are not range-checked, so a latitude
        /// beyond ±90 is stored as given.
        /// </summary>
        public VehicleGPSTag(long vehicle, string regno, string customer, string group, string branch, string package, string servicestatus, DateTime gpstime, float latitude, float longitude, string locationstatus, bool ignition, float speed, float direction, float odometer, bool alert)
        {
            this.m_VehicleID = vehicle;
            this.m_RegNo = regno;
            this.m_CustomerID = customer;
            this.m_GroupID = group;
            this.m_BranchID = branch;
            this.m_PackageID = package;
            this.m_ServiceStatusID = servicestatus;
            this.m_GPSTime = gpstime;
            this.m_Latitude = latitude;
            this.m_Longitude = longitude;
            this.m_LocationStatus = locationstatus;
            this.m_IgnitionStatus = ignition;
            this.m_Speed = speed;
            this.m_Direction = direction;
            this.m_Odometer = odometer;
            this.m_Alert = alert;
        }
        #endregion

        #region Methods

        /// <summary>
        /// The static constructor has an empty body, so the type has no one-time setup.
        /// </summary>
        static VehicleGPSTag()
        {

        }
        #endregion
    }
}
