/*
 * Declares the asynchronous client view of the IEvents contract, with one Begin/End pair for each
 * operation of the synchronous interface. A Begin call starts the request and returns an
 * IAsyncResult. Passing that result to the matching End method yields the same value type the
 * synchronous operation returns, such as a string for registration or a bool for update, close and
 * delete.
 */
using System;

namespace DaldaTra.EventManagement
{
    /// <summary>
    /// Setting Name to IEvents makes this interface describe the same wire contract as the
    /// synchronous IEvents, so a client channel of this type can talk to a service built on that
    /// one.
    /// </summary>
    [System.ServiceModel.ServiceContract(Name = "IEvents")]
    public interface IEventsAsync
    {//Note: The AsyncPattern must be true for a call to BeginProcess and EndProcess to be created  

        #region Events

        /// <summary>
        /// The seventeen data parameters must match RegisterEvent in IEvents by name and order; the
        /// trailing AsyncCallback and state object are consumed locally and never sent.
        /// </summary>
        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginRegisterEvent(Guid? RefEventUID, bool ismoving, Int64? vehicleid, string Latitude, string Longitude, int RadialArea, string Location, string Area, string City, string Road, string State, string Country, string Title, string OpeningNote, string EventType, string EventSource, string createdby, AsyncCallback cb, object state);
        /// <summary>
        /// Returns the string that RegisterEvent produces; call it once per Begin, passing that
        /// Begin's IAsyncResult.
        /// </summary>
        string EndRegisterEvent(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginUpdateEvent(int RadialArea, string Location, string Area, string City, string Road, string State, string Country, string Title, string OpeningNote, string EventType, string EventSource, string Status, string ModifiedBy, Guid UID, string TStamp, AsyncCallback cb, object state);
        bool EndUpdateEvent(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginCloseEvent(string ModifiedBy, Guid UID, string TStamp, AsyncCallback cb, object state);
        bool EndCloseEvent(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginDeleteEvent(string Deletedby, Guid UID, string TStamp, AsyncCallback cb, object state);
        bool EndDeleteEvent(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetEventByID(Guid UID, AsyncCallback cb, object state);
        Event EndGetEventByID(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetEventsByTime(DateTime EventStartTime, DateTime EventStopTime, AsyncCallback cb, object state);
        Event[] EndGetEventsByTime(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetEventsListByTime(DateTime EventStartTime, DateTime EventStopTime, string Keyword, AsyncCallback cb, object state);
        EventNodeTag[] EndGetEventsListByTime(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetEventVehicles(Guid EventUID, AsyncCallback cb, object state);
        EventVehicleNodeTag[] EndGetEventVehicles(IAsyncResult iResult);

        /// <summary>
        /// topCount is passed through to ScanEventVehicles unchanged, and the results come back
        /// from EndScanEventVehicles as a ScannedVehicle array.
        /// </summary>
        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginScanEventVehicles(Guid EventUID, string MemberID, int topCount, AsyncCallback cb, object state);
        ScannedVehicle[] EndScanEventVehicles(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginScanVehiclesByCoordinates(string MemberID, double Latitude, double Longitude, int topCount, AsyncCallback cb, object state);
        ScannedVehicle[] EndScanVehiclesByCoordinates(IAsyncResult iResult);

        #endregion
    }

}
