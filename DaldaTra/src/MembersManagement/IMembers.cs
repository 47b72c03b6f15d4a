/*
 * Declares a synchronous-only WCF contract that authenticates a member by ID and password and
 * returns a member's rights as strings.
 */
namespace DaldaTra.MembersManagement {
    using System.ServiceModel;

    [ServiceContractAttribute()]
    public interface IMembers {
        [OperationContractAttribute()]
        ClsMemberProfile AuthenticateMember(string memberID, string password);
        
        [OperationContractAttribute()]
        string[] GetMemberRights(string MemberID);
    }
}
