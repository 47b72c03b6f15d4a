/*
 * Delegate signatures for linking members with groups: attach, detach, list either side as typed
 * tables, build reports, save a data set, and list a member's groups as list objects or strings.
 */
namespace BrariZa.MembersManagement.MemberGroups {
    public delegate bool dlg_AttachGroupToMember(string MemberID, string GroupID, string GroupedBy);
    /// <summary>
    /// Detaching takes a TStamp; attaching takes who grouped the pair instead.
    /// </summary>
    public delegate bool dlg_DetachGroupFromMember(string MemberID, string GroupID, string TStamp);
    public delegate DsMemberGroups.MemberGroupsDataTable dlg_GetAllMemberGroups();
    public delegate DsMemberGroupsReport.MemberGroupsDataTable dlg_GetAllMembersAndGroupsReport();
    public delegate DsMemberGroups.MemberGroupsDataTable dlg_GetGroupsByMember(string MemberID);
    public delegate DsMemberGroupsReport.MemberGroupsDataTable dlg_GetMemberGroupsReport(string memberID);
    public delegate DsMemberGroups.MemberGroupsDataTable dlg_GetMembersByGroup(string GroupID);
    public delegate int dlg_SaveMemberGroups(DsMemberGroups ds);
    public delegate DaldaTra.ClsListObject[] dlg_GetGroupsListByMember(string MemberID, string selectItemID, string selectItemDisplayValue);
    /// <summary>
    /// Returns a plain string array rather than a table.
    /// </summary>
    public delegate string[] dlg_GetGroupsOfMember(string MemberID);
}
