/*
 * Asynchronous client contract for the city lists, giving each ICities operation a Begin and an
 * End method. It extends ICommunicationObject so the channel can be opened and closed through it.
 */
namespace DaldaTra.CustomersManagement.Cities {
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="ICities")]
    public interface ICitiesAsync : System.ServiceModel.ICommunicationObject {
        
        /// <summary>
        /// The last Begin parameter is named stateObject here but plays the same role as state
        /// elsewhere: it returns to the callback as AsyncState.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetCitiesListByCountry(string CountryID, bool includeSelectItem, System.AsyncCallback cb, object stateObject);
        
        ClsListObject[] EndGetCitiesListByCountry(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetCitiesList(string DistrictID, string ProvinceID, string CountryID, bool includeSelectItem, System.AsyncCallback cb, object stateObject);
        
        ClsListObject[] EndGetCitiesList(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetAllCitiesList(bool includeSelectItem, System.AsyncCallback cb, object stateObject);
        
        ClsListObject[] EndGetAllCitiesList(System.IAsyncResult iResult);
    }
}
