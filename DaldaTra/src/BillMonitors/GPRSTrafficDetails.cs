/*
 * Defines two serializable records for GPRS traffic: one for a single traffic entry and one for
 * byte totals per tag and vehicle. Both keep their state in private fields marked [DataMember], so
 * serialization reads and writes those fields under their underscored names and ignores the public
 * properties, which simply pass values through. Neither type checks or computes anything: each
 * constructor copies its arguments straight into the fields.
 */
using System;
using System.Runtime.Serialization;

namespace DaldaTra.BillMonitors
{
     [DataContract]
    public class GPRSTrafficDetails
    {
        /// <summary>
        /// This field is serialized under its own name, "_GPRSTime", not under the property name
        /// GprsTime, so renaming the field changes the serialized contract.
        /// </summary>
        [DataMember]
        private Nullable<DateTime> _GPRSTime;

        [DataMember]
        private string _GPRSTag;

        [DataMember]
        private Nullable<long> _VehicleID;

        [DataMember]
        private string _RegNo;

        [DataMember]
        private string _IP;

        /// <summary>
        /// Port is an int, not a nullable, so an instance with no port assigned reads as 0 rather
        /// than null.
        /// </summary>
        [DataMember]
        private int _Port;

        [DataMember]
        private string _RefNMEA;

        [DataMember]
        private int _NMEALength;

        [DataMember]
        private string _UID;

        [DataMember]
        private string _TStamp;

        public Nullable<DateTime> GprsTime
        {
            get { return _GPRSTime; }
            set { _GPRSTime = value; }
        }

        public string GprsTag
        {
            get { return _GPRSTag; }
            set { _GPRSTag = value; }
        }

        public Nullable<long> VehicleID
        {
            get { return _VehicleID; }
            set { _VehicleID = value; }
        }

        public string RegNo
        {
            get { return _RegNo; }
            set { _RegNo = value; }
        }

        public string IP
        {
            get { return _IP; }
            set { _IP = value; }
        }

        public int Port
        {
            get { return _Port; }
            set { _Port = value; }
        }

        public string RefNmea
        {
            get { return _RefNMEA; }
            set { _RefNMEA = value; }
        }

        public int NmeaLength
        {
            get { return _NMEALength; }
            set { _NMEALength = value; }
        }

        public string UID
        {
            get { return _UID; }
            set { _UID = value; }
        }

        public string TStamp
        {
            get { return _TStamp; }
            set { _TStamp = value; }
        }

        /// <summary>
        /// Each argument is copied into its field without validation. The length argument is stored
        /// as NmeaLength exactly as given and is not measured from refNmea, so a 10-character
        /// refNmea passed with length 0 keeps 0.
        /// </summary>
        public GPRSTrafficDetails(Nullable<DateTime> gprsTime, string gprsTag, Nullable<long> vehicleID, string regNo, string ip, int port, string refNmea, int length, string uid, string tstamp) {
            this._GPRSTime = gprsTime;
            this._GPRSTag = gprsTag;
            this._VehicleID = vehicleID;
            this._RegNo = regNo;
            this._IP = ip;
            this._Port = port;
            this._RefNMEA = refNmea;
            this._NMEALength = length;
            this._UID = uid;
            this._TStamp = tstamp;
        }

    }

    [DataContract]
    public class GPRSTrafficReport
    {
        [DataMember]
        private string _GPRSTag;

        [DataMember]
        private Nullable<long> _VehicleID;

        [DataMember]
        private string _RegNo;

        [DataMember]
        private long _Bytes;

        [DataMember]
        private long _KBytes;

        [DataMember]
        private long _MBytes;


        public string GprsTag
        {
            get { return _GPRSTag; }
            set { _GPRSTag = value; }
        }

        public Nullable<long> VehicleID
        {
            get { return _VehicleID; }
            set { _VehicleID = value; }
        }

        public string RegNo
        {
            get { return _RegNo; }
            set { _RegNo = value; }
        }

        public long Bytes
        {
            get { return _Bytes; }
            set { _Bytes = value; }
        }

        public long KBytes
        {
            get { return _KBytes; }
            set { _KBytes = value; }
        }

        public long MBytes
        {
            get { return _MBytes; }
            set { _MBytes = value; }
        }

        /// <summary>
        /// The three size figures are stored independently, and nothing derives KBytes or MBytes
        /// from Bytes. For example, passing bytes 2048 with kbytes 0 leaves KBytes at 0, so callers
        /// must keep the three values consistent themselves.
        /// </summary>
        public GPRSTrafficReport(string gprsTag, Nullable<long> vehicleID, string regNo, long bytes, long kbytes, long mbytes) {
            this._GPRSTag = gprsTag;
            this._VehicleID = vehicleID;
            this._RegNo = regNo;
            this._Bytes = bytes;
            this._KBytes = kbytes;
            this._MBytes = mbytes;
        }
    }


}
