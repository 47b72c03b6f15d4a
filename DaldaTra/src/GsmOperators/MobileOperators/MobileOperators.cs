/*
 * Declares the WCF contract that lists mobile operators, with includeSelectItem as its only
 * argument. It comes in a synchronous form and a Begin/End asynchronous form that maps to the same
 * contract name.
 */
namespace DaldaTra.GsmOperators.MobileOperators {
    using System.ServiceModel;
    
    [ServiceContractAttribute()]
    public interface IMobileOperators {
        
        [OperationContractAttribute()]
        ClsListObject[] GetMobileOperatorsList(bool includeSelectItem);
    }
    
    [ServiceContractAttribute(Name="IMobileOperators")]
    public interface IMobileOperatorsAsync {
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetMobileOperatorsList(bool includeSelectItem, System.AsyncCallback cb, object state);
        ClsListObject[] EndGetMobileOperatorsList(System.IAsyncResult iResult);
    }
}
