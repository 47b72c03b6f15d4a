/*
 * Pairs a synchronous WCF contract for the packages list with a Begin/End async contract published
 * under the same name "IPackages", so either shape reaches one service.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using DaldaTra;

namespace DaldaTra.VehiclesManagement.Packages
{
    #region Service Contract
    /// <summary>
    /// Synchonous Contract Definition
    /// </summary>
    [ServiceContract]
    public interface IPackages
    {
        [OperationContract]
        ClsListObject[] GetPackagesList(bool includeSelectItem);
    }

    /// <summary>
    /// Contract interface definition
    /// </summary>
    [ServiceContract(Name = "IPackages")]
    public interface IPackagesAsync
    {
        /// <summary>
        /// Same includeSelectItem argument as the sync call, followed by callback and state.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetPackagesList(bool includeSelectItem, AsyncCallback cb, object state);
        ClsListObject[] EndGetPackagesList(IAsyncResult iResult);
    }
    #endregion
}
