/*
 * Declares the synchronous event service contract. It covers registering, updating, closing and
 * deleting events, reading them by ID or time range, and listing or scanning the vehicles tied to
 * an event or a coordinate. With no Name set, the contract takes the name IEvents, which the
 * asynchronous client interface reuses, so parameter names and order here must stay aligned with
 * its Begin methods.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Runtime.Serialization.Json;

namespace DaldaTra.EventManagement
{
    [ServiceContract]
    public interface IEvents
    {
        #region Event Management

        #region Add/Update/Delete Events


        /// <summary>
        /// Only registration returns a string instead of a bool; RefEventUID and vehicleid are
        /// nullable so callers can omit them.
        /// </summary>
        [OperationContract]
        string RegisterEvent(Guid? RefEventUID, bool ismoving, Int64? vehicleid, string Latitude, string Longitude, int RadialArea, string Location, string Area, string City, string Road, string State, string Country, string Title, string OpeningNote, string EventType, string EventSource, string createdby);

        [OperationContract]
        bool UpdateEvent(int RadialArea, string Location, string Area, string City, string Road, string State, string Country, string Title, string OpeningNote, string EventType, string EventSource, string Status, string ModifiedBy, Guid UID, string TStamp);

        [OperationContract]
        bool CloseEvent(string ModifiedBy, Guid UID, string TStamp);

        [OperationContract]
        bool DeleteEvent(string Deletedby, Guid UID, string TStamp);

        #endregion

        #region Get Event(s)

        [OperationContract]
        Event GetEventByID(Guid UID);
		
		[OperationContract]
        Event[] GetEventsByTime(DateTime EventStartTime, DateTime EventStopTime);

        [OperationContract]
        EventNodeTag[] GetEventsListByTime(DateTime EventStartTime, DateTime EventStopTime, string Keyword);

		#endregion

        #region Event Vehicles

        [OperationContract]
        EventVehicleNodeTag[] GetEventVehicles(Guid EventUID);

        #endregion

        [OperationContract]
        ScannedVehicle[] ScanEventVehicles(Guid EventUID, string MemberID, int topCount);

        [OperationContract]
        ScannedVehicle[] ScanVehiclesByCoordinates(string MemberID, double Latitude, double Longitude, int topCount);

        #endregion
    }
}
