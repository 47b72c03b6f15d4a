/*
 * Delegate signatures for vehicle maintenance notes: logging, editing, deleting and fetching a
 * note, and fetching history for all, one branch or one vehicle within a time range.
 */
using System;
using DaldaTra.HistoryManagement;

namespace BrariZa.HistoryManagement.VehicleMaintenanceHistory {
    /// <summary>
    /// Notes here are keyed by a Guid UID rather than a string.
    /// </summary>
    public delegate bool dlg_DeleteMaintenanceNote(Guid UID, string TStamp);
    /// <summary>
    /// Editing passes a whole MaintenanceHistory object along with the UID and TStamp.
    /// </summary>
    public delegate bool dlg_EditMaintenanceNote(MaintenanceHistory historyNote, Guid UID, string TStamp);
    public delegate MaintenanceHistory[] dlg_GetBranchMaintenanceHistory(string branchID, DateTime startTime, DateTime endTime);
    public delegate MaintenanceHistory[] dlg_GetMaintenanceHistory(DateTime startTime, DateTime endTime);
    public delegate MaintenanceHistory dlg_GetMaintenanceNote(Guid UID);
    public delegate MaintenanceHistory[] dlg_GetVehicleMaintenanceHistory(long vehicleID, DateTime startTime, DateTime endTime);
    /// <summary>
    /// Odometer is long and WorkCost double; the old and new SIM numbers are plain strings.
    /// </summary>
    public delegate bool dlg_LogMaintenanceHistory(string BranchID, long VehicleID, string OldSimNo, string NewSimNo, string Mechanic, string CoordinatedBy, bool Indoor, string Location, long Odometer, string WorkPerformed, double WorkCost, string Note);
}
