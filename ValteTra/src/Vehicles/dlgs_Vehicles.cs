/*
 * Declares vehicle callback signatures, most keyed by a long vehicle ID; the System import
 * supplies DateTime.
 */
using System;

namespace ValteTra.Forms.Vehicles
{
    public delegate void dlg_VehicleSelection(long vehicleID);
    public delegate void dlg_SelectVehicleByTag(long vehicleID, string regNo, string engineNo, string chasisNo, string gprsTag);
    /// <summary>
    /// Carries a start and end date, a groups string, and lat, lng and rad as doubles.
    /// </summary>
    public delegate void dlg_CheckVisitLocation(DateTime sDate, DateTime eDate, string groups, double lat, double lng, double rad);
    public delegate void dlg_HistoryLocation(long vehicleID, string regNo, double latitude, double longitude);
    public delegate void dlg_HistoryReplay(long vehicleID, DateTime sDate, DateTime eDate);
}
