/*
 * Declares the WCF contract with the same three delete and read operations as IVehiclesHistory,
 * plus a read of a vehicle's latest history locations. It comes synchronously and as Begin/End
 * pairs under the IVehiclesWeeklyHistory name.
 */
namespace DaldaTra.HistoryManagement {
    using System.ServiceModel;

    /// <summary>
    /// Because the delete and range-read signatures match IVehiclesHistory exactly, one class can
    /// implement both interfaces with a single set of those methods.
    /// </summary>
    [ServiceContractAttribute()]
    public interface IVehiclesWeeklyHistory {

        [OperationContractAttribute()]
        long DeleteVehicleHistory(long vehicleID);

        [OperationContractAttribute()]
        long DeleteVehicleHistoryBetween(long vehicleID, System.DateTime historyStartTime, System.DateTime historyEndTime);

        [OperationContractAttribute()]
        History[] GetVehicleHistoryBetween(long vehicleID, System.DateTime startDate, System.DateTime endDate);

        /// <summary>
        /// Unlike the range query, this one takes no dates; the only argument besides vehicleID is
        /// the int numberOfLocations.
        /// </summary>
        [OperationContractAttribute()]
        History[] GetLatestHistoryLocations(long vehicleID, int numberOfLocations);
    }
    
    [ServiceContractAttribute(Name="IVehiclesWeeklyHistory")]
    public interface IVehiclesWeeklyHistoryAsync : System.ServiceModel.ICommunicationObject {
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginDeleteVehicleHistory(long vehicleID, System.AsyncCallback cb, object state);
        
        long EndDeleteVehicleHistory(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginDeleteVehicleHistoryBetween(long vehicleID, System.DateTime historyStartTime, System.DateTime historyEndTime, System.AsyncCallback cb, object state);
        
        long EndDeleteVehicleHistoryBetween(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetVehicleHistoryBetween(long vehicleID, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback cb, object state);
        
        History[] EndGetVehicleHistoryBetween(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetLatestHistoryLocations(long vehicleID, int numberOfLocations, System.AsyncCallback cb, object state);
        
        History[] EndGetLatestHistoryLocations(System.IAsyncResult iResult);
    }
}
