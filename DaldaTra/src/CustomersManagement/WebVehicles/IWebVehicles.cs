using System;
using System.ServiceModel;

namespace DaldaTra.CustomersManagement.WebVehicles
{
    #region Sync
    /// <summary>
    /// Blocking form of the login-to-vehicle links. VehicleID is Int64 here.
    /// </summary>
    [ServiceContract]
    public interface IWebVehicles
    {
        /// <summary>
        /// Assigns a Webfleet.connect or Web Account to a vehicle
        /// </summary>
        /// <param name="WebID">The WebID of the account</param>
        /// <param name="VehicleID">The VehicleID of the vehicle</param>
        /// <param name="CreatedBy">The user who is adding this account</param>
        /// <returns>bool. value of whether the operation was successful</returns>
        [OperationContract]
        bool AddWebVehicle(string WebID, Int64 VehicleID, string CreatedBy);

        /// <summary>
        /// Removes an existing Webfleet.connect or Web Account from a vehicle
        /// </summary>
        /// <param name="WebID">The WebID of the account</param>
        /// <param name="VehicleID">The VehicleID of the vehicle</param>
        /// <param name="TStamp">The TimeStamp of this account. Used for a concurrency check</param>
        /// <param name="DeletedBy">The user who is deleting this account</param>
        /// <returns>bool. value of whether the operation was successful</returns>
        [OperationContract]
        bool DeleteWebVehicle(string WebID, Int64 VehicleID, string TStamp, string DeletedBy);

        /// <summary>
        /// Gets the vehicles assigned to a Webfleet.connect or Web Account
        /// </summary>
        /// <param name="WebID">The WebID of the account</param>
        [OperationContract]
        WebVehicle[] GetWebVehicles(string WebID);
    }
    #endregion

    #region Async
    /// <summary>
    /// Name binds this to "IWebVehicles".
    /// </summary>
    [ServiceContract(Name = "IWebVehicles")]
    public interface IWebVehiclesAsync
    {
        /// <summary>
        /// Pairs with EndAddWebVehicle.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginAddWebVehicle(string WebID, Int64 VehicleID, string CreatedBy, AsyncCallback cb, Object state);
        bool EndAddWebVehicle(IAsyncResult iResult);

        /// <summary>
        /// Needs the TStamp the caller read earlier.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginDeleteWebVehicle(string WebID, Int64 VehicleID, string TStamp, string DeletedBy, AsyncCallback cb, Object state);
        bool EndDeleteWebVehicle(IAsyncResult iResult);

        /// <summary>
        /// Pairs with EndGetWebVehicles. It lists the vehicles for one WebID.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetWebVehicles(string WebID, AsyncCallback cb, Object state);
        WebVehicle[] EndGetWebVehicles(IAsyncResult iResult);
    }
    #endregion
}
