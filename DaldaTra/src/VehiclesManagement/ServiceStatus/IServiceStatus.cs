/*
 * Pairs a synchronous WCF contract for the service statuses list with a Begin/End async contract
 * published under the same name "IServiceStatus", so either shape reaches one service.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using DaldaTra;

namespace DaldaTra.VehiclesManagement.ServiceStatus
{
    #region Service Contract
    /// <summary>
    /// Synchonous Contract Definition
    /// </summary>
    [ServiceContract]
    public interface IServiceStatus
    {
        [OperationContract]
        ClsListObject[] GetServiceStatusesList(bool includeSelectItem);
    }

    /// <summary>
    /// Contract interface definition
    /// </summary>
    [ServiceContract(Name="IServiceStatus")]
    public interface IServiceStatusAsync
    {     
        /// <summary>
        /// Same includeSelectItem argument as the sync call, followed by callback and state.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetServiceStatusesList(bool includeSelectItem, AsyncCallback cb, object state);
        ClsListObject[] EndGetServiceStatusesList(IAsyncResult iResult);
    }
    #endregion
}
