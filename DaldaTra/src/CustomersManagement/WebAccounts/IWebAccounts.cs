using System;
using System.ServiceModel;

namespace DaldaTra.CustomersManagement.WebAccounts
{
    #region Sync
    /// <summary>
    /// Blocking form of the web login contract. Updates and deletes need the TStamp the caller last
    /// read.
    /// </summary>
    [ServiceContract]
    public interface IWebAccounts
    {
        /// <summary>
        /// Adds a new Webfleet.connect or Web Account
        /// </summary>
        /// <param name="WebID">The WebID of the account</param>
        /// <param name="WebPassword">The password of the account</param>
        /// <param name="CustomerID">Assigned CustomerID</param>
        /// <param name="AccountID">A valid Account ID</param>
        /// <param name="WebAccType">The type of account. ie: Webfleet.connect, Web Login etc</param>
        /// <param name="Comments">Any comments</param>
        /// <param name="Enabled">Flag if enabled or not</param>
        /// <param name="CreatedBy">The user who is adding this account</param>
        /// <returns>bool. value of whether the operation was successful</returns>
        [OperationContract]
        bool AddWebAccount(string WebID, string WebPassword, Int64 CustomerID, string AccountID, string WebAccType, string Comments, bool Enabled, string CreatedBy);

        /// <summary>
        /// Updates an existing Webfleet.connect or Web Account
        /// </summary>
        /// <param name="WebPassword">The password of the account</param>
        /// <param name="CustomerID">Assigned CustomerID</param>
        /// <param name="AccountID">A valid Account ID</param>
        /// <param name="WebAccType">The type of account. ie: Webfleet.connect, Web Login etc</param>
        /// <param name="Comments">Any comments</param>
        /// <param name="Enabled">Flag if enabled or not</param>
        /// <param name="ModifiedBy">The user who is updating this account</param>
        /// <param name="WebID">The WebID of the account</param>
        /// <param name="TStamp">The TimeStamp of this account. Used for a concurrency check</param>
        /// <returns>bool. value of whether the operation was successful</returns>
        [OperationContract]
        bool UpdateWebAccount(string WebPassword, Int64 CustomerID, string AccountID, string WebAccType, string Comments, bool Enabled, string ModifiedBy, string WebID, string TStamp);

        /// <summary>
        /// Resets the password of the existing Webfleet.connect or Web Account
        /// </summary>
        /// <param name="WebPassword">The reset password of the account</param>
        /// <param name="ModifiedBy">The user who is modifying this account</param>
        /// <param name="WebID">The WebID of the account who's password needs to be reset</param>
        /// <returns>bool. value of whether the operation was successful</returns>
        [OperationContract]
        bool ResetPassword(string WebPassword, string ModifiedBy, string WebID);

        /// <summary>
        /// Deletes an existing Webfleet.connect or Web Account
        /// </summary>
        /// <param name="WebID">The WebID of the account</param>
        /// <param name="TStamp">The TimeStamp of this account. Used for a concurrency check</param>
        /// <param name="DeletedBy">The user who is deleting this account</param>
        /// <returns>bool. value of whether the operation was successful</returns>
        [OperationContract]
        bool DeleteWebAccount(string WebID, string TStamp, string DeletedBy);

        /// <summary>
        /// Returns a bool, with WebType given along with the login ID and password.
        /// </summary>
        [OperationContract]
        bool Authenticate(string WebID, string WebPassword, string WebType);

        /// <summary>
        /// Gets an array of Webfleet.connect or Web Account details
        /// </summary>
        /// <param name="WebID">The WebID of the account. Enter -1 to avoid this filter</param>
        /// <param name="CustomerID">A valid CustomerID. Enter -1 to avoid this filter</param>
        /// <param name="AccountID">A valid AccountID. Enter -1 to avoid this filter</param>
        [OperationContract]
        WebAccount[] GetWebAccounts(string WebID, string CustomerID, string AccountID);

        /// <summary>
        /// Gets an individual web account by the web ID
        /// </summary>
        /// <param name="WebID">The WebID of the account.</param>
        [OperationContract]
        WebAccount GetWebAccountByID(string WebID);

        /// <summary>
        /// Gets all the accounts set to act as application accounts
        /// </summary>
        [OperationContract]
        WebAccount[] GetAppAccounts();

        /// <summary>
        /// Gets the Web Accounts the assigned to the groups the given vehicle belong to.
        /// </summary>
        [OperationContract]
        WebAccount[] GetWebAccountsByVehicleID(String VehicleID);

        /// <summary>
        /// Gets the Web Accounts the assigned the given CustomerID
        /// </summary>
        [OperationContract]
        WebAccount[] GetWebAccountsByCustomerID(String CustomerID);
    }
    #endregion

    #region Async
    /// <summary>
    /// Name maps this onto "IWebAccounts". The parameters of each Begin method must match the
    /// blocking form in order.
    /// </summary>
    [ServiceContract(Name = "IWebAccounts")]
    public interface IWebAccountsAsync
    {
        /// <summary>
        /// Same parameter order as AddWebAccount. The password travels as a plain string argument.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginAddWebAccount(string WebID, string WebPassword, Int64 CustomerID, string AccountID, string WebAccType, string Comments, bool Enabled, string CreatedBy, AsyncCallback cb, Object state);
        bool EndAddWebAccount(IAsyncResult iResult);

        /// <summary>
        /// WebID and TStamp come last here, after the fields being changed. This follows
        /// UpdateWebAccount.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginUpdateWebAccount(string WebPassword, Int64 CustomerID, string AccountID, string WebAccType, string Comments, bool Enabled, string ModifiedBy, string WebID, string TStamp, AsyncCallback cb, Object state);
        bool EndUpdateWebAccount(IAsyncResult iResult);

        /// <summary>
        /// ResetPassword takes no TStamp, unlike UpdateWebAccount and DeleteWebAccount.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginResetPassword(string WebPassword, string ModifiedBy, string WebID, AsyncCallback cb, Object state);
        bool EndResetPassword(IAsyncResult iResult);

        /// <summary>
        /// Delete needs the TStamp the caller read earlier.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginDeleteWebAccount(string WebID, string TStamp, string DeletedBy, AsyncCallback cb, Object state);
        bool EndDeleteWebAccount(IAsyncResult iResult);

        /// <summary>
        /// Pairs with EndAuthenticate, which returns a bool.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginAuthenticate(string WebID, string WebPassword, string WebType, AsyncCallback cb, Object state);
        bool EndAuthenticate(IAsyncResult iResult);

        /// <summary>
        /// Per the doc, each filter is given as "-1" to skip it, which is why CustomerID is a
        /// string here.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetWebAccounts(string WebID, string CustomerID, string AccountID, AsyncCallback cb, Object state);
        WebAccount[] EndGetWebAccounts(IAsyncResult iResult);

        /// <summary>
        /// Looks up a single login by WebID.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetWebAccountByID(string WebID, AsyncCallback cb, Object state);
        WebAccount EndGetWebAccountByID(IAsyncResult iResult);

        /// <summary>
        /// Takes no arguments, only the callback and the state.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetAppAccounts(AsyncCallback cb, Object state);
        WebAccount[] EndGetAppAccounts(IAsyncResult iResult);

        /// <summary>
        /// VehicleID is a string here, although IWebVehicles uses Int64.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetWebAccountsByVehicleID(String VehicleID, AsyncCallback cb, Object state);
        WebAccount[] EndGetWebAccountsByVehicleID(IAsyncResult iResult);

        /// <summary>
        /// CustomerID is a string here, although other contracts use Int64.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetWebAccountsByCustomerID(String CustomerID, AsyncCallback cb, Object state);
        WebAccount[] EndGetWebAccountsByCustomerID(IAsyncResult iResult);

    }
    #endregion
}
