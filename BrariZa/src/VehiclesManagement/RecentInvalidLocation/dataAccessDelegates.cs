/*
 * Delegate signatures for each vehicle's most recent invalid location: fetch one or all as objects
 * or a table, update one, and report exceptions.
 */
using System;

namespace BrariZa.VehiclesManagement.RecentInvalidLocation {
    public delegate void dlg_Exception(string message, Exception ex);

    public delegate DaldaTra.VehiclesManagement.RecentInvalidLocation.RecentInvalidLocation dlg_GetInvalidLocation(long vehicleID);

    public delegate DaldaTra.VehiclesManagement.RecentInvalidLocation.RecentInvalidLocation[] dlg_GetInvalidLocations();

    public delegate DsRecentInValidLocation.RecentInvalidLocationDataTable dlg_GetRecentInvalidLocations();

    /// <summary>
    /// Returns nothing; the last string is SRC here, where the GPRS and SMS signatures take Status.
    /// </summary>
    public delegate void dlg_UpdateRecentInvalidLocation(long VehicleID, DateTime GPSTime, double X, double Y, string Location, string SRC);
}
