/*
 * Declares the WCF contract that lists groups for a MemberID, along with a select item's ID and
 * display value. It comes synchronously and as a Begin/End pair whose interface also inherits
 * ICommunicationObject.
 */
namespace DaldaTra.MembersManagement {
    using System.ServiceModel;
    
    [ServiceContractAttribute()]
    public interface IMemberGroups {
        
        [OperationContractAttribute()]
        ClsListObject[] GetGroupsListByMember(string MemberID, string selectItemID, string selectItemDisplayValue);
    }
    
    [ServiceContractAttribute(Name="IMemberGroups")]
    public interface IMemberGroupsAsync : System.ServiceModel.ICommunicationObject {
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetGroupsListByMember(string MemberID, string selectItemID, string selectItemDisplayValue, System.AsyncCallback cb, object state);
        ClsListObject[] EndGetGroupsListByMember(System.IAsyncResult iResult);
    }
}
