/*
 * Declares the WCF contract for vehicle maintenance notes. It logs a new note, reads, edits and
 * deletes one by Guid, and lists notes in a time range overall, per vehicle or per branch. Each
 * operation exists synchronously in IVehicleMaintenanceHistory and as a Begin/End pair in
 * IVehicleMaintenanceHistoryAsync, and the two share one contract name.
 */
namespace DaldaTra.HistoryManagement {
    using System.ServiceModel;
    
    [ServiceContractAttribute()]
    public interface IVehicleMaintenanceHistory {
        
        /// <summary>
        /// This method takes twelve positional arguments, eight of them strings, so swapping two
        /// string arguments still compiles; callers must match arguments by name.
        /// </summary>
        [OperationContractAttribute()]
        bool LogMaintenanceHistory(string BranchID, long VehicleID, string OldSimNo, string NewSimNo, string Mechanic, string CoordinatedBy, bool Indoor, string Location, long Odometer, string WorkPerformed, double WorkCost, string Note);
        
        /// <summary>
        /// LogMaintenanceHistory neither takes nor returns a Guid, so the logging call gives no
        /// direct way to learn a new note's uid, which this method requires.
        /// </summary>
        [OperationContractAttribute()]
        MaintenanceHistory GetMaintenanceNote(System.Guid uid);
        
        /// <summary>
        /// Delete and edit both take TStamp alongside the uid, while GetMaintenanceNote takes the
        /// uid alone.
        /// </summary>
        [OperationContractAttribute()]
        bool DeleteMaintenanceNote(System.Guid uid, string TStamp);
        
        [OperationContractAttribute()]
        bool EditMaintenanceNote(MaintenanceHistory historyNote, System.Guid uid, string TStamp);

        /// <summary>
        /// The three list queries share one startTime/endTime window; they differ only in an
        /// optional vehicleID (long) or branchID (string) placed before it.
        /// </summary>
        [OperationContractAttribute()]
        MaintenanceHistory[] GetMaintenanceHistory(System.DateTime startTime, System.DateTime endTime);
        
        [OperationContractAttribute()]
        MaintenanceHistory[] GetVehicleMaintenanceHistory(long vehicleID, System.DateTime startTime, System.DateTime endTime);
        
        [OperationContractAttribute()]
        MaintenanceHistory[] GetBranchMaintenanceHistory(string branchID, System.DateTime startTime, System.DateTime endTime);
    }

    [ServiceContractAttribute(Name="IVehicleMaintenanceHistory")]
    public interface IVehicleMaintenanceHistoryAsync {
        
        /// <summary>
        /// Takes the same twelve arguments in the same order as LogMaintenanceHistory, followed by
        /// cb and state.
        /// </summary>
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginLogMaintenanceHistory(string BranchID, long VehicleID, string OldSimNo, string NewSimNo, string Mechanic, string CoordinatedBy, bool Indoor, string Location, long Odometer, string WorkPerformed, double WorkCost, string Note, System.AsyncCallback cb, object state);
        
        bool EndLogMaintenanceHistory(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetMaintenanceNote(System.Guid uid, System.AsyncCallback cb, object state);
        
        MaintenanceHistory EndGetMaintenanceNote(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginDeleteMaintenanceNote(System.Guid uid, string TStamp, System.AsyncCallback cb, object state);
        
        bool EndDeleteMaintenanceNote(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginEditMaintenanceNote(MaintenanceHistory historyNote, System.Guid uid, string TStamp, System.AsyncCallback cb, object state);
        
        bool EndEditMaintenanceNote(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetMaintenanceHistory(System.DateTime startTime, System.DateTime endTime, System.AsyncCallback cb, object state);
        
        MaintenanceHistory[] EndGetMaintenanceHistory(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetVehicleMaintenanceHistory(long vehicleID, System.DateTime startTime, System.DateTime endTime, System.AsyncCallback cb, object state);
        
        MaintenanceHistory[] EndGetVehicleMaintenanceHistory(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetBranchMaintenanceHistory(string branchID, System.DateTime startTime, System.DateTime endTime, System.AsyncCallback cb, object state);
        
        MaintenanceHistory[] EndGetBranchMaintenanceHistory(System.IAsyncResult iResult);
    }
}
