/*
 * Delegate signatures for each vehicle's most recent GPRS location: fetch one or all as objects or
 * a table, update one, and report exceptions.
 */
using System;

namespace BrariZa.VehiclesManagement.RecentGPRSLocation {
    public delegate void dlg_Exception(string message, Exception ex);

    public delegate DaldaTra.VehiclesManagement.RecentGPRSLocation.RecentGPRSLocation dlg_GetGPRSLocation(long vehicleID);

    public delegate DaldaTra.VehiclesManagement.RecentGPRSLocation.RecentGPRSLocation[] dlg_GetGPRSLocations();

    public delegate DsRecentGPRSLocation.RecentGPRSLocationDataTable dlg_GetGPRSLocationsTable();

    /// <summary>
    /// Returns nothing; X and Y are double.
    /// </summary>
    public delegate void dlg_UpdateGPRSLocation(long VehicleID, DateTime GPSTime, double X, double Y, string Location,string Status);
}
