/*
 * Carries one vehicle position row as a data contract, with vehicle id, server and GPS times, X
 * and Y coordinates, location text, a source text SRC, a timestamp string and a unique id.
 * Serialization goes through the private fields marked DataMember, not the properties, so accessor
 * logic would not run during serialization. Objects are built either with the nine-argument
 * constructor or empty and then filled through setters, and ToString prints every field in
 * declaration order.
 */
using System;
using System.Runtime.Serialization;

namespace DaldaTra.VehiclesManagement.RecentInvalidLocation
{
    //DB.RecentInvalidLocation用
    [DataContract]
    public class RecentInvalidLocation
    {
        /// <summary>
        /// The serialized member name defaults to the field name, including the trailing
        /// underscore, so a rename alters what gets written and what can be read back.
        /// </summary>
        [DataMember]
        private long VehicleID_;

        [DataMember]
        private DateTime? ServerTime_;

        /// <summary>
        /// Nullable so that a row may carry no GPS time; the X and Y coordinates below can be null
        /// the same way.
        /// </summary>
        [DataMember]
        private DateTime? GPSTime_;

        [DataMember]
        private double? X_;

        [DataMember]
        private double? Y_;

        [DataMember]
        private string Location_;

        [DataMember]
        private string SRC_;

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

        public string SRC
        {
            get
            {
                return this.SRC_;
            }
            set { this.SRC_ = value; }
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

        public RecentInvalidLocation()
        {

        }

        /// <summary>
        /// Each argument goes to the field of the same name, SRC included, in the same order that
        /// ToString prints them.
        /// </summary>
        public RecentInvalidLocation(long VehicleID, DateTime? ServerTime, DateTime? GPSTime, double? X, double? Y, string Location, string SRC, string TStamp, Guid UID)
        {
            this.VehicleID_ = VehicleID;
            this.ServerTime_ = ServerTime;
            this.GPSTime_ = GPSTime;
            this.X_ = X;
            this.Y_ = Y;
            this.Location_ = Location;
            this.SRC_ = SRC;
            this.TStamp_ = TStamp;
            this.UID_ = UID;
        }

        /// <summary>
        /// Fields are joined with underscores and nulls print as nothing, so a row for vehicle 12
        /// with only coordinates missing shows "__" where X and Y would sit; date text depends on
        /// the current culture.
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
                        + this.SRC + "_"
                        + this.TStamp + "_"
                        + this.UID);
        }
    }   //public class RecentInvalidLocation
}   //namespace DaldaTra.VehiclesManagement.RecentInvalidLocation
