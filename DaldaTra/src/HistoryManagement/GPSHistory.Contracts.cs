/*
 * Declares the WCF contract for deleting and reading a vehicle's GPS history and for visit
 * queries, synchronously in IGPSHistory and as Begin/End pairs in IGPSHistoryAsync. The deletes
 * take a vehicleID, optionally with a time window, and return a long. The reads return GPSHistory,
 * VisitSummary or VisitRecord arrays.
 */
namespace DaldaTra.HistoryManagement {
    using System.ServiceModel;

    [ServiceContractAttribute()]
    public interface IGPSHistory {

        [OperationContractAttribute()]
        long DeleteVehicleHistory(long vehicleID);

        [OperationContractAttribute()]
        long DeleteVehicleHistoryBetween(long vehicleID, System.DateTime historyStartTime, System.DateTime historyEndTime);

        /// <summary>
        /// Unlike the same-named method in IVehiclesHistory, this one returns GPSHistory items and
        /// takes a descending flag.
        /// </summary>
        [OperationContractAttribute()]
        GPSHistory[] GetVehicleHistoryBetween(long vehicleID, System.DateTime startDate, System.DateTime endDate, bool descending);

        /// <summary>
        /// groups is a single string here, whereas the MemberLogs contract takes groups as a
        /// string[].
        /// </summary>
        [OperationContractAttribute()]
        VisitSummary[] GetVisitSummary(System.DateTime startDate, System.DateTime endDate, double Cx, double Cy, int radius, string groups);

        /// <summary>
        /// Unlike the other history reads, this one puts the date range before vehicleID.
        /// </summary>
        [OperationContractAttribute()]
        VisitRecord[] GetVisitRecordsBetween(System.DateTime startDate, System.DateTime endDate, long vehicleID);
    }
    
    [ServiceContractAttribute(Name="IGPSHistory")]
    public interface IGPSHistoryAsync : System.ServiceModel.ICommunicationObject {
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginDeleteVehicleHistory(long vehicleID, System.AsyncCallback cb, object state);
        
        long EndDeleteVehicleHistory(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginDeleteVehicleHistoryBetween(long vehicleID, System.DateTime historyStartTime, System.DateTime historyEndTime, System.AsyncCallback cb, object state);
        
        long EndDeleteVehicleHistoryBetween(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetVehicleHistoryBetween(long vehicleID, System.DateTime startDate, System.DateTime endDate, bool descending, System.AsyncCallback cb, object state);
        
        GPSHistory[] EndGetVehicleHistoryBetween(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetVisitSummary(System.DateTime startDate, System.DateTime endDate, double Cx, double Cy, int radius, string groups, System.AsyncCallback cb, object state);
        
        VisitSummary[] EndGetVisitSummary(System.IAsyncResult iResult);
        
        [OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetVisitRecordsBetween(System.DateTime startDate, System.DateTime endDate, long vehicleID, System.AsyncCallback cb, object state);
        
        VisitRecord[] EndGetVisitRecordsBetween(System.IAsyncResult iResult);
    }
}
