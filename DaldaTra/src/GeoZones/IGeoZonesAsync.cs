/*
 * Declares the asynchronous client view of the IGeoZones contract. Each Begin method starts the
 * request and returns an IAsyncResult. Given that result, the matching End method returns the
 * bool, GeoZone, GeoZone array or ClsListObject array of the synchronous operation.
 */
using System;

namespace DaldaTra.GeoZones
{
    /// <summary>
    /// The Name IGeoZones maps this interface onto the synchronous contract on the wire.
    /// </summary>
    [System.ServiceModel.ServiceContract(Name = "IGeoZones")]
    public interface IGeoZonesAsync
    {//Note: The AsyncPattern must be true for a call to BeginProcess and EndProcess to be created  

        /// <summary>
        /// The sixteen strings before cb must match AddGeoZone by name and order; cb and state are
        /// used only locally.
        /// </summary>
        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginAddGeoZone(string ZoneID,string Name, string CenterPoint, string Cx, string Cy, string Radius, string X1, string X1D, string Y1, string Y1D, string X2, string X2D, string Y2, string Y2D, string PGonPath, string RegisteredBy, AsyncCallback cb, object state);
        bool EndAddGeoZone(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginDeleteGeoZone(string ZoneID, string TStamp, string DeletedBy, AsyncCallback cb, object state);
        bool EndDeleteGeoZone(IAsyncResult iResult);

        /// <summary>
        /// Update repeats the geometry fields but moves ZoneID after PGonPath, ahead of TStamp and
        /// ModifiedBy.
        /// </summary>
        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginUpdateGeoZone(string Name, string CenterPoint, string Cx, string Cy, string Radius, string X1, string X1D, string Y1, string Y1D, string X2, string X2D, string Y2, string Y2D, string PGonPath, string ZoneID, string TStamp, string ModifiedBy, AsyncCallback cb, object state);
        bool EndUpdateGeoZone(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetGeoZones(string Name, AsyncCallback cb, object state);
        GeoZone[] EndGetGeoZones(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetGeoZoneByID(string zoneID, AsyncCallback cb, object state);
        GeoZone EndGetGeoZoneByID(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetGeoZonesByVehicleID(Int64 VehicleID, AsyncCallback cb, object state);
        GeoZone[] EndGetGeoZonesByVehicleID(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetGeoZonesList(string firstItemKeyValue, string firstItemDisplayValue, AsyncCallback cb, object state);
        /// <summary>
        /// Completes the list call; call it once per Begin, with that Begin's IAsyncResult.
        /// </summary>
        ClsListObject[] EndGetGeoZonesList(IAsyncResult iResult);
    }
}
