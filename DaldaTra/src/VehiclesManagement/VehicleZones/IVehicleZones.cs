/*
 * Defines zone assignment per vehicle as a synchronous WCF contract and a Begin/End async contract
 * under the same name "IVehicleZones". It has the same shape as the routes contract, but the async
 * interface here does not extend ICommunicationObject. GetVehicleZone takes a vehicle and zone
 * pair and returns a single VehicleZone.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using DaldaTra;

namespace DaldaTra.VehiclesManagement.VehicleZones
{
    #region Service Contract
   
    /// <summary>
    /// Synchonous Contract Definition 
    /// </summary>
    [ServiceContract]
    public interface IVehicleZones
    {
        /// <summary>
        /// Creates the entry from VehicleID and ZoneID plus ZoneNumber, AutoKillBreach, Comments
        /// and AppliedBy.
        /// </summary>
        [OperationContract]
        bool AddVehicleZone(long VehicleID, string ZoneID, int ZoneNumber, bool AutoKillBreach, string Comments, string AppliedBy);

        /// <summary>
        /// NewZoneID comes first, while the current VehicleID, ZoneID and TStamp come last; the
        /// order differs from AddVehicleZone.
        /// </summary>
        [OperationContract]
        bool UpdateVehicleZone(string NewZoneID, int ZoneNumber, bool AutoKillBreach, string Comments, string AppliedBy, long VehicleID, string ZoneID, string TStamp);

        /// <summary>
        /// Takes the VehicleID and ZoneID pair with TStamp, and passes DeletedBy with them.
        /// </summary>
        [OperationContract]
        bool DeleteVehicleZone(long VehicleID, string ZoneID, string TStamp, string DeletedBy);

        /// <summary>
        /// Its parameters are spelled vehicleID and zoneID in lower case; BeginGetVehicleZone uses
        /// the same spelling.
        /// </summary>
        [OperationContract]
        VehicleZone GetVehicleZone(long vehicleID, string zoneID);

        [OperationContract]
        VehicleZone[] GetVehicleZones(long VehicleID);
    }

    /// <summary>
    /// Contract interface definition
    /// </summary>
    [ServiceContract(Name = "IVehicleZones")]
    public interface IVehicleZonesAsync
    {
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginAddVehicleZone(long VehicleID, string ZoneID, int ZoneNumber, bool AutoKillBreach, string Comments, string AppliedBy, AsyncCallback cb, object state);
        bool EndAddVehicleZone(IAsyncResult iResult);

        /// <summary>
        /// Keeps UpdateVehicleZone's order, NewZoneID first and TStamp last, before cb and state.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginUpdateVehicleZone(string NewZoneID, int ZoneNumber, bool AutoKillBreach, string Comments, string AppliedBy, long VehicleID, string ZoneID, string TStamp, AsyncCallback cb, object state);
        bool EndUpdateVehicleZone(IAsyncResult iResult);

        [OperationContract(AsyncPattern = true)]
		IAsyncResult BeginDeleteVehicleZone(long VehicleID, string ZoneID, string TStamp, string DeletedBy, AsyncCallback cb, object state);
        bool EndDeleteVehicleZone(IAsyncResult iResult);

        [OperationContract(AsyncPattern = true)]
		IAsyncResult BeginGetVehicleZone(long vehicleID, string zoneID, AsyncCallback cb, object state);
        VehicleZone EndGetVehicleZone(IAsyncResult iResult);

        /// <summary>
        /// EndGetVehicleZones must receive the IAsyncResult returned here to get the array.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetVehicleZones(long VehicleID, AsyncCallback cb, object state);
        VehicleZone[] EndGetVehicleZones(IAsyncResult iResult);
    }


    #endregion
}
