/*
 * Pairs a synchronous WCF call returning one RecentSMSLocation for a VehicleID with a Begin/End
 * async contract under the same name. The async interface extends ICommunicationObject, so the
 * channel is managed through the same reference.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace DaldaTra.VehiclesManagement.RecentSMSLocation
{
    #region Service Contract

    /// <summary>
    /// Synchonous Contrac Definition 
    /// </summary>
    [ServiceContract]
    public interface IRecentSMSLocation
    {
        [OperationContract]
        RecentSMSLocation GetRecentSMSLocation(long VehicleID);
    }


    /// <summary>
    /// Contract interface definition
    /// </summary>
    [ServiceContract(Name = "IRecentSMSLocation")]
    public interface IRecentSMSLocationAsync : ICommunicationObject
    {
        /// <summary>
        /// EndGetRecentSMSLocation must receive the IAsyncResult returned here to get the location.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetRecentSMSLocation(long VehicleID, AsyncCallback cb, object state);
        RecentSMSLocation EndGetRecentSMSLocation(IAsyncResult iResult);
    }
    #endregion
}
