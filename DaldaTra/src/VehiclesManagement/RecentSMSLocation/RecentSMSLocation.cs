/*
 * Carries one vehicle position row as a data contract: vehicle id, server and GPS times, X and Y
 * coordinates, location text, status, a timestamp string and a unique id. DataContractSerializer
 * works on the private fields tagged DataMember and ignores the public properties, which only wrap
 * those fields. A caller fills an instance through the full constructor or through the setters
 * after the empty constructor, and ToString prints all nine values in a fixed underscore-separated
 * order.
 */
using System;
using System.Runtime.Serialization;

namespace DaldaTra.VehiclesManagement.RecentSMSLocation
{
    //DB.RecentSMSLocation用
    [DataContract]
    public class RecentSMSLocation
    {
        /// <summary>
        /// Without an explicit Name, each member is serialized under its field name with the
        /// trailing underscore, so field renames change the serialized shape.
        /// </summary>
        [DataMember]
        private long VehicleID_;

        /// <summary>
        /// Nullable so a row can omit the server time; GPS time, X and Y are nullable in the same
        /// way.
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

        public RecentSMSLocation()
        {

        }

        /// <summary>
        /// Here the argument is named Status and lands in Status_, matching the property name; the
        /// order follows ToString.
        /// </summary>
        public RecentSMSLocation(long VehicleID, DateTime? ServerTime, DateTime? GPSTime, double? X, double? Y, string Location, string Status, string TStamp, Guid UID)
        {
            this.VehicleID_ = VehicleID;
            this.ServerTime_ = ServerTime;
            this.GPSTime_ = GPSTime;
            this.X_ = X;
            this.Y_ = Y;
            this.Location_ = Location;
            this.Status_ = Status;
            this.TStamp_ = TStamp;
            this.UID_ = UID;
        }

        /// <summary>
        /// Null fields print as empty text between underscores, so vehicle 3 with no location gives
        /// "...__" followed by the status where the location would be; dates and numbers use the
        /// current culture's format.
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
    }   //public class RecentSMSLocation
}   //namespace DaldaTra.VehiclesManagement.RecentSMSLocation
