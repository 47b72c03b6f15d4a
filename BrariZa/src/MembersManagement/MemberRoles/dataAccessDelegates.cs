/*
 * Delegate signatures for linking members with roles: attach, detach, list either side, build
 * reports, save a data set, and list a member's roles as list objects or strings.
 */
namespace BrariZa.MembersManagement.MemberRoles {
    public delegate bool dlg_AttachRoleToMember(string MemberID, string RoleID, string RoledBy);
    /// <summary>
    /// Detaching takes a TStamp; attaching takes who assigned the role instead.
    /// </summary>
    public delegate bool dlg_DetachRoleFromMember(string MemberID, string RoleID, string TStamp);
    public delegate DsMemberRoles.MemberRolesDataTable dlg_GetAllMemberRoles();
    public delegate DsMemberRolesReport.MemberRolesDataTable dlg_GetAllMembersAndRolesReport();
    public delegate DsMemberRolesReport.MemberRolesDataTable dlg_GetMemberRolesReport(string memberID);
    public delegate DsMemberRoles.MemberRolesDataTable dlg_GetMembersByRole(string RoleID);
    public delegate DsMemberRoles.MemberRolesDataTable dlg_GetRolesByMember(string MemberID);
    public delegate int dlg_SaveMemberRoles(DsMemberRoles ds);
    public delegate DaldaTra.ClsListObject[] dlg_GetRolesListByMember(string MemberID, string selectItemID, string selectItemDisplayValue);
    /// <summary>
    /// Returns a plain string array rather than a table.
    /// </summary>
    public delegate string[] dlg_GetRolesOfMember(string MemberID);
}
