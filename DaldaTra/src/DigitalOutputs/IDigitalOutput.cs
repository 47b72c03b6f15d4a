using System;
using System.ServiceModel;

namespace DaldaTra.DigitalOutputs
{
    #region Sync
    /// <summary>
    /// The file is IDigitalOutput.cs, but the contract is IDigitalOutputs. Its operation is named
    /// GetList, as in IDigitalInputs.
    /// </summary>
    [ServiceContract]
    public interface IDigitalOutputs
    {
        /// <summary>
        /// Gets a list of Digital Outputs.
        /// </summary>
        /// <param name="includeSelectItem">Should this list include a "Please Select.." item?</param>
        /// <returns>Array of ClsListObject</returns>
        [OperationContract]
        ClsListObject[] GetList(Boolean includeSelectItem);
    }
    #endregion

    #region Async
    /// <summary>
    /// Name binds this to "IDigitalOutputs".
    /// </summary>
    [ServiceContract(Name = "IDigitalOutputs")]
    public interface IDigitalOutputsAsync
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
