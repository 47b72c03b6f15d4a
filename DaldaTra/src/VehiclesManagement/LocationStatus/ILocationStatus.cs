/*
 * Pairs a parameterless synchronous WCF call for location status list items with a Begin/End async
 * contract published under the same name "ILocationStatus", so either shape reaches one service.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using DaldaTra;

namespace DaldaTra.VehiclesManagement.LocationStatus
{
    #region Service Contract
   
    /// <summary>
    /// Synchonous Contract Definition 
    /// </summary>
    [ServiceContract]
    public interface ILocationStatus
    {
        [OperationContract]
        ClsListObject[] GetLocationStatuses();
    }

    /// <summary>
    /// Contract interface definition
    /// </summary>
    [ServiceContract(Name="ILocationStatus")]
    public interface ILocationStatusAsync
    {     
        /// <summary>
        /// Takes only the callback and state, because the sync call has no parameters.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetLocationStatuses(AsyncCallback cb, object state);
        ClsListObject[] EndGetLocationStatuses(IAsyncResult iResult);
    }
    #endregion
}
