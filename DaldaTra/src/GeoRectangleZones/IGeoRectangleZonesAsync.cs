/*
 * Declares the asynchronous client view of the rectangle zone contract. Each Begin method starts a
 * call and returns an IAsyncResult, and the matching End method, called once with it, returns the
 * bool, zone or zone array.
 */
using System;

namespace DaldaTra.GeoRectangleZones
{
    /// <summary>
    /// Shares the wire name IGeoRectangleZones with the synchronous contract.
    /// </summary>
    [System.ServiceModel.ServiceContract(Name = "IGeoRectangleZones")]
    public interface IGeoRectangleZonesAsync
    {//Note: The AsyncPattern must be true for a call to BeginProcess and EndProcess to be created  

        /// <summary>
        /// cb and state are not sent; cb fires on completion, and state comes back as AsyncState.
        /// </summary>
        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginAddGeoRectangleZone(string ZoneID, string Name, double X1, double Y1, double X2, double Y2, string RegisteredBy, AsyncCallback cb, object state);
        bool EndAddGeoRectangleZone(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginDeleteGeoRectangleZone(string ZoneID, string TStamp, string DeletedBy, AsyncCallback cb, object state);
        bool EndDeleteGeoRectangleZone(IAsyncResult iResult);

        /// <summary>
        /// The four doubles must stay in X1, Y1, X2, Y2 order as in UpdateGeoRectangleZone; a swap
        /// compiles but sends the wrong coordinates.
        /// </summary>
        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginUpdateGeoRectangleZone(string Name, double X1, double Y1, double X2, double Y2, string ZoneID, string TStamp, string ModifiedBy, AsyncCallback cb, object state);
        bool EndUpdateGeoRectangleZone(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetGeoRectangleZones(string Name, AsyncCallback cb, object state);
        GeoRectangleZone[] EndGetGeoRectangleZones(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetGeoRectangleZoneByID(string zoneID, AsyncCallback cb, object state);
        GeoRectangleZone EndGetGeoRectangleZoneByID(IAsyncResult iResult);
    }
}
