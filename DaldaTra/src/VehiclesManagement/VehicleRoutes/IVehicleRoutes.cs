/*
 * Defines route assignment per vehicle as a synchronous WCF contract and a Begin/End async
 * contract under the same name "IVehicleRoutes". GetVehicleRoute takes a VehicleID and a RouteID
 * and returns one VehicleRoute, so that pair picks a single entry. The async interface also
 * extends ICommunicationObject, so the proxy is opened, closed or aborted through it.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using DaldaTra;

namespace DaldaTra.VehiclesManagement.VehicleRoutes
{
    #region Service Contract
   
    /// <summary>
    /// Synchonous Contract Definition 
    /// </summary>
    [ServiceContract]
    public interface IVehicleRoutes
    {
        /// <summary>
        /// Creates the entry from the VehicleID and RouteID pair plus RouteNumber, AutoKillBreach,
        /// Comments and AppliedBy.
        /// </summary>
        [OperationContract]
        bool AddVehicleRoute(long VehicleID, string RouteID, int RouteNumber, bool AutoKillBreach, string Comments, string AppliedBy);

        /// <summary>
        /// NewRouteID comes first, while the current VehicleID, RouteID and TStamp come last.
        /// Passing arguments by position in the Add order here would swap values.
        /// </summary>
        [OperationContract]
        bool UpdateVehicleRoute(string NewRouteID, int RouteNumber, bool AutoKillBreach, string Comments, string AppliedBy, long VehicleID, string RouteID, string TStamp);

        /// <summary>
        /// Takes the same VehicleID and RouteID pair with TStamp, and passes DeletedBy with them.
        /// </summary>
        [OperationContract]
        bool DeleteVehicleRoute(long VehicleID, string RouteID, string TStamp, string DeletedBy);

        [OperationContract]
        VehicleRoute GetVehicleRoute(long VehicleID, string RouteID);

        /// <summary>
        /// Returns every route entry for one VehicleID.
        /// </summary>
        [OperationContract]
        VehicleRoute[] GetVehicleRoutes(long VehicleID);
    }

    /// <summary>
    /// Contract interface definition
    /// </summary>
    [ServiceContract(Name = "IVehicleRoutes")]
    public interface IVehicleRoutesAsync : ICommunicationObject
    {
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginAddVehicleRoute(long VehicleID, string RouteID, int RouteNumber, bool AutoKillBreach, string Comments, string AppliedBy, AsyncCallback cb, object state);
        bool EndAddVehicleRoute(IAsyncResult iResult);

        /// <summary>
        /// Keeps UpdateVehicleRoute's order, NewRouteID first and TStamp last, before cb and state.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginUpdateVehicleRoute(string NewRouteID, int RouteNumber, bool AutoKillBreach, string Comments, string AppliedBy, long VehicleID, string RouteID, string TStamp, AsyncCallback cb, object state);
        bool EndUpdateVehicleRoute(IAsyncResult iResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginDeleteVehicleRoute(long VehicleID, string RouteID, string TStamp, string DeletedBy, AsyncCallback cb, object state);
        bool EndDeleteVehicleRoute(IAsyncResult iResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetVehicleRoute(long VehicleID, string RouteID, AsyncCallback cb, object state);
        VehicleRoute EndGetVehicleRoute(IAsyncResult iResult);
        
        /// <summary>
        /// EndGetVehicleRoutes must receive the IAsyncResult returned here to get the array.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetVehicleRoutes(long VehicleID, AsyncCallback cb, object state);
        VehicleRoute[] EndGetVehicleRoutes(IAsyncResult iResult);
    }
    #endregion
}
