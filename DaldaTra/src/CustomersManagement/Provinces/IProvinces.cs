using System;
using System.ServiceModel;

namespace DaldaTra.CustomersManagement.Provinces
{
    #region Sync
    /// <summary>
    /// Blocking form. The operation keeps the spelling GetProvicesByCountry, and the Begin/End
    /// names must keep it too.
    /// </summary>
    [ServiceContract]
    public interface IProvinces
    {
        /// <summary>
        /// Gets a list of Provines
        /// </summary>
        /// <param name="includeSelectItem">Should this list include a "Please Select.." item?</param>
        /// <returns>Array of ClsListObject</returns>
        [OperationContract]
        ClsListObject[] GetProvicesByCountry(string CountryCode, Boolean includeSelectItem);
    }
    #endregion

    #region Async
    /// <summary>
    /// Name binds this to "IProvinces". Renaming the operation on only one side would break the
    /// pairing.
    /// </summary>
    [ServiceContract(Name = "IProvinces")]
    public interface IProvincesAsync
    {
        /// <summary>
        /// Begin method for GetProvicesByCountry. Its spelling has to match the End method and the
        /// blocking form.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetProvicesByCountry(string CountryCode, Boolean includeSelectItem, AsyncCallback cb, Object stateObject);
        ClsListObject[] EndGetProvicesByCountry(IAsyncResult iResult);
    }
    #endregion
}
