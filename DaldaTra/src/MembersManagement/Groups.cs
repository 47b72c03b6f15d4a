/*
 * Declares the WCF contract for two group lists, one with no arguments and one for a given webID.
 * Each is exposed synchronously and as a Begin/End pair under the IGroups name.
 */
namespace DaldaTra.MembersManagement {
    using System.ServiceModel;
    
    [ServiceContractAttribute()]
    public interface IGroups {
        
        [OperationContractAttribute()]
        ClsListObject[] GetGroupsList();
        
        [OperationContractAttribute()]
        ClsListObject[] GetAvailableWebGroups(string webID);
    }
    
    [ServiceContractAttribute(Name="IGroups")]
    public interface IGroupsAsync {
        
        /// <summary>
        /// Takes only cb and state, because the synchronous call has no arguments.
        /// </summary>
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetGroupsList(System.AsyncCallback cb, object state);
        
        ClsListObject[] EndGetGroupsList(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetAvailableWebGroups(string webID, System.AsyncCallback cb, object state);
        
        ClsListObject[] EndGetAvailableWebGroups(System.IAsyncResult iResult);
    }
}
