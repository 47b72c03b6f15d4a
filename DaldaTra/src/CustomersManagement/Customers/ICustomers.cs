using System;
using System.ServiceModel;

namespace DaldaTra.CustomersManagement.Customers
{
    #region Sync
    /// <summary>
    /// Blocking form of the customer contract. The very long parameter lists are the message, so
    /// their order and names must match ICustomersAsync exactly.
    /// </summary>
    [ServiceContract]
    public interface ICustomers
    {
        /// <summary>
        /// Registers a new customer account.
        /// </summary>
        /// <param name="BranchID">Branch ID</param>
        /// <param name="AccountID">FleetAccountID of the customer</param>
        /// <param name="NIC">National Identity Card No/ Passport No</param>
        /// <param name="FirstName">First Name</param>
        /// <param name="LastName">Last Name</param>
        /// <param name="FatherName">Fathers Name</param>
        /// <param name="Sex">Sex</param>
        /// <param name="DOB">Date of Birth</param>
        /// <param name="CountryID">Country ID</param>
        /// <param name="CityID">City ID</param>
        /// <param name="Address">Address</param>
        /// <param name="ContactNo1">Primary Contact No</param>
        /// <param name="ContactNo2">Secondary Contact No</param>
        /// <param name="CellNo">Cell/Mobile No</param>
        /// <param name="Email">Email Address</param>
        /// <param name="IsCorporate">True if it is for company, False if it is for an individual</param>
        /// <param name="CompanyName">Company Name</param>
        /// <param name="BusinessTypeID">Bussiness Type ID</param>
        /// <param name="CompanyAddress">Company Address</param>
        /// <param name="CompanyContact1">Company Primary Contact No</param>
        /// <param name="CompanyContact2">Company Secondary Contact No</param>
        /// <param name="CompanyEmail">Company Email Address</param>
        /// <param name="DesignationID">Desiginations ID</param>
        /// <param name="DepartmentID">Department ID</param>
        /// <param name="SalesPersonalID">Sales Personal ID</param>
        /// <param name="SalesNote">Note added by the sales rep</param>
        /// <param name="Comments">Comments</param>
        /// <param name="RegisteredBy">The user who is registering this account</param>
        /// <returns>Int64 result of the operation</returns>
        [OperationContract]
        Int64 AddCustomer(string BranchID, string AccountID, string NIC, string FirstName, string LastName, string Sex, string FatherName, DateTime DOB, string CountryID, string CityID, string Address, string ContactNo1, string ContactNo2, string CellNo, string Email, bool IsCorporate, string CompanyName, string BusinessTypeID, string CompanyAddress, string CompanyCountryID, string CompanyCityID, string CompanyContact1, string CompanyContact2, string CompanyEmail, string DesignationID, string DepartmentID, string SalesPersonalID, string SalesNote, string Comments, string RegisteredBy);

        /// <summary>
        /// Update customer account with given parameters.
        /// </summary>
        /// <param name="BranchID">Branch ID</param>
        /// <param name="AccountID">FleetAccountID of the customer</param>
        /// <param name="NIC">National Identity Card No/ Passport No</param>
        /// <param name="FirstName">First Name</param>
        /// <param name="LastName">Last Name</param>
        /// <param name="FatherName">Fathers Name</param>
        /// <param name="Sex">Sex</param>
        /// <param name="DOB">Date of Birth</param>
        /// <param name="CountryID">Country ID</param>
        /// <param name="CityID">City ID</param>
        /// <param name="Address">Address</param>
        /// <param name="ContactNo1">Primary Contact No</param>
        /// <param name="ContactNo2">Secondary Contact No</param>
        /// <param name="CellNo">Cell/Mobile No</param>
        /// <param name="Email">Email Address</param>
        /// <param name="IsCorporate">True if it is for company, False if it is for an individual</param>
        /// <param name="CompanyName">Company Name</param>
        /// <param name="BusinessTypeID">Bussiness Type ID</param>
        /// <param name="CompanyAddress">Company Address</param>
        /// <param name="CompanyContact1">Company Primary Contact No</param>
        /// <param name="CompanyContact2">Company Secondary Contact No</param>
        /// <param name="CompanyEmail">Company Email Address</param>
        /// <param name="DesignationID">Desiginations ID</param>
        /// <param name="DepartmentID">Department ID</param>
        /// <param name="SalesPersonalID">Sales Personal ID</param>
        /// <param name="SalesNote">Note added by the sales rep</param>
        /// <param name="Comments">Comments</param>
        /// <param name="ModifiedBy">The user who is updating this account</param>
        /// <param name="CustomerID">CustomerID</param>
        /// <param name="TStamp">TimeStamp of the current account</param>
        /// <returns>2 if successfully updated, 1 for concurrency error, 0 for general error</returns>
        [OperationContract]
        Int64 UpdateCustomer(string BranchID, string AccountID, string NIC, string FirstName, string LastName, string Sex, string FatherName, DateTime DOB, string CountryID, string CityID, string Address, string ContactNo1, string ContactNo2, string CellNo, string Email, bool IsCorporate, string CompanyName, string BusinessTypeID, string CompanyAddress, string CompanyCountryID, string CompanyCityID, string CompanyContact1, string CompanyContact2, string CompanyEmail, string DesignationID, string DepartmentID, string SalesPersonalID, string SalesNote, string Comments, string ModifiedBy, Int64 CustomerID, string TStamp);

        /// <summary>
        /// Deletes a customer
        /// </summary>
        /// <param name="DeletedBy">User who is deleting this account</param>
        /// <param name="CustomerID">CustomerID of the customer</param>
        /// <param name="TStamp">TimeStamp of the account</param>
        [OperationContract]
        bool DeleteCustomer(string DeletedBy, Int64 CustomerID, string TStamp);

        /// <summary>
        /// Gets the details of a customer
        /// </summary>
        /// <param name="customerID">Account ID of the customer</param>
        /// <returns>Customer</returns>
        [OperationContract]
        Customer GetCustomer(Int64 customerID);

        /// <summary>
        /// Finds a customer using the search terms.
        /// </summary>
        /// <param name="Name">Customer Name</param>
        /// <param name="CustomerID">CustomerID</param>
        /// <param name="NIC">National ID / Passport No</param>
        /// <param name="AccountID">Fleet AccountID</param>
        /// <param name="ContactNo">Contact No</param>
        /// <param name="BranchID">The BranchID of the customer.</param>
        [OperationContract]
        CustomerListItem[] FindCustomer(String Name, String CustomerID, String NIC, String AccountID, String ContactNo, String BranchID);

        /// <summary>
        /// Gets an array of Customers by the array of customerIDs
        /// </summary>
        /// <param name="customerIDs">An array of customerIDs to get the details of</param>
        /// <returns>An array of Customer</returns>
        [OperationContract]
        Customer[] GetCustomers(Int64[] customerIDs);
    }
    #endregion

    #region Async
    /// <summary>
    /// Name maps this onto "ICustomers". Each Begin method repeats the blocking parameters in the
    /// same order, then cb and state.
    /// </summary>
    [ServiceContract(Name = "ICustomers")]
    public interface ICustomersAsync
    {
        /// <summary>
        /// Sex comes before FatherName here, as in AddCustomer, even though the doc comment lists
        /// them the other way. The order matters for positional callers. CompanyCountryID and
        /// CompanyCityID have no doc entry but are part of the message.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginAddCustomer(string BranchID, string AccountID, string NIC, string FirstName, string LastName, string Sex, string FatherName, DateTime DOB, string CountryID, string CityID, string Address, string ContactNo1, string ContactNo2, string CellNo, string Email, bool IsCorporate, string CompanyName, string BusinessTypeID, string CompanyAddress, string CompanyCountryID, string CompanyCityID, string CompanyContact1, string CompanyContact2, string CompanyEmail, string DesignationID, string DepartmentID, string SalesPersonalID, string SalesNote, string Comments, string RegisteredBy, AsyncCallback cb, Object state);
        /// <summary>
        /// Returns the same Int64 as AddCustomer.
        /// </summary>
        Int64 EndAddCustomer(IAsyncResult iResult);

        /// <summary>
        /// Same field order as BeginAddCustomer, plus ModifiedBy, CustomerID and TStamp at the end.
        /// TStamp is the row stamp the caller last read.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginUpdateCustomer(string BranchID, string AccountID, string NIC, string FirstName, string LastName, string Sex, string FatherName, DateTime DOB, string CountryID, string CityID, string Address, string ContactNo1, string ContactNo2, string CellNo, string Email, bool IsCorporate, string CompanyName, string BusinessTypeID, string CompanyAddress, string CompanyCountryID, string CompanyCityID, string CompanyContact1, string CompanyContact2, string CompanyEmail, string DesignationID, string DepartmentID, string SalesPersonalID, string SalesNote, string Comments, string ModifiedBy, Int64 CustomerID, string TStamp, AsyncCallback cb, Object state);
        /// <summary>
        /// Per the UpdateCustomer doc, 2 means updated, 1 a concurrency conflict on TStamp, and 0 a
        /// general error.
        /// </summary>
        Int64 EndUpdateCustomer(IAsyncResult iResult);

        /// <summary>
        /// DeleteCustomer also needs the TStamp, so a caller must read the customer before deleting
        /// it.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginDeleteCustomer(string DeletedBy, Int64 CustomerID, string TStamp, AsyncCallback cb, Object state);
        bool EndDeleteCustomer(IAsyncResult iResult);

        /// <summary>
        /// Pairs with EndGetCustomer, which returns a single Customer.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetCustomer(Int64 customerID, AsyncCallback cb, Object state);
        Customer EndGetCustomer(IAsyncResult iResult);

        /// <summary>
        /// Every search term is a string, CustomerID included, so numeric IDs are passed as text.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginFindCustomer(String Name, String CustomerID, String NIC, String AccountID, String ContactNo, String BranchID, AsyncCallback cb, Object state);
        CustomerListItem[] EndFindCustomer(IAsyncResult iResult);

        /// <summary>
        /// Batch form. It takes an array of IDs and returns an array of Customer.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetCustomers(Int64[] customerIDs, AsyncCallback cb, Object state);
        Customer[] EndGetCustomers(IAsyncResult iResult);
    }
    #endregion
}
