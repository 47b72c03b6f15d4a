/*
 * Holds one vehicle's tracker setup: tracker type, firmware and IMEI, SIM and contact numbers,
 * smsc and GPRS dial numbers, APN id, uid and password, and primary and alternate server addresses
 * with ports. It also records a service password, a speed limit, and who configured it and when.
 * The DataMember fields are serialized directly, and the properties are plain pass-throughs with
 * no checks. The only constructor takes every field except firmware, and there is no parameterless
 * one, so code must supply those values up front. DataContractSerializer creates objects without
 * running a constructor, so it can still rebuild one.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace DaldaTra.VehiclesManagement.VehicleConfiguration
{
    [DataContract]
    public class VehicleConfiguration
    {
        #region Private Member Variables

        //DataMember attribute defines that Gets or Sets a Data Contract's Member 
        [DataMember]
        private System.Int64? vehicleId;
        [DataMember]
        private System.String regNo;
        [DataMember]
        private System.String trackerType;
        /// <summary>
        /// firmware is not a constructor parameter, so it is null until the Firmware setter runs or
        /// a deserializer fills it.
        /// </summary>
        [DataMember]
        private System.String firmware;
        [DataMember]
        private System.String trackerImei;
        [DataMember]
        private System.String simNo;
        /// <summary>
        /// The three contact numbers are separate fields rather than a list, and each may be null
        /// on its own.
        /// </summary>
        [DataMember]
        private System.String contactNo1;
        [DataMember]
        private System.String contactNo2;
        [DataMember]
        private System.String contactNo3;
        [DataMember]
        private System.String baseSimNo;
        [DataMember]
        private System.String smscNo;
        [DataMember]
        private System.String gprsDialNo;
        [DataMember]
        private System.String apnId;
        [DataMember]
        private System.String apnUid;
        /// <summary>
        /// The APN id, uid and password are three independent strings; none is checked against the
        /// others.
        /// </summary>
        [DataMember]
        private System.String apnPassword;
        [DataMember]
        private System.String gprsTag;
        [DataMember]
        private System.String baseIp;
        /// <summary>
        /// Ports are nullable ints stored as given; null means no port was supplied.
        /// </summary>
        [DataMember]
        private System.Int32? baseIpPort;
        /// <summary>
        /// The alternate address and port mirror baseIp and baseIpPort as a second endpoint; the
        /// two pairs are independent, so one may be set while the other is null.
        /// </summary>
        [DataMember]
        private System.String alternateBaseIp;
        [DataMember]
        private System.Int32? alternateBaseIpPort;
        [DataMember]
        private System.String servicepwd;
        /// <summary>
        /// speedLimit is a nullable int with no unit in the code; null leaves the limit
        /// unspecified.
        /// </summary>
        [DataMember]
        private System.Int32? speedLimit;
        /// <summary>
        /// configuredOn and configuredBy both come from the caller; nothing here stamps the time or
        /// the user.
        /// </summary>
        [DataMember]
        private System.DateTime? configuredOn;
        [DataMember]
        private System.String configuredBy;
        /// <summary>
        /// Unlike RecentValidLocation, uid here is a string, not a Guid, and tStamp is a string as
        /// well.
        /// </summary>
        [DataMember]
        private System.String uid;
        [DataMember]
        private System.String tStamp;
        #endregion

        #region Get

        /// <summary>
        /// Despite the region name, every property has both a getter and a setter.
        /// </summary>
        public System.Int64? VehicleID
        {
            get { return vehicleId; }
            set { vehicleId = value; }
        }
        public System.String RegNo
        {
            get { return regNo; }
            set { regNo = value; }
        }
        public System.String TrackerType
        {
            get { return trackerType; }
            set { trackerType = value; }
        }
        public System.String Firmware
        {
            get { return firmware; }
            set { firmware = value; }
        }
        public System.String TrackerIMEI
        {
            get { return trackerImei; }
            set { trackerImei = value; }
        }
        public System.String SimNo
        {
            get { return simNo; }
            set { simNo = value; }
        }
        public System.String ContactNo1
        {
            get { return contactNo1; }
            set { contactNo1 = value; }
        }
        public System.String ContactNo2
        {
            get { return contactNo2; }
            set { contactNo2 = value; }
        }
        public System.String ContactNo3
        {
            get { return contactNo3; }
            set { contactNo3 = value; }
        }
        public System.String BaseSimNo
        {
            get { return baseSimNo; }
            set { baseSimNo = value; }
        }
        public System.String SmscNo
        {
            get { return smscNo; }
            set { smscNo = value; }
        }
        public System.String GprsDialNo
        {
            get { return gprsDialNo; }
            set { gprsDialNo = value; }
        }
        public System.String ApnID
        {
            get { return apnId; }
            set { apnId = value; }
        }
        public System.String ApnUID
        {
            get { return apnUid; }
            set { apnUid = value; }
        }
        public System.String ApnPassword
        {
            get { return apnPassword; }
            set { apnPassword = value; }
        }
        public System.String GprsTag
        {
            get { return gprsTag; }
            set { gprsTag = value; }
        }
        public System.String BaseIP
        {
            get { return baseIp; }
            set { baseIp = value; }
        }
        public System.Int32? BaseIPPort
        {
            get { return baseIpPort; }
            set { baseIpPort = value; }
        }
        public System.String AlternateBaseIP
        {
            get { return alternateBaseIp; }
            set { alternateBaseIp = value; }
        }
        public System.Int32? AlternateBaseIPPort
        {
            get { return alternateBaseIpPort; }
            set { alternateBaseIpPort = value; }
        }
        public System.String Servicepwd
        {
            get { return servicepwd; }
            set { servicepwd = value; }
        }
        public System.Int32? SpeedLimit
        {
            get { return speedLimit; }
            set { speedLimit = value; }
        }
        public System.DateTime? ConfiguredOn
        {
            get { return configuredOn; }
            set { configuredOn = value; }
        }
        public System.String ConfiguredBy
        {
            get { return configuredBy; }
            set { configuredBy = value; }
        }
        public System.String UID
        {
            get { return uid; }
            set { uid = value; }
        }
        public System.String TStamp
        {
            get { return tStamp; }
            set { tStamp = value; }
        }

        #endregion

        /// <summary>
        /// Copies each argument into its field in order, with no checks. Where a parameter name
        /// such as regNo matches the field, this. picks the field. Firmware is not among the
        /// parameters.
        /// </summary>
        public VehicleConfiguration(System.Int64? vehicleID, System.String regNo, System.String trackerType, System.String trackerIMEI, System.String simNo, System.String contactNo1, System.String contactNo2, System.String contactNo3, System.String baseSimNo, System.String smscNo, System.String gprsDialNo, System.String apnID, System.String apnUID, System.String apnPassword, System.String gprsTag, System.String baseIP, System.Int32? baseIPPort, System.String alternateBaseIP, System.Int32? alternateBaseIPPort, System.String servicepwd, System.Int32? speedLimit, System.DateTime? configuredOn, System.String configuredBy, System.String uid, System.String tStamp)
        {
            this.vehicleId = vehicleID;
            this.regNo = regNo;
            this.trackerType = trackerType;
            this.trackerImei = trackerIMEI;
            this.simNo = simNo;
            this.contactNo1 = contactNo1;
            this.contactNo2 = contactNo2;
            this.contactNo3 = contactNo3;
            this.baseSimNo = baseSimNo;
            this.smscNo = smscNo;
            this.gprsDialNo = gprsDialNo;
            this.apnId = apnID;
            this.apnUid = apnUID;
            this.apnPassword = apnPassword;
            this.gprsTag = gprsTag;
            this.baseIp = baseIP;
            this.baseIpPort = baseIPPort;
            this.alternateBaseIp = alternateBaseIP;
            this.alternateBaseIpPort = alternateBaseIPPort;
            this.servicepwd = servicepwd;
            this.speedLimit = speedLimit;
            this.configuredOn = configuredOn;
            this.configuredBy = configuredBy;
            this.uid = uid;
            this.tStamp = tStamp;
        }
    }
}
