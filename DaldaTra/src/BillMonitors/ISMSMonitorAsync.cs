/*
 * Asynchronous twin of ISMSMonitor, with each operation split into a Begin and an End method. A
 * caller starts with Begin, passing a callback and a state object that comes back as AsyncState.
 * It then calls End with the returned IAsyncResult to get the array.
 */
namespace DaldaTra.BillMonitors {
    using System;
    
    
    /// <summary>
    /// Because the Name matches ISMSMonitor, WCF builds the same action names, so this client
    /// reaches the operations of the synchronous contract.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="ISMSMonitor")]
    public interface ISMSMonitorAsync {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetAllSMSDataBySimNo(string simNo, System.DateTime startTime, System.DateTime endTime, System.AsyncCallback cb, object state);
        
        SMSTrafficDetails[] EndGetAllSMSDataBySimNo(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetAllSMSDataByVehicleID(long vehicleID, System.DateTime startTime, System.DateTime endTime, System.AsyncCallback cb, object state);
        
        SMSTrafficDetails[] EndGetAllSMSDataByVehicleID(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetSMSDataReport(string[] groups, System.DateTime startingDate, System.DateTime endingDate, System.AsyncCallback cb, object state);
        
        SMSTrafficReport[] EndGetSMSDataReport(System.IAsyncResult iResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginGetSMSAlerts(string[] groups, System.AsyncCallback cb, object state);
        
        SMSTrafficReport[] EndGetSMSAlerts(System.IAsyncResult iResult);
    }
}
