using System;
using System.ServiceModel;

namespace DaldaTra.CustomersManagement.Districts
{
    #region Sync
    /// <summary>
    /// Blocking form. The doc says ProvinceID is -1 to list all districts, which is why it is a
    /// string and not a number.
    /// </summary>
    [ServiceContract]
    public interface IDistricts
    {
        /// <summary>
        /// Gets a list of Districts
        /// </summary>
        /// <param name="ProvinceID">Selected ProvinceID, enter -1 get all Districts</param>
        /// <param name="includeSelectItem">Should this list include a "Please Select.." item?</param>
        /// <returns>Array of ClsListObject</returns>
        [OperationContract]
        ClsListObject[] GetDistricts(String ProvinceID, string CountryCode, Boolean includeSelectItem);
    }
    #endregion

    #region Async
    /// <summary>
    /// Name maps onto "IDistricts". Here the state argument is called stateObject, unlike the other
    /// contracts.
    /// </summary>
    [ServiceContract(Name = "IDistricts")]
    public interface IDistrictsAsync
    {
        /// <summary>
        /// Takes ProvinceID, CountryCode and includeSelectItem in the same order as GetDistricts.
        /// Pass -1 as ProvinceID for all districts.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetDistricts(String ProvinceID, string CountryCode, Boolean includeSelectItem, AsyncCallback cb, Object stateObject);
        ClsListObject[] EndGetDistricts(IAsyncResult iResult);
    }
    #endregion
}
