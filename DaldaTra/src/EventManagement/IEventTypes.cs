using System;
using System.ServiceModel;

namespace DaldaTra.EventManagement
{
    #region Sync
    /// <summary>
    /// Blocking form. Its name must match the Name on IEventTypesAsync.
    /// </summary>
    [ServiceContract]
    public interface IEventTypes
    {
        /// <summary>
        /// Gets a list of event types
        /// </summary>
        /// <param name="includeSelectItem">Should this list include a "Please Select.." item?</param>
        /// <returns>Array of ClsListObject</returns>
        [OperationContract]
        ClsListObject[] GetEventTypesList(Boolean includeSelectItem);
    }
    #endregion

    #region Async
    /// <summary>
    /// Name binds this to "IEventTypes".
    /// </summary>
    [ServiceContract(Name = "IEventTypes")]
    public interface IEventTypesAsync
    {
        /// <summary>
        /// Pairs with EndGetEventTypesList.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetEventTypesList(Boolean includeSelectItem, AsyncCallback cb, Object state);
        ClsListObject[] EndGetEventTypesList(IAsyncResult iResult);
    }
    #endregion
}
