/*
 * Delegate signatures for SIM records: registering, updating, deleting, fetching one SIM or a
 * filtered table, and listing available SIMs as list objects.
 */
using DaldaTra;
using DaldaTra.GsmOperators;

namespace BrariZa.GsmOperators.Sims {
    public delegate bool dlg_DeleteSim(string SimNo, string TStamp, string DeletedBy);
    /// <summary>
    /// The last two strings give a first list item's key and display value; the vehicle variant
    /// below adds a vehicle ID in front of them.
    /// </summary>
    public delegate ClsListObject[] dlg_GetAllAvailableSims(string firstItemKeyValue, string firstItemDisplayValue);
    public delegate DsSims.SimsDataTable dlg_GetAllSims(string simNo, string operatorid, string packageid);
    public delegate ClsListObject[] dlg_GetAvailableSims(long vehicleID, string firstItemKeyValue, string firstItemDisplayValue);
    public delegate Sim dlg_GetSim(string simNo);
    public delegate bool dlg_RegisterSim(string SimNo, string OperatorAccountID, string OperatorID, string PackageID, string OperatorStatus, string RegisteredBy);
    /// <summary>
    /// The SIM is named by OldSimNo, after the operator fields and before TStamp and ModifiedBy.
    /// </summary>
    public delegate bool dlg_UpdateSim(
        string OperatorAccountID, string OperatorID, string PackageID, string OperatorStatus, 
        string OldSimNo, string TStamp, string ModifiedBy);
}
