/*
 * Declares the WCF contract that lists business branches with an includeSelectItem flag. It comes
 * synchronously and as a Begin/End pair that shares the IBusinessBranches contract name.
 */
namespace DaldaTra.MembersManagement {
    using System.ServiceModel;

    [ServiceContractAttribute()]
    public interface IBusinessBranches {
        [OperationContractAttribute()]
        ClsListObject[] GetBusinessBranchesList(bool includeSelectItem);
    }
    [ServiceContractAttribute(Name="IBusinessBranches")]
    public interface IBusinessBranchesAsync {
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetBusinessBranchesList(bool includeSelectItem, System.AsyncCallback cb, object state);
        
        ClsListObject[] EndGetBusinessBranchesList(System.IAsyncResult iResult);
    }
}
