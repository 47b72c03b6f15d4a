using System;
using System.Runtime.Serialization;

namespace DaldaTra.VehiclesManagement.VehicleRoutes
{
    /// <summary>
    /// Serialized as a WCF data contract through its private fields, so the field names, not the
    /// property names, are the member names on the wire. Renaming a field changes the contract.
    /// </summary>
    [DataContract]
    public class VehicleRoute
    {
        #region Private Fields
        /// <summary>
        /// Deserialization fills these fields directly without running the constructor, so any rule
        /// added to the constructor or the setters is skipped for instances received over WCF.
        /// </summary>
        [DataMember] private long vehicleID;
        [DataMember] private string routeID;
        [DataMember] private int routeNumber;
        [DataMember] private bool breached;
        [DataMember] private bool autoKillBreach;
        [DataMember] private string comments;
        /// <summary>
        /// AppliedOn_Local is derived from this field and is not a data member, so the receiving
        /// side computes it in its own time zone.
        /// </summary>
        [DataMember] private DateTime appliedOn_UTC;
        [DataMember] private string appliedBy;
        [DataMember] private string uid;
        [DataMember] private string tStamp;
        #endregion

        #region Public Field Properties
        /// <summary>
        /// Gets or sets the VehicleID of this VehicleRoute object
        /// </summary>
        public long VehicleID { get { return vehicleID; } set { vehicleID = value; } }
        /// <summary>
        /// Gets or sets the RouteID of this VehicleRoute object
        /// </summary>
        public string RouteID { get { return routeID; } set { routeID = value; } }
        /// <summary>
        /// Gets or sets the RouteNumber of this VehicleRoute object
        /// </summary>
        public int RouteNumber { get { return routeNumber; } set { routeNumber = value; } }
        /// <summary>
        /// Gets or sets the Breached of this VehicleRoute object
        /// </summary>
        public bool Breached { get { return breached; } set { breached = value; } }
        /// <summary>
        /// Gets or sets the autoKillBreach of this VehicleRoute object
        /// </summary>
        public bool AutoKillBreach { get { return autoKillBreach; } set { autoKillBreach = value; } }
        /// <summary>
        /// Gets or sets the comments of this VehicleRoute object
        /// </summary>
        public string Comments {get {return comments;} set {comments = value;}}
        /// <summary>
        /// Gets or sets the AppliedOn_UTC of this VehicleRoute object
        /// </summary>
        public DateTime AppliedOn_UTC {get {return appliedOn_UTC;} set {appliedOn_UTC = value;}}
        /// <summary>
        /// Gets the AppliedOn_Local of this VehicleRoute object
        /// </summary>
        public DateTime AppliedOn_Local { get { return appliedOn_UTC.ToLocalTime(); } }
        /// <summary>
        /// Gets or sets the AppliedBy of this VehicleRoute object
        /// </summary>
        public string AppliedBy {get {return appliedBy;} set {appliedBy = value;}}
        /// <summary>
        /// Gets or sets the UID of this VehicleRoute object
        /// </summary>
        public string UID {get {return uid;} set {uid = value;}}
        /// <summary>
        /// Gets or sets the TStamp of this VehicleRoute object
        /// </summary>
        public string TStamp {get {return tStamp;} set {tStamp = value;}}
        #endregion

        #region Constructor
        /// <summary>
        /// VehicleRoute object constructor
        /// </summary>
        /// <param name="vehicleID"></param>
        /// <param name="routeID"></param>
        /// <param name="routeNumber"></param>
        /// <param name="breached"></param>
        /// <param name="autoKillBreach"></param>
        /// <param name="comments"></param>
        /// <param name="appliedOn"></param>
        /// <param name="appliedBy"></param>
        /// <param name="uid"></param>
        /// <param name="tStamp"></param>
        public VehicleRoute(long vehicleID, string routeID, int routeNumber, bool breached, bool autoKillBreach,
            string comments, DateTime appliedOn, string appliedBy, string uid, string tStamp)
        {
            this.VehicleID = vehicleID;
            this.RouteID = routeID;
            this.RouteNumber = routeNumber;
            this.Breached = breached;
            this.AutoKillBreach = autoKillBreach;
            this.Comments = comments;
            // appliedOn is stored unchanged as the UTC value. AppliedOn_Local calls ToLocalTime on
            // it, which treats an Unspecified Kind as UTC and returns a Local Kind unchanged, so a
            // local time passed here with Unspecified Kind is shifted as if it were UTC.
            this.AppliedOn_UTC = appliedOn;
            this.AppliedBy = appliedBy;
            this.UID = uid;
            this.TStamp = tStamp;
        }
        #endregion
    }
}
