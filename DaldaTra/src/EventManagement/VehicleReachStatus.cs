/*
 * Carries one vehicle's position and reach state for one event as a WCF data contract. All eleven
 * properties are serialized members, and the only constructor fills each of them straight from its
 * arguments.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace DaldaTra.EventManagement
{
    [DataContract()]
    public class VehicleReachStatus
    {
        [DataMember]
        public Guid EventUID { get; set; }
        [DataMember]
        public String EventTitle { get; set; }
        [DataMember]
        public bool IsMovingTarget { get; set; }
        [DataMember]
        public Int64 VehicleID { get; set; }
        [DataMember]
        public bool EventAttended { get; set; }
        [DataMember]
        public double Latitude { get; set; }
        [DataMember]
        public double Longitude { get; set; }
        [DataMember]
        public string RegNo { get; set; }
        [DataMember]
        public string Group { get; set; }
        [DataMember]
        public double DistanceFromTarget { get; set; }
        /// <summary>
        /// Reached is stored as passed in; nothing here derives it from DistanceFromTarget.
        /// </summary>
        [DataMember]
        public bool Reached { get; set; }

        /// <summary>
        /// Parameters map one-to-one onto the properties in declaration order, so callers must pass
        /// latitude before longitude and distance before the reached flag. No argument is
        /// validated.
        /// </summary>
        public VehicleReachStatus(Guid uid, String title, bool ismoving, Int64 vehicleid, bool attended, double lat, double lon, string regno, string group, double distance, bool reached)
        {
            this.EventUID = uid;
            this.EventTitle = title;
            this.IsMovingTarget = ismoving;
            this.VehicleID = vehicleid;
            this.EventAttended = attended;
            this.Latitude = lat;
            this.Longitude = lon;
            this.RegNo = regno;
            this.Group = group;
            this.DistanceFromTarget = distance;
            this.Reached = reached;
        }
    }
}
