/*
 * Declares the WCF contract that returns the log status types list, given a key value and a
 * display value for the first item. It comes synchronously and as a Begin/End pair sharing the
 * ILogStatusTypes name.
 */
namespace DaldaTra.LogsManagement {
    using System.ServiceModel;
    
    [ServiceContractAttribute()]
    public interface ILogStatusTypes {
        
        [OperationContractAttribute()]
        ClsListObject[] GetLogStatusTypesList(string firstItemKeyValue, string firstItemDisplayValue);
    }
    
    [ServiceContractAttribute(Name="ILogStatusTypes")]
    public interface ILogStatusTypesAsync {

        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetLogStatusTypesList(string firstItemKeyValue, string firstItemDisplayValue, System.AsyncCallback cb, object state);
        ClsListObject[] EndGetLogStatusTypesList(System.IAsyncResult iResult);
    }
}
