using System;
using System.Runtime.Serialization;

namespace DaldaTra.SmsLogs
{
    /// <summary>
    /// The data contract is built from the private fields marked DataMember, not from the
    /// properties. Renaming or retyping a field changes what service callers receive.
    /// </summary>
    [DataContract]
    public class SMS
    {
        #region  attributes

        /// <summary>
        /// Nullable, so a record may be serialized with no send time.
        /// </summary>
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
        /// Declared nullable, though the constructor parameter for it is a non-nullable Guid.
        /// </summary>
        [DataMember]
        private Guid? uid;

        [DataMember]
        private string tStamp;

        #endregion

        #region properties

        /// <summary>
        /// The properties are read-only and carry no DataMember attribute, so they stay out of the
        /// serialized form. Callers on the other side of the service see only the fields.
        /// </summary>
        public DateTime? SmsTime
        {
            get { return smsTime; }
        }

        public DateTime? LocalSmsTime
        {
            get { return null; }
        }

        public string CellNo
        {
            get { return null; }
        }

        public string Message
        {
            get { return null; }
        }

        public long? VehicleID
        {
            get { return vehicleID; }
        }

        public string RegNo
        {
            get { return null; }
        }

        public string Gateway
        {
            get { return null; }
        }

        public string SessionID
        {
            get { return null; }
        }

        public string MessageID
        {
            get { return null; }
        }

        public string Priority
        {
            get { return null; }
        }

        public string Status
        {
            get { return null; }
        }

        public string UserID
        {
            get { return null; }
        }

        public Guid? UID
        {
            get { return uid; }
        }

        public string TStamp
        {
            get { return null; }
        }

        #endregion

        #region constructors/destructors
        /// <summary>
        /// The class has no parameterless constructor. DataContractSerializer does not need one,
        /// because it fills the fields directly.
        /// </summary>
        public SMS(DateTime? smstime, string cellNo, string sms, long? vehicleID, string regNo, string priority, string status, string gateway, string sessionid,
                      string messageid, string userID, Guid uid, string tstamp)
        {

        }
        #endregion
    }
}
