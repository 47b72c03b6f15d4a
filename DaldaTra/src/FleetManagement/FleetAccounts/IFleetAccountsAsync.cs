/*
 * Declares the asynchronous client view of the fleet account contract. Each operation is exposed
 * as a Begin method returning an IAsyncResult and an End method that turns that result into the
 * operation's bool, FleetAccount or FleetAccount array.
 */
using System;

namespace DaldaTra.FleetManagement.FleetAccounts
{
    /// <summary>
    /// The Name IFleetAccounts aligns this interface with the synchronous contract on the wire;
    /// without it the contract name would be IFleetAccountsAsync.
    /// </summary>
    [System.ServiceModel.ServiceContract(Name = "IFleetAccounts")]
    public interface IFleetAccountsAsync
    {//Note: The AsyncPattern must be true for a call to BeginProcess and EndProcess to be created  

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginAddFleetAccount(string FleetAccountID, string Password, string AccountID, Int64 CustomerID, string GroupID, string Email, string AlertsEmail, DateTime ExpiryDate, string RegisteredBy, bool Active, AsyncCallback cb, object state);
        bool EndAddFleetAccount(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginUpdateFleetAccount(string Password, string AccountID, Int64 CustomerID, string GroupID, string Email, string AlertsEmail, DateTime ExpiryDate, bool Active, string UpdatedBy, string FleetAccountID, string TStamp, AsyncCallback cb, object state);
        bool EndUpdateFleetAccount(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginDeleteFleetAccount(string deletedBy, string FleetAccountID, string TStamp, AsyncCallback cb, object state);
        bool EndDeleteFleetAccount(IAsyncResult iResult);

        /// <summary>
        /// The four filters are all strings here, including customerID, matching FindFleetAccounts
        /// rather than the Int64 CustomerID used by add and update.
        /// </summary>
        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginFindFleetAccounts(string fleetAccountID, string accountID, string customerID, string groupID, AsyncCallback cb, object state);
        FleetAccount[] EndFindFleetAccounts(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetFleetAccounts(string fleetAccountID, AsyncCallback cb, object state);
        FleetAccount EndGetFleetAccounts(IAsyncResult iResult);
    }
}
