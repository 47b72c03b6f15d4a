/*
 * Synchronous contract returning city lists as ClsListObject items, narrowed by country alone, by
 * district, province and country, or not at all. Every call takes the includeSelectItem flag.
 */
namespace DaldaTra.CustomersManagement.Cities {
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ICities {
        
        [System.ServiceModel.OperationContractAttribute()]
        ClsListObject[] GetCitiesListByCountry(string CountryID, bool includeSelectItem);
        
        [System.ServiceModel.OperationContractAttribute()]
        ClsListObject[] GetCitiesList(string DistrictID, string ProvinceID, string CountryID, bool includeSelectItem);
        
        /// <summary>
        /// Cities of every country, for the booking forms' station lists.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        ClsListObject[] GetAllCitiesList(bool includeSelectItem);
    }
}
