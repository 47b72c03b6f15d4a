/*
 * Pairs a synchronous WCF call returning one RecentGPRSLocation for a VehicleID with a Begin/End
 * async contract under the same name. The async interface extends ICommunicationObject, so the
 * same reference can open, close or abort the channel.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using DaldaTra;

namespace DaldaTra.VehiclesManagement.RecentGPRSLocation
{
    #region Service Contract

    /// <summary>
    /// Synchonous Contrac Definition 
    /// </summary>
    [ServiceContract]
    public interface IRecentGPRSLocation
    {
        [OperationContract]
        RecentGPRSLocation GetRecentGPRSLocation(long VehicleID);
    }

   
    /// <summary>
    /// Contract interface definition
    /// </summary>
    [ServiceContract(Name = "IRecentGPRSLocation")]
    public interface IRecentGPRSLocationAsync : ICommunicationObject
    {        
        /// <summary>
        /// EndGetRecentGPRSLocation must receive the IAsyncResult returned here to get the
        /// location.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetRecentGPRSLocation(long VehicleID, AsyncCallback cb, object state);
        RecentGPRSLocation EndGetRecentGPRSLocation(IAsyncResult iResult);
    }
    #endregion
}
