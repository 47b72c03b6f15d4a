using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

using DaldaTra.LogsManagement;

namespace BrariZa.LogsManagement.MemberLogs
{
    /// <summary>
    /// The log of what members did about vehicles and their alarms (MemberLogs), newest first.
    /// Day queries take the UTC day the times are stored in; groups are the vehicles' groups.
    /// Pages are numbered from 1, as in DxCommandsSent.
    /// </summary>
    public class DxMemberLogs : IMemberLogs
    {
        private const String Columns = "LogTime, MemberLogs.VehicleID, MemberLogs.RegNo, LogCategoryType, LogStatusType, LogDetail, ComActionType, ReasonType, ReasonDetail, "
            + "LoggedBy, AlarmUID, CustomerCellNos, SMSSent, MemberLogs.UID, CAST(CAST(MemberLogs.TStamp AS BIGINT) AS nvarchar(20)) AS TStamp";

        public bool LogUserAction(Guid uid, long vehicleID, string regNo, string logCategoryType, string logStatusType, string logDetail, string comActionType, string reasonType, string reasonDetail, string loggedBy, string alarmUID, string customerCellNos, string smsSent)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("alerts"))
                {
                    _hasAccess = true;
                }
            }
            else
            {
                _hasAccess = true;
            }
            if (_hasAccess)
            {
                dlg_LogUserAction _dlg = new dlg_LogUserAction(xLogUserAction);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(uid, vehicleID, regNo, logCategoryType, logStatusType, logDetail, comActionType, reasonType, reasonDetail, loggedBy, alarmUID, customerCellNos, smsSent, null, null);
                while (_asyncResult.IsCompleted == false)
                {
                    Thread.Sleep(5);
                }
                return _dlg.EndInvoke(_asyncResult);
            }
            else
            {
                throw new Exception("Access is denied.");
            }
        }

        public bool xLogUserAction(Guid uid, long vehicleID, string regNo, string logCategoryType, string logStatusType, string logDetail, string comActionType, string reasonType, string reasonDetail, string loggedBy, string alarmUID, string customerCellNos, string smsSent)
        {
            String sql = "INSERT INTO MemberLogs (UID, LogTime, VehicleID, RegNo, LogCategoryType, LogStatusType, LogDetail, ComActionType, ReasonType, ReasonDetail, LoggedBy, AlarmUID, CustomerCellNos, SMSSent) "
                       + "VALUES (@UID, @LogTime, @VehicleID, @RegNo, @LogCategoryType, @LogStatusType, @LogDetail, @ComActionType, @ReasonType, @ReasonDetail, @LoggedBy, @AlarmUID, @CustomerCellNos, @SMSSent);";
            String description = String.Format("UID={0}, VehicleID={1}, RegNo={2}, LogCategoryType={3}, LogStatusType={4}, ComActionType={5}, ReasonType={6}, LoggedBy={7}",
                uid, vehicleID, regNo, logCategoryType, logStatusType, comActionType, reasonType, loggedBy);
            return DxExec.ExecuteAudited(DxUtil.GetCoreDatabase(), "MemberLogs", sql, null, uid.ToString(), description, "i", loggedBy,
                "@UID", DbType.Guid, uid, "@LogTime", DbType.DateTime, DateTime.Now.ToUniversalTime(), "@VehicleID", DbType.Int64, vehicleID,
                "@RegNo", DbType.String, regNo, "@LogCategoryType", DbType.String, logCategoryType, "@LogStatusType", DbType.String, logStatusType,
                "@LogDetail", DbType.String, logDetail, "@ComActionType", DbType.String, comActionType, "@ReasonType", DbType.String, reasonType,
                "@ReasonDetail", DbType.String, reasonDetail, "@LoggedBy", DbType.String, loggedBy, "@AlarmUID", DbType.String, alarmUID,
                "@CustomerCellNos", DbType.String, customerCellNos, "@SMSSent", DbType.String, smsSent);
        }

        public bool DeleteMemberLog(string logUID, string TStamp, string deletedBy)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("alerts"))
                {
                    _hasAccess = true;
                }
            }
            else
            {
                _hasAccess = true;
            }
            if (_hasAccess)
            {
                dlg_DelLog _dlg = new dlg_DelLog(xDeleteMemberLog);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(logUID, TStamp, deletedBy, null, null);
                while (_asyncResult.IsCompleted == false)
                {
                    Thread.Sleep(5);
                }
                return _dlg.EndInvoke(_asyncResult);
            }
            else
            {
                throw new Exception("Access is denied.");
            }
        }

        public bool xDeleteMemberLog(string logUID, string TStamp, string deletedBy)
        {
            return DxExec.ExecuteAudited(DxUtil.GetCoreDatabase(), "MemberLogs", "DELETE FROM MemberLogs WHERE UID = @UID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;",
                logUID, null, String.Format("UID={0}, DeletedBy={1}", logUID, deletedBy), "d", deletedBy,
                "@UID", DbType.Guid, new Guid(logUID), "@TStamp", DbType.String, TStamp);
        }

        public MemberLog[] GetLogsOfMember(string memberID)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("alerts"))
                {
                    _hasAccess = true;
                }
            }
            else
            {
                _hasAccess = true;
            }
            if (_hasAccess)
            {
                dlg_GetLogsOfMember _dlg = new dlg_GetLogsOfMember(xGetLogsOfMember);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(memberID, null, null);
                while (_asyncResult.IsCompleted == false)
                {
                    Thread.Sleep(5);
                }
                return _dlg.EndInvoke(_asyncResult);
            }
            else
            {
                throw new Exception("Access is denied.");
            }
        }

        public MemberLog[] xGetLogsOfMember(string memberID)
        {
            return xRead("LoggedBy = @LoggedBy", "@LoggedBy", DbType.String, memberID);
        }

        public MemberLog[] GetLogsOfMemberOfTheDay(string memberID, int year, int month, int day)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("alerts"))
                {
                    _hasAccess = true;
                }
            }
            else
            {
                _hasAccess = true;
            }
            if (_hasAccess)
            {
                dlg_GetLogsOfMemberOfTheDay _dlg = new dlg_GetLogsOfMemberOfTheDay(xGetLogsOfMemberOfTheDay);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(memberID, year, month, day, null, null);
                while (_asyncResult.IsCompleted == false)
                {
                    Thread.Sleep(5);
                }
                return _dlg.EndInvoke(_asyncResult);
            }
            else
            {
                throw new Exception("Access is denied.");
            }
        }

        public MemberLog[] xGetLogsOfMemberOfTheDay(string memberID, int year, int month, int day)
        {
            DateTime startTime = new DateTime(year, month, day);
            return xRead("LoggedBy = @LoggedBy AND LogTime >= @StartTime AND LogTime < @EndTime", "@LoggedBy", DbType.String, memberID,
                "@StartTime", DbType.DateTime, startTime, "@EndTime", DbType.DateTime, startTime.AddDays(1));
        }

        public MemberLog[] GetLogsOfTheDay(string[] groups, int year, int month, int day)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("alerts"))
                {
                    _hasAccess = true;
                }
            }
            else
            {
                _hasAccess = true;
            }
            if (_hasAccess)
            {
                dlg_GetLogsOfTheDay _dlg = new dlg_GetLogsOfTheDay(xGetLogsOfTheDay);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(groups, year, month, day, null, null);
                while (_asyncResult.IsCompleted == false)
                {
                    Thread.Sleep(5);
                }
                return _dlg.EndInvoke(_asyncResult);
            }
            else
            {
                throw new Exception("Access is denied.");
            }
        }

        public MemberLog[] xGetLogsOfTheDay(string[] groups, int year, int month, int day)
        {
            DateTime startTime = new DateTime(year, month, day);
            return xGetLogsOfTheDayByPage(groups, startTime, startTime.AddDays(1).AddMilliseconds(-3), 1, Int32.MaxValue);
        }

        public MemberLog[] GetLogsOfVehicleOfTheDay(long vehicleID, int year, int month, int day)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("alerts"))
                {
                    _hasAccess = true;
                }
            }
            else
            {
                _hasAccess = true;
            }
            if (_hasAccess)
            {
                dlg_GetLogsOfVehicleOfTheDay _dlg = new dlg_GetLogsOfVehicleOfTheDay(xGetLogsOfVehicleOfTheDay);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(vehicleID, year, month, day, null, null);
                while (_asyncResult.IsCompleted == false)
                {
                    Thread.Sleep(5);
                }
                return _dlg.EndInvoke(_asyncResult);
            }
            else
            {
                throw new Exception("Access is denied.");
            }
        }

        public MemberLog[] xGetLogsOfVehicleOfTheDay(long vehicleID, int year, int month, int day)
        {
            DateTime startTime = new DateTime(year, month, day);
            return xGetLogsOfVehicleOfTheDayByPage(vehicleID, startTime, startTime.AddDays(1).AddMilliseconds(-3), 1, Int32.MaxValue);
        }

        public MemberLog[] GetLogsOfVehicle(long vehicleID)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("alerts"))
                {
                    _hasAccess = true;
                }
            }
            else
            {
                _hasAccess = true;
            }
            if (_hasAccess)
            {
                dlg_GetLogsOfVehicle _dlg = new dlg_GetLogsOfVehicle(xGetLogsOfVehicle);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(vehicleID, null, null);
                while (_asyncResult.IsCompleted == false)
                {
                    Thread.Sleep(5);
                }
                return _dlg.EndInvoke(_asyncResult);
            }
            else
            {
                throw new Exception("Access is denied.");
            }
        }

        public MemberLog[] xGetLogsOfVehicle(long vehicleID)
        {
            return xGetLogsOfVehicleByPage(vehicleID, 1, Int32.MaxValue);
        }

        public MemberLog[] GetLogsOfTheDayByPage(string[] groups, DateTime startTime, DateTime endTime, int pagenum, int pagesize)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("alerts"))
                {
                    _hasAccess = true;
                }
            }
            else
            {
                _hasAccess = true;
            }
            if (_hasAccess)
            {
                dlg_GetLogsOfTheDayByPage _dlg = new dlg_GetLogsOfTheDayByPage(xGetLogsOfTheDayByPage);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(groups, startTime, endTime, pagenum, pagesize, null, null);
                while (_asyncResult.IsCompleted == false)
                {
                    Thread.Sleep(5);
                }
                return _dlg.EndInvoke(_asyncResult);
            }
            else
            {
                throw new Exception("Access is denied.");
            }
        }

        public MemberLog[] xGetLogsOfTheDayByPage(string[] groups, DateTime startTime, DateTime endTime, int pagenum, int pagesize)
        {
            List<object> prms = new List<object>() { "@StartTime", DbType.DateTime, startTime, "@EndTime", DbType.DateTime, endTime, "@PageNumber", DbType.Int32, pagenum, "@PageSize", DbType.Int32, pagesize };
            String groupsString = DxExec.InList("Group", groups, prms);
            return xRead(InGroups(groupsString) + " AND LogTime >= @StartTime AND LogTime <= @EndTime", prms.ToArray());
        }

        public int GetLogsOfTheDayCount(string[] groups, DateTime startTime, DateTime endTime)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("alerts"))
                {
                    _hasAccess = true;
                }
            }
            else
            {
                _hasAccess = true;
            }
            if (_hasAccess)
            {
                return xGetLogsOfTheDayCount(groups, startTime, endTime);
            }
            else
            {
                throw new Exception("Access is denied.");
            }
        }

        public int xGetLogsOfTheDayCount(string[] groups, DateTime startTime, DateTime endTime)
        {
            List<object> prms = new List<object>() { "@StartTime", DbType.DateTime, startTime, "@EndTime", DbType.DateTime, endTime };
            String groupsString = DxExec.InList("Group", groups, prms);
            return xCount(InGroups(groupsString) + " AND LogTime >= @StartTime AND LogTime <= @EndTime", prms.ToArray());
        }

        public MemberLog[] GetLogsOfVehicleOfTheDayByPage(long vehicleID, DateTime startTime, DateTime endTime, int pagenum, int pagesize)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("alerts"))
                {
                    _hasAccess = true;
                }
            }
            else
            {
                _hasAccess = true;
            }
            if (_hasAccess)
            {
                dlg_GetLogsOfVehicleOfTheDayByPage _dlg = new dlg_GetLogsOfVehicleOfTheDayByPage(xGetLogsOfVehicleOfTheDayByPage);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(vehicleID, startTime, endTime, pagenum, pagesize, null, null);
                while (_asyncResult.IsCompleted == false)
                {
                    Thread.Sleep(5);
                }
                return _dlg.EndInvoke(_asyncResult);
            }
            else
            {
                throw new Exception("Access is denied.");
            }
        }

        public MemberLog[] xGetLogsOfVehicleOfTheDayByPage(long vehicleID, DateTime startTime, DateTime endTime, int pagenum, int pagesize)
        {
            return xRead("VehicleID = @VehicleID AND LogTime >= @StartTime AND LogTime <= @EndTime", "@VehicleID", DbType.Int64, vehicleID,
                "@StartTime", DbType.DateTime, startTime, "@EndTime", DbType.DateTime, endTime, "@PageNumber", DbType.Int32, pagenum, "@PageSize", DbType.Int32, pagesize);
        }

        public int GetLogsOfVehicleOfTheDayCount(long vehicleID, DateTime startTime, DateTime endTime)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("alerts"))
                {
                    _hasAccess = true;
                }
            }
            else
            {
                _hasAccess = true;
            }
            if (_hasAccess)
            {
                return xGetLogsOfVehicleOfTheDayCount(vehicleID, startTime, endTime);
            }
            else
            {
                throw new Exception("Access is denied.");
            }
        }

        public int xGetLogsOfVehicleOfTheDayCount(long vehicleID, DateTime startTime, DateTime endTime)
        {
            return xCount("VehicleID = @VehicleID AND LogTime >= @StartTime AND LogTime <= @EndTime", "@VehicleID", DbType.Int64, vehicleID,
                "@StartTime", DbType.DateTime, startTime, "@EndTime", DbType.DateTime, endTime);
        }

        public MemberLog[] GetLogsOfVehicleByPage(long vehicleID, int pagenum, int pagesize)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("alerts"))
                {
                    _hasAccess = true;
                }
            }
            else
            {
                _hasAccess = true;
            }
            if (_hasAccess)
            {
                dlg_GetLogsOfVehicleByPage _dlg = new dlg_GetLogsOfVehicleByPage(xGetLogsOfVehicleByPage);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(vehicleID, pagenum, pagesize, null, null);
                while (_asyncResult.IsCompleted == false)
                {
                    Thread.Sleep(5);
                }
                return _dlg.EndInvoke(_asyncResult);
            }
            else
            {
                throw new Exception("Access is denied.");
            }
        }

        public MemberLog[] xGetLogsOfVehicleByPage(long vehicleID, int pagenum, int pagesize)
        {
            return xRead("VehicleID = @VehicleID", "@VehicleID", DbType.Int64, vehicleID, "@PageNumber", DbType.Int32, pagenum, "@PageSize", DbType.Int32, pagesize);
        }

        public int GetLogsOfVehicleCount(long vehicleID)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("alerts"))
                {
                    _hasAccess = true;
                }
            }
            else
            {
                _hasAccess = true;
            }
            if (_hasAccess)
            {
                return xGetLogsOfVehicleCount(vehicleID);
            }
            else
            {
                throw new Exception("Access is denied.");
            }
        }

        public int xGetLogsOfVehicleCount(long vehicleID)
        {
            return xCount("VehicleID = @VehicleID", "@VehicleID", DbType.Int64, vehicleID);
        }

        private static String InGroups(String groupsString)
        {
            return groupsString.Length == 0 ? "1 = 0" : "VehicleID IN (SELECT VehicleID FROM Vehicles WHERE GroupID IN (" + groupsString + "))";
        }

        /// <summary>
        /// The logs matching where, newest first; one page of them when prms hold @PageNumber and
        /// @PageSize.
        /// </summary>
        private MemberLog[] xRead(String where, params object[] prms)
        {
            String sql = Array.IndexOf(prms, "@PageNumber") < 0
                ? "SELECT " + Columns + " FROM MemberLogs WHERE " + where + " ORDER BY LogTime DESC;"
                : "SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY LogTime DESC) AS RNUMBER, " + Columns + " FROM MemberLogs WHERE " + where + ") AS TBL "
                  + "WHERE RNUMBER BETWEEN (((@PageNumber - 1) * @PageSize)+1) AND (@PageNumber * @PageSize) ORDER BY LogTime DESC;";
            return DxExec.Read(DxUtil.GetCoreDatabase(), sql, dr => new MemberLog(Convert.ToDateTime(dr["LogTime"]), DxUtil.ConvertToInt64(dr["VehicleID"]) ?? 0,
                Convert.ToString(dr["RegNo"]), Convert.ToString(dr["LogCategoryType"]), Convert.ToString(dr["LogStatusType"]), Convert.ToString(dr["LogDetail"]),
                Convert.ToString(dr["ComActionType"]), Convert.ToString(dr["ReasonType"]), Convert.ToString(dr["ReasonDetail"]), Convert.ToString(dr["LoggedBy"]),
                Convert.ToString(dr["AlarmUID"]), Convert.ToString(dr["CustomerCellNos"]), Convert.ToString(dr["SMSSent"]), Convert.ToString(dr["UID"]),
                Convert.ToString(dr["TStamp"])), prms).ToArray();
        }

        private int xCount(String where, params object[] prms)
        {
            return Convert.ToInt32(DxExec.ExecuteScalar(DxUtil.GetCoreDatabase(), "SELECT COUNT(0) FROM MemberLogs WHERE " + where + ";", prms));
        }
    }
}
