/*
 * Records one logged event for a vehicle as a data contract that callers can only read: time,
 * category, status, detail, action, reason, who logged it, and alarm and SMS details. All values
 * are supplied once through the constructor and exposed through getter-only properties.
 * LogTimeLocal is the only derived value.
 */
using System;
using System.Runtime.Serialization;

//14 11 16: LoggedBy changed to string

namespace DaldaTra.LogsManagement
{
    /// <summary>
    /// Data members are the private fields, serialized under their field names such as sMSSent. The
    /// fields are not readonly, so deserialization can fill them, but callers have no setters.
    /// </summary>
    [DataContract]
    public class MemberLog
    {
        [DataMember]
        private DateTime logTime;

        [DataMember]
        private long vehicleID;

        [DataMember]
        private string regNo;

        [DataMember]
        private string logCategoryType;

        [DataMember]
        private string logStatusType;

        [DataMember]
        private string logDetail;

        [DataMember]
        private string comActionType;

        [DataMember]
        private string reasonType;

        [DataMember]
        private string reasonDetail;

        //Left for historical reasons till we make a sever wide change to number format
        [DataMember]
        private string loggedBy;

        [DataMember]
        private string alarmUID;

        [DataMember]
        private string customerCellNos;

        [DataMember]
        private string sMSSent;

        [DataMember]
        private string uid;

        [DataMember]
        private string tStamp;

        public DateTime LogTime => logTime;

        /// <summary>
        /// Computed on each read by DateTime.ToLocalTime. A logTime whose Kind is Local comes back
        /// unchanged, while Utc or Unspecified is treated as UTC and shifted by the machine's
        /// offset. As a result, the same log shows different local times on machines in different
        /// time zones.
        /// </summary>
        public DateTime LogTimeLocal => logTime.ToLocalTime();

        public long VehicleID => vehicleID;

        public string RegNo => regNo;

        public string LogCategoryType => logCategoryType;

        public string LogStatusType => logStatusType;

        public string LogDetail => logDetail;

        public string ComActionType => comActionType;

        public string ReasonType => reasonType;

        public string ReasonDetail => reasonDetail;

        public string LoggedBy => loggedBy;
        
        public string AlarmUID => alarmUID;

        public string CustomerCellNos => customerCellNos;

        public string SMSSent => sMSSent;

        public string UID => uid;

        public string TStamp => tStamp;

        /// <summary>
        /// Every argument is stored as given, with no null or format checks; the thirteen string
        /// parameters are positional, so swapping two of them compiles and misfiles both values.
        /// </summary>
        public MemberLog(DateTime logTime, long vehicleID, string regNo, string logCategoryType, string logStatusType,
            string logDetail, string comActionType, string reasonType, string reasonDetail, string loggedBy, string alarmUID,
            string customerCellNos, string sMSSent, string uid, string tStamp)
        {
            this.logTime = logTime;
            this.vehicleID = vehicleID;
            this.regNo = regNo;
            this.logCategoryType = logCategoryType;
            this.logStatusType = logStatusType;
            this.logDetail = logDetail;
            this.comActionType = comActionType;
            this.reasonType = reasonType;
            this.reasonDetail = reasonDetail;
            this.loggedBy = loggedBy;
            this.alarmUID = alarmUID;
            this.customerCellNos = customerCellNos;
            this.sMSSent = sMSSent;
            this.uid = uid;
            this.tStamp = tStamp;
        }
    }

}
