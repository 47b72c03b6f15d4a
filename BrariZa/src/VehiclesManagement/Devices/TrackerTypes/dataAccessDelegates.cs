/*
 * Delegate signatures for tracker types: define, delete, fetch as a table or list objects, save a
 * data set, and update.
 */
using DaldaTra;

namespace BrariZa.VehiclesManagement.Devices.TrackerTypes {
    /// <summary>
    /// tagDigits is a byte, so its value lies between 0 and 255.
    /// </summary>
    public delegate bool dlg_DefineNewTrackerType(string TrackerID, string title, byte tagDigits, string comments);
    public delegate bool dlg_DeleteTrackerType(string TrackerID, string TStamp);
    public delegate DsTrackerTypes.TrackerTypesDataTable dlg_GetTrackerTypes();
    public delegate ClsListObject[] dlg_GetTrackerTypesList(bool includeSelectItem);
    public delegate int dlg_SaveTrackerTypes(DsTrackerTypes ds);
    /// <summary>
    /// TrackerID moves from first in define to just before TStamp here.
    /// </summary>
    public delegate bool dlg_UpdateTrackerType(string title, byte tagDigits, string comments, string TrackerID, string TStamp);
}
