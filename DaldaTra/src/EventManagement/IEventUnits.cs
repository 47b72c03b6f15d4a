using System;
using System.ServiceModel;

namespace DaldaTra.EventManagement
{
    /// <summary>
    /// Blocking form only. No begin/end form of this contract is declared here.
    /// VehicleEnteredEventPoint takes its flag first and its IDs after, while DeleteVehicle takes
    /// Deletedby first, so positional callers must follow each signature. Per the docs,
    /// GetEventUnitsList with includeDefaultItem adds an item with value -1 and text All, and
    /// GetAllEventsReportByTime returns only events that both started and ended inside the range.
    /// </summary>
    [ServiceContract]
    public interface IEventUnits
    {
        /// <summary>
        /// Registers a vehicle to the event
        /// </summary>
        /// <param name="EventUID">UID of the event</param>
        /// <param name="VehicleID">ID of the vehicle</param>
        /// <param name="EventAttended">Was the vehicle allocated to this event based on attendance of the event</param>
        /// <param name="RegisteredBy">Name of the operator who is registering this event vehicle</param>
        [OperationContract]
        bool RegisterEventVehicle(Guid EventUID, Int64 VehicleID, bool EventAttended, String RegisteredBy);

        /// <summary>
        /// Marks a vehicle as it has entered the event point.
        /// </summary>
        [OperationContract]
        bool VehicleEnteredEventPoint(bool EventAttended, DateTime EnteringTime, Guid EventUID, Int64 VehicleID, String ModifiedBy);

        /// <summary>
        /// Deletes an event vehicle
        /// </summary>
        /// <param name="Deletedby">The operator who is deleting this event vehicle</param>
        /// <param name="EventUID">UID of the event</param>
        /// <param name="VehicleID">ID of the vehicle</param>
        /// <param name="TStamp">Time stamp of the vehicle</param>
        [OperationContract]
        bool DeleteVehicle(String Deletedby, Guid EventUID, Int64 VehicleID, String TStamp);

        /// <summary>
        /// Gets all the vehicles assigned to a an event
        /// </summary>
        /// <param name="EventUID">UID of the event</param>
        /// <returns>An array of event units</returns>
        [OperationContract]
        EventUnit[] GetEventUnits(Guid EventUID);

        /// <summary>
        /// Gets an event report of the specfied event
        /// </summary>
        /// <param name="UID">Unique ID of the event</param>
        [OperationContract]
        EventReachReport GetEventReachReport(Guid UID);

        /// <summary>
        /// Gets a list of event vehicles with optional filers and optional default items
        /// </summary>
        /// <param name="EventUID">The unique ID of the event</param>
        /// <param name="includeDefaultItem">Should the list also return and item with value = -1 and text = All</param>
        /// <param name="optionKey">Applies a filter with the given key</param>
        /// <param name="optionVal">Applies a filter with the given value</param>
        [OperationContract]
        ClsListObject[] GetEventUnitsList(Guid EventUID, bool includeDefaultItem, String optionKey, String optionVal);

        /// <summary>
        /// Gets an array of vehicles assigned to all events which are between the given start and end times
        /// </summary>
        /// <param name="StartTime">Start time of the events to be considered. Will only return the events that started and ended within this date range</param>
        /// <param name="EndTime">End time of the events to be considered</param>
        /// <returns>Return an array of vehicles</returns>
        [OperationContract]
        VehicleReachReport[] GetAllEventsReportByTime(DateTime StartTime, DateTime EndTime);

        /// <summary>
        /// Gets an array of vehicles assigned to the given event
        /// </summary>
        /// <param name="EventUID">UID of the event</param>
        /// <returns>Return an array of vehicles</returns>
        [OperationContract]
        VehicleReachReport[] GetEventReportByID(Guid EventUID);

        /// <summary>
        /// Gets a list of events which are currently up and running
        /// </summary>
        /// <param name="MemberID">MemberID of the account to whish the vehicles belong to</param>
        /// <returns>An array of objects with UID of the event as the Node and event vehicles as the Child</returns>
        [OperationContract]
        EventVehicleNodeTag[] GetOngoingStatuses(String MemberID);

        /// <summary>
        /// Gets a list of vehicle reached statuses
        /// </summary>
        /// <returns>An array of object with status id and status name</returns>
        [OperationContract]
        VehicleReachStatus[] GetReachStatus();
    }
}
