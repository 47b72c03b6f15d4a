/*
 * Begin/End form of the business-type contract, named IBusinessTypes so WCF maps both contracts
 * onto the one GetBusinessTypeList operation.
 */
namespace DaldaTra.CustomersManagement.BusinessTypes {
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IBusinessTypes")]
    public interface IBusinessTypesIAsync {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetBusinessTypeList(bool includeSelectItem, System.AsyncCallback cb, object state);
        
        ClsListObject[] EndGetBusinessTypeList(System.IAsyncResult iResult);
    }
}
