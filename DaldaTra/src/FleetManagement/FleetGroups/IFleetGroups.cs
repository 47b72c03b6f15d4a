/*
 * Declares the synchronous fleet group contract: groups are created under a FleetAccountID, then
 * updated, deleted and read by a numeric FleetGroupID, or listed per account.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Runtime.Serialization.Json;

namespace DaldaTra.FleetManagement.FleetGroups
{
    [ServiceContract]
    public interface IFleetGroups
    {
        #region Fleet Group Management

        [OperationContract]
        bool AddFleetGroup(string FleetAccountID, string Name, string Description, string CreatedBy);

        [OperationContract]
        bool UpdateFleetGroup(string Name, string Description, string UpdatedBy, Int64 FleetGroupID, string TStamp);

        /// <summary>
        /// long and Int64 are the same type, so DeleteFleetGroup and UpdateFleetGroup take the same
        /// kind of group key.
        /// </summary>
        [OperationContract]
        bool DeleteFleetGroup(string DeletedBy, long FleetGroupID, string TStamp);

        [OperationContract]
        FleetGroup GetFleetGroup(Int64 FleetGroupID);

        [OperationContract]
        FleetGroup[] GetFleetGroups(string FleetAccountID);

        #endregion
    }
}
