using System;
using System.ServiceModel;

namespace DaldaTra.AlarmsManagement
{
    /// <summary>
    /// WCF Service for vehicle alarms management interface operation contract
    /// </summary>
    [ServiceContract]
    public interface IVehicleAlarms
    {
        /// <summary>
        /// Gets the latest alarms  
        /// </summary>
        /// <param name="groups">the array of vehicles group </param>
        /// <returns>Alarm array</returns>
        [OperationContract]
        Alarm[] GetLatestAlarms(string[] groups);

        /// <summary>
        /// Picks an alarm
        /// </summary>
        /// <param name="pickerName">Picker Name</param>
        /// <param name="alarmUID">Alarm unique ID</param>
        /// <param name="TStamp">The timestamp or UTC Alarm datetime that uniquely identifies the alarm</param>
        /// <returns>Pick results</returns>
        [OperationContract]
        bool PickAlarmToProcess(string pickerName, Guid alarmUID, string TStamp);

        /// <summary>
        /// Process an alarm
        /// </summary>
        /// <param name="processorName">Processor Name</param>
        /// <param name="logUID">The log unique ID for the corresponding processing.</param>
        /// <param name="alarmUID">The alarm unique ID</param>
        /// <returns>Process result</returns>
        [OperationContract]
        bool ProcessAlarm(string processorName, Guid logUID, Guid alarmUID);

        /// <summary>
        /// Gets or lists the vehicle alarms in the specified date range
        /// </summary>
        /// <param name="vehicleID">the vehicle ID</param>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        /// <returns>Alarm array</returns>
        [OperationContract]
        Alarm[] GetVehicleAlarms(long vehicleID, DateTime startDate, DateTime endDate);

        /// <summary>
        /// Gets or lists the vehicle alarms in the specified date range and by page
        /// </summary>
        /// <param name="vehicleID">The vehicle ID</param>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        /// <param name="pageNumber">Page number</param>
        /// <param name="pageSize">Page size</param>
        /// <returns>Alarm array</returns>
        [OperationContract]
        Alarm[] GetVehicleAlarmsByPage(long vehicleID, DateTime startDate, DateTime endDate, int pageNumber, int pageSize);

        /// <summary>
        /// Gets or lists the vehicles alarms within date range
        /// </summary>
        /// <param name="groups">The array of vehicles groups </param>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        /// <returns>Alarm array</returns>
        [OperationContract]
        Alarm[] GetAlarmsByDate(string[] groups, DateTime startDate, DateTime endDate);

        /// <summary>
        /// Gets or lists the vehicles alarms within the specified date range and by page
        /// </summary>
        /// <param name="groups">The array of vehicles groups </param>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        /// <param name="pageNumber">Page number</param>
        /// <param name="pageSize">Page size</param>
        /// <returns>Alarm array</returns>
        [OperationContract]
        Alarm[] GetAlarmsByDateByPage(string[] groups, DateTime startDate, DateTime endDate, int pageNumber, int pageSize);

        /// <summary>
        /// Gets or lists the last alarms of a vehicle
        /// </summary>
        /// <param name="vehicleID">The vehicle ID</param>
        /// <returns>Alarm array</returns>
        [OperationContract]
        Alarm[] GetAlarmsByVehicle(long vehicleID);

        /// <summary>
        /// Gets or lists the last vehicle alarms by page
        /// </summary>
        /// <param name="vehicleID">Vehicle ID</param>
        /// <param name="pagenum">Page number</param>
        /// <param name="pagesize">Page size</param>
        /// <returns>Alarm array</returns>
        [OperationContract]
        Alarm[] GetAlarmsByVehicleByPage(long vehicleID, int pagenum, int pagesize);

        /// <summary>
        /// Gets the vehicle alarms count
        /// </summary>
        /// <param name="vehicleID">Vehicle ID</param>
        /// <param name="startDate">Start datetime</param>
        /// <param name="endDate">End datetime</param>
        /// <param name="alertType">Alarm type</param>
        /// <returns>Alarms count</returns>
        [OperationContract]
        int GetVehicleAlarmsCount(long vehicleID, DateTime startDate, DateTime endDate, int alertType);

        /// <summary>
        /// Gets the alarms count by date
        /// </summary>
        /// <param name="groups">vehicles groups</param>
        /// <param name="startDate">Start datetime</param>
        /// <param name="endDate">End datetime</param>
        /// <param name="alarmType">Alarm type</param>
        /// <returns>Alarms count</returns>
        [OperationContract]
        int GetAlarmsCountByDate(string[] groups, DateTime startDate, DateTime endDate, int alarmType);

        /// <summary>
        /// Gets the vehicle alarms count
        /// </summary>
        /// <param name="vehicleID">Vehicle ID</param>
        /// <returns>Alarms count</returns>
        [OperationContract]
        int GetAlarmsByVehicleCount(long vehicleID);
   }

    /// <summary>
    /// Vehicle alarm service contract
    /// </summary>
    [ServiceContract(Name = "IVehicleAlarms")]
    public interface IVehicleAlarmsAsyc : ICommunicationObject
    {
        /// <summary>
        /// Gets the latest alarms  
        /// </summary>
        /// <param name="groups">the array of vehicles groups </param>
        /// <returns>Alarm array</returns>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetLatestAlarms(string[] groups, AsyncCallback cb, Object state);

        /// <summary>
        /// Gets the latest alarms  
        /// </summary>
        /// <param name="iResult">The result of the asynchronous operation</param>
        /// <returns>Alarm array</returns>
        Alarm[] EndGetLatestAlarms(IAsyncResult iResult);

        /// <summary>
        /// Picks an alarm
        /// </summary>
        /// <param name="pickerName">Picker Name</param>
        /// <param name="alarmUID">Alarm unique ID</param>
        /// <param name="TStamp">The timestamp or UTC Alarm datetime that uniquely identifies the alarm</param>
        /// <returns>Pick results</returns>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginPickAlarmToProcess(string pickerName, Guid alarmUID, string TStamp, AsyncCallback cb, Object state);

        /// <summary>
        /// Picks an alarm
        /// </summary>
        /// <param name="iResult">The result of the asynchronous operation</param>
        /// <returns>Pick results</returns>
        bool EndPickAlarmToProcess(IAsyncResult iResult);

        /// <summary>
        /// Process an alarm 
        /// </summary>
        /// <param name="processorName">Processor Name</param>
        /// <param name="logUID">The log unique ID for the corresponding processing</param>
        /// <param name="alarmUID">The alarm unique ID</param>
        /// <returns>Process result </returns>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginProcessAlarm(string processorName, Guid logUID, Guid alarmUID, AsyncCallback cb, Object state);

        /// <summary>
        /// Process an alarm 
        /// </summary>
        /// <param name="iResult">The result of the asynchronous operation</param>
        /// <returns>Process result</returns>
        bool EndProcessAlarm(IAsyncResult iResult);

        /// <summary>
        /// Gets or lists the vehicle alarms in the specified date range
        /// </summary>
        /// <param name="vehicleID">the vehicle ID</param>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        /// <returns>Alarm array</returns>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetVehicleAlarms(long vehicleID, DateTime startDate, DateTime endDate, AsyncCallback cb, Object state);

        /// <summary>
        /// Gets or lists the vehicle alarms in the specified date range
        /// </summary>
        /// <param name="iResult">The result of the asynchronous operation</param>
        /// <returns>Alarm array</returns>
        Alarm[] EndGetVehicleAlarms(IAsyncResult iResult);

        /// <summary>
        /// Gets or lists the vehicle alarms in the specified date range and by page
        /// </summary>
        /// <param name="vehicleID">The vehicle ID</param>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        /// <param name="pageNumber">Page number</param>
        /// <param name="pageSize">Page size</param>
        /// <returns>Alarm array</returns>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetVehicleAlarmsByPage(long vehicleID, DateTime startDate, DateTime endDate,int pageNumber, int pageSize, AsyncCallback cb, Object state);

        /// <summary>
        /// Gets or lists the vehicle alarms in the specified date range and by page
        /// </summary>
        /// <param name="iResult">The result of the asynchronous operation</param>
        /// <returns>Alarm array</returns>
        Alarm[] EndGetVehicleAlarmsByPage(IAsyncResult iResult);

        /// <summary>
        /// Gets or lists the vehicles alarms within date range
        /// </summary>
        /// <param name="groups">The array of vehicles groups </param>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        /// <returns>Alarm array</returns>
       [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetAlarmsByDate(string[] groups, DateTime startDate, DateTime endDate, AsyncCallback cb, Object state);

        /// <summary>
        /// Gets or lists the vehicles alarms within date range
        /// </summary>
        /// <param name="iResult">The result of the asynchronous operation</param>
        /// <returns>Alarm array</returns>
        Alarm[] EndGetAlarmsByDate(IAsyncResult iResult);

        /// <summary>
        /// Gets or lists the vehicles alarms within the specified date range and by page
        /// </summary>
        /// <param name="groups">The array of vehicles groups </param>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        /// <param name="pageNumber">Page number</param>
        /// <param name="pageSize">Page size</param>
        /// <returns>Alarm array</returns>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetAlarmsByDateByPage(string[] groups, DateTime startDate, DateTime endDate, int pageNumber, int pageSize, AsyncCallback cb, Object state);

        /// <summary>
        /// Gets or lists the vehicles alarms within the specified date range and by page
        /// </summary>
        /// <param name="iResult">The result of the asynchronous operation</param>
        /// <returns>Alarm array</returns>
        Alarm[] EndGetAlarmsByDateByPage(IAsyncResult iResult);

        /// <summary>
        /// Gets or lists the last alarms of a vehicle
        /// </summary>
        /// <param name="vehicleID">The vehicle ID</param>
        /// <returns>Alarm array</returns>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetAlarmsByVehicle(long vehicleID, AsyncCallback cb, Object state);

        /// <summary>
        /// Gets or lists the last alarms of a vehicle
        /// </summary>
        /// <param name="iResult">The result of the asynchronous operation</param>
        /// <returns>Alarm array</returns>
        Alarm[] EndGetAlarmsByVehicle(IAsyncResult iResult);

        /// <summary>
        /// Gets or lists the last vehicle alarms by page
        /// </summary>
        /// <param name="vehicleID">Vehicle ID</param>
        /// <param name="pagenum">Page number</param>
        /// <param name="pagesize">Page size</param>
        /// <returns>Alarm array</returns>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetAlarmsByVehicleByPage(long vehicleID, int pagenum, int pagesize, AsyncCallback cb, Object state);

        /// <summary>
        /// Gets or lists the last vehicle alarms by page
        /// </summary>
        /// <param name="iResult">The result of the asynchronous operation</param>
        /// <returns>Alarm array</returns>
        Alarm[] EndGetAlarmsByVehicleByPage(IAsyncResult iResult);

        /// <summary>
        /// Gets the vehicle alarms count
        /// </summary>
        /// <param name="vehicleID">Vehicle ID</param>
        /// <param name="startDate">Start datetime</param>
        /// <param name="endDate">End datetime</param>
        /// <param name="alertType">Alarm type</param>
        /// <returns>Alarms count</returns>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetVehicleAlarmsCount(long vehicleID, DateTime startDate, DateTime endDate, int alertType, AsyncCallback cb, Object state);

        /// <summary>
        /// Gets the vehicle alarms count
        /// </summary>
        /// <param name="iResult">The result of the asynchronous operation</param>
        /// <returns>Alarms count</returns>
        int EndGetVehicleAlarmsCount(IAsyncResult iResult);

        /// <summary>
        /// Gets the alarms count by date
        /// </summary>
        /// <param name="groups">Vehicles groups</param>
        /// <param name="startDate">Start datetime</param>
        /// <param name="endDate">End datetime</param>
        /// <param name="alarmType">Alarm type</param>
        /// <returns>Alarms count</returns>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetAlarmsCountByDate(string[] groups, DateTime startDate, DateTime endDate, int alarmType, AsyncCallback cb, Object state);

        /// <summary>
        /// Gets the alarms count by date
        /// </summary>
        /// <param name="iResult">The result of the asynchronous operation</param>
        /// <returns>Alarms count</returns>
        int EndGetAlarmsCountByDate(IAsyncResult iResult);

        /// <summary>
        /// Gets the vehicle alarms count
        /// </summary>
        /// <param name="vehicleID">Vehicle ID</param>
        /// <returns>Alarms count</returns>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetAlarmsByVehicleCount(long vehicleID, AsyncCallback cb, Object state);

        /// <summary>
        /// Gets the vehicle alarms count
        /// </summary>
        /// <param name="iResult">The result of the asynchronous operation</param>
        /// <returns>Alarms count</returns>
        int EndGetAlarmsByVehicleCount(IAsyncResult iResult);
    }

}
