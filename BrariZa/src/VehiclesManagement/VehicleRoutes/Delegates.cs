using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using DaldaTra.VehiclesManagement.VehicleRoutes;

namespace BrariZa.VehiclesManagement.VehicleRoutes
{
    /// <summary>
    /// Delegate for VehicleBreached event
    /// </summary>
    public delegate void dlg_VehicleRouteBreached(bool breached, long VehicleID, string RouteID);

    /// <summary>
    /// Delegate for acting on the propagated exception from core functions to gui
    /// </summary>
    public delegate void dlg_Exception(string message, Exception ex);

    /// <summary>
    /// AddVehicleRoute function delegate
    /// </summary>
    public delegate bool dlg_AddVehicleRoute(long VehicleID, string RouteID, int RouteNumber, bool AutoKillBreach, string Comments, string AppliedBy);

    /// <summary>
    /// UpdateVehicleRoute function delegate
    /// </summary>
    public delegate bool dlg_UpdateVehicleRoute(string NewRouteID, int RouteNumber, bool AutoKillBreach, string Comments, string AppliedBy, long VehicleID, string RouteID, string TStamp);

    /// <summary>
    /// DeleteVehicleRoute function delegate
    /// </summary>
    public delegate bool dlg_DeleteVehicleRoute(long VehicleID, string RouteID, string TStamp, string DeletedBy);

    /// <summary>
    /// GetVehicleRoute function delegate
    /// </summary>
    public delegate VehicleRoute dlg_GetVehicleRoute(long vehicleID, string routeID);

    /// <summary>
    /// GetVehicleRoutes function delegate
    /// </summary>
    public delegate VehicleRoute[] dlg_GetVehicleRoutes(long VehicleID);

    /// <summary>
    /// GetVehicleLineRoute function delegate
    /// </summary>
    public delegate VehicleLineRoute[] dlg_GetVehicleLineRoute(long VehicleID);

    /// <summary>
    /// GetBreachedRoutes function delegate
    /// </summary>
    public delegate VehicleLineRoute[] dlg_GetBreachedRoutes(bool inside);

}
