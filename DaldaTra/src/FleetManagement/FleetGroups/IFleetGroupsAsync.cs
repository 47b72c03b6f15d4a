/*
 * Declares the asynchronous client view of the fleet group contract. Each Begin call returns an
 * IAsyncResult, which the caller later passes to the matching End method to obtain the bool,
 * FleetGroup or FleetGroup array result.
 */
using System;

namespace DaldaTra.FleetManagement.FleetGroups
{
    /// <summary>
    /// Shares the wire name IFleetGroups with the synchronous contract, so both describe the same
    /// operations.
    /// </summary>
    [System.ServiceModel.ServiceContract(Name = "IFleetGroups")]
    public interface IFleetGroupsAsync
    {//Note: The AsyncPattern must be true for a call to BeginProcess and EndProcess to be created  

        /// <summary>
        /// Only the four leading arguments are sent; cb runs when the call completes, and state is
        /// returned through IAsyncResult.AsyncState.
        /// </summary>
        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginAddFleetGroup(string FleetAccountID, string Name, string Description, string CreatedBy, AsyncCallback cb, object state);
        bool EndAddFleetGroup(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginUpdateFleetGroup(string Name, string Description, string UpdatedBy, Int64 FleetGroupID, string TStamp, AsyncCallback cb, object state);
        bool EndUpdateFleetGroup(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginDeleteFleetGroup(string DeletedBy, long FleetGroupID, string TStamp, AsyncCallback cb, object state);
        bool EndDeleteFleetGroup(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetFleetGroup(Int64 FleetGroupID, AsyncCallback cb, object state);
        FleetGroup EndGetFleetGroup(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetFleetGroups(string FleetAccountID, AsyncCallback cb, object state);
        FleetGroup[] EndGetFleetGroups(IAsyncResult iResult);

    }
}
