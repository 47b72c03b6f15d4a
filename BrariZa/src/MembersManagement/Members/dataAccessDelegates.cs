/*
 * Delegate signatures for member accounts: create, delete, update, change status or password,
 * reset password, list accounts, read rights, and check credentials.
 */
namespace BrariZa.MembersManagement.Members {
    /// <summary>
    /// NewPassword comes before MemberID and OldPassword, so argument order must match exactly.
    /// </summary>
    public delegate bool dlg_ChangeMemberPassword(string NewPassword, string MemberID, string OldPassword, string TStamp);
    public delegate bool dlg_ChangeMemberStatus(bool Enable, string MemberID, string TStamp);
    public delegate bool dlg_CreateMemberAccount(string MemberID, string Password, string BranchID, string NIC, string Comments, string CreatedBy);
    public delegate bool dlg_DeleteMemberAccount(string MemberID, string TStamp);
    public delegate DsMembers.MembersDataTable dlg_GetBranchMemberAccounts(string branchID);
    public delegate DsMembers.MembersDataTable dlg_GetMemberAccounts();
    public delegate string[] dlg_GetMemberRights(string MemberID);
    public delegate bool dlg_ResetMemberPassword(string NewPassword, string MemberID, string TStamp);
    public delegate bool dlg_UpdateMemberAccount(string NIC, string BranchID, string Comments, string MemberID, string TStamp);
    /// <summary>
    /// Returns a profile object, while the verify signature below returns only a bool for the same
    /// two inputs.
    /// </summary>
    public delegate DaldaTra.ClsMemberProfile dlg_AuthenticateMember(string memberID, string password);
    public delegate bool dlg_VerifyMember(string memberID, string password);
}
