/*
 * Declares the synchronous fleet account service contract: adding, updating, deleting, searching
 * and single lookup of fleet accounts, each addressed by a FleetAccountID string.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Runtime.Serialization.Json;

namespace DaldaTra.FleetManagement.FleetAccounts
{
    [ServiceContract]
    public interface IFleetAccounts
    {
        #region Fleet Management

        [OperationContract]
        bool AddFleetAccount(string FleetAccountID, string Password, string AccountID, Int64 CustomerID, string GroupID, string Email, string AlertsEmail, DateTime ExpiryDate, string RegisteredBy, bool Active);

        /// <summary>
        /// Unlike in AddFleetAccount, FleetAccountID comes near the end next to TStamp, and
        /// CustomerID is Int64 here but a string in FindFleetAccounts.
        /// </summary>
        [OperationContract]
        bool UpdateFleetAccount(string Password, string AccountID, Int64 CustomerID, string GroupID, string Email, string AlertsEmail, DateTime ExpiryDate, bool Active, string UpdatedBy, string FleetAccountID, string TStamp);

        [OperationContract]
        bool DeleteFleetAccount(string deletedBy, string FleetAccountID, string TStamp);

        [OperationContract]
        FleetAccount[] FindFleetAccounts(string fleetAccountID, string accountID, string customerID, string groupID);

        /// <summary>
        /// Despite the plural name, this returns a single FleetAccount for one ID.
        /// </summary>
        [OperationContract]
        FleetAccount GetFleetAccounts(string fleetAccountID);

        #endregion
    }
}
