/*
 * Declares a plain, non-WCF interface that gives a member's roles as list objects or as strings.
 */
namespace DaldaTra.MembersManagement {
    
    public interface IMemberRoles {

        ClsListObject[] xAsyncGetRolesListByMember(string MemberID, string selectItemID, string selectItemDisplayValue);
        
        string[] GetRolesOfMember(string MemberID);
    }
}
