/*
 * Declares the WCF contract for deleting a vehicle's history, either all of it or within a time
 * window, and for reading History records between two dates. It comes synchronously and as
 * Begin/End pairs that share the IVehiclesHistory contract name.
 */
namespace DaldaTra.HistoryManagement {
    using System.ServiceModel;

    [ServiceContractAttribute()]
    public interface IVehiclesHistory {

        [OperationContractAttribute()]
        long DeleteVehicleHistory(long vehicleID);

        [OperationContractAttribute()]
        long DeleteVehicleHistoryBetween(long vehicleID, System.DateTime historyStartTime, System.DateTime historyEndTime);

        /// <summary>
        /// There is no ordering flag here, unlike GetVehicleHistoryBetween in IGPSHistory, and the
        /// element type is History rather than GPSHistory.
        /// </summary>
        [OperationContractAttribute()]
        History[] GetVehicleHistoryBetween(long vehicleID, System.DateTime startDate, System.DateTime endDate);
    }
    
    [ServiceContractAttribute(Name="IVehiclesHistory")]
    public interface IVehiclesHistoryAsync {
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginDeleteVehicleHistory(long vehicleID, System.AsyncCallback cb, object state);
        
        long EndDeleteVehicleHistory(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginDeleteVehicleHistoryBetween(long vehicleID, System.DateTime historyStartTime, System.DateTime historyEndTime, System.AsyncCallback cb, object state);
        
        long EndDeleteVehicleHistoryBetween(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetVehicleHistoryBetween(long vehicleID, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback cb, object state);
        
        History[] EndGetVehicleHistoryBetween(System.IAsyncResult iResult);
    }
}
