/*
 * Holds one place as a serializable record: its X/Y values as strings, its Rx/Ry values, a
 * distance in kilometres, address parts, a Guid and a timestamp string. The three constructors
 * fill every field, differing only in how they default the distance, Rx/Ry and zip code. The
 * properties are plain pass-throughs, except DistanceMeters, which is derived from the stored
 * kilometres.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Runtime.Serialization;
using System.Xml.Linq;



namespace DaldaTra.GeoLocations
{
    /// <summary>
    /// DataMember sits on the private fields, so the serialized names are the field names (xcoord,
    /// distKm, ...), not the property names. DistanceMeters has no backing member, so it is never
    /// serialized and is recomputed from distKm after deserialization. DataContractSerializer runs
    /// no constructor when deserializing, so absent fields stay at their defaults: null strings, 0
    /// distance and Guid.Empty.
    /// </summary>
    [DataContract]
    public class GeoLocation
    {
        /// <summary>
        /// Coordinates are kept as text exactly as supplied; nothing here parses or range-checks
        /// them.
        /// </summary>
        [DataMember]
        private string xcoord;
        [DataMember]
        private string ycoord;
        [DataMember]
        private string name;
        [DataMember]
        private string address;
        /// <summary>
        /// Kilometres; constructors without a distance argument set this to double.MaxValue rather
        /// than 0.
        /// </summary>
        [DataMember]
        private double distKm;
        [DataMember]
        private string refx;
        [DataMember]
        private string refy;
        [DataMember]
        private string area;
        [DataMember]
        private string city;
        [DataMember]
        private string district;
        [DataMember]
        private string state;
        [DataMember]
        private string country;
        [DataMember]
        private Guid uid;
        [DataMember]
        private string tstamp;
        [DataMember]
        private string zipcode;

        public string X
        {
            get { return xcoord; }
            set { xcoord = value; }
        }

        public string Y
        {
            get { return ycoord; }
            set { ycoord = value; }
        }

        public string Rx
        {
            get { return refx; }
            set { refx = value; }
        }

        public string Ry
        {
            get { return refy; }
            set { refy = value; }
        }

        public double DistanceKm
        {
            get { return distKm; }
            set { distKm = value; }
        }

        public double DistanceMeters
        {
            // Derived on each read, e.g. 2.5 km gives 2500; with the double.MaxValue default the
            // product overflows to positive infinity.
            get { return distKm * 1000; }            
        }

        public string Location
        {
            get { return name; }
            set { name = value; }
        }

        public string Road
        {
            get { return address; }
            set { address = value; }
        }

        public string Area
        {
            get { return area; }
            set { area = value; }
        }

        public string City
        {
            get { return city; }
            set { city = value; }
        }

        public string District
        {
            get { return district; }
            set { district = value; }
        }

        public string State
        {
            get { return state; }
            set { state = value; }
        }

        public string Country
        {
            get { return country; }
            set { country = value; }
        }

        public  string ZipCode
        {
            get { return zipcode; }
            set { zipcode = value; }
        }

        /// <summary>
        /// The Guid is always supplied by the caller; nothing here generates one.
        /// </summary>
        public Guid UID
        {
            get { return uid; }
            set { uid = value; }
        }

        /// <summary>
        /// Stored as given; no timestamp format is enforced or parsed.
        /// </summary>
        public string TStamp
        {
            get { return tstamp; }
            set { tstamp = value; }
        }

        /// <summary>
        /// Used when no distance is known: the distance gets a value larger than any real one, and
        /// Rx/Ry are set to the string "0".
        /// </summary>
        public GeoLocation(string x, string y, string name, string address, string area, string city, string district, string state, string country, string zipcode, Guid uid, string tstamp)
        {
            this.xcoord = x;
            this.ycoord = y;
            this.name = name;
            this.address = address;
            // A real distance of 0 stays distinguishable from "not measured", which a default of 0
            // would not allow.
            this.distKm = double.MaxValue;     
            this.uid = uid;
            this.tstamp = tstamp;
            this.area = area;
            this.city = city;
            this.district = district;
            this.state = state;
            this.country = country;
            this.refx = "0";
            this.refy = "0";
            this.zipcode = zipcode;
        }

        /// <summary>
        /// Same as the full constructor below except that it takes no zip code and stores
        /// string.Empty, so ZipCode is never null from this path.
        /// </summary>
        public GeoLocation(string x, string y, string rx, string ry, double distanceKm, string name, string address, string area, string city, string district, string state, string country, Guid uid, string tstamp)
        {
            this.xcoord = x;
            this.ycoord = y;
            this.name = name;
            this.address = address;
            this.distKm = distanceKm;
            this.refx = rx;
            this.refy = ry;
            this.uid = uid;
            this.tstamp = tstamp;
            this.area = area;
            this.city = city;
            this.district = district;
            this.state = state;
            this.country = country;
            this.zipcode = string.Empty;
        }

        /// <summary>
        /// Assigns every field directly from its argument; null or empty strings are kept as they
        /// are.
        /// </summary>
        public GeoLocation(string x, string y, string rx, string ry, double distanceKm, string name, string address, string area, string city, string district, string state, string country, string zipcode, Guid uid, string tstamp)
        {
            this.xcoord = x;
            this.ycoord = y;
            this.name = name;
            this.address = address;
            this.distKm = distanceKm;
            this.refx = rx;
            this.refy = ry;
            this.uid = uid;
            this.tstamp = tstamp;
            this.area = area;
            this.city = city;
            this.district = district;
            this.state = state;
            this.country = country;
            this.zipcode = zipcode;
        }
    }
}
