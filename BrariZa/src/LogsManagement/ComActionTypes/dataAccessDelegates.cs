/*
 * Delegate signatures for communication action types: add, delete, fetch as a table, save a data
 * set, update, and fetch as list objects.
 */
namespace BrariZa.LogsManagement.ComActionTypes {
    public delegate bool dlg_AddComActionType(string comActionTypeID, string title, string comments);
    public delegate bool dlg_DelComActionType(string comActionTypeID, string TStamp);
    public delegate DsComActionTypes.ComActionTypesDataTable dlg_GetComActionTypes();
    public delegate int dlg_SaveComActionTypes(DsComActionTypes ds);
    /// <summary>
    /// The ID comes after title and comments and before TStamp, unlike add, which takes it first.
    /// </summary>
    public delegate bool dlg_UpdateComActionType(string title, string comments, string comActionTypeID, string TStamp);
}

namespace DaldaTra.LogsManagement
{
    /// <summary>
    /// Declared in another namespace from its neighbours, so callers need that namespace to reach
    /// it.
    /// </summary>
    public delegate DaldaTra.ClsListObject[] dlg_GetComActionTypeList(string firstItemKeyValue, string firstItemDisplayValue);
}
