/*
 * Delegate signatures for the commands each tracker type supports: add, delete, update syntax,
 * fetch by tracker or command, fetch syntax by tracker or vehicle, list, save, and report.
 */
using System;

namespace BrariZa.VehiclesManagement.Devices.TrackerCommands {
    public delegate bool dlg_AddTrackerCommand(string TrackerID, string CommandID, string Syntax);
    public delegate bool dlg_DeleteTrackerCommand(string TrackerID, string CommandID, string TStamp);
    /// <summary>
    /// Returns a tracker commands table and takes nothing; it is a separate type from the
    /// same-named delegate in the role rights namespace, which returns a different table.
    /// </summary>
    public delegate DsTrackerCommands.TrackerCommandsDataTable dlg_GetAllRolesAndRightsReport();
    public delegate DsTrackerCommands.TrackerCommandsDataTable dlg_GetAllTrackerCommands();
    public delegate DsTrackerCommands.TrackerCommandsDataTable dlg_GetCommandsByTrackerID(string TrackerID);
    public delegate string dlg_GetSyntax(string TrackerID, string CommandID);
    /// <summary>
    /// Int64 is the same type as long used elsewhere.
    /// </summary>
    public delegate string dlg_GetSyntaxByVehicleID(Int64 VehicleID, string CommandID);
    public delegate DsTrackerCommands.TrackerCommandsDataTable dlg_GetTrackerCommandsReport(string TrackerID);
    public delegate DsTrackerCommands.TrackerCommandsDataTable dlg_GetTrackersByCommandID(string CommandID);
    public delegate int dlg_SaveTrackerCommands(DsTrackerCommands ds);
    /// <summary>
    /// Syntax comes first, then the two keys, then TStamp.
    /// </summary>
    public delegate bool dlg_UpdateTrackerCommand(string Syntax, string TrackerID, string CommandID, string TStamp);
    public delegate DaldaTra.ClsListObject[] dlg_GetCommandsListByTrackerID(string TrackerID, string selectItemID, string selectItemDisplayValue);
}
