/*
 * Delegate signatures for GPS history: logging a position, deleting a vehicle's history, reading
 * vehicle or group history, and building driving, mileage, trip, visit, graph and mobile summaries
 * over a date range. Fleet-wide summaries filter by a string array of groups, group summaries by
 * one group ID.
 */
using System;
using DaldaTra.HistoryManagement;

namespace BrariZa.HistoryManagement {
    /// <summary>
    /// Returns long, not bool, and takes only the vehicle ID.
    /// </summary>
    public delegate long dlg_DeleteGPSHistory(long vehicleID);

    public delegate long dlg_DeleteGPSHistoryBetween(long vehicleID, DateTime startTime, DateTime endTime);

    /// <summary>
    /// A distinct delegate type from the other dlg_Exception declarations despite the same
    /// signature.
    /// </summary>
    public delegate void dlg_Exception(string refNmea, Exception ex);

    public delegate DrivingSummary[] dlg_GetDrivingSummary(DateTime startDate, DateTime endDate, string[] groups);

    /// <summary>
    /// Fleet mileage and fleet trip summaries share this return type and parameter shape.
    /// </summary>
    public delegate FleetMileageSummary[] dlg_GetFleetMileageSummary(DateTime startTime, DateTime endTime, string[] groups);

    public delegate FleetMileageSummary[] dlg_GetFleetTripSummary(DateTime startDate, DateTime endDate, string[] groups);

    public delegate TechGraphReport[] dlg_GetGraphReport(long vehicleID,DateTime startDate, DateTime endDate);

    public delegate GPSHistory[] dlg_GetGroupHistory(string groupID, DateTime startDate, DateTime endDate);

    /// <summary>
    /// Takes one group ID string, unlike the fleet signatures that take an array.
    /// </summary>
    public delegate GroupMileageSummary[] dlg_GetGroupMileageSummary(DateTime startTime, DateTime endTime, string groupid);

    /// <summary>
    /// Adds a state ID in front of the groups array.
    /// </summary>
    public delegate GroupMileageSummary[] dlg_GetGroupStateMileageSummary(DateTime startTime, DateTime endTime, string stateid, string[] groups);

    public delegate GroupMileageSummary[] dlg_GetGroupTripsSummary(DateTime startDate, DateTime endDate, string groupid);

    public delegate MileageSummary[] dlg_GetMileageSummary(DateTime startTime, DateTime endTime, string[] groups);

    public delegate MobileSummary dlg_GetMobileSummary(DateTime startDate, DateTime endDate, long vehicleID);

    /// <summary>
    /// The descending flag sets the order the records come back in.
    /// </summary>
    public delegate GPSHistory[] dlg_GetVehicleHistory(long vehicleID, DateTime startDate, DateTime endDate, bool descending);

    /// <summary>
    /// The last int is named offset here and GmtOffset in the trip signature below.
    /// </summary>
    public delegate VehicleMileageSummary[] dlg_GetVehicleMileageSummary(long vehicleid, DateTime startDate, DateTime endDate, int offset);

    public delegate VehicleTripSummary[] dlg_GetVehicleTripSummary(long vehicleid, DateTime startDate, DateTime endDate, int GmtOffset);

    /// <summary>
    /// Cx and Cy are double and radius an int; groups is one string here, not an array as in the
    /// summary signatures above.
    /// </summary>
    public delegate VisitRecord[] dlg_GetVisitLocations(DateTime startDate, DateTime endDate, double Cx, double Cy, int radius, string groups);

    public delegate VisitRecord[] dlg_GetVisitRecords(DateTime startDate, DateTime endDate, long vehicleID);

    public delegate VisitSummary[] dlg_GetVisitSummary(DateTime startDate, DateTime endDate, double Cx, double Cy, int radius, string groups);

    /// <summary>
    /// Unlike the weekly log, latitude and longitude come without NS and EW strings, the address is
    /// split into city, district, state, zip code and country, and each digital input gives its tag
    /// before its flag.
    /// </summary>
    public delegate bool dlg_LogGPSHistory(
            DateTime GPSTimeInUTC,
            string GroupID,
            long VehicleID,
            string RegNo,
            float Latitude,
            float Longitude,
            string Location,
            string City,
            string District,
            string State,
            string ZipCode,
            string Country,
            string Status,
            float Speed,
            float Direction,
            float Odometer,
            float Height,
            bool Geofence,
            bool Idle,
            bool Overspeed,
            string DINP1Tag,
            bool DINP1,
            string DINP2Tag,
            bool DINP2,
            bool SOS,
            bool Engine,
            bool Siren,
            bool LowBattery,
            bool PowerRemoved,
            float AIN1,
            string AIN1Unit,
            float AIN2,
            string AIN2Unit,
            string SettingsTag,
            string SRC,
            string RefNmea
        );
}
