/*
 * Pairs a synchronous WCF contract for the tracker types list with a Begin/End async contract
 * published under the same name "ITrackerTypes", so either shape reaches one service.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using DaldaTra;

namespace DaldaTra.VehiclesManagement.Devices.TrackerTypes
{
    #region Service Contract
    /// <summary>
    /// Synchronous Contract Definition
    /// </summary>
    [ServiceContract]
    public interface ITrackerTypes
    {
        [OperationContract]
        ClsListObject[] GetTrackerTypesList(bool includeSelectItem);
    }

    /// <summary>
    /// Asynchronous Contract Definition
    /// </summary>
    [ServiceContract(Name = "ITrackerTypes")]
    public interface ITrackerTypesAsync
    {
        /// <summary>
        /// Same includeSelectItem argument as the sync call, followed by callback and state.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetTrackerTypesList(bool includeSelectItem, AsyncCallback cb, object state);
        ClsListObject[] EndGetTrackerTypesList(IAsyncResult iResult);
    }
    #endregion
}
