/*
 * Declares the client-side asynchronous form of the event-unit service. Each operation is split
 * into a Begin method, which starts the call and returns an IAsyncResult, and an End method, which
 * takes that result and yields the operation's return value. The contract is published under the
 * name IEventUnits, so its wire contract matches a service exposing that name. A caller must call
 * each End method once, with the IAsyncResult from the matching Begin, usually from inside the
 * AsyncCallback.
 */
using System;
using System.Runtime.Serialization.Json;

namespace DaldaTra.EventManagement
{
    /// <summary>
    /// Without this Name the contract name would default to IEventUnitsAsync and would not match
    /// the service's IEventUnits contract.
    /// </summary>
    [System.ServiceModel.ServiceContract(Name = "IEventUnits")]
    public interface IEventUnitsAsync
    {//Note: The AsyncPattern must be true for a call to BeginProcess and EndProcess to be created  

        /// <summary>
        /// WCF pairs this Begin method with the End method of the same operation name and sends
        /// only the leading data parameters; cb and state stay on the client.
        /// </summary>
        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginRegisterEventVehicle(Guid EventUID, long VehicleID, bool EventAttended, string RegisteredBy, AsyncCallback cb, object state);
        bool EndRegisterEventVehicle(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginVehicleEnteredEventPoint(bool EventAttended, DateTime EnteringTime, Guid EventUID, long VehicleID, string ModifiedBy, AsyncCallback cb, object state);
        bool EndVehicleEnteredEventPoint(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginDeleteVehicle(string Deletedby, Guid EventUID, long VehicleID, string TStamp, AsyncCallback cb, object state);
        bool EndDeleteVehicle(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetEventUnits(Guid EventUID, AsyncCallback cb, object state);
        EventUnit[] EndGetEventUnits(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetEventReachReport(Guid UID, AsyncCallback cb, object state);
        EventReachReport EndGetEventReachReport(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetEventUnitsList(Guid EventUID, Boolean includeDefaultItem, string optionKey, string optionVal, AsyncCallback cb, object state);
        ClsListObject[] EndGetEventUnitsList(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetAllEventsReportByTime(DateTime StartTime, DateTime EndTime, AsyncCallback cb, object state);
        VehicleReachReport[] EndGetAllEventsReportByTime(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetEventReportByID(Guid EventUID, AsyncCallback cb, object state);
        VehicleReachReport[] EndGetEventReportByID(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetOngoingStatuses(string MemberID, AsyncCallback cb, object state);
        EventVehicleNodeTag[] EndGetOngoingStatuses(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetReachStatus(AsyncCallback cb, object state);
        VehicleReachStatus[] EndGetReachStatus(IAsyncResult iResult);
    }


}
