/*
 * Delegate signatures for log category types: add, delete, fetch as a table or list, save a data
 * set, and update.
 */
namespace BrariZa.LogsManagement.LogCategoryType {
    public delegate bool dlg_AddLogCategoryType(string CategoryTypeID, string title, string comments);
    public delegate bool dlg_DelLogCategoryType(string CategoryTypeID, string TStamp);
    public delegate DsLogCategoryType.LogCategoryTypeDataTable dlg_GetLogCategoryTypes();
    public delegate int dlg_SaveLogCategoryTypes(DsLogCategoryType ds);
    /// <summary>
    /// CategoryTypeID follows title and comments and precedes TStamp, unlike add, which takes it
    /// first.
    /// </summary>
    public delegate bool dlg_UpdateLogCategoryType(string title, string comments, string CategoryTypeID, string TStamp);
    public delegate DaldaTra.ClsListObject[] dlg_GetLogCategoryTypeList(string firstItemKeyValue, string firstItemDisplayValue);
}
