/*
 * Declares the synchronous rectangle zone contract: each zone has a ZoneID, a name and two X/Y
 * pairs as doubles, and zones can be listed by name or fetched by ID.
 */
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Runtime.Serialization.Json;

namespace DaldaTra.GeoRectangleZones
{
    [ServiceContract]
    public interface IGeoRectangleZones
    {
        #region Rectangle Zone Management

        [OperationContract]
        bool AddGeoRectangleZone(string ZoneID, string Name, double X1, double Y1, double X2, double Y2, string RegisteredBy);

        [OperationContract]
        bool DeleteGeoRectangleZone(string ZoneID, string TStamp, string DeletedBy);

        /// <summary>
        /// As with radial zones, ZoneID follows the geometry here instead of leading as it does in
        /// the add call.
        /// </summary>
        [OperationContract]
        bool UpdateGeoRectangleZone(string Name, double X1, double Y1, double X2, double Y2, string ZoneID, string TStamp, string ModifiedBy);

        [OperationContract]
        GeoRectangleZone[] GetGeoRectangleZones(string Name);

        [OperationContract]
        GeoRectangleZone GetGeoRectangleZoneByID(string zoneID);

        #endregion
    }

}
