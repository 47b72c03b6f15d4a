/*
 * Delegate signatures for each vehicle's most recent SMS location: fetch one or all as objects or
 * a table, update one, and report exceptions.
 */
using System;

namespace BrariZa.VehiclesManagement.RecentSMSLocation {
    public delegate void dlg_Exception(string message, Exception ex);

    public delegate DaldaTra.VehiclesManagement.RecentSMSLocation.RecentSMSLocation dlg_GetSMSLocation(long vehicleID);

    public delegate DaldaTra.VehiclesManagement.RecentSMSLocation.RecentSMSLocation[] dlg_GetSMSLocations();

    public delegate DsRecentSMSLocation.RecentSMSLocationDataTable dlg_GetSMSLocationsTable();

    /// <summary>
    /// Returns nothing; same parameter shape as the GPRS update signature.
    /// </summary>
    public delegate void dlg_UpdateSMSLocation(long VehicleID, DateTime GPSTime, double X, double Y, string Location, string Status);
}
