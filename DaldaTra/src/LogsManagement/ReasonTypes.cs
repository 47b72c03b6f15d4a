/*
 * Declares the WCF contract that returns the reason types list, taking a key value and a display
 * value for the first item. It comes synchronously and as a Begin/End pair sharing the
 * IReasonTypes name.
 */
namespace DaldaTra.LogsManagement {
    using System.ServiceModel;
    
    [ServiceContractAttribute()]
    public interface IReasonTypes {
        
        [OperationContractAttribute()]
        ClsListObject[] GetReasonTypesList(string firstItemKeyValue, string firstItemDisplayValue);
    }
    
    [ServiceContractAttribute(Name="IReasonTypes")]
    public interface IReasonTypesAsync {
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetReasonTypesList(string firstItemKeyValue, string firstItemDisplayValue, System.AsyncCallback cb, object state);
        
        ClsListObject[] EndGetReasonTypesList(System.IAsyncResult iResult);
    }
}
