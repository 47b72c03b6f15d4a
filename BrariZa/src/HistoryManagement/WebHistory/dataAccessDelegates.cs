/*
 * Delegate signatures for logging web access and reading it back by time range, web ID and
 * vehicle.
 */
using System;

namespace BrariZa.HistoryManagement.WebHistory {
    public delegate DsWebHistory.WebAccessHistoryDataTable dlg_GetWebHistory(DateTime startTime, DateTime endTime, string webID, long vehicleID);
    /// <summary>
    /// vehicleID is a string here, while the read signature takes a long.
    /// </summary>
    public delegate bool dlg_LogWebHistory(string requestIP, string webID, string webPage, string webRef, string webAction, string vehicleID);
}
