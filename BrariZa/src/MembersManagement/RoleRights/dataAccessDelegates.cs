/*
 * Delegate signatures for the link between roles and rights: list either side, build reports,
 * grant, revoke, save a data set, and list rights as list objects or strings.
 */
namespace BrariZa.MembersManagement.RoleRights {
    public delegate DsRoleRights.RoleRightsDataTable dlg_GetAllRoleAndRights();
    public delegate DsRoleRightsReport.RoleRightsDataTable dlg_GetAllRolesAndRightsReport();
    public delegate DsRoleRights.RoleRightsDataTable dlg_GetRightsByRole(string roleID);
    public delegate DsRoleRightsReport.RoleRightsDataTable dlg_GetRoleRightsReport(string roleID);
    public delegate DsRoleRights.RoleRightsDataTable dlg_GetRolesByRight(string rightID);
    public delegate bool dlg_GrantRightToRole(string roleID, string rightID, string grantedBy);
    /// <summary>
    /// Revoking takes a TStamp; granting takes who granted the right instead.
    /// </summary>
    public delegate bool dlg_RevokeRigthFromRole(string roleID, string rightID, string TStamp);
    public delegate int dlg_SaveRoleRights(DsRoleRights ds);
    public delegate DaldaTra.ClsListObject[] dlg_GetRightsListByRole(string RoleID, string selectItemID, string selectItemDisplayValue);
    /// <summary>
    /// Takes an array of roles and returns one string array of rights.
    /// </summary>
    public delegate string[] dlg_GetRightsOfRole(string[] Roles);
}
