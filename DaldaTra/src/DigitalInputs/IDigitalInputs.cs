using System;
using System.ServiceModel;

namespace DaldaTra.DigitalInputs
{
    #region Sync
    /// <summary>
    /// Lives in DaldaTra.DigitalInputs, not under CustomersManagement. Its operation is named only
    /// GetList.
    /// </summary>
    [ServiceContract]
    public interface IDigitalInputs
    {
        /// <summary>
        /// Gets a list of Digital Inputs.
        /// </summary>
        /// <param name="includeSelectItem">Should this list include a "Please Select.." item?</param>
        /// <returns>Array of ClsListObject</returns>
        [OperationContract]
        ClsListObject[] GetList(Boolean includeSelectItem);
    }
    #endregion

    #region Async
    /// <summary>
    /// Name binds this to "IDigitalInputs". The plain name GetList is also used by IDigitalOutputs,
    /// but in a separate contract.
    /// </summary>
    [ServiceContract(Name = "IDigitalInputs")]
    public interface IDigitalInputsAsync
    {
        /// <summary>
        /// Pairs with EndGetList.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetList(Boolean includeSelectItem, AsyncCallback cb, Object state);
        ClsListObject[] EndGetList(IAsyncResult iResult);
    }
    #endregion
}
