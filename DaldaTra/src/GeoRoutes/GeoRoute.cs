/*
 * Holds one route record as a data contract. The private fields carry [DataMember], so
 * serialization reads and writes the fields directly, while the public properties wrap them for
 * code. Two constructors fill it, and the shorter one leaves the length at zero.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.Security.Cryptography;

namespace DaldaTra.GeoRoutes
{
    [DataContract]
    public class GeoRoute
    {
        [DataMember] string routeID;
        [DataMember] int routeNumber;
        [DataMember] string name;
        [DataMember] string routePath;
        [DataMember] double routeLength;
        [DataMember] Guid uid;
        [DataMember] string tStamp;

        public string RouteID { get => routeID; set => routeID = value; }
        /// <summary>
        /// Read-only outside the class, so the number can only be set through a constructor, which
        /// writes the field directly.
        /// </summary>
        public int RouteNumber { get => routeNumber; }
        public string Name { get => name; set => name = value; }
        public string RoutePath { get => routePath; set => routePath = value; }
        public double RouteLength { get => routeLength; set => routeLength = value; }
        public Guid UID { get => uid; set => uid = value; }
        public string TStamp { get => tStamp; set => tStamp = value; }

        /// <summary>
        /// Leaves routeLength at its default of 0.0, so a route built this way reports a length of
        /// 0 until RouteLength is set.
        /// </summary>
        public GeoRoute(string routeid, int routeNumber, string name, string routepath, Guid uid, string tstamp)
        {

            this.RouteID = routeid;
            this.routeNumber = routeNumber;
            this.Name = name;
            this.RoutePath = routepath;
            this.UID = uid;

            this.TStamp = tstamp;
        }
        public GeoRoute(string routeid, int routeNumber, string name, string routepath, double routeLength, Guid uid, string tstamp)
        {

            this.RouteID = routeid;
            this.routeNumber = routeNumber;
            this.Name = name;
            this.RoutePath = routepath;
            this.RouteLength = routeLength;
            this.UID = uid;

            this.TStamp = tstamp;
        }
    }
}
