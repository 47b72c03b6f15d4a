/*
 * Holds one vehicle record as a serializable data contract. All state sits in private fields
 * marked for serialization, and each field has a public property that reads and writes it with no
 * checks or conversion. Values come in through the all-fields constructor or through the property
 * setters. They go out through the getters, or through DataContractSerializer, which reads the
 * marked fields directly. The class does not validate, link or derive any value, so any rule about
 * which fields must be filled, or how they relate, is kept by the code that builds the object.
 */
using System;
using System.Runtime.Serialization;

namespace DaldaTra.VehiclesManagement.Vehicles
{
    /// <summary>
    /// The attributes sit on the fields, so the serialized member names are the field names, such
    /// as m_VehicleID, not the property names. Renaming a field changes the serialized form and
    /// breaks exchange with any peer that still expects the old name.
    /// </summary>
    [DataContract]
    public class Vehicle
    {
        /// <summary>
        /// Numeric identity of the record. As a long it can never be null, so a deserialized record
        /// that omits this member holds 0 here.
        /// </summary>
        [DataMember]
        private long m_VehicleID;
        /// <summary>
        /// This is a long here, while VehicleGPSTag stores its CustomerID as a string. Copying a
        /// value between the two types therefore needs an explicit conversion such as ToString or
        /// long.Parse.
        /// </summary>
        [DataMember]
        private long m_CustomerID;
        /// <summary>
        /// Unlike the two long identifiers above, these identifiers are strings, so they are null
        /// when never supplied.
        /// </summary>
        [DataMember]
        private string m_AccountID;
        [DataMember]
        private string m_GroupID;
        [DataMember]
        private string m_BranchID;
        [DataMember]
        private string m_FinancerID;
        [DataMember]
        private string m_PackageID;
        [DataMember]
        private string m_RegNo;
        [DataMember]
        private string m_EngineNo;
        [DataMember]
        private string m_ChasisNo;
        [DataMember]
        private string m_IMEI;
        [DataMember]
        private string m_GPRSTag;
        [DataMember]
        private string m_BrandID;
        /// <summary>
        /// A short covers -32768 to 32767, which holds any four-digit year. The value is not
        /// range-checked, so 0 or a negative year is stored as given.
        /// </summary>
        [DataMember]
        private short m_ModelYear;
        [DataMember]
        private string m_ColorID;
        [DataMember]
        private string m_PinCode;
        /// <summary>
        /// DateTime is a value type, so an unset date reads as DateTime.MinValue rather than null.
        /// Code that looks for a missing installation or expiry date has to compare against that
        /// value.
        /// </summary>
        [DataMember]
        private DateTime m_InstallationDate;
        [DataMember]
        private DateTime m_ServiceExpiryDate;
        [DataMember]
        private string m_EmgPinCode;
        [DataMember]
        private string m_EmgContactNo1;
        [DataMember]
        private string m_EmgContactNo2;
        [DataMember]
        private string m_EmgCellNo1;
        [DataMember]
        private string m_EmgCellNo2;
        [DataMember]
        private string m_Email;
        [DataMember]
        private string m_SmsGateway;
        [DataMember]
        private string m_DefaultRouteID;
        [DataMember]
        private string m_DriverName;
        [DataMember]
        private string m_Comments;
        [DataMember]
        private string m_ServiceStatusID;
        [DataMember]
        private string m_LocationStatus;
        /// <summary>
        /// Both boolean flags default to false when a serialized record omits them.
        /// </summary>
        [DataMember]
        private bool m_AutoSMS;
        [DataMember]
        private string m_Alerts;
        [DataMember]
        private bool m_AutoEmail;
        [DataMember]
        private string m_EmailAlerts;
        /// <summary>
        /// Nullable, so "no value" can be told apart from 0, and serialization keeps null as null.
        /// </summary>
        [DataMember]
        private long? m_AlertThreshold;
        [DataMember]
        private long? m_NextMaintenanceAlert;
        /// <summary>
        /// No code here stamps these audit fields automatically. ModifiedOn and ModifiedBy change
        /// only when a caller assigns them.
        /// </summary>
        [DataMember]
        private DateTime m_RegisteredOn;
        [DataMember]
        private string m_RegisteredBy;
        [DataMember]
        private DateTime m_ModifiedOn;
        [DataMember]
        private string m_ModifiedBy;
        /// <summary>
        /// A Guid is a value type and is never null. The class does not generate one, so the caller
        /// must supply it.
        /// </summary>
        [DataMember]
        private Guid m_UID;
        /// <summary>
        /// Kept as an opaque string that the class never parses or compares.
        /// </summary>
        [DataMember]
        private string m_TStamp;

        #region Propeties

        /// <summary>
        /// The properties carry no serialization attributes, so they are not serialized themselves.
        /// Any logic added to a getter or setter is bypassed when DataContractSerializer writes or
        /// restores the fields.
        /// </summary>
        public long VehicleID
        {
            get { return this.m_VehicleID; }
            set { this.m_VehicleID = value; }
        }
        public long CustomerID
        {
            get { return this.m_CustomerID; }
            set { this.m_CustomerID = value; }
        }
        public string AccountID
        {
            get { return this.m_AccountID; }
            set { this.m_AccountID = value; }
        }
        public string GroupID
        {
            get { return this.m_GroupID; }
            set { this.m_GroupID = value; }
        }
        public string BranchID
        {
            get { return this.m_BranchID; }
            set { this.m_BranchID = value; }
        }
        public string FinancerID
        {
            get { return this.m_FinancerID; }
            set { this.m_FinancerID = value; }
        }
        public string PackageID
        {
            get { return this.m_PackageID; }
            set { this.m_PackageID = value; }
        }
        public string RegNo
        {
            get { return this.m_RegNo; }
            set { this.m_RegNo = value; }
        }
        public string EngineNo
        {
            get { return this.m_EngineNo; }
            set { this.m_EngineNo = value; }
        }
        public string ChasisNo
        {
            get { return this.m_ChasisNo; }
            set { this.m_ChasisNo = value; }
        }
        public string IMEI
        {
            get { return this.m_IMEI; }
            set { this.m_IMEI = value; }
        }
        public string GPRSTag
        {
            get { return this.m_GPRSTag; }
            set { this.m_GPRSTag = value; }
        }
        public string BrandID
        {
            get { return this.m_BrandID; }
            set { this.m_BrandID = value; }
        }
        public short ModelYear
        {
            get { return this.m_ModelYear; }
            set { this.m_ModelYear = value; }
        }
        public string ColorID
        {
            get { return this.m_ColorID; }
            set { this.m_ColorID = value; }
        }
        public string PinCode
        {
            get { return this.m_PinCode; }
            set { this.m_PinCode = value; }
        }
        public DateTime InstallationDate
        {
            get { return this.m_InstallationDate; }
            set { this.m_InstallationDate = value; }
        }

        public DateTime ServiceExpiryDate
        {
            get { return this.m_ServiceExpiryDate; }
            set { this.m_ServiceExpiryDate = value; }
        }
        public string EmgPinCode
        {
            get { return this.m_EmgPinCode; }
            set { this.m_EmgPinCode = value; }
        }
        public string EmgContactNo1
        {
            get { return this.m_EmgContactNo1; }
            set { this.m_EmgContactNo1 = value; }
        }
        public string EmgContactNo2
        {
            get { return this.m_EmgContactNo2; }
            set { this.m_EmgContactNo2 = value; }
        }
        public string EmgCellNo1
        {
            get { return this.m_EmgCellNo1; }
            set { this.m_EmgCellNo1 = value; }
        }
        public string EmgCellNo2
        {
            get { return this.m_EmgCellNo2; }
            set { this.m_EmgCellNo2 = value; }
        }
        public string Email
        {
            get { return this.m_Email; }
            set { this.m_Email = value; }
        }
        public string SmsGateway
        {
            get { return this.m_SmsGateway; }
            set { this.m_SmsGateway = value; }
        }
        public string DefaultRouteID
        {
            get { return this.m_DefaultRouteID; }
            set { this.m_DefaultRouteID = value; }
        }
        public string DriverName
        {
            get { return this.m_DriverName; }
            set { this.m_DriverName = value; }
        }
        public string Comments
        {
            get { return this.m_Comments; }
            set { this.m_Comments = value; }
        }
        public string ServiceStatusID
        {
            get { return this.m_ServiceStatusID; }
            set { this.m_ServiceStatusID = value; }
        }
        public string LocationStatus
        {
            get { return this.m_LocationStatus; }
            set { this.m_LocationStatus = value; }
        }
        public bool AutoSMS
        {
            get { return this.m_AutoSMS; }
            set { this.m_AutoSMS = value; }
        }
        public string Alerts
        {
            get { return this.m_Alerts; }
            set { this.m_Alerts = value; }
        }
        public bool AutoEmail
        {
            get { return this.m_AutoEmail; }
            set { this.m_AutoEmail = value; }
        }
        public string EmailAlerts
        {
            get { return this.m_EmailAlerts; }
            set { this.m_EmailAlerts = value; }
        }
        public long? AlertThreshold
        {
            get { return this.m_AlertThreshold; }
            set { this.m_AlertThreshold = value; }
        }

        public long? NextMaintenanceAlert
        {
            get { return this.m_NextMaintenanceAlert; }
            set { this.m_NextMaintenanceAlert = value; }
        }

        public DateTime RegisteredOn
        {
            get { return this.m_RegisteredOn; }
            set { this.m_RegisteredOn = value; }
        }
        public string RegisteredBy
        {
            get { return this.m_RegisteredBy; }
            set { this.m_RegisteredBy = value; }
        }
        public DateTime ModifiedOn
        {
            get { return this.m_ModifiedOn; }
            set { this.m_ModifiedOn = value; }
        }
        public string ModifiedBy
        {
            get { return this.m_ModifiedBy; }
            set { this.m_ModifiedBy = value; }
        }
        public Guid UID
        {
            get { return this.m_UID; }
            set { this.m_UID = value; }
        }
        public string TStamp
        {
            get { return this.m_TStamp; }
            set { this.m_TStamp = value; }
        }
        #endregion

        /// <summary>
        /// Each parameter is copied straight into its field with no validation or defaulting. The
        /// parameter order differs from the field order: imei and gprstag come right after regNo,
        /// before engineNo and chasisNo. Many string parameters sit in a row, so a swapped argument
        /// still compiles, and positional callers must match this list exactly.
        /// DataContractSerializer does not run this constructor when it rebuilds an object, so
        /// logic added here will not apply to deserialized instances.
        /// </summary>
        public Vehicle(long vehicleID, long customerID, string accountID, string groupID, string branchID, string financerID, string packageID, string regNo, string imei, string gprstag, string engineNo, string chasisNo, string brandID, short modelYear, string colorID, string pinCode, DateTime installationDate, DateTime expiryDate, string emgPinCode, string emgContactNo1, string emgContactNo2, string emgCellNo1, string emgCellNo2, string email, string smsGateway, string defaultRouteID, string driverName, string comments, string serviceStatusID, string locationStatus, bool autosms, string alerts, bool autoemail, string emailalerts, long? alertThreshold, long? nextMaintenaceAlert, DateTime registeredOn, string registeredBy, DateTime modifiedOn, string modifiedBy, Guid uID, string tStamp)
        {
            this.m_VehicleID = vehicleID;
            this.m_CustomerID = customerID;
            this.m_AccountID = accountID;
            this.m_GroupID = groupID;
            this.m_BranchID = branchID;
            this.m_FinancerID = financerID;
            this.m_PackageID = packageID;
            this.m_RegNo = regNo;
            this.m_IMEI = imei;
            this.m_GPRSTag = gprstag;
            this.m_EngineNo = engineNo;
            this.m_ChasisNo = chasisNo;
            this.m_BrandID = brandID;
            this.m_ModelYear = modelYear;
            this.m_ColorID = colorID;
            this.m_PinCode = pinCode;
            this.m_InstallationDate = installationDate;
            // The parameter expiryDate fills the service expiry field.
            this.m_ServiceExpiryDate = expiryDate;
            this.m_EmgPinCode = emgPinCode;
            this.m_EmgContactNo1 = emgContactNo1;
            this.m_EmgContactNo2 = emgContactNo2;
            this.m_EmgCellNo1 = emgCellNo1;
            this.m_EmgCellNo2 = emgCellNo2;
            this.m_Email = email;
            this.m_SmsGateway = smsGateway;
            this.m_DefaultRouteID = defaultRouteID;
            this.m_DriverName = driverName;
            this.m_Comments = comments;
            this.m_ServiceStatusID = serviceStatusID;
            this.m_LocationStatus = locationStatus;
            this.m_AutoSMS = autosms;
            this.m_Alerts = alerts;
            this.m_AutoEmail = autoemail;
            this.m_EmailAlerts = emailalerts;
            this.m_AlertThreshold = alertThreshold;
            // The parameter is spelled nextMaintenaceAlert, and callers that pass it by name must
            // use that spelling.
            this.m_NextMaintenanceAlert = nextMaintenaceAlert;
            this.m_RegisteredOn = registeredOn;
            this.m_RegisteredBy = registeredBy;
            this.m_ModifiedOn = modifiedOn;
            this.m_ModifiedBy = modifiedBy;
            this.m_UID = uID;
            this.m_TStamp = tStamp;
        }
        #region Methods

        /// <summary>
        /// The static constructor has an empty body, so first use of the type triggers no setup.
        /// </summary>
        static Vehicle()
        {

        }

        

        #endregion
    }
}
