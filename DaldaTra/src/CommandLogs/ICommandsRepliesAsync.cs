/*
 * Begin/End form of the command-replies contract, for clients that must not block while the
 * service answers. Every operation of ICommandsReplies appears here as a pair. Begin takes the
 * same arguments plus a callback and a state object, and returns an IAsyncResult. End takes that
 * result and returns the Command array or the count. The callback runs when the reply arrives, and
 * End is where a fault from the service is thrown.
 */
namespace DaldaTra.CommandLogs {
    using System;
    
    
    /// <summary>
    /// Without this Name the contract would be called ICommandsRepliesAsync, and its action names
    /// would not match those of ICommandsReplies.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="ICommandsReplies")]
    public interface ICommandsRepliesAsync {
        
        /// <summary>
        /// Setting AsyncPattern on the Begin method is what marks the pair; the End method needs no
        /// attribute and is found by its name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetRecievedReplies(System.DateTime startTime, System.DateTime endTime, string memberID, System.AsyncCallback cb, object state);
        
        Command[] EndGetRecievedReplies(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetRecievedRepliesFromVehicle(long vehicleID, System.DateTime startTime, System.DateTime endTime, System.AsyncCallback cb, object state);
        
        Command[] EndGetRecievedRepliesFromVehicle(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetAllRecievedRepliesFromVehicle(long vehicleID, System.AsyncCallback cb, object state);
        
        Command[] EndGetAllRecievedRepliesFromVehicle(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetRecievedRepliesByPage(System.DateTime startTime, System.DateTime endTime, string memberID, int pagenum, int pagesize, System.AsyncCallback cb, object state);
        
        Command[] EndGetRecievedRepliesByPage(System.IAsyncResult iResult);
        
        /// <summary>
        /// A count and a paged fetch can run at the same time, because each is a separate call with
        /// its own IAsyncResult; each must be finished with its own End.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetRecievedRepliesCount(System.DateTime startTime, System.DateTime endTime, string memberID, System.AsyncCallback cb, object state);
        
        int EndGetRecievedRepliesCount(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetRecievedRepliesFromVehicleByPage(long vehicleID, System.DateTime startTime, System.DateTime endTime, int pagenum, int pagesize, System.AsyncCallback cb, object state);
        
        Command[] EndGetRecievedRepliesFromVehicleByPage(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetRecievedRepliesFromVehicleCount(long vehicleID, System.DateTime startTime, System.DateTime endTime, System.AsyncCallback cb, object state);
        
        int EndGetRecievedRepliesFromVehicleCount(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetAllRecievedRepliesFromVehicleByPage(long vehicleID, int pagenum, int pagesize, System.AsyncCallback cb, object state);
        
        Command[] EndGetAllRecievedRepliesFromVehicleByPage(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetAllRecievedRepliesFromVehicleCount(long vehicleID, System.AsyncCallback cb, object state);
        
        int EndGetAllRecievedRepliesFromVehicleCount(System.IAsyncResult iResult);
    }
}
