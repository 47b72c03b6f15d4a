/*
 * Vehicle and owner records that WCF's DataContractSerializer carries across a service boundary,
 * each one flattened into a single object. The constructor copies forty arguments straight into
 * private fields. Those fields, not the properties, are what the serializer reads and writes. The
 * properties only get or set the same fields, so a value set through a property is exactly what
 * goes on the wire. Nothing ties one field to another, and no call order is required beyond
 * building the object or receiving it deserialized.
 */
namespace DaldaTra.VehiclesManagement.Vehicles
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>
    /// [DataContract] with no Name or Namespace means the contract takes its name from the class
    /// and its namespace from the CLR namespace, so moving or renaming the class changes what
    /// clients expect. There is no parameterless constructor, and DataContractSerializer does not
    /// need one because it creates instances without running any constructor.
    /// </summary>
    [DataContract]
    public class VehicleSummary
    {
        // Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VehicleSummary(long vehicleID, long customerID, string accountID, string groupID, string branchID, string financerID, string packageID, string regNo, string engineNo, string chasisNo, string brandID, short modelYear, string colorID, DateTime installationDate, DateTime serviceExpiryDate, string emgContactNo1, string emgContactNo2, string emgCellNo1, string emgCellNo2, string driverName, string serviceStatusID, string locationStatus, bool autosms, string nic, string firstname, string lastname, string sex, string address, string cityID, string countryID, string contact1, string contact2, string cellno, string email, bool iscorporate, string companyname, string businesstypeid, string companycontact1, string companycontact2, string companyemail)
        {
            // Each argument is stored as given, with no null, empty or range checks, so a null
            // string stays null until someone reads it. This constructor is bypassed on
            // deserialization, so any logic added here runs only for objects built in code.
            m_VehicleID = vehicleID;
            m_CustomerID = customerID;
            m_VehicleAccountID = accountID;
            // The argument named groupID lands in m_GroupName, exposed as GroupName. The next
            // three lines do the same for branch, financer and package, so whatever the caller
            // passes, whether an ID or a display name, is what the Name properties return.
            m_GroupName = groupID;
            m_BranchName = branchID;
            m_FinancerName = financerID;
            m_PackageName = packageID;
            m_RegNo = regNo;
            m_EngineNo = engineNo;
            m_ChasisNo = chasisNo;
            m_BrandID = brandID;
            // modelYear is a short, so a year such as 2015 fits easily inside its range of -32768
            // to 32767.
            m_ModelYear = modelYear;
            m_ColorID = colorID;
            // Both dates are stored with whatever DateTimeKind the caller gave them. The
            // serializer keeps that Kind, so a Local and a Utc value for the same instant arrive
            // as different DateTimes.
            m_InstallationDate = installationDate;
            m_ServiceExpiryDate = serviceExpiryDate;
            m_EmgContactNo1 = emgContactNo1;
            m_EmgContactNo2 = emgContactNo2;
            m_EmgCellNo1 = emgCellNo1;
            m_EmgCellNo2 = emgCellNo2;
            m_DriverName = driverName;
            m_ServiceStatusID = serviceStatusID;
            m_LocationStatus = locationStatus;
            // AutoSMS is a plain flag here, and nothing in this class acts on it.
            m_AutoSMS = autosms;
            // From here on the arguments describe the customer, not the vehicle, and are copied
            // into the same flat object.
            m_NIC = nic;
            m_FirstName = firstname;
            m_LastName = lastname;
            m_Sex = sex;
            m_Address = address;
            m_CityID = cityID;
            m_CountryID = countryID;
            m_ContactNo1 = contact1;
            m_ContactNo2 = contact2;
            m_CellNo = cellno;
            m_Email = email;
            // IsCorporate and the company fields below are stored independently of each other, so
            // the company fields keep whatever was passed even when the flag is false.
            m_IsCorporate = iscorporate;
            m_CompanyName = companyname;
            m_BusinessTypeID = businesstypeid;
            m_CompanyContact1 = companycontact1;
            m_CompanyContact2 = companycontact2;
            m_CompanyEmail = companyemail;
        }



        // Fields
        [DataMember]
        private long m_VehicleID;
        /// <summary>
        /// Every [DataMember] here sits on a private field with no Name set, so the wire element is
        /// the field name, for example m_CustomerID. Renaming a field breaks compatibility with
        /// peers even though the public property name stays the same.
        /// </summary>
        [DataMember]
        private long m_CustomerID;
        [DataMember]
        private string m_VehicleAccountID;
        [DataMember]
        private string m_GroupName;
        [DataMember]
        private string m_BranchName;
        [DataMember]
        private string m_FinancerName;
        [DataMember]
        private string m_PackageName;
        [DataMember]
        private string m_RegNo;
        [DataMember]
        private string m_EngineNo;
        [DataMember]
        private string m_ChasisNo;
        [DataMember]
        private string m_BrandID;
        /// <summary>
        /// If a message lacks this element, the field stays 0, because no constructor runs and
        /// IsRequired is not set. The same goes for every field: strings stay null and bools stay
        /// false.
        /// </summary>
        [DataMember]
        private short m_ModelYear;
        [DataMember]
        private string m_ColorID;
        /// <summary>
        /// A missing date element leaves DateTime.MinValue, the default for the struct.
        /// </summary>
        [DataMember]
        private DateTime m_InstallationDate;
        [DataMember]
        private DateTime m_ServiceExpiryDate;
        [DataMember]
        private string m_EmgContactNo1;
        [DataMember]
        private string m_EmgContactNo2;
        [DataMember]
        private string m_EmgCellNo1;
        [DataMember]
        private string m_EmgCellNo2;
        [DataMember]
        private string m_DriverName;
        [DataMember]
        private string m_ServiceStatusID;
        [DataMember]
        private string m_LocationStatus;
        [DataMember]
        private bool m_AutoSMS;
        [DataMember]
        private string m_NIC;
        [DataMember]
        private string m_FirstName;
        [DataMember]
        private string m_LastName;
        [DataMember]
        private string m_Sex;
        [DataMember]
        private string m_Address;
        [DataMember]
        private string m_CityID;
        [DataMember]
        private string m_CountryID;
        [DataMember]
        private string m_ContactNo1;
        [DataMember]
        private string m_ContactNo2;
        [DataMember]
        private string m_CellNo;
        [DataMember]
        private string m_Email;
        /// <summary>
        /// The serializer orders members alphabetically by wire name, not by declaration order.
        /// m_IsCorporate therefore goes out before m_LastName no matter where it is declared.
        /// </summary>
        [DataMember]
        private bool m_IsCorporate;
        [DataMember]
        private string m_CompanyName;
        [DataMember]
        private string m_BusinessTypeID;
        [DataMember]
        private string m_CompanyContact1;
        [DataMember]
        private string m_CompanyContact2;
        [DataMember]
        private string m_CompanyEmail;

        // Properties
        public long VehicleID { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_VehicleID; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_VehicleID = value; } }
        /// <summary>
        /// None of the properties carry [DataMember], so they add nothing to the contract. Each one
        /// reads or writes exactly one field.
        /// </summary>
        public long CustomerID { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_CustomerID; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_CustomerID = value; } }
        /// <summary>
        /// NoInlining stops the JIT from inlining this accessor, so every get and set remains a
        /// real method call.
        /// </summary>
        public string VehicleAccountID { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_VehicleAccountID; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_VehicleAccountID = value; } }
        public string GroupName { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_GroupName; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_GroupName = value; } }
        public string BranchName { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_BranchName; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_BranchName = value; } }
        public string FinancerName { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_FinancerName; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_FinancerName = value; } }
        public string PackageName { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_PackageName; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_PackageName = value; } }
        public string RegNo { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_RegNo; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_RegNo = value; } }
        public string EngineNo { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_EngineNo; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_EngineNo = value; } }
        public string ChasisNo { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_ChasisNo; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_ChasisNo = value; } }
        public string BrandID { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_BrandID; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_BrandID = value; } }
        public short ModelYear { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_ModelYear; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_ModelYear = value; } }
        public string ColorID { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_ColorID; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_ColorID = value; } }
        /// <summary>
        /// ServiceExpiryDate is declared before InstallationDate here, the reverse of the field
        /// order. This has no effect on serialization, which follows field names.
        /// </summary>
        public DateTime ServiceExpiryDate { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_ServiceExpiryDate; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_ServiceExpiryDate = value; } }
        public DateTime InstallationDate { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_InstallationDate; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_InstallationDate = value; } }
        public string EmgContactNo1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_EmgContactNo1; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_EmgContactNo1 = value; } }
        public string EmgContactNo2 { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_EmgContactNo2; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_EmgContactNo2 = value; } }
        public string EmgCellNo1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_EmgCellNo1; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_EmgCellNo1 = value; } }
        public string EmgCellNo2 { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_EmgCellNo2; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_EmgCellNo2 = value; } }
        public string DriverName { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_DriverName; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_DriverName = value; } }
        public string ServiceStatusID { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_ServiceStatusID; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_ServiceStatusID = value; } }
        public string LocationStatus { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_LocationStatus; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_LocationStatus = value; } }
        
        /// <summary>
        /// The setter changes only the stored flag. Nothing else in the class reacts to it.
        /// </summary>
        public bool AutoSMS { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_AutoSMS; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_AutoSMS = value; } }

        // Customer data
        public string NIC { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_NIC; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_NIC = value; } }
        /// <summary>
        /// The customer properties expose the same fields the constructor filled, so setting one
        /// after construction overwrites that argument.
        /// </summary>
        public string FirstName { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_FirstName; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_FirstName = value; } }
        public string LastName { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_LastName; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_LastName = value; } }
        public string Sex { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_Sex; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_Sex = value; } }
        public string Address { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_Address; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_Address = value; } }
        public string CityID { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_CityID; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_CityID = value; } }
        public string CountryID { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_CountryID; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_CountryID = value; } }
        public string ContactNo1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_ContactNo1; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_ContactNo1 = value; } }
        public string ContactNo2 { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_ContactNo2; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_ContactNo2 = value; } }
        public string CellNo { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_CellNo; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_CellNo = value; } }
        public string Email { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_Email; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_Email = value; } }

        /// <summary>
        /// Setting IsCorporate does not clear or require the company properties that follow.
        /// </summary>
        public bool IsCorporate { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_IsCorporate; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_IsCorporate = value; } }
        public string CompanyName { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_CompanyName; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_CompanyName = value; } }
        public string BusinessTypeID { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_BusinessTypeID; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_BusinessTypeID = value; } }
        public string CompanyContact1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_CompanyContact1; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_CompanyContact1 = value; } }
        public string CompanyContact2 { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_CompanyContact2; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_CompanyContact2 = value; } }
        /// <summary>
        /// The last property, and like the others it only reads or writes its own field.
        /// </summary>
        public string CompanyEmail { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_CompanyEmail; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_CompanyEmail = value; } }
    }
}
