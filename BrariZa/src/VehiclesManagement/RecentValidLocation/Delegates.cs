using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using DaldaTra;
using DaldaTra.VehiclesManagement.RecentValidLocation;

namespace BrariZa.VehiclesManagement.RecentValidLocation
{
    /// <summary>
    /// declares the GetRecentValidLocations method delegate.
    /// </summary>
    public delegate DsRecentValidLocation.RecentValidLocationDataTable dlg_GetRecentValidLocations();

    /// <summary>
    /// declares the GetValidLocation method delegate.
    /// </summary>
    public delegate DaldaTra.VehiclesManagement.RecentValidLocation.RecentValidLocation dlg_GetValidLocation(long vehicleID);

    /// <summary>
    /// declares the GetValidLocations method delegate.
    /// </summary>
    public delegate DaldaTra.VehiclesManagement.RecentValidLocation.RecentValidLocation[] dlg_GetValidLocations(string memberid);

    /// <summary>
    /// declares the UpdateRecentValidLocation method delegate.
    /// </summary>
    public delegate void dlg_UpdateRecentValidLocation(long VehicleID, DateTime GPSTime, double X, double Y, string Location, long vodo, string SRC);


    /// <summary>
    /// Delegate for propagating exceptions to the main proxy class
    /// </summary>
    public delegate void dlg_Exception(string message, Exception ex);
}
