/*
 * Declares the synchronous general zone contract. A zone is keyed by a ZoneID string and described
 * by Cx/Cy/Radius, X1 to Y2D and PGonPath values, all passed as strings. Zones can be listed by
 * name, fetched by ID, listed per vehicle or returned as a pick list.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Runtime.Serialization.Json;

namespace DaldaTra.GeoZones
{
    [ServiceContract]
    public interface IGeoZones
    {
        #region Zone Management

        /// <summary>
        /// Sixteen string parameters in a row; keep the order exactly, since a misplaced argument
        /// still compiles.
        /// </summary>
        [OperationContract]
        bool AddGeoZone(string ZoneID, string Name, string CenterPoint, string Cx, string Cy, string Radius, string X1, string X1D, string Y1, string Y1D, string X2, string X2D, string Y2, string Y2D, string PGonPath, string RegisteredBy);

        [OperationContract]
        bool DeleteGeoZone(string ZoneID, string TStamp, string DeletedBy);

        [OperationContract]
        bool UpdateGeoZone(string Name, string CenterPoint, string Cx, string Cy, string Radius, string X1, string X1D, string Y1, string Y1D, string X2, string X2D, string Y2, string Y2D, string PGonPath, string ZoneID, string TStamp, string ModifiedBy);

        [OperationContract]
        GeoZone[] GetGeoZones(string Name);

        [OperationContract]
        GeoZone GetGeoZoneByID(string zoneID);

        [OperationContract]
        GeoZone[] GetGeoZonesByVehicleID(Int64 VehicleID);

        [OperationContract]
        ClsListObject[] GetGeoZonesList(string firstItemKeyValue, string firstItemDisplayValue);

        #endregion
    }
}
