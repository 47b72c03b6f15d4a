/*
 * Carries one vehicle row as a data contract. Every field, private or public, is tagged for
 * serialization, and a get/set property wraps each field with no checks. Reading or writing
 * through the field or the property reaches the same storage.
 */
using System;
using System.Runtime.Serialization;

namespace DaldaTra.VehiclesManagement.Vehicles
{
	[DataContract]
	public class VehicleListItem 
	{
		/// <summary>
		/// Private fields still go into the contract because the DataMember tag applies at any
		/// access level. The serialized name is the field name m_VehicleID, not VehicleID.
		/// </summary>
		[DataMember]
		private string m_VehicleID;
		[DataMember]
		public string m_CustomerID;
		[DataMember]
		public string m_AccountID;
		[DataMember]
		public string m_GroupID;
		[DataMember]
		public string m_BranchID;
		[DataMember]
		public string m_FinancerID;
		[DataMember]
		public string m_PackageID;


		[DataMember]
		public string m_RegNo;
		[DataMember]
		public string m_EngineNo;
		[DataMember]
		public string m_ChasisNo;
		[DataMember]
		public string m_BrandID;
		/// <summary>
		/// DateTime is a value type, so an item whose date was never set holds and serializes
		/// DateTime.MinValue rather than null.
		/// </summary>
		[DataMember]
		public DateTime m_InstallationDate;
		[DataMember]
		public string m_ServiceStatusID;
		[DataMember]
		public string m_LocationStatus;
		[DataMember]
		private bool m_AutoSMS;
		[DataMember]
		public string m_TStamp;

        /// <summary>
        /// The properties carry no DataMember tag and add nothing to the contract. Renaming a
        /// property leaves the serialized form unchanged, but renaming a field changes it.
        /// </summary>
        public string VehicleID { get { return m_VehicleID; } set { m_VehicleID = value; } }
		public string CustomerID { get { return m_CustomerID; } set { m_CustomerID = value; } }
        public string AccountID { get { return m_AccountID; } set { m_AccountID = value; } }
        public string GroupID { get { return m_GroupID; } set { m_GroupID = value; } }
        public string BranchID { get { return m_BranchID; } set { m_BranchID = value; } }
        public string FinancerID { get { return m_FinancerID; } set { m_FinancerID = value; } }
        public string PackageID { get { return m_PackageID; } set { m_PackageID = value; } }
        public string RegNo { get { return m_RegNo; } set { m_RegNo = value; } }
        public string EngineNo { get { return m_EngineNo; } set { m_EngineNo = value; } }
        public string ChasisNo { get { return m_ChasisNo; } set { m_ChasisNo = value; } }
        public string BrandID { get { return m_BrandID; } set { m_BrandID = value; } }
        public DateTime InstallationDate { get { return m_InstallationDate; } set { m_InstallationDate = value; } }
        public string ServiceStatusID { get { return m_ServiceStatusID; } set { m_ServiceStatusID = value; } }
        public string LocationStatus { get { return m_LocationStatus; } set { m_LocationStatus = value; } }
        public bool AutoSMS { get { return m_AutoSMS; } set { m_AutoSMS = value; } }
        public string TStamp { get { return m_TStamp; } set { m_TStamp = value; } }

        /// <summary>
        /// Gives an empty item: strings null, AutoSMS false, InstallationDate at its default.
        /// </summary>
        public VehicleListItem()
		{
		}
	}
}
