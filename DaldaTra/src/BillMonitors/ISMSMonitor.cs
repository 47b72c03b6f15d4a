/*
 * Synchronous service contract for SMS traffic queries: detail rows for one SIM number or one
 * vehicle over a time span, plus reports and alerts for a set of groups. Each call blocks until
 * the service replies.
 */
namespace DaldaTra.BillMonitors {
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ISMSMonitor {
        
        [System.ServiceModel.OperationContractAttribute()]
        SMSTrafficDetails[] GetAllSMSDataBySimNo(string simNo, System.DateTime startTime, System.DateTime endTime);
        
        [System.ServiceModel.OperationContractAttribute()]
        SMSTrafficDetails[] GetAllSMSDataByVehicleID(long vehicleID, System.DateTime startTime, System.DateTime endTime);
        
        [System.ServiceModel.OperationContractAttribute()]
        SMSTrafficReport[] GetSMSDataReport(string[] groups, System.DateTime startingDate, System.DateTime endingDate);
        
        [System.ServiceModel.OperationContractAttribute()]
        SMSTrafficReport[] GetSMSAlerts(string[] groups);
    }
}
