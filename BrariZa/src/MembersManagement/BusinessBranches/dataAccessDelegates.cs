/*
 * Delegate signatures for business branches: define, delete, fetch as a table or ArrayList, save a
 * data set, and update.
 */
namespace BrariZa.MembersManagement.BusinessBranches {
    public delegate bool dlg_DefineNewBranch(string BranchID, string Name, string Description);
    public delegate bool dlg_DeleteBranch(string BranchID, string TStamp);
    public delegate DsBusinessBranches.BusinessBranchesDataTable dlg_GetBusinessBranches();
    public delegate int dlg_SaveBusinessBranches(DsBusinessBranches ds);
    /// <summary>
    /// BranchID comes after name and description and before TStamp.
    /// </summary>
    public delegate bool dlg_UpdateBranch(string Name, string Description, string BranchID, string TStamp);
    public delegate System.Collections.ArrayList dlg_GetBusinessBranchesList(bool includeSelectItem);
}
