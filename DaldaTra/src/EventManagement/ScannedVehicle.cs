/*
 * Describes one vehicle relative to a source point: its position, its distance from that point,
 * its location status and the time of that location. The two constructors serve two uses. One
 * records the source coordinates and leaves EventUID as Guid.Empty; the other records an event
 * GUID and leaves the source coordinates at zero. Serialization mixes styles: most values go
 * through DataMember properties, while distance and locationTime go through their fields.
 */
using System;
using System.Runtime.Serialization;

namespace DaldaTra.EventManagement
{
    [DataContract]
    public class ScannedVehicle
    {
        private double srcLatitude;
        private double srcLongitude;
        private Guid eventUID;
        private long vehicleID;
        private string regNo;
        private string icon;
        private double latitude;
        private double longitude;
        /// <summary>
        /// Serialized as the field named distance; neither Distance nor DistanceInKM is a data
        /// member, so the value appears once.
        /// </summary>
        [DataMember]
        private double distance;
        private string locationStatus;
        /// <summary>
        /// Serialized by field, so the contract name is locationTime rather than LocationTime.
        /// </summary>
        [DataMember]
        private DateTime locationTime;

        [DataMember]
        public double SrcLatitude
        {
            get { return srcLatitude; }
            set { srcLatitude = value; }
        }

        [DataMember]
        public double SrcLongitude
        {
            get { return srcLongitude; }
            set { srcLongitude = value; }
        }

        [DataMember]
        public Guid EventUID
        {
            get { return eventUID; }
            set { eventUID = value; }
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
        public string Icon
        {
            get { return icon; }
            set { icon = value; }
        }

        [DataMember]
        public double Latitude
        {
            get { return latitude; }
            set { latitude = value; }
        }

        [DataMember]
        public double Longitude
        {
            get { return longitude; }
            set { longitude = value; }
        }

        /// <summary>
        /// Read-only view of the same field that DistanceInKM writes; no unit conversion happens
        /// between the two.
        /// </summary>
        public double Distance
        {
            get { return distance; }
        }
        public double DistanceInKM
        {
            get { return distance; }
            set { distance = value; }
        }

        [DataMember]
        public string LocationStatus
        {
            get { return locationStatus; }
            set { locationStatus = value; }
        }

        public DateTime LocationTime
        {
            get { return locationTime; }
            set { locationTime = value; }
        }
        /// <summary>
        /// Converts with ToLocalTime on each read, and an Unspecified Kind is treated as UTC, so
        /// the result depends on the Kind the caller supplied.
        /// </summary>
        public DateTime LocationTimeLocal
        {
            get
            {
                return locationTime.ToLocalTime();
            }
        }
        /// <summary>
        /// Leaves every field at its default, for example LocationTime at DateTime.MinValue and
        /// EventUID at Guid.Empty.
        /// </summary>
        public ScannedVehicle()
        {

        }

        /// <summary>
        /// EventUID stays Guid.Empty with this overload.
        /// </summary>
        public ScannedVehicle(double sLatitude, double sLongitude, long vehicleID, string regNo, string icon, double latitude,
            double longitude, double distance, string locationStatus, DateTime locationTime)
        {
            this.srcLatitude = sLatitude;
            this.srcLongitude = sLongitude;
            this.vehicleID = vehicleID;
            this.regNo = regNo;
            this.icon = icon;
            this.latitude = latitude;
            this.longitude = longitude;
            this.distance = distance;
            this.locationStatus = locationStatus;
            this.locationTime = locationTime;
        }

        /// <summary>
        /// SrcLatitude and SrcLongitude stay 0 with this overload, which reads the same as a source
        /// at latitude 0, longitude 0.
        /// </summary>
        public ScannedVehicle(Guid eventUID, long vehicleID, string regNo, string icon, double latitude,
            double longitude, double distance, string locationStatus, DateTime locationTime)
        {
            this.eventUID = eventUID;
            this.vehicleID = vehicleID;
            this.regNo = regNo;
            this.icon = icon;
            this.latitude = latitude;
            this.longitude = longitude;
            this.distance = distance;
            this.locationStatus = locationStatus;
            this.locationTime = locationTime;
        }
    }
}
