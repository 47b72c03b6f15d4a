/*
 * Delegate signatures for colors: define, delete, fetch as a table or list objects, save a data
 * set, and update.
 */
using DaldaTra;

namespace BrariZa.VehiclesManagement.Colors {
    public delegate bool dlg_DefineNewColor(string ColorID, string Name);
    public delegate bool dlg_DeleteColor(string ColorID, string TStamp);
    public delegate DsColors.ColorsDataTable dlg_GetColors();
    public delegate ClsListObject[] dlg_GetColorsList(bool includeSelectItem);
    public delegate int dlg_SaveColors(DsColors ds);
    /// <summary>
    /// ColorID follows the name and precedes TStamp.
    /// </summary>
    public delegate bool dlg_UpdateColor(string Name, string ColorID, string TStamp);
}
