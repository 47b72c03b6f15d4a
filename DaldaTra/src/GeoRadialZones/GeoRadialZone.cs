/*
 * Describes a circular geographic zone as a data contract: an identifier, a name, a text center
 * point, latitude and longitude, a radius, comments, a Guid and a text timestamp. Because the
 * DataMember attributes sit on the private fields, DataContractSerializer reads and writes those
 * fields directly, so serialized content comes from the fields, not from the public properties.
 */
using System;

namespace DaldaTra.GeoRadialZones
{
    /// <summary>
    /// With DataContract, only members marked DataMember are serialized; anything unmarked is
    /// skipped.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class GeoRadialZone
    {
        
        /// <summary>
        /// Data member names default to the field names, so renaming a field changes the serialized
        /// element name and stops older data from mapping onto it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        private string zoneID;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        private string name;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        private string centerPoint;
        
        /// <summary>
        /// Being a double, an absent latitude deserializes to 0 rather than null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        private double latitude;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        private double longitude;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        private double radius;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        private string comments;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        private System.Guid uid;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        private string tStamp;
        public string ZoneID
        {
            get
            {
                return default(string);
            }
            set
            {
            }
        }

        public string Name
        {
            get
            {
                return default(string);
            }
            set
            {
            }
        }

        public string CenterPoint
        {
            get
            {
                return default(string);
            }
            set
            {
            }
        }

        public double Latitude
        {
            get
            {
                return default(double);
            }
            set
            {
            }
        }

        public double Longitude
        {
            get
            {
                return default(double);
            }
            set
            {
            }
        }

        public double Radius
        {
            get
            {
                return default(double);
            }
            set
            {
            }
        }

        public string Comments
        {
            get
            {
                return default(string);
            }
            set
            {
            }
        }

        /// <summary>
        /// The getter reads the uid field, so a value filled in by deserialization shows up here.
        /// </summary>
        public System.Guid UID
        {
            get
            {
                return this.uid;
            }
            set
            {
            }
        }

        public string TStamp
        {
            get
            {
                return default(string);
            }
            set
            {
            }
        }

        /// <summary>
        /// DataContractSerializer does not call constructors when deserializing, so objects read
        /// from data get their fields without this constructor running.
        /// </summary>
        public GeoRadialZone(string zoneID, string name, string centerpoint, double latitude, double longitude, double radius, string comments, System.Guid uid, string tstamp)
        {
        }
    }
}
