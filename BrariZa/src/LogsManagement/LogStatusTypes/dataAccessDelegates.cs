/*
 * Delegate signatures for log status types: add, delete, fetch as a table or list, save a data
 * set, and update.
 */
namespace BrariZa.LogsManagement.LogStatusTypes {
    public delegate bool dlg_AddLogStatusType(string LogStatusTypeID, string title, string comments);
    public delegate bool dlg_DelLogStatusType(string LogStatusTypeID, string TStamp);
    public delegate DsLogStatusTypes.LogStatusTypesDataTable dlg_GetLogStatusTypes();
    public delegate int dlg_SaveLogStatusTypes(DsLogStatusTypes ds);
    /// <summary>
    /// The ID moves from first in add to just before TStamp here.
    /// </summary>
    public delegate bool dlg_UpdateLogStatusType(string title, string comments, string LogStatusTypeID, string TStamp);
    public delegate DaldaTra.ClsListObject[] dlg_GetLogStatusTypeList(string firstItemKeyValue, string firstItemDisplayValue);
}
