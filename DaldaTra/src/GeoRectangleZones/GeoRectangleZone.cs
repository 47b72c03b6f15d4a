/*
 * Holds one named rectangular zone as two corner points, (X1, Y1) and (X2, Y2), plus a zone ID, a
 * Guid and a timestamp kept as a string. The private fields carry the DataMember marks, so
 * serialization reads and writes them directly rather than through the properties. Values are
 * stored exactly as given, and nothing orders the corners, so X1 may be larger than X2.
 */
using System;
using System.Runtime.Serialization;

namespace DaldaTra.GeoRectangleZones
{
    /// <summary>
    /// With DataContract, only members marked DataMember are serialized, and here that is all eight
    /// private fields.
    /// </summary>
    [DataContract]
    public class GeoRectangleZone
    {
        [DataMember]
        private string zoneID;
        [DataMember]
        private string name;
        [DataMember]
        private double x1;
        [DataMember]
        private double y1;
        [DataMember]
        private double x2;
        [DataMember]
        private double y2;
        [DataMember]
        private Guid uid;
        /// <summary>
        /// The timestamp stays a plain string and is never parsed or compared here.
        /// </summary>
        [DataMember]
        private string tStamp;

        public string ZoneID
        {
            get
            {
                return zoneID;
            }
            set
            {
                zoneID = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        /// <summary>
        /// The code does not say which coordinate is longitude or latitude.
        /// </summary>
        public double X1
        {
            get
            {
                return x1;
            }

            set
            {
                x1 = value;
            }
        }

        public double Y1
        {
            get
            {
                return y1;
            }

            set
            {
                y1 = value;
            }
        }

        public double X2
        {
            get
            {
                return x2;
            }

            set
            {
                x2 = value;
            }
        }

        public double Y2
        {
            get
            {
                return y2;
            }

            set
            {
                y2 = value;
            }
        }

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

        public string TStamp
        {
            get
            {
                return tStamp;
            }

            set
            {
                tStamp = value;
            }
        }

        /// <summary>
        /// DataContractSerializer does not run constructors when it deserializes, so this runs only
        /// when new instances are created in code.
        /// </summary>
        public GeoRectangleZone(string zoneid, string name, double x1, double y1, double x2, double y2, Guid uid, string tstamp)
        {
            ZoneID = zoneid;
            Name = name;
            X1 = x1;
            Y1 = y1;
            X2 = x2;
            Y2 = y2;
            UID = uid;
            TStamp = tstamp;
        }
    }
}
