using System;
using System.ServiceModel;

namespace DaldaTra.CustomersManagement.Countries
{
    #region Sync
    /// <summary>
    /// Blocking form of the countries lookup. It shares its contract name with ICountriesAsync.
    /// </summary>
    [ServiceContract]
    public interface ICountries
    {
        /// <summary>
        /// Gets a list of countries
        /// </summary>
        /// <param name="includeSelectItem">Should this list include a "Please Select.." item?</param>
        /// <returns>Array of ClsListObject</returns>
        [OperationContract]
        ClsListObject[] GetCountriesList(Boolean includeSelectItem);
    }
    #endregion

    #region Async
    /// <summary>
    /// Name ties this begin/end form to the "ICountries" contract. Without it the contract would be
    /// exposed as "ICountriesAsync".
    /// </summary>
    [ServiceContract(Name = "ICountries")]
    public interface ICountriesAsync
    {
        /// <summary>
        /// The End method is matched by name to this Begin method and has no attribute of its own.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetCountriesList(Boolean includeSelectItem, AsyncCallback cb, Object state);
        ClsListObject[] EndGetCountriesList(IAsyncResult iResult);
    }
    #endregion
}
