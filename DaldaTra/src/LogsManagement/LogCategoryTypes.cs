/*
 * Declares the WCF contract that returns the log category types list, given a first item's key
 * value and display value. It is exposed synchronously and as a Begin/End pair under the
 * ILogCategoryTypes name.
 */
namespace DaldaTra.LogsManagement {
    using System.ServiceModel;
    
    [ServiceContractAttribute()]
    public interface ILogCategoryTypes {
        
        [OperationContractAttribute()]
        ClsListObject[] GetLogCategoryTypesList(string firstItemKeyValue, string firstItemDisplayValue);
    }
    
    [ServiceContractAttribute(Name="ILogCategoryTypes")]
    public interface ILogCategoryTypesAsync {
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetLogCategoryTypesList(string firstItemKeyValue, string firstItemDisplayValue, System.AsyncCallback cb, object state);

        ClsListObject[] EndGetLogCategoryTypesList(System.IAsyncResult iResult);
    }
}
