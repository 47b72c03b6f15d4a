/*
 * Delegate signatures for roles: define, delete, fetch as a table or ArrayList, save a data set,
 * and update.
 */
namespace BrariZa.MembersManagement.Roles {
    public delegate bool dlg_DefineNewRole(string RoleID, string title, string comments);
    public delegate bool dlg_DeleteRole(string RoleID, string TStamp);
    public delegate DsRoles.RolesDataTable dlg_GetRoles();
    public delegate System.Collections.ArrayList dlg_GetRolesList(bool includeSelectItem);
    public delegate int dlg_SaveRoles(DsRoles ds);
    /// <summary>
    /// RoleID follows title and comments and precedes TStamp.
    /// </summary>
    public delegate bool dlg_UpdateRole(string title, string comments, string RoleID, string TStamp);
}
