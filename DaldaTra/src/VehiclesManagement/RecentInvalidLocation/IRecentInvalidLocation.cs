/*
 * Pairs a synchronous WCF call returning one RecentInvalidLocation for a VehicleID with a
 * Begin/End async contract under the same name. The async interface extends ICommunicationObject,
 * so the proxy can be opened, closed or aborted through it.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using DaldaTra;

namespace DaldaTra.VehiclesManagement.RecentInvalidLocation
{
    #region Service Contract
    /// <summary>
    /// Synchonous Contract Definition
    /// </summary>
    [ServiceContract]
    public interface IRecentInvalidLocation
    {
        [OperationContract]
        RecentInvalidLocation GetRecentInvalidLocation(long VehicleID);
    }

    /// <summary>
    /// Contract interface definition
    /// </summary>
    [ServiceContract(Name = "IRecentInvalidLocation")]
    public interface IRecentInvalidLocationAsync : ICommunicationObject
    {
        /// <summary>
        /// EndGetRecentInvalidLocation must receive the IAsyncResult returned here to get the
        /// location.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetRecentInvalidLocation(long VehicleID, AsyncCallback cb, object state);
        RecentInvalidLocation EndGetRecentInvalidLocation(IAsyncResult iResult);
    }
    #endregion
}
