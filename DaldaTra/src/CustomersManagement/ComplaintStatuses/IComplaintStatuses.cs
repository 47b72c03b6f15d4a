using System;
using System.ServiceModel;

namespace DaldaTra.CustomersManagement.ComplaintStatuses
{
    #region Sync
    /// <summary>
    /// Blocking form of the contract. It must keep the same contract name and operations as
    /// IComplaintStatusesAsync, because both bind to one endpoint.
    /// </summary>
    [ServiceContract]
    public interface IComplaintStatuses
    {
        /// <summary>
        /// Gets a list of complaint statuses
        /// </summary>
        /// <param name="includeSelectItem">Should this list include a "Please Select.." item?</param>
        /// <returns>Array of ClsListObject</returns>
        [OperationContract]
        ClsListObject[] GetComplaintStatusesList(Boolean includeSelectItem);
    }
    #endregion

    #region Async
    /// <summary>
    /// Name is set so this begin/end pair maps onto the same "IComplaintStatuses" contract as the
    /// blocking form. Renaming either one breaks that match.
    /// </summary>
    [ServiceContract(Name = "IComplaintStatuses")]
    public interface IComplaintStatusesAsync : ICommunicationObject
    {
        /// <summary>
        /// AsyncPattern pairs this Begin method with EndGetComplaintStatusesList. The End method
        /// carries no OperationContract of its own.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetComplaintStatusesList(Boolean includeSelectItem, AsyncCallback cb, Object state);
        ClsListObject[] EndGetComplaintStatusesList(IAsyncResult iResult);
    }
    #endregion
}
