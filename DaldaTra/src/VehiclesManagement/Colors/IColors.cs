/*
 * Pairs a synchronous WCF contract for the colors list with a Begin/End async contract published
 * under the same name "IColors", so either shape reaches one service.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using DaldaTra;

namespace DaldaTra.VehiclesManagement.Colors
{
    #region Service Contract
    /// <summary>
    /// Synchronous Contract Definition
    /// </summary>
    [ServiceContract]
    public interface IColors
    {
        [OperationContract]
        ClsListObject[] GetColorsList(bool includeSelectItem);
    }

    /// <summary>
    /// Asynchronous Contract Definition
    /// </summary>
    [ServiceContract(Name = "IColors")]
    public interface IColorsAsync
    {
        /// <summary>
        /// includeSelectItem comes first, then the callback and state.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetColorsList(bool includeSelectItem, AsyncCallback cb, object state);
        ClsListObject[] EndGetColorsList(IAsyncResult iResult);
    }
    #endregion
}
