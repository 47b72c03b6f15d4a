/*
 * Pairs a synchronous WCF contract for tracker command list items with a Begin/End async contract
 * published under the same name "ICommandTypes". The async shape keeps the same parameters.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using DaldaTra;

namespace DaldaTra.VehiclesManagement.Devices.CommandTypes
{
    #region Service Contract
    /// <summary>
    /// Synchronous Contract Definition
    /// </summary>
    [ServiceContract]
    public interface ICommandTypes
    {
        [OperationContract]
        ClsListObject[] GetTrackerCommands(long vehicleID, bool isTechnitian, bool includeSelectItem);
    }

    /// <summary>
    /// Asynchronous Contract Definition
    /// </summary>
    [ServiceContract(Name = "ICommandTypes")]
    public interface ICommandTypesAsync
    {
        /// <summary>
        /// Keeps vehicleID, isTechnitian and includeSelectItem in the sync order before cb and
        /// state; EndGetTrackerCommands needs the IAsyncResult from this call.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetTrackerCommands(long vehicleID, bool isTechnitian, bool includeSelectItem, AsyncCallback cb, object state);
        ClsListObject[] EndGetTrackerCommands(IAsyncResult iResult);
    }
    #endregion
}
