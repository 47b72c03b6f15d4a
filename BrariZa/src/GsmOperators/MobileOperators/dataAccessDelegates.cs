/*
 * Delegate signatures for the mobile operator records: define, delete, fetch as a table or as a
 * list, save a data set, and update.
 */
using System.Collections;

namespace BrariZa.GsmOperators.MobileOperators {
    public delegate bool dlg_DefineNewMobileOperator(string OperatorID, string AccountID, string Name, string Description);
    public delegate bool dlg_DeleteMobileOperator(string OperatorID, string TStamp);
    public delegate DsMobileOperators.MobileOperatorsDataTable dlg_GetMobileOperators();
    /// <summary>
    /// Returns a non-generic ArrayList, so callers cast each element themselves.
    /// </summary>
    public delegate ArrayList dlg_GetMobileOperatorsList(bool includeSelectItem);
    public delegate int dlg_SaveMobileOperators(DsMobileOperators ds);
    /// <summary>
    /// OperatorID sits after the editable fields and just before TStamp.
    /// </summary>
    public delegate bool dlg_UpdateMobileOperator(
        string AccountID, 
        string Name, 
        string Description, string OperatorID, 
        string TStamp);
}
