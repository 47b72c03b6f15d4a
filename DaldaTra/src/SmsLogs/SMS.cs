/*
 * Holds one logged SMS record: its send time, the cell number, the message text, the vehicle, the
 * gateway and session identifiers, and the status. All values are set once by the constructor and
 * read through get-only properties. The private fields carry the data-contract serialization, so
 * the object travels with exactly these values.
 */
using System;
using System.Runtime.Serialization;

namespace DaldaTra.SmsLogs
{
    /// <summary>
    /// The DataMember attributes sit on private fields, so the data contract serializer reads and
    /// writes the fields directly. Deserialization fills them without running the constructor.
    /// </summary>
    [DataContract]
    public class SMS
    {
        #region  attributes

        [DataMember]
        private DateTime? smsTime;

        [DataMember]
        private string cellNo;

        [DataMember]
        private string message;

        [DataMember]
        private long? vehicleID;

        [DataMember]
        private string regNo;

        [DataMember]
        private string userID;

        [DataMember]
        private string gateway;

        [DataMember]
        private string sessionID;

        [DataMember]
        private string messageID;

        [DataMember]
        private string priority;

        [DataMember]
        private string status;

        /// <summary>
        /// Nullable even though the constructor takes a non-nullable Guid, so null can only appear
        /// on an object produced by deserialization.
        /// </summary>
        [DataMember]
        private Guid? uid;

        [DataMember]
        private string tStamp;

        #endregion

        #region properties

        /// <summary>
        /// Returned exactly as stored, with whatever DateTime Kind it was given; no time-zone
        /// conversion happens here.
        /// </summary>
        public DateTime? SmsTime
        {
            get { return smsTime; }
        }

        public DateTime? LocalSmsTime
        {
            // The null-conditional keeps a missing time as null. ToLocalTime returns a Local-kind
            // value unchanged and treats an Unspecified-kind value as UTC before converting it.
            get { return smsTime?.ToLocalTime(); }
        }

        public string CellNo
        {
            get { return cellNo; }
        }

        public string Message
        {
            get { return message; }
        }

        public long? VehicleID
        {
            get { return vehicleID; }
        }

        public string RegNo
        {
            get { return regNo; }
        }

        public string Gateway
        {
            get { return gateway; }
        }

        public string SessionID
        {
            get { return sessionID; }
        }

        public string MessageID
        {
            get { return messageID; }
        }

        public string Priority
        {
            get { return priority; }
        }

        public string Status
        {
            get { return status; }
        }

        public string UserID
        {
            get { return userID; }
        }

        public Guid? UID
        {
            get { return uid; }
        }

        public string TStamp
        {
            get { return tStamp; }
        }

        #endregion

        #region constructors/destructors
        /// <summary>
        /// Argument order differs from field order: priority and status come before gateway. The
        /// message text arrives as sms.
        /// </summary>
        public SMS(DateTime? smstime, string cellNo, string sms, long? vehicleID, string regNo, string priority, string status, string gateway, string sessionid,
                      string messageid, string userID, Guid uid, string tstamp)
        {
            this.smsTime = smstime;
            this.cellNo = cellNo;
            this.message = sms;
            this.vehicleID = vehicleID;
            this.regNo = regNo;
            this.priority = priority;
            this.status = status;
            this.gateway = gateway;
            this.sessionID = sessionid;
            this.messageID = messageid;
            this.userID = userID;
            this.uid = uid;
            this.tStamp = tstamp;
        }
        #endregion
    }
}
