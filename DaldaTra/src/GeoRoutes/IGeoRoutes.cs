/*
 * Declares the synchronous route contract. Routes keyed by a RouteID string carry a PLinePath
 * string, and can be listed by name, fetched by ID, listed per vehicle or returned as a
 * ClsListObject pick list.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Runtime.Serialization.Json;

namespace DaldaTra.GeoRoutes
{
    [ServiceContract]
    public interface IGeoRoutes
    {
        #region Route Zone Management

        [OperationContract]
        bool AddGeoRoute(string RouteID, string Name, string PLinePath, string RegisteredBy);

        [OperationContract]
        bool DeleteGeoRoute(string RouteID, string TStamp, string DeletedBy);

        [OperationContract]
        bool UpdateGeoRoute(string Name, string PLinePath, string RouteID, string TStamp, string ModifiedBy);

        [OperationContract]
        GeoRoute[] GetGeoRoutes(string Name);

        [OperationContract]
        GeoRoute GetGeoRouteByID(string RouteID);

        [OperationContract]
        GeoRoute[] GetGeoRoutesByVehicleID(Int64 VehicleID);

        /// <summary>
        /// The two arguments give the key and display value of the first list entry.
        /// </summary>
        [OperationContract]
        ClsListObject[] GetGeoRoutesList(string firstItemKeyValue, string firstItemDisplayValue);

        #endregion
    }
}
