/*
 * Delegate signatures for looking up geo zones by name or by vehicle and for updating one zone's
 * shape fields.
 */
using DaldaTra.GeoZones;

namespace BrariZa.GeoZones {
    public delegate DsGeoZones.GeoZonesDataTable dlg_GetGeoZones(string Name);
    public delegate GeoZone[] dlg_GetGeoZonesByVehicleID(long vehicleID);
    /// <summary>
    /// Every coordinate and size arrives as a string, so only argument order keeps them apart;
    /// ZoneID and TStamp come last, after the shape fields.
    /// </summary>
    public delegate bool dlg_UpdateGeoZone(
        string Name,
        string CenterPoint, string Cx, string Cy, string Radius,
        string X1, string X1D, string Y1, string Y1D, string X2, string X2D, string Y2, string Y2D,
        string PGonPath,
        string ZoneID, string TStamp, string ModifiedBy);
}
