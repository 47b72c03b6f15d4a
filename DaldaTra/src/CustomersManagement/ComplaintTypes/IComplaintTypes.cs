using System;
using System.ServiceModel;

namespace DaldaTra.CustomersManagement.ComplaintTypes
{
    #region Sync
    /// <summary>
    /// Blocking form. Its contract name has to stay equal to the Name given on
    /// IComplaintTypesAsync.
    /// </summary>
    [ServiceContract]
    public interface IComplaintTypes
    {
        /// <summary>
        /// Gets a list of complaint types
        /// </summary>
        /// <param name="includeSelectItem">Should this list include a "Please Select.." item?</param>
        /// <returns>Array of ClsListObject</returns>
        [OperationContract]
        ClsListObject[] GetComplaintTypesList(Boolean includeSelectItem);
    }
    #endregion

    #region Async
    /// <summary>
    /// The explicit Name makes WCF treat this as the same "IComplaintTypes" contract, so clients
    /// can call either form.
    /// </summary>
    [ServiceContract(Name = "IComplaintTypes")]
    public interface IComplaintTypesAsync : ICommunicationObject
    {
        /// <summary>
        /// Begin/End pair. WCF finds the End method by its name, so the two names must change
        /// together.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetComplaintTypesList(Boolean includeSelectItem, AsyncCallback cb, Object state);
        ClsListObject[] EndGetComplaintTypesList(IAsyncResult iResult);
    }
    #endregion
}
