/*
 * Synchronous contract with one operation, which returns the business-type list as ClsListObject
 * items.
 */
namespace DaldaTra.CustomersManagement.BusinessTypes {
    [System.ServiceModel.ServiceContractAttribute()]
    public interface IBusinessTypes {
        
        [System.ServiceModel.OperationContractAttribute()]
        ClsListObject[] GetBusinessTypeList(bool includeSelectItem);
    }
}
