/*
 * Delegate signatures for weekly vehicle history: logging one position record, reading recent or
 * time-bounded records for a vehicle, deleting them, and reporting exceptions.
 */
using System;
using DaldaTra.HistoryManagement;

namespace BrariZa.HistoryManagement.VehiclesWeeklyHistory {
    /// <summary>
    /// Returns long, not bool, and takes only the vehicle ID.
    /// </summary>
    public delegate long dlg_DeleteVehicleWeeklyHistory(long vehicleID);

    public delegate long dlg_DeleteVehicleWeeklyHistoryBetween(long vehicleID, DateTime startTime, DateTime endTime);

    /// <summary>
    /// This dlg_Exception is its own type; the same-named delegates in other namespaces share the
    /// signature, but C# does not convert one delegate type to another implicitly.
    /// </summary>
    public delegate void dlg_Exception(string refNmea, Exception ex);

    /// <summary>
    /// The int caps how many of the latest locations come back.
    /// </summary>
    public delegate History[] dlg_GetLatestWeeklyHistoryLocations(long vehicleID, int numberOfLocations);

    public delegate History[] dlg_GetVehicleWeeklyHistoryBetween(long vehicleID, DateTime startDate, DateTime endDate);

    /// <summary>
    /// Fifty-seven positional parameters, most of them bool or string, so a swapped pair still
    /// compiles; latitude and longitude are float with separate NS and EW strings, each digital
    /// input and output gives its flag before its tag, and each analog input gives tag, value and
    /// unit in that order.
    /// </summary>
    public delegate bool dlg_LogWeeklyHistory(
            DateTime GPSTimeInUTC,
            string GroupID,
            long VehicleID,
            string RegNo,
            float Latitude,
            string NS,
            float Longitude,
            string EW,
            string Location,
            string Status,
            float Speed,
            float Direction,
            float Odometer,
            float Height,
            bool Geofence,
            bool ArmDoorOpened,
            bool ArmIgnitioned,
            bool Towing,
            bool OverSpeed,
            bool Idle,
            bool SOS,
            bool Jammer,
            bool LowBattery,
            bool PowerRemoved,
            bool SimChanged,
            bool UnauthorizedSMS,
            bool DINP1,
            string DINP1Tag,
            bool DINP2,
            string DINP2Tag,
            bool DINP3,
            string DINP3Tag,
            bool DINP4,
            string DINP4Tag,
            bool DOUT1,
            string DOUT1Tag,
            bool DOUT2,
            string DOUT2Tag,
            bool DOUT3,
            string DOUT3Tag,
            bool DOUT4,
            string DOUT4Tag,
            string AINP1Tag,
            float AINP1VAL,
            string AINP1Unit,
            string AINP2Tag,
            float AINP2VAL,
            string AINP2Unit,
            string AINP3Tag,
            float AINP3VAL,
            string AINP3Unit,
            string AINP4Tag,
            float AINP4VAL,
            string AINP4Unit,
            string SettingsTag,
            string SRC,
            string RefNMEA
        );
}
