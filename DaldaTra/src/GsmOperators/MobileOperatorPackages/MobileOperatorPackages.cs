/*
 * Declares the WCF contract that returns a list for a given operatorID and includeSelectItem flag,
 * both synchronously and as a Begin/End pair. The method name is the same as in the
 * MobileOperators contract, but this version takes the extra operatorID argument first.
 */
namespace DaldaTra.GsmOperators.MobileOperatorPackages {
    using System.ServiceModel;
    
    [ServiceContractAttribute()]
    public interface IMobileOperatorPackages {
        
        [OperationContractAttribute()]
        ClsListObject[] GetMobileOperatorsList(string operatorID, bool includeSelectItem);
    }
    
    [ServiceContractAttribute(Name="IMobileOperatorPackages")]
    public interface IMobileOperatorPackagesAsync {
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetMobileOperatorsList(string operatorID, bool includeSelectItem, System.AsyncCallback cb, object state);
        ClsListObject[] EndGetMobileOperatorsList(System.IAsyncResult iResult);
    }
}
