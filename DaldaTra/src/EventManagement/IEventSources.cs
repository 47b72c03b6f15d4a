using System;
using System.ServiceModel;

namespace DaldaTra.EventManagement
{
    #region Sync
    /// <summary>
    /// Blocking form. Its name must match the Name on IEventSourcesAsync.
    /// </summary>
    [ServiceContract]
    public interface IEventSources
    {
        /// <summary>
        /// Gets a list of event sources
        /// </summary>
        /// <param name="includeSelectItem">Should this list include a "Please Select.." item?</param>
        /// <returns>Array of ClsListObject</returns>
        [OperationContract]
        ClsListObject[] GetEventSourcesList(Boolean includeSelectItem);
    }
    #endregion

    #region Async
    /// <summary>
    /// Name binds this to "IEventSources".
    /// </summary>
    [ServiceContract(Name = "IEventSources")]
    public interface IEventSourcesAsync
    {
        /// <summary>
        /// Pairs with EndGetEventSourcesList.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetEventSourcesList(Boolean includeSelectItem, AsyncCallback cb, Object state);
        ClsListObject[] EndGetEventSourcesList(IAsyncResult iResult);
    }
    #endregion
}
