/*
 * Client-side async contract for the GPRS traffic queries, in the Begin/End pattern that WCF maps
 * onto single service operations. Each Begin call starts a request and returns an IAsyncResult at
 * once. The matching End call, given that same result, yields the detail or report array, or
 * throws the fault the service returned.
 */
namespace DaldaTra.BillMonitors {
    using System;
    
    
    /// <summary>
    /// Naming the contract IGPRSMonitor makes WCF derive action names from that name instead of
    /// this interface's, so these calls address the operations of a contract called IGPRSMonitor.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="IGPRSMonitor")]
    public interface IGPRSMonitorAsync {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetAllGprsDataOfVehicle(string gprsTag, System.DateTime startTime, System.DateTime endTime, System.AsyncCallback cb, object state);
        
        GPRSTrafficDetails[] EndGetAllGprsDataOfVehicle(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetGprsDataReport(string[] groups, System.DateTime startingDate, System.DateTime endingDate, System.AsyncCallback cb, object state);
        
        GPRSTrafficReport[] EndGetGprsDataReport(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetAllGprsDataByVehicleID(long vehicleID, System.DateTime startTime, System.DateTime endTime, System.AsyncCallback cb, object state);
        
        GPRSTrafficDetails[] EndGetAllGprsDataByVehicleID(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetGprsAlerts(string[] groups, System.AsyncCallback cb, object state);
        
        GPRSTrafficReport[] EndGetGprsAlerts(System.IAsyncResult iResult);
    }
}
