/*
 * Carries one vehicle's row for a customer under a web ID: registration number, service and
 * location status strings, an icon type, creation and modification audit fields, a Guid and a
 * timestamp string. It is a data contract whose private fields are what the serializer exchanges;
 * the properties only forward to them, apart from two read-only local-time views derived from the
 * stored dates.
 */
using System;
using System.Runtime.Serialization;

namespace DaldaTra.CustomersManagement.WebVehicles
{
    [DataContract()]
    public class WebVehicle
    {
        #region Members

        /// <summary>
        /// DataMember is on the private fields, so a field rename changes the serialized member
        /// name while a property rename does not.
        /// </summary>
        [DataMember()]
        private string webID;
        [DataMember()]
        private long customerID;
        [DataMember()]
        private string customerName;
        [DataMember()]
        private long vehicleID;
        [DataMember()]
        private string vehicleRegNo;
        [DataMember()]
        private string vehicleServiceStatus;
        [DataMember()]
        private string vehicleLocationStatus;
        [DataMember()]
        private DateTime createdOn;
        [DataMember()]
        private string createdBy;
        [DataMember()]
        private DateTime modifiedOn;
        [DataMember()]
        private string modifiedBy;
        [DataMember()]
        private Guid uid;
        [DataMember()]
        private string tStamp;
        [DataMember()]
        private string iconType;
        #endregion

        #region Properties

        public string WebID
        {
            get { return this.webID; }
            set { this.webID = value; }
        }

        public long CustomerID
        {
            get { return this.customerID; }
            set { this.customerID = value; }
        }

        public string CustomerName
        {
            get { return this.customerName; }
            set { this.customerName = value; }
        }

        public long VehicleID
        {
            get { return this.vehicleID; }
            set { this.vehicleID = value; }
        }

        public string VehicleRegNo
        {
            get { return this.vehicleRegNo; }
            set { this.vehicleRegNo = value; }
        }

        public string VehicleServiceStatus
        {
            get { return this.vehicleServiceStatus; }
            set { this.vehicleServiceStatus = value; }
        }

        public string VehicleLocationStatus
        {
            get { return this.vehicleLocationStatus; }
            set { this.vehicleLocationStatus = value; }
        }

        public DateTime CreatedOn
        {
            get { return this.createdOn; }
            set { this.createdOn = value; }
        }

        /// <summary>
        /// Not stored or serialized; recomputed on each read from createdOn with the server's
        /// current time zone, so the same record shows different hours on machines in different
        /// zones.
        /// </summary>
        public DateTime CreatedOnLocalTime
        {
            get { return TimeZone.CurrentTimeZone.ToLocalTime(this.createdOn); }
        }

        public string CreatedBy
        {
            get { return this.createdBy; }
            set { this.createdBy = value; }
        }

        public DateTime ModifiedOn
        {
            get { return this.modifiedOn; }
            set { this.modifiedOn = value; }
        }

        /// <summary>
        /// Same conversion as CreatedOnLocalTime, applied to modifiedOn; if the constructor was
        /// used and ModifiedOn was never set, this converts DateTime.MinValue.
        /// </summary>
        public DateTime ModifiedOnLocalTime
        {
            get { return TimeZone.CurrentTimeZone.ToLocalTime(this.modifiedOn); }
        }

        public string ModifiedBy
        {
            get { return this.modifiedBy; }
            set { this.modifiedBy = value; }
        }

        public Guid UID
        {
            get { return this.uid; }
            set { this.uid = value; }
        }

        public string TStamp
        {
            get { return this.tStamp; }
            set { this.tStamp = value; }
        }

        public string IconType
        {
            get { return this.iconType; }
            set { this.iconType = value; }
        }

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Sets every field except modifiedOn and modifiedBy, which stay DateTime.MinValue and null
        /// until assigned. The argument order puts icon before createdon even though IconType is
        /// declared last; regno, serviceStatus, locationStatus and icon are all strings passed by
        /// position, so reordering these parameters would still compile but bind values to the
        /// wrong fields.
        /// </summary>
        public WebVehicle(string webid, long customerid, string customername, long vehicleid, string regno,
            string serviceStatus, string locationStatus, string icon, DateTime createdon, string createdby,
            Guid uid, string tstamp)
        {
            this.WebID = webid;
            this.CustomerID = customerid;
            this.CustomerName = customername;
            this.VehicleID = vehicleid;
            this.VehicleRegNo = regno;
            this.VehicleServiceStatus = serviceStatus;
            this.VehicleLocationStatus = locationStatus;
            this.IconType = icon;
            this.CreatedOn = createdon;
            this.CreatedBy = createdby;
            this.UID = uid;
            this.TStamp = tstamp;
        }

        #endregion
    }
}
