/*
 * Delegate signatures for command types: define, delete, fetch as a table or ArrayList, list a
 * vehicle's tracker commands, save a data set, and update.
 */
using DaldaTra;
using System.Collections;

namespace BrariZa.VehiclesManagement.Devices.CommandTypes {
    /// <summary>
    /// The bool marks a command as configurational; update takes it again before the ID.
    /// </summary>
    public delegate bool dlg_DefineNewCommandType(string CommandID, string title, string comments, bool configurationalCommand);
    public delegate bool dlg_DeleteCommandType(string CommandID, string TStamp);
    public delegate DsCommandTypes.CommandTypesDataTable dlg_GetCommandTypes();
    public delegate ArrayList dlg_GetCommandTypesList(bool includeSelectItem);
    /// <summary>
    /// Takes a vehicle ID and two flags, a technician flag and a select-item flag.
    /// </summary>
    public delegate ClsListObject[] dlg_GetTrackerCommands(long vehicleID, bool isTechnitian, bool includeSelectItem);
    public delegate int dlg_SaveCommandTypes(DsCommandTypes ds);
    public delegate bool dlg_UpdateCommandType(string title, string comments, bool configurationalCommand, string CommandID, string TStamp);
}
