/*
 * Asynchronous client contract for sending and reading commands, pairing each operation of
 * ICommandsSent with a Begin and an End method. A call is started with Begin, which returns an
 * IAsyncResult at once. It is finished with End on that result, which hands back the bool, array,
 * count or long, or throws the service's fault. Unlike the replies contract, this one extends
 * ICommunicationObject, so code holding only this interface can open, close or abort the channel.
 */
namespace DaldaTra.CommandLogs {
    using System;
    
    
    /// <summary>
    /// The Name makes WCF treat this as the ICommandsSent contract, so each Begin/End pair maps to
    /// the operation of the same name with the Begin prefix dropped.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="ICommandsSent")]
    public interface ICommandsSentAsync : System.ServiceModel.ICommunicationObject {
        
        /// <summary>
        /// Takes the eight queue arguments in the synchronous order, then the callback, then a
        /// state object the callback can read back through AsyncState.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginQueueCommand(string cellNo, string command, long vehicleID, string regNo, string priority, string medium, string sentBy, Nullable<System.Guid> logUID, System.AsyncCallback cb, object state);
        
        bool EndQueueCommand(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetSentCommands(System.DateTime startTime, System.DateTime endTime, string memberID, System.AsyncCallback cb, object state);
        
        Command[] EndGetSentCommands(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetSentCommandsToVehicle(long vehicleID, System.DateTime startTime, System.DateTime endTime, System.AsyncCallback cb, object state);
        
        Command[] EndGetSentCommandsToVehicle(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetAllSentCommandsToVehicle(long vehicleID, System.AsyncCallback cb, object state);
        
        Command[] EndGetAllSentCommandsToVehicle(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetSentCommandsByPage(System.DateTime startTime, System.DateTime endTime, string memberID, int pagenum, int pagesize, System.AsyncCallback cb, object state);
        
        Command[] EndGetSentCommandsByPage(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetSentCommandsCount(System.DateTime startTime, System.DateTime endTime, string memberID, System.AsyncCallback cb, object state);
        
        int EndGetSentCommandsCount(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetSentCommandsToVehicleByPage(long vehicleID, System.DateTime startTime, System.DateTime endTime, int pagenum, int pagesize, System.AsyncCallback cb, object state);
        
        Command[] EndGetSentCommandsToVehicleByPage(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetSentCommandsToVehicleCount(long vehicleID, System.DateTime startTime, System.DateTime endTime, System.AsyncCallback cb, object state);
        
        int EndGetSentCommandsToVehicleCount(System.IAsyncResult iResult);
        
        /// <summary>
        /// Pairs with BeginGetAllSentCommandsToVehicleCount below, which takes the same vehicleID.
        /// The count divided by pagesize, rounded up, gives the number of pages: 45 commands at 20
        /// per page give three.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetAllSentCommandsToVehicleByPage(long vehicleID, int pagenum, int pagesize, System.AsyncCallback cb, object state);
        
        Command[] EndGetAllSentCommandsToVehicleByPage(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetAllSentCommandsToVehicleCount(long vehicleID, System.AsyncCallback cb, object state);
        
        int EndGetAllSentCommandsToVehicleCount(System.IAsyncResult iResult);

        /// <summary>
        /// The long from EndCancelCommands is only available once the call completes; calling End
        /// before then blocks until it does.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginCancelCommands(string markedBy, System.AsyncCallback cb, object state);
        
        long EndCancelCommands(System.IAsyncResult iResult);
    }
}
