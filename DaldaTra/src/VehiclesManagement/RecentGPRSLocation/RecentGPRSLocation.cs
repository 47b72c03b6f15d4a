/*
 * Carries one vehicle position row as a data contract: vehicle id, server and GPS times, X and Y
 * coordinates, location text, status, a timestamp string and a unique id. The DataMember
 * attributes sit on the private fields, so DataContractSerializer reads and writes those fields
 * directly and bypasses the property accessors. Values arrive either through the nine-argument
 * constructor or through the setters after the empty constructor, and ToString joins them all in
 * one fixed order.
 */
using System;
using System.Runtime.Serialization;

namespace DaldaTra.VehiclesManagement.RecentGPRSLocation
{
    //DB.RecentGPRSLocation用
    [DataContract]
    public class RecentGPRSLocation
    {
        /// <summary>
        /// With no Name given, the serialized member name is the field name, trailing underscore
        /// included, so renaming any of these fields changes the serialized form.
        /// </summary>
        [DataMember]
        private long VehicleID_;

        /// <summary>
        /// Nullable, so a row can lack either time; X and Y are likewise nullable when no
        /// coordinates exist.
        /// </summary>
        [DataMember]
        private DateTime? ServerTime_;

        [DataMember]
        private DateTime? GPSTime_;

        [DataMember]
        private double? X_;

        [DataMember]
        private double? Y_;

        [DataMember]
        private string Location_;

        [DataMember]
        private string Status_;

        [DataMember]
        private string TStamp_;

        [DataMember]
        private Guid UID_;

        public long VehicleID
        {
            get { return this.VehicleID_; }
            set { this.VehicleID_ = value; }
        }

        public DateTime? ServerTime
        {
            get { return this.ServerTime_; }
            set { this.ServerTime_ = value; }
        }

        public DateTime? GPSTime
        {
            get { return this.GPSTime_; }
            set { this.GPSTime_ = value; }
        }

        public double? X
        {
            get { return this.X_; }
            set { this.X_ = value; }
        }

        public double? Y
        {
            get { return this.Y_; }
            set { this.Y_ = value; }
        }

        public string Location
        {
            get { return this.Location_; }
            set { this.Location_ = value; }
        }

        public string Status
        {
            get
            {
                return this.Status_;
            }
            set { this.Status_ = value; }
        }

        public string TStamp
        {
            get
            {
                return this.TStamp_;
            }
            set { this.TStamp_ = value; }
        }

        public Guid UID
        {
            get { return this.UID_; }
            set { this.UID_ = value; }
        }

        public RecentGPRSLocation()
        {

        }

        /// <summary>
        /// The argument named SRC is stored in Status_, so it is what the Status property later
        /// returns; the argument order matches the order ToString prints.
        /// </summary>
        public RecentGPRSLocation(long VehicleID, DateTime? ServerTime, DateTime? GPSTime, double? X, double? Y, string Location, string SRC, string TStamp, Guid UID)
        {
            this.VehicleID_ = VehicleID;
            this.ServerTime_ = ServerTime;
            this.GPSTime_ = GPSTime;
            this.X_ = X;
            this.Y_ = Y;
            this.Location_ = Location;
            this.Status_ = SRC;
            this.TStamp_ = TStamp;
            this.UID_ = UID;
        }

        /// <summary>
        /// Null values concatenate as empty text, so missing fields leave neighbouring underscores:
        /// vehicle 7 with no server or GPS time yields a string starting "7___"; dates and doubles
        /// are formatted with the current culture.
        /// </summary>
        public override string ToString()
        {
            return (
                    this.VehicleID + "_"
                        + this.ServerTime + "_"
                        + this.GPSTime + "_"
                        + this.X + "_"
                        + this.Y + "_"
                        + this.Location + "_"
                        + this.Status + "_"
                        + this.TStamp + "_"
                        + this.UID);
        }
    }   //public class RecentGPRSLocation
}   //namespace DaldaTra.VehiclesManagement.RecentGPRSLocation
