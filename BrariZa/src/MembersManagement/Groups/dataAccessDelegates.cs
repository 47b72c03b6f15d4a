/*
 * Delegate signatures for groups: add, delete, fetch all or those available to a web ID, fetch as
 * a list, save, and update.
 */
namespace BrariZa.MembersManagement.Groups {
    public delegate bool dlg_AddGroup(string GroupID, string Name, string Description, string Contact1, string Contact2, string CellNo, string CreatedBy);
    /// <summary>
    /// DeletedBy comes first, before the group key.
    /// </summary>
    public delegate bool dlg_DeleteGroup(string DeletedBy, string GroupID, string TStamp);
    public delegate DsGroups.GroupsDataTable dlg_GetAvailableWebGroups(string webID);
    public delegate DsGroups.GroupsDataTable dlg_GetGroups();
    public delegate System.Collections.ArrayList dlg_GetGroupsList(bool includeSelectItem);
    public delegate int dlg_SaveGroups(DsGroups ds);
    /// <summary>
    /// Returns long rather than the bool the other update signatures return.
    /// </summary>
    public delegate long dlg_UpdateGroup(string Name, string Description, string Contact1, string Contact2, string CellNo, string ModifiedBy, string GroupID, string TStamp);
}
