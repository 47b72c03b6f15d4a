/*
 * Declares delegate signatures for vehicle location history. Twelve recent-location lookups cover
 * every combination of all, active and inactive vehicles, History versus VehicleGPSTag results,
 * and member-only versus member-plus-group filters. The rest are a single-vehicle lookup, an
 * event-based lookup and one call that logs a full GPS sample with its status flags and I/O
 * readings.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using DaldaTra;
using DaldaTra.HistoryManagement;
using DaldaTra.VehiclesManagement.Vehicles;

namespace BrariZa.VehiclesManagement.VehicleHistory
{
    /// <summary>
    /// Takes only the Exception, unlike the message-plus-exception dlg_Exception of the other
    /// namespaces here, so handlers written for those do not match this type.
    /// </summary>
    public delegate void dlg_Exception(Exception ex);

    #region GetHistory
    /// <summary>
    /// Delegates in this group with identical signatures are still distinct types. One method can
    /// be bound to each of them, but an instance of one cannot be assigned to another.
    /// </summary>
    public delegate History[] dlg_GetRecentLocationsByGroup(String memberid, string groupid);

    public delegate History[] dlg_GetRecentLocations(string memberid);

    public delegate VehicleGPSTag[] dlg_GetRecentTagLocations(string memberid);

    public delegate VehicleGPSTag[] dlg_GetRecentTagLocationsByGroup(string memberid, string groupid);

    public delegate History[] dlg_GetActiveRecentLocationsByGroup(String memberid, string groupid);

    public delegate History[] dlg_GetActiveRecentLocations(string memberid);

    public delegate VehicleGPSTag[] dlg_GetActiveRecentTagLocations(string memberid);

    public delegate VehicleGPSTag[] dlg_GetActiveRecentTagLocationsByGroup(string memberid, string groupid);

    public delegate History[] dlg_GetInActiveRecentLocationsByGroup(String memberid, string groupid);

    public delegate History[] dlg_GetInActiveRecentLocations(string memberid);

    public delegate VehicleGPSTag[] dlg_GetInActiveRecentTagLocations(string memberid);

    public delegate VehicleGPSTag[] dlg_GetInActiveRecentTagLocationsByGroup(string memberid, string groupid);

    public delegate History dlg_GetHistory(Int64 vehicleID);

    #endregion

    #region Log Vehicle History

    /// <summary>
    /// Parameters are positional. Latitude and longitude are float, with the hemisphere given
    /// separately in NS and EW. Flags follow, then four digital inputs and four outputs each paired
    /// with a tag, then four analog inputs as tag, float value and unit. Float keeps about seven
    /// significant digits, so 73.0479123 is held as roughly 73.04791.
    /// </summary>
    public delegate bool dlg_LogVehicleHistory(
        Int64 VehicleID,
        DateTime GPSTimeInUTC,
        String GroupID,
        String RegNo,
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
        String DINP1Tag,
        bool DINP2,
        String DINP2Tag,
        bool DINP3,
        String DINP3Tag,
        bool DINP4,
        String DINP4Tag,
        bool DOUT1,
        String DOUT1Tag,
        bool DOUT2,
        String DOUT2Tag,
        bool DOUT3,
        String DOUT3Tag,
        bool DOUT4,
        String DOUT4Tag,
        String AINP1Tag,
        float AINP1VAL,
        String AINP1Unit,
        String AINP2Tag,
        float AINP2VAL,
        String AINP2Unit,
        String AINP3Tag,
        float AINP3VAL,
        String AINP3Unit,
        String AINP4Tag,
        float AINP4VAL,
        String AINP4Unit,
        String SettingsTag,
        string SRC
        );

    #endregion

    #region Get Recent Location By Event 2015


    /// <summary>
    /// Unlike the group lookups, the key comes before memberid here.
    /// </summary>
    public delegate History[] dlg_GetRecentLocationsByEvent(Guid eventUID, String memberid);

    #endregion
}
