/*
 * Records one command log entry: its time, target cell number and vehicle, message text, priority,
 * routing, status and the user who issued it. State is held in private [DataMember] fields, which
 * are serialized under their underscored names. Every public property is get-only, so once the
 * object is constructed its values cannot be changed through public members. In this class only
 * the constructor assigns the fields.
 */
using System;
using System.Runtime.Serialization;

namespace DaldaTra.CommandLogs
{
    [DataContract]
    public class Command
    {
        [DataMember]
        private Nullable<DateTime> _CommandTime;

        [DataMember]
        private string _CellNo;

        [DataMember]
        private string _SMS;

        [DataMember]
        private Nullable<long> _VehicleID;

        [DataMember]
        private string _GPRSTag;

        [DataMember]
        private string _RegNo;

        [DataMember]
        private string _Priority;

        [DataMember]
        private string _Status;

        [DataMember]
        private string _Medium;

        [DataMember]
        private string _Gateway;

        [DataMember]
        private string _SessionID;

        [DataMember]
        private string _MessageID;

        [DataMember]
        private string _UserID;

        /// <summary>
        /// The field is nullable, but the constructor takes a non-nullable Guid, so any instance
        /// built through the constructor always has a UID; a null can appear through
        /// deserialization.
        /// </summary>
        [DataMember]
        private Nullable<Guid> _UID;

        [DataMember]
        private string _TStamp;


       public Nullable<DateTime> CommandTime
        {
            get { return _CommandTime; }
        }

       /// <summary>
       /// This property reads the same field as CommandTime without any time-zone conversion, so
       /// the two properties always return the same value.
       /// </summary>
       public Nullable<DateTime> LocalCommandTime
       {
           get { return _CommandTime; }
       }

        public string CellNo
        {
            get { return _CellNo; }
        }

        /// <summary>
        /// The property exposes the _SMS field under the name Message, but the serialized member is
        /// still named "_SMS".
        /// </summary>
        public string Message
        {
            get { return _SMS; }
        }

        public Nullable<long> VehicleID
        {
            get { return _VehicleID; }
        }

        public string GprsTag
        {
            get { return _GPRSTag; }
        }

        public string RegNo
        {
            get { return _RegNo; }
        }

        public string Priority
        {
            get { return _Priority; }
        }

        public string Status
        {
            get { return _Status; }
        }

        public string Medium
        {
            get { return _Medium; }
        }

        public string Gateway
        {
            get { return _Gateway; }
        }

        public string SessionID
        {
            get { return _SessionID; }
        }

        public string MessageID
        {
            get { return _MessageID; }
        }

        public string UserID
        {
            get { return _UserID; }
        }

        public Nullable<Guid> UID
        {
            get { return _UID; }
        }

        public string TStamp
        {
            get { return _TStamp; }
        }


        /// <summary>
        /// Arguments are copied straight into fields without validation. Most parameters are
        /// strings that sit next to each other, such as sessionid, messageid and userID, so passing
        /// two of them in swapped order compiles without error and silently misassigns them.
        /// </summary>
        public Command(Nullable<DateTime> commandtime, string cellNo, string sms, Nullable<long> vehicleID, string gprsTag, string regNo, string priority, string status, string medium, string gateway,
            string sessionid, string messageid, string userID, Guid uid, string tstamp)
        {
            this._CommandTime = commandtime;
            this._CellNo = cellNo;
            this._SMS = sms;
            this._VehicleID = vehicleID;
            this._GPRSTag = gprsTag;
            this._RegNo = regNo;
            this._Priority = priority;
            this._Status = status;
            this._Medium = medium;
            this._Gateway = gateway;
            this._SessionID = sessionid;
            this._MessageID = messageid;
            this._UserID = userID;
            this._UID = uid;
            this._TStamp = tstamp;
        }
    }


}
