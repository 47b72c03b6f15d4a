/*
 * Defines vehicle configuration operations as a synchronous WCF contract and a Begin/End async
 * contract published under the same name "IVehicleConfiguration". The two are matched by operation
 * name, so each Begin method repeats its sync parameters with the same names and in the same order
 * before cb and state. With over twenty positional parameters, an edit made to one interface but
 * not the other is easy to miss. The operations cover writing, replacing and removing a vehicle's
 * settings, and reading them back as a full list, by vehicle, by an hours threshold, or as a
 * single SIM number.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using DaldaTra;

namespace DaldaTra.VehiclesManagement.VehicleConfiguration
{
    #region Service Contract
   
    /// <summary>
    /// Synchonous Contract Definition 
    /// </summary>
    [ServiceContract]
    public interface IVehicleConfiguration
    {
        /// <summary>
        /// VehicleID is the first parameter and nullable here, and BaseIPPort, AlternateBaseIPPort
        /// and SpeedLimit are nullable ints, so null can be sent for each of them.
        /// </summary>
        [OperationContract]
        bool ConfigureVehicle(long? VehicleID, string TrackerType, string TrackerIMEI,
            string SimNo, string ContactNo1, string ContactNo2, string ContactNo3, string BaseSimNo,
            string SmscNo, string GprsDialNo, string ApnID, string ApnUID, string ApnPassword, string GprsTag,
            string BaseIP, int? BaseIPPort, string AlternateBaseIP, int? AlternateBaseIPPort, string Servicepwd, int? SpeedLimit,
            string ConfiguredBy);

        /// <summary>
        /// Takes the same settings as ConfigureVehicle but moves VehicleID to the end and adds a
        /// TStamp string after it. Callers passing arguments by position must follow this order,
        /// not the order used by ConfigureVehicle.
        /// </summary>
        [OperationContract]
        bool ReConfigureVehicle(string TrackerType, string TrackerIMEI, string SimNo, string ContactNo1,
            string ContactNo2, string ContactNo3, string BaseSimNo, string SmscNo, string GprsDialNo, string ApnID,
            string ApnUID, string ApnPassword, string GprsTag, string BaseIP, int? BaseIPPort,
            string AlternateBaseIP, int? AlternateBaseIPPort, string Servicepwd, int? SpeedLimit,
            string ConfiguredBy, long? VehicleID, string TStamp);

        /// <summary>
        /// Identifies the configuration by VehicleID together with a TStamp string, and passes
        /// DeletedBy with them.
        /// </summary>
        [OperationContract]
        bool RemoveConfiguration(long VehicleID, string TStamp, string DeletedBy);

        [OperationContract]
        VehicleConfiguration[] GetVehicleConfigurations();

        [OperationContract]
        VehicleConfiguration GetVehicleConfiguration(long vehicleID);

        /// <summary>
        /// The only query filtered by an int, minHours; GetConfirmNRVehicleConfigurations below
        /// takes no parameters.
        /// </summary>
        [OperationContract]
        VehicleConfiguration[] GetNRVehicleConfigurations(int minHours);

        [OperationContract]
        VehicleConfiguration[] GetConfirmNRVehicleConfigurations();

        /// <summary>
        /// Returns just one string for the vehicle rather than a whole VehicleConfiguration.
        /// </summary>
        [OperationContract]
        string GetSimNo(long vehicleID);
    }

    /// <summary>
    /// Contract interface definition
    /// </summary>
    [ServiceContract(Name = "IVehicleConfiguration")]
    public interface IVehicleConfigurationAsync
    {
        /// <summary>
        /// Mirrors ConfigureVehicle's parameter list exactly before cb and state;
        /// EndConfigureVehicle returns its bool.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginConfigureVehicle(long? VehicleID, string TrackerType, string TrackerIMEI,
            string SimNo, string ContactNo1, string ContactNo2, string ContactNo3, string BaseSimNo,
            string SmscNo, string GprsDialNo, string ApnID, string ApnUID, string ApnPassword, string GprsTag,
            string BaseIP, int? BaseIPPort, string AlternateBaseIP, int? AlternateBaseIPPort, string Servicepwd, int? SpeedLimit,
            string ConfiguredBy, AsyncCallback cb, object state);
        bool EndConfigureVehicle(IAsyncResult iResult);

        /// <summary>
        /// Keeps ReConfigureVehicle's order, with VehicleID and TStamp last and cb and state after
        /// them.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginReConfigureVehicle(string TrackerType, string TrackerIMEI, string SimNo, string ContactNo1,
            string ContactNo2, string ContactNo3, string BaseSimNo, string SmscNo, string GprsDialNo, string ApnID,
            string ApnUID, string ApnPassword, string GprsTag, string BaseIP, int? BaseIPPort,
            string AlternateBaseIP, int? AlternateBaseIPPort, string Servicepwd, int? SpeedLimit,
            string ConfiguredBy, long? VehicleID, string TStamp, AsyncCallback cb, object state);
        bool EndReConfigureVehicle(IAsyncResult iResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginRemoveConfiguration(long VehicleID, string TStamp, string DeletedBy, AsyncCallback cb, object state);
        bool EndRemoveConfiguration(IAsyncResult iResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetVehicleConfigurations(AsyncCallback cb, object state);
        VehicleConfiguration[] EndGetVehicleConfigurations(IAsyncResult iResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetVehicleConfiguration(long vehicleID, AsyncCallback cb, object state);
        VehicleConfiguration EndGetVehicleConfiguration(IAsyncResult iResult);

        /// <summary>
        /// Passes minHours through unchanged; EndGetNRVehicleConfigurations returns the array.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetNRVehicleConfigurations(int minHours, AsyncCallback cb, object state);
        VehicleConfiguration[] EndGetNRVehicleConfigurations(IAsyncResult iResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetConfirmNRVehicleConfigurations(AsyncCallback cb, object state);
        VehicleConfiguration[] EndGetConfirmNRVehicleConfigurations(IAsyncResult iResult);

        /// <summary>
        /// EndGetSimNo must receive the IAsyncResult returned here to get the string.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetSimNo(long vehicleID, AsyncCallback cb, object state);
        string EndGetSimNo(IAsyncResult iResult);
    }
    #endregion
}
