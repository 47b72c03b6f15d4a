/*
 * Declares the synchronous radial zone contract: zones are keyed by a ZoneID string, carry
 * latitude, longitude and radius as doubles, and are listed by name or fetched by ID.
 */
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Runtime.Serialization.Json;

namespace DaldaTra.GeoRadialZones
{
    [ServiceContract]
    public interface IGeoRadialZones
    {
        #region Radial Zone Management

        [OperationContract]
        bool AddGeoRadialZone(string ZoneID, string Name, string CenterPoint, double Latitude, double Longitude, double Radius, string Comments, string RegisteredBy);

        [OperationContract]
        bool DeleteGeoRadialZone(string ZoneID, string TStamp, string DeletedBy);

        /// <summary>
        /// ZoneID moves from first position in AddGeoRadialZone to after Comments here, ahead of
        /// TStamp and ModifiedBy.
        /// </summary>
        [OperationContract]
        bool UpdateGeoRadialZone(string Name, string CenterPoint, double Latitude, double Longitude, double Radius, string Comments, string ZoneID, string TStamp, string ModifiedBy);

        [OperationContract]
        GeoRadialZone[] GetGeoRadialZones(string Name);

        [OperationContract]
        GeoRadialZone GetGeoRadialZoneByID(string zoneID);

        #endregion
    }
}
