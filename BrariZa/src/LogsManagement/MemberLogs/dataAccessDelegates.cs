/*
 * Delegate signatures for member logs: recording a user action, deleting a log, and fetching logs
 * by member, vehicle or groups, whole, for one day, or by page.
 */
using System;
using DaldaTra.LogsManagement;

namespace BrariZa.LogsManagement.MemberLogs {
    public delegate bool dlg_DelLog(string logUID, string TStamp, string deletedBy);
    public delegate MemberLog[] dlg_GetLogsOfMember(string memberID);
    /// <summary>
    /// The day is given as three ints rather than a DateTime.
    /// </summary>
    public delegate MemberLog[] dlg_GetLogsOfMemberOfTheDay(string memberID, int year, int month, int day);
    public delegate MemberLog[] dlg_GetLogsOfTheDay(string[] groups, int year, int month, int day);
    /// <summary>
    /// Paged fetches take a start and end time plus page number and page size.
    /// </summary>
    public delegate MemberLog[] dlg_GetLogsOfTheDayByPage(string[] groups, DateTime startTime, DateTime endTime, int pagenum, int pagesize);
    public delegate MemberLog[] dlg_GetLogsOfVehicle(long vehicleID);
    public delegate MemberLog[] dlg_GetLogsOfVehicleByPage(long vehicleID, int pagenum, int pagesize);
    public delegate MemberLog[] dlg_GetLogsOfVehicleOfTheDay(long vehicleID, int year, int month, int day);
    public delegate MemberLog[] dlg_GetLogsOfVehicleOfTheDayByPage(long vehicleID, DateTime startTime, DateTime endTime, int pagenum, int pagesize);
    /// <summary>
    /// The log key is a Guid; every other value, including smsSent, is a string except the long
    /// vehicle ID.
    /// </summary>
    public delegate bool dlg_LogUserAction(Guid uid, long vehicleID, string regNo, string logCategoryType, string logStatusType, string logDetail, string comActionType, string reasonType, string reasonDetail, string loggedBy, string alarmUID, string customerCellNos, string smsSent);
}
