/*
 * Delegate signatures for reason types: add, delete, fetch as a table or list, save a data set,
 * and update.
 */
namespace BrariZa.LogsManagement.ReasonTypes {
    public delegate bool dlg_AddReasonType(string ReasonTypeID, string title, string comments);
    public delegate bool dlg_DelReasonType(string ReasonTypeID, string TStamp);
    public delegate DsReasonTypes.ReasonTypesDataTable dlg_GetReasonTypes();
    public delegate int dlg_SaveReasonTypes(DsReasonTypes ds);
    /// <summary>
    /// ReasonTypeID moves from first in add to just before TStamp here.
    /// </summary>
    public delegate bool dlg_UpdateReasonType(string title, string comments, string ReasonTypeID, string TStamp);
    public delegate DaldaTra.ClsListObject[] dlg_GetReasonTypeList(string firstItemKeyValue, string firstItemDisplayValue);
}
