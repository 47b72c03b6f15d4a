/*
 * Holds one customer's record as a WCF data contract. It covers personal details, address and
 * contact numbers, company details alongside the IsCorporate flag, and sales and bookkeeping
 * fields. Each value lives in a protected field marked DataMember, so the serializer reads and
 * writes the fields directly and the public properties are plain wrappers over them. An object is
 * filled either member by member after the parameterless constructor, or all at once through the
 * full constructor. No member checks or converts what it is given.
 */
using System;

using System.Runtime.Serialization;



//This namespace has been introduced in new version for WCF
using System.ServiceModel;
using System.Data.SqlClient; // provides connection functions for sql server

//for debugging and unit testing

namespace DaldaTra.CustomersManagement.Customers
{
    /// <summary>
    /// Only members marked DataMember go over the wire, and here the marks sit on the fields, so
    /// renaming a field changes the contract's member name while renaming a property does not.
    /// </summary>
    [DataContract]
    public class Customer
    {
        #region MetaData

        #region Properties

        /// <summary>
        /// A fresh object reports 0 here until CustomerID is set.
        /// </summary>
        [DataMember]
        protected Int64 m_CustomerID;
        public Int64 CustomerID { get { return m_CustomerID; } set { m_CustomerID = value; } }


        /// <summary>
        /// Computed on every read and not a DataMember, so it is never serialized; for a CustomerID
        /// of 42 it returns "42".
        /// </summary>
        public string CustomerIDAsText { get { return CustomerID.ToString(); } }
        [DataMember]
        protected string m_BranchID;
        /// <summary>
        /// Held as a string like every other ID field in this class; only CustomerID is numeric.
        /// </summary>
        public string BranchID { get { return m_BranchID; } set { m_BranchID = value; } }
        [DataMember]
        protected string m_AccountID;
        public string AccountID { get { return m_AccountID; } set { m_AccountID = value; } }
        [DataMember]
        protected string m_NIC;
        public string NIC { get { return m_NIC; } set { m_NIC = value; } }
        [DataMember]
        protected string m_FirstName;
        public string FirstName { get { return m_FirstName; } set { m_FirstName = value; } }
        [DataMember]
        protected string m_LastName;
        public string LastName { get { return m_LastName; } set { m_LastName = value; } }
        [DataMember]
        protected string m_Sex;
        public string Sex { get { return m_Sex; } set { m_Sex = value; } }
        [DataMember]
        protected string m_FatherName;
        public string FatherName { get { return m_FatherName; } set { m_FatherName = value; } }
        [DataMember]
        protected DateTime m_DOB;
        /// <summary>
        /// DateTime is a value type, so DOB can't be null; when it is never set it holds
        /// DateTime.MinValue.
        /// </summary>
        public DateTime DOB { get { return m_DOB; } set { m_DOB = value; } }
        [DataMember]
        protected string m_CountryID;
        public string CountryID { get { return m_CountryID; } set { m_CountryID = value; } }
        [DataMember]
        protected string m_CityID;
        public string CityID { get { return m_CityID; } set { m_CityID = value; } }
        [DataMember]
        protected string m_Address;
        public string Address { get { return m_Address; } set { m_Address = value; } }
        [DataMember]
        protected string m_ContactNo1;
        public string ContactNo1 { get { return m_ContactNo1; } set { m_ContactNo1 = value; } }
        [DataMember]
        protected string m_ContactNo2;
        public string ContactNo2 { get { return m_ContactNo2; } set { m_ContactNo2 = value; } }
        [DataMember]
        protected string m_CellNo;
        public string CellNo { get { return m_CellNo; } set { m_CellNo = value; } }
        [DataMember]
        protected string m_Email;
        public string Email { get { return m_Email; } set { m_Email = value; } }

        [DataMember]
        protected bool m_IsCorporate;
        public bool IsCorporate { get { return m_IsCorporate; } set { m_IsCorporate = value; } }
        [DataMember]
        protected string m_CompanyName;
        public string CompanyName { get { return m_CompanyName; } set { m_CompanyName = value; } }
        [DataMember]
        protected string m_BusinessTypeID;
        public string BusinessTypeID { get { return m_BusinessTypeID; } set { m_BusinessTypeID = value; } }
        [DataMember]
        protected string m_CompanyAddress;
        public string CompanyAddress { get { return m_CompanyAddress; } set { m_CompanyAddress = value; } }
        [DataMember]
        protected string m_CompanyCountryID;
        public string CompanyCountryID { get { return m_CompanyCountryID; } set { m_CompanyCountryID = value; } }
        [DataMember]
        protected string m_CompanyCityID;
        public string CompanyCityID { get { return m_CompanyCityID; } set { m_CompanyCityID = value; } }
        [DataMember]
        protected string m_CompanyContact1;
        public string CompanyContact1 { get { return m_CompanyContact1; } set { m_CompanyContact1 = value; } }
        [DataMember]
        protected string m_CompanyContact2;
        public string CompanyContact2 { get { return m_CompanyContact2; } set { m_CompanyContact2 = value; } }
        [DataMember]
        protected string m_CompanyEmail;
        public string CompanyEmail { get { return m_CompanyEmail; } set { m_CompanyEmail = value; } }

        [DataMember]
        protected string m_DesignationID;
        public string DesignationID { get { return m_DesignationID; } set { m_DesignationID = value; } }
        [DataMember]
        protected string m_DepartmentID;
        public string DepartmentID { get { return m_DepartmentID; } set { m_DepartmentID = value; } }
        [DataMember]
        protected string m_SalesPersonalID;
        public string SalesPersonalID { get { return m_SalesPersonalID; } set { m_SalesPersonalID = value; } }
        [DataMember]
        protected string m_SalesNote;
        public string SalesNote { get { return m_SalesNote; } set { m_SalesNote = value; } }
        [DataMember]
        protected string m_Comments;
        public string Comments { get { return m_Comments; } set { m_Comments = value; } }
        [DataMember]
        protected Guid m_UID;
        /// <summary>
        /// Stays Guid.Empty until set; nothing in this class generates a value.
        /// </summary>
        public Guid UID { get { return m_UID; } set { m_UID = value; } }
        [DataMember]
        protected string m_TStamp;
        /// <summary>
        /// Kept as a string and passed through unchanged by the constructor.
        /// </summary>
        public string TStamp { get { return m_TStamp; } set { m_TStamp = value; } }

        #endregion

        #endregion
        #region Methods
        /// <summary>
        /// Leaves every string null, CustomerID at 0, IsCorporate false, DOB at DateTime.MinValue
        /// and UID at Guid.Empty; callers then set members through the properties.
        /// </summary>
        public Customer()
        {
        }
        /// <summary>
        /// Copies each argument into its property in a single pass, with no checks. The argument
        /// order differs from the property order in places. cityID comes before countryID, so
        /// swapping the two at a call site silently stores each value in the other's field.
        /// companycountry fills CompanyCountryID and salespersonid fills SalesPersonalID.
        /// </summary>
        public Customer(Int64 customerid, string branchID, string accountID, string nic, string firstname, string lastname, string sex, string fathername, DateTime dob, string cityID, string countryID, string address, string contact1, string contact2, string cellno, string email, bool iscorporate, string companyname, string businesstypeid, string companyaddress, string companycountry, string companycityid, string companycontact1, string companycontact2, string companyemail, string designationid, string departmentid, string salespersonid, string salesnote, string comments, Guid uniqueidentifier, string tstamp)
        {
            CustomerID = customerid;
            BranchID = branchID;
            AccountID = accountID;
            NIC = nic;
            FirstName = firstname;
            LastName = lastname;
            Sex = sex;
            FatherName = fathername;
            DOB = dob;
            CityID = cityID;
            CountryID = countryID;
            Address = address;
            ContactNo1 = contact1;
            ContactNo2 = contact2;
            CellNo = cellno;
            Email = email;
            IsCorporate = iscorporate;
            CompanyName = companyname;
            BusinessTypeID = businesstypeid;
            CompanyAddress = companyaddress;
            CompanyCountryID = companycountry;
            CompanyCityID = companycityid;
            CompanyContact1 = companycontact1;
            CompanyContact2 = companycontact2;
            CompanyEmail = companyemail;
            DesignationID = designationid;
            DepartmentID = departmentid;
            SalesPersonalID = salespersonid;
            SalesNote = salesnote;
            Comments = comments;
            UID = uniqueidentifier;
            TStamp = tstamp;
        }
        #endregion
    }
}
