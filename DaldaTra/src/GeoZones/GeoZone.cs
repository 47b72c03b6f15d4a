/*
 * Holds one zone record as a data contract whose private fields carry [DataMember], so
 * serialization works on the fields and the properties serve code only. Every geometry value,
 * including the center point, radius, corner values and polyzone, is kept as a string, and the
 * class does no parsing or checking of them. One constructor sets every field at once.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.Security.Cryptography;

namespace DaldaTra.GeoZones
{
    [DataContract]
    public class GeoZone
    {
        [DataMember] string zoneID;
        [DataMember] int zoneNumber;
        [DataMember] string name;
        [DataMember] string centerPoint;
        [DataMember] string cx;
        [DataMember] string cy;
        [DataMember] string radius;
        /// <summary>
        /// Each coordinate field has a partner with a d suffix, and the class stores both alike
        /// without relating them to each other.
        /// </summary>
        [DataMember] string x1;
        [DataMember] string x1d;
        [DataMember] string y1;
        [DataMember] string y1d;
        [DataMember] string x2;
        [DataMember] string x2d;
        [DataMember] string y2;
        [DataMember] string y2d;
        [DataMember] string polyzone;
        [DataMember] System.Guid uid;
        [DataMember] string tStamp;

        public string ZoneID { get => zoneID; set => zoneID = value; }
        /// <summary>
        /// Read-only outside the class, so the number can only be set through the constructor,
        /// which writes the field directly.
        /// </summary>
        public int ZoneNumber { get => zoneNumber; }
        public string Name { get => name; set => name = value; }
        public string CenterPoint { get => centerPoint; set => centerPoint = value; }
        public string Cx { get => cx; set => cx = value; }
        public string Cy { get => cy; set => cy = value; }
        public string Radius { get => radius; set => radius = value; }
        public string X1 { get => x1; set => x1 = value; }
        public string X1D { get => x1d; set => x1d = value; }
        public string Y1 { get => y1; set => y1 = value; }
        public string Y1D { get => y1d; set => y1d = value; }
        public string X2 { get => x2; set => x2 = value; }
        public string X2D { get => x2d; set => x2d = value; }
        public string Y2 { get => y2; set => y2 = value; }
        public string Y2D { get => y2d; set => y2d = value; }
        public string Polyzone { get => polyzone; set => polyzone = value; }
        public Guid UID { get => uid; set => uid = value; }
        public string TStamp { get => tStamp; set => tStamp = value; }

        /// <summary>
        /// Copies each argument as given with no validation, so null strings stay null. Arguments
        /// pair with fields by position, so callers must pass the many string parameters in exact
        /// order; swapping x1 and x1d would still compile and silently store the values in the
        /// wrong fields.
        /// </summary>
        public GeoZone(string zoneid, int zoneNumber, string name, string centerPoint, string cx, string cy, string radius, string x1, string x1d, string y1, string y1d, string x2, string x2d, string y2, string y2d, string polyzone, Guid uid, string tstamp)
        {

            this.ZoneID = zoneid;
            this.zoneNumber = zoneNumber;
            this.Name = name;
            this.CenterPoint = centerPoint;
            this.Cx = cx;
            this.Cy = cy;
            this.Radius = radius;
            this.X1 = x1;
            this.X1D = x1d;
            this.Y1 = y1;
            this.Y1D = y1d;
            this.X2 = x2;
            this.X2D = x2d;
            this.Y2 = y2;
            this.Y2D = y2d;
            this.Polyzone = polyzone;
            this.UID = uid;

            this.TStamp = tstamp;
        }
    }
}
