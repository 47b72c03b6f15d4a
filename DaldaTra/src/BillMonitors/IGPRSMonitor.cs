using System;
using System.ServiceModel;

namespace DaldaTra.BillMonitors
{
    /// <summary>
    /// GPRS monitor service operation contracts interface
    /// </summary>
    [ServiceContract]
    public interface IGPRSMonitor
    {
        /// <summary>
        /// Gets the list of all gprs packets packed by packet-timestamps received by a vehicle in  specific period
        /// </summary>
        /// <param name="gprsTag">GPRS tag</param>
        /// <param name="startTime">Start time</param>
        /// <param name="endTime">End time</param>
        /// <returns>packed packets, i.e. the pakets containing the same timestamps are packed together</returns>
        [OperationContract]
        GPRSTrafficDetails[] GetAllGprsDataOfVehicle(string gprsTag, DateTime startTime, DateTime endTime);

        /// <summary>
        /// Gets the summary report of total number of gprs packets received by various vehicles grouped by the packet-timestamps.
        /// </summary>
        /// <param name="groups">Vehicles Group</param>
        /// <param name="startingDate">Start date</param>
        /// <param name="endingDate">End date</param>
        /// <returns>Test set name, number of gprs packets grouped by packet-timestamps</returns>
        [OperationContract]
        GPRSTrafficReport[] GetGprsDataReport(string[] groups, DateTime startingDate, DateTime endingDate);

        /// <summary>
        /// Gets the list of all gprs packets packed by packet-timestamps received by a vehicle in  specific period
        /// </summary>
        /// <param name="vehicleID">VEHICLE ID</param>
        /// <param name="startTime">Start time</param>
        /// <param name="endTime">End time</param>
        /// <returns>The packets</returns>
        [OperationContract]
        GPRSTrafficDetails[] GetAllGprsDataByVehicleID(long vehicleID, DateTime startTime, DateTime endTime);

        /// <summary>
        /// Gets the summary report of total number of gprs packets received by various vehicles grouped by the packet-timestamps.
        /// </summary>
        /// <param name="groups">Vehicles Groups</param>
        /// <returns>Test set name, number of gprs packets grouped by packet-timestamps</returns>
        [OperationContract]
        GPRSTrafficReport[] GetGprsAlerts(string[] groups);
    }
}
