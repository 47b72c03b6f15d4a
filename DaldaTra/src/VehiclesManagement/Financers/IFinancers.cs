/*
 * Pairs a synchronous WCF contract for the financers list with a Begin/End async contract
 * published under the same name "IFinancers", so either shape reaches one service.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using DaldaTra;

namespace DaldaTra.VehiclesManagement.Financers
{
    #region Service Contract
    /// <summary>
    /// Synchronous Contract Definition
    /// </summary>
    [ServiceContract]
    public interface IFinancers
    {
        [OperationContract]
        ClsListObject[] GetFinancersList(bool includeSelectItem);
    }

    /// <summary>
    /// Asynchronous Contract Definition
    /// </summary>
    [ServiceContract(Name = "IFinancers")]
    public interface IFinancersAsync
    {
        /// <summary>
        /// Same includeSelectItem argument as the sync call, followed by callback and state.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetFinancersList(bool includeSelectItem, AsyncCallback cb, object state);
        ClsListObject[] EndGetFinancersList(IAsyncResult iResult);
    }
    #endregion
}
