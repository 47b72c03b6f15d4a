/*
 * Synchronous contract for the outgoing side of the command log. It queues a command for a vehicle
 * and reads back sent commands by member or by vehicle, either over a time span or for all time.
 * As with replies, each filter has unpaged, paged and Count variants that share the same filter
 * arguments. CancelCommands takes only the markedBy name and returns a long.
 */
namespace DaldaTra.CommandLogs {
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ICommandsSent {
        
        /// <summary>
        /// Queues a command and reports the outcome as a bool; logUID is a nullable Guid, so a
        /// caller may pass no id at all.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        bool QueueCommand(string cellNo, string command, long vehicleID, string regNo, string priority, string medium, string sentBy, Nullable<System.Guid> logUID);
        
        [System.ServiceModel.OperationContractAttribute()]
        Command[] GetSentCommands(System.DateTime startTime, System.DateTime endTime, string memberID);
        
        [System.ServiceModel.OperationContractAttribute()]
        Command[] GetSentCommandsToVehicle(long vehicleID, System.DateTime startTime, System.DateTime endTime);
        
        [System.ServiceModel.OperationContractAttribute()]
        Command[] GetAllSentCommandsToVehicle(long vehicleID);
        
        [System.ServiceModel.OperationContractAttribute()]
        Command[] GetSentCommandsToVehicleByPage(long vehicleID, System.DateTime startTime, System.DateTime endTime, int pagenum, int pagesize);
        
        [System.ServiceModel.OperationContractAttribute()]
        int GetSentCommandsToVehicleCount(long vehicleID, System.DateTime startTime, System.DateTime endTime);
        
        [System.ServiceModel.OperationContractAttribute()]
        Command[] GetSentCommandsByPage(System.DateTime startTime, System.DateTime endTime, string memberID, int pagenum, int pagesize);
        
        [System.ServiceModel.OperationContractAttribute()]
        int GetSentCommandsCount(System.DateTime startTime, System.DateTime endTime, string memberID);
        
        [System.ServiceModel.OperationContractAttribute()]
        Command[] GetAllSentCommandsToVehicleByPage(long vehicleID, int pagenum, int pagesize);
        
        [System.ServiceModel.OperationContractAttribute()]
        int GetAllSentCommandsToVehicleCount(long vehicleID);
        
        [System.ServiceModel.OperationContractAttribute()]
        long CancelCommands(string markedBy);
    }
}
