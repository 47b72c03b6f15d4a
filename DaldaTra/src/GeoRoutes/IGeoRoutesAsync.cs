/*
 * Declares the asynchronous client view of the route contract, with one Begin/End pair per
 * operation. It inherits ICommunicationObject, so a channel reference typed as this interface can
 * also be opened, closed or aborted.
 */
using System;

namespace DaldaTra.GeoRoutes
{
    /// <summary>
    /// The Name IGeoRoutes gives this interface the same wire contract as the synchronous route
    /// interface.
    /// </summary>
    [System.ServiceModel.ServiceContract(Name = "IGeoRoutes")]
    public interface IGeoRoutesAsync : System.ServiceModel.ICommunicationObject
    {//Note: The AsyncPattern must be true for a call to BeginProcess and EndProcess to be created  

        /// <summary>
        /// Only RouteID, Name, PLinePath and RegisteredBy are sent; cb and state stay on the
        /// client, and state is returned through the IAsyncResult.
        /// </summary>
        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginAddGeoRoute(string RouteID, string Name, string PLinePath, string RegisteredBy, AsyncCallback cb, object state);
        bool EndAddGeoRoute(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginDeleteGeoRoute(string RouteID, string TStamp, string DeletedBy, AsyncCallback cb, object state);
        bool EndDeleteGeoRoute(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginUpdateGeoRoute(string Name, string PLinePath, string RouteID, string TStamp, string ModifiedBy, AsyncCallback cb, object state);
        bool EndUpdateGeoRoute(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetGeoRoutes(string Name, AsyncCallback cb, object state);
        GeoRoute[] EndGetGeoRoutes(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetGeoRouteByID(string RouteID, AsyncCallback cb, object state);
        GeoRoute EndGetGeoRouteByID(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetGeoRoutesByVehicleID(Int64 VehicleID, AsyncCallback cb, object state);
        GeoRoute[] EndGetGeoRoutesByVehicleID(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetGeoRoutesList(string firstItemKeyValue, string firstItemDisplayValue, AsyncCallback cb, object state);
        /// <summary>
        /// Returns the ClsListObject array that the synchronous GetGeoRoutesList returns for the
        /// same two arguments.
        /// </summary>
        ClsListObject[] EndGetGeoRoutesList(IAsyncResult iResult);

    }
}
