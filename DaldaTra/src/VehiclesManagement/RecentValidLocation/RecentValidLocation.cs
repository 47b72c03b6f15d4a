/*
 * Carries one vehicle's location record: ids, server and GPS times, nullable X/Y, location text, a
 * source, a timestamp string and a Guid. As a data contract, it is serialized through the private
 * fields marked DataMember rather than through the properties. Three constructors fill different
 * subsets of the fields. Anything a constructor leaves out keeps its default: null for strings and
 * nullable members, 0 for vodo.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace DaldaTra.VehiclesManagement.RecentValidLocation
{
    [DataContract]
    public class RecentValidLocation
    {
        # region Private Member Variables

        //DataMember attribute defines that Gets or Sets a Data Contract's Member 
        [DataMember]
        private string icon;
        [DataMember]
        private long vehicleID;
        [DataMember]
        private string regNo;
        /// <summary>
        /// Both times are nullable, so a record can lack a server or GPS time without a sentinel
        /// date.
        /// </summary>
        [DataMember]
        private System.DateTime? serverTime;
        [DataMember]
        private System.DateTime? gPSTime;
        /// <summary>
        /// Nullable coordinates let a missing fix (null) be told apart from a real coordinate of
        /// 0.0.
        /// </summary>
        [DataMember]
        private System.Double? x;
        [DataMember]
        private System.Double? y;
        [DataMember]
        private string location;
        [DataMember]
        private long vodo;
        [DataMember]
        private string src;
        [DataMember]
        private string tStamp;
        /// <summary>
        /// uid is a Guid here, while tStamp beside it is kept as a string; both are passed through
        /// unchanged.
        /// </summary>
        [DataMember]
        private Guid uid;

        #endregion

        #region Public Property

        public string Icon
        {
            get { return icon; }
            set { icon = value; }
        }
        public long VehicleID
        {
            get { return vehicleID; }
            set { vehicleID = value; }
        }
        public string RegNo
        {
            get { return regNo; }
            set { regNo = value; }
        }
        public System.DateTime? ServerTime
        {
            get { return serverTime; }
            set { serverTime = value; }
        }
        public System.DateTime? GPSTime
        {
            get { return gPSTime; }
            set { gPSTime = value; }
        }
        public System.Double? X
        {
            get { return x; }
            set { x = value; }
        }
        public System.Double? Y
        {
            get { return y; }
            set { y = value; }
        }
        public string Location
        {
            get { return location; }
            set { location = value; }
        }
        /// <summary>
        /// Vodo has only a getter, so in code the ten-argument constructor is the one way to set
        /// it; the serializer still round-trips it through the vodo field.
        /// </summary>
        public long Vodo
        {
            get { return vodo; }
        }
        public string SRC
        {
            get { return src; }
            set { src = value; }
        }
        public string TStamp
        {
            get { return tStamp; }
            set { tStamp = value; }
        }
        public Guid UID
        {
            get { return this.uid; }
            set { this.uid = value; }
        }
        # endregion

        # region <Constructors>
        public RecentValidLocation()
        {

        }
        /// <summary>
        /// Leaves regNo, icon and vodo unset: regNo and icon stay null and vodo stays 0.
        /// </summary>
        public RecentValidLocation(long VehicleID, System.DateTime? ServerTime, System.DateTime? GPSTime, System.Double? X, System.Double? Y, string Location, string SRC, string TStamp, Guid UID)
        {
            this.vehicleID = VehicleID;
            this.serverTime = ServerTime;
            this.gPSTime = GPSTime;
            this.x = X;
            this.y = Y;
            this.location = Location;
            this.src = SRC;
            this.tStamp = TStamp;
            this.uid = UID;
        }
        /// <summary>
        /// Same fields as the nine-argument constructor plus vodo; the lowercase parameter has the
        /// field's name, so this. is what stores it.
        /// </summary>
        public RecentValidLocation(long VehicleID, System.DateTime? ServerTime, System.DateTime? GPSTime, System.Double? X, System.Double? Y, string Location, long vodo, string SRC, string TStamp, Guid UID)
        {
            this.vehicleID = VehicleID;
            this.serverTime = ServerTime;
            this.gPSTime = GPSTime;
            this.x = X;
            this.y = Y;
            this.location = Location;
            this.vodo = vodo;
            this.src = SRC;
            this.tStamp = TStamp;
            this.uid = UID;
        }
        /// <summary>
        /// Adds regNo and icon for display but omits vodo, which stays 0.
        /// </summary>
        public RecentValidLocation(long VehicleID, string RegNo, string Icon, System.DateTime? ServerTime, System.DateTime? GPSTime, System.Double? X, System.Double? Y, string Location, string SRC, string TStamp, Guid UID)
        {
            this.vehicleID = VehicleID;
            this.regNo = RegNo;
            this.icon = Icon;
            this.serverTime = ServerTime;
            this.gPSTime = GPSTime;
            this.x = X;
            this.y = Y;
            this.location = Location;
            this.src = SRC;
            this.tStamp = TStamp;
            this.uid = UID;
        }
        # endregion

        public override string ToString()
        {
            return null;
        }
    }
}
