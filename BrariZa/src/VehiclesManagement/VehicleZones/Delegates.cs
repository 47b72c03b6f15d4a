using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using DaldaTra.VehiclesManagement.VehicleZones;

namespace BrariZa.VehiclesManagement.VehicleZones
{
    /// <summary>
    /// Delegate for VehicleBreached event
    /// </summary>
    public delegate void dlg_VehicleZoneBreached(bool breached, long VehicleID, string ZoneID);

    /// <summary>
    /// Delegate for acting on the propagated exception from core functions to gui
    /// </summary>
    public delegate void dlg_Exception(string message, Exception ex);

    /// <summary>
    /// AddVehicleZone function delegate
    /// </summary>
    public delegate bool dlg_AddVehicleZone(long VehicleID, string ZoneID, int ZoneNumber, bool AutoKillBreach, string Comments, string AppliedBy);

    /// <summary>
    /// UpdateVehicleZone function delegate
    /// </summary>
    public delegate bool dlg_UpdateVehicleZone(string NewZoneID, int ZoneNumber, bool AutoKillBreach, string Comments, string AppliedBy, long VehicleID, string ZoneID, string TStamp);

    /// <summary>
    /// DeleteVehicleZone function delegate
    /// </summary>
    public delegate bool dlg_DeleteVehicleZone(long VehicleID, string ZoneID, string TStamp, string DeletedBy);

    /// <summary>
    /// GetVehicleZones function delegate
    /// </summary>
    public delegate VehicleZone[] dlg_GetVehicleZones(long VehicleID);

    /// <summary>
    /// GetVehicleZone function delegate
    /// </summary>
    public delegate VehicleZone dlg_GetVehicleZone(long vehicleID, string zoneID);

    /// <summary>
    /// GetVehicleRadialZone function delegate
    /// </summary>
    public delegate VehicleRadialZone[] dlg_GetVehicleRadialZone(long VehicleID);

    /// <summary>
    /// GetBreachedZone function delegate
    /// </summary>
    public delegate string dlg_GetBreachedZone(long vehicleid, double px, double py);

    /// <summary>
    /// GetBreachedZones function delegate
    /// </summary>
    public delegate VehicleRadialZone[] dlg_GetBreachedZones(bool inside);
}
