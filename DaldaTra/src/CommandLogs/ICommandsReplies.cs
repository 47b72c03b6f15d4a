/*
 * Synchronous contract for reading logged command replies, filtered by member and time span, by
 * vehicle and time span, or by vehicle alone. Each filter has an unpaged call, a paged call taking
 * pagenum and pagesize, and a Count call with the same filter. A client can therefore size its
 * pager from the count before fetching pages.
 */
namespace DaldaTra.CommandLogs {
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ICommandsReplies {
        
        [System.ServiceModel.OperationContractAttribute()]
        Command[] GetRecievedReplies(System.DateTime startTime, System.DateTime endTime, string memberID);
        
        [System.ServiceModel.OperationContractAttribute()]
        Command[] GetRecievedRepliesFromVehicle(long vehicleID, System.DateTime startTime, System.DateTime endTime);
        
        [System.ServiceModel.OperationContractAttribute()]
        Command[] GetAllRecievedRepliesFromVehicle(long vehicleID);
        
        [System.ServiceModel.OperationContractAttribute()]
        Command[] GetRecievedRepliesByPage(System.DateTime startTime, System.DateTime endTime, string memberID, int pagenum, int pagesize);
        
        /// <summary>
        /// The count lets the caller work out page numbers: for example, 45 replies at pagesize 20
        /// need three pages, and the last page holds five.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        int GetRecievedRepliesCount(System.DateTime startTime, System.DateTime endTime, string memberID);
        
        [System.ServiceModel.OperationContractAttribute()]
        Command[] GetRecievedRepliesFromVehicleByPage(long vehicleID, System.DateTime startTime, System.DateTime endTime, int pagenum, int pagesize);
        
        [System.ServiceModel.OperationContractAttribute()]
        int GetRecievedRepliesFromVehicleCount(long vehicleID, System.DateTime startTime, System.DateTime endTime);
        
        [System.ServiceModel.OperationContractAttribute()]
        Command[] GetAllRecievedRepliesFromVehicleByPage(long vehicleID, int pagenum, int pagesize);
        
        [System.ServiceModel.OperationContractAttribute()]
        int GetAllRecievedRepliesFromVehicleCount(long vehicleID);
    }
}
