/*
 * Declares the WCF contract that returns the com action types list, taking a key value and a
 * display value for the first item. It comes synchronously and as a Begin/End pair sharing the
 * IComActionTypes name.
 */
namespace DaldaTra.LogsManagement {
    using System.ServiceModel;
    
    [ServiceContractAttribute()]
    public interface IComActionTypes {
        
        [OperationContractAttribute()]
        ClsListObject[] GetComActionTypesList(string firstItemKeyValue, string firstItemDisplayValue);
    }
    
    [ServiceContractAttribute(Name="IComActionTypes")]
    public interface IComActionTypesAsync {
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetComActionTypesList(string firstItemKeyValue, string firstItemDisplayValue, System.AsyncCallback cb, object state);
        ClsListObject[] EndGetComActionTypesList(System.IAsyncResult iResult);
    }
}
