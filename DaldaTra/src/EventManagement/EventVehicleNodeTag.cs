/*
 * Carries a snapshot of one vehicle's status: registration, service and location status strings,
 * coordinates, ignition, speed, an alert flag and a timestamp string. Only the private fields
 * carry DataMember, so the serialized names are the lowercase field names, and the public
 * properties are plain wrappers around them. The full constructor fills every field, and the empty
 * one leaves numbers at zero, flags false and strings null.
 */
using System.Runtime.Serialization;

namespace DaldaTra.EventManagement
{
    [DataContract]
    public class EventVehicleNodeTag
    {
        /// <summary>
        /// Serialized under the field name vehicleID; each field below is likewise serialized under
        /// its own name.
        /// </summary>
        [DataMember]
        private long vehicleID;
        [DataMember]
        private string regNo;
        [DataMember]
        private string serviceStatusID;
        [DataMember]
        private string locationStatus;
        [DataMember]
        private double latitude;
        [DataMember]
        private double longitude;
        [DataMember]
        private bool ignitionStatus;
        [DataMember]
        private float speed;
        [DataMember]
        private bool alert;
        [DataMember]
        private string tstamp;

        public long VehicleID
        {
            get { return vehicleID; }
            set { vehicleID = value; }
        }
        public string RegNo
        {
            get { return regNo; }
            // A null assignment is ignored and the previous value kept; for example, setting null
            // after "AB12" leaves "AB12". The constructor writes the field directly, so null can
            // still be stored there.
            set
            {
                if (value != null)
                    regNo = value;
            }
        }

        public string ServiceStatusID
        {
            get { return serviceStatusID; }
            set { serviceStatusID = value; }
        }
        public string LocationStatus
        {
            get { return locationStatus; }
            set { locationStatus = value; }
        }

        public double Latitude
        {
            get { return latitude; }
            set { latitude = value; }
        }

        public double Longitude
        {
            get { return longitude; }
            set { longitude = value; }
        }

        public bool IgnitionStatus
        {
            get { return ignitionStatus; }
            set { ignitionStatus = value; }
        }

        public float Speed
        {
            get { return speed; }
            set { speed = value; }
        }

        public bool Alert
        {
            get { return alert; }
            set { alert = value; }
        }

        public string TStamp
        {
            get { return tstamp; }
            set { tstamp = value; }
        }

        /// <summary>
        /// Leaves all fields at their defaults, so RegNo reads null until it is set with a non-null
        /// value.
        /// </summary>
        public EventVehicleNodeTag()
        { }
        public EventVehicleNodeTag(long vehicleID, string regNo, string serviceStatusID,
            string locationStatus, double latitude, double longitude, bool ignitionStatus, float speed, bool alert,
            string tstamp)
        {
            this.vehicleID = vehicleID;
            this.regNo = regNo;
            this.serviceStatusID = serviceStatusID;
            this.locationStatus = locationStatus;
            this.latitude = latitude;
            this.longitude = longitude;
            this.ignitionStatus = ignitionStatus;
            this.speed = speed;
            this.alert = alert;
            this.tstamp = tstamp;
        }
    }
}
