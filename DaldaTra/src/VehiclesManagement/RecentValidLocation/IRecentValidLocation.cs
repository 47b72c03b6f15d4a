/*
 * Pairs a synchronous WCF call returning one RecentValidLocation for a VehicleID with a Begin/End
 * async contract under the same name. The async interface extends ICommunicationObject, so the
 * same reference can open, close or abort the channel.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using DaldaTra;

namespace DaldaTra.VehiclesManagement.RecentValidLocation
{
    #region Service Contract

    /// <summary>
    /// Synchonous Contract Definition 
    /// </summary>
    [ServiceContract]
    public interface IRecentValidLocation
    {
        [OperationContract]
        RecentValidLocation GetRecentValidLocation(long VehicleID);
    }


    /// <summary>
    /// Contract interface definition
    /// </summary>
    [ServiceContract(Name = "IRecentValidLocation")]
    public interface IRecentValidLocationAsync : ICommunicationObject
    {
        /// <summary>
        /// EndGetRecentValidLocation must receive the IAsyncResult returned here to get the
        /// location.
        /// </summary>
        [OperationContract(AsyncPattern=true)]
        IAsyncResult BeginGetRecentValidLocation(long VehicleID, AsyncCallback cb, object state);
        RecentValidLocation EndGetRecentValidLocation(IAsyncResult iResult);
    }
    #endregion
}
