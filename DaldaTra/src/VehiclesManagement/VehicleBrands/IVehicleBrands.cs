/*
 * Pairs a synchronous WCF contract for the brands list with a Begin/End async contract published
 * under the same name "IVehicleBrands", so either shape reaches one service.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using DaldaTra;

namespace DaldaTra.VehiclesManagement.VehicleBrands
{
    #region Service Contract
    /// <summary>
    /// Synchronous Contract Definition
    /// </summary>
    [ServiceContract]
    public interface IVehicleBrands
    {
        [OperationContract]
        ClsListObject[] GetBrandsList(bool includeSelectItem);
    }

    /// <summary>
    /// Asynchronous Contract Definition
    /// </summary>
    [ServiceContract(Name = "IVehicleBrands")]
    public interface IVehicleBrandsAsync
    {
        /// <summary>
        /// Same includeSelectItem argument as the sync call, followed by callback and state.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetBrandsList(bool includeSelectItem, AsyncCallback cb, object state);
        ClsListObject[] EndGetBrandsList(IAsyncResult iResult);
    }
    #endregion
}
