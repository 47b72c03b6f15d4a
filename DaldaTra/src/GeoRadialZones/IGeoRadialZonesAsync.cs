/*
 * Declares the asynchronous client view of the radial zone contract, pairing each Begin method,
 * which returns an IAsyncResult, with an End method that turns it into the bool, zone or zone
 * array result.
 */
using System;

namespace DaldaTra.GeoRadialZones
{
    /// <summary>
    /// The Name IGeoRadialZones lines this contract up with the synchronous one on the wire.
    /// </summary>
    [System.ServiceModel.ServiceContract(Name = "IGeoRadialZones")]
    public interface IGeoRadialZonesAsync
    {//Note: The AsyncPattern must be true for a call to BeginProcess and EndProcess to be created  

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginAddGeoRadialZone(string ZoneID, string Name, string CenterPoint, Double Latitude, Double Longitude, Double Radius, string Comments, string RegisteredBy, AsyncCallback cb, object state);
        bool EndAddGeoRadialZone(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginDeleteGeoRadialZone(string ZoneID, string TStamp, string DeletedBy, AsyncCallback cb, object state);
        bool EndDeleteGeoRadialZone(IAsyncResult iResult);

        /// <summary>
        /// Double is the same type as double, so these signatures match UpdateGeoRadialZone; keep
        /// ZoneID after Comments, as it is there.
        /// </summary>
        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginUpdateGeoRadialZone(string Name, string CenterPoint, Double Latitude, Double Longitude, Double Radius, string Comments, string ZoneID, string TStamp, string ModifiedBy, AsyncCallback cb, object state);
        bool EndUpdateGeoRadialZone(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetGeoRadialZones(string Name, AsyncCallback cb, object state);
        GeoRadialZone[] EndGetGeoRadialZones(IAsyncResult iResult);

        /// <summary>
        /// zoneID is lower-case here as in GetGeoRadialZoneByID; message elements follow parameter
        /// names, so both sides must use the same name.
        /// </summary>
        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetGeoRadialZoneByID(string zoneID, AsyncCallback cb, object state);
        GeoRadialZone EndGetGeoRadialZoneByID(IAsyncResult iResult);
    }
}
