using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

using DaldaTra.BillMonitors;

namespace BrariZa.BillMonitors
{
    /// <summary>
    /// SMS traffic of the tracker SIMs, kept in SmsMonitor in the history database, as
    /// DxGPRSMonitor keeps the GPRS traffic in GprsMonitor. Alerts cover the last hour (UTC).
    /// </summary>
    public class DxSMSMonitor : ISMSMonitor
    {
        private const String DetailsQRY = "SELECT SmsTime, CellNo, VehicleID, RegNo, Sms, UID, CAST(CAST([TStamp] AS Bigint) AS nvarchar(20)) AS TStamp FROM SmsMonitor WHERE (SmsTime > @StartTime) AND (SmsTime < @EndTime) AND ({0}) ORDER BY SmsTime;";

        public SMSTrafficDetails[] GetAllSMSDataBySimNo(string simNo, DateTime startTime, DateTime endTime)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("sms-stats"))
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
                dlg_GetAllSMSDataBySimNo _dlg = new dlg_GetAllSMSDataBySimNo(xGetAllSMSDataBySimNo);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(simNo, startTime, endTime, null, null);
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

        public SMSTrafficDetails[] xGetAllSMSDataBySimNo(string simNo, DateTime startTime, DateTime endTime)
        {
            return DxExec.Read(DxUtil.GetHistoryDatabase(), String.Format(DetailsQRY, "CellNo = @CellNo"), ToDetails,
                "@StartTime", DbType.DateTime, startTime, "@EndTime", DbType.DateTime, endTime, "@CellNo", DbType.String, simNo).ToArray();
        }

        public SMSTrafficDetails[] GetAllSMSDataByVehicleID(long vehicleID, DateTime startTime, DateTime endTime)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("sms-stats"))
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
                dlg_GetAllSMSDataByVehicleID _dlg = new dlg_GetAllSMSDataByVehicleID(xGetAllSMSDataByVehicleID);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(vehicleID, startTime, endTime, null, null);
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

        public SMSTrafficDetails[] xGetAllSMSDataByVehicleID(long vehicleID, DateTime startTime, DateTime endTime)
        {
            return DxExec.Read(DxUtil.GetHistoryDatabase(), String.Format(DetailsQRY, "VehicleID = @VehicleID"), ToDetails,
                "@StartTime", DbType.DateTime, startTime, "@EndTime", DbType.DateTime, endTime, "@VehicleID", DbType.Int64, vehicleID).ToArray();
        }

        public SMSTrafficReport[] GetSMSDataReport(string[] groups, DateTime startingDate, DateTime endingDate)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("sms-stats"))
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
                dlg_GetSMSDataReport _dlg = new dlg_GetSMSDataReport(xGetSMSDataReport);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(groups, startingDate, endingDate, null, null);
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

        public SMSTrafficReport[] GetSMSAlerts(string[] groups)
        {
            DateTime currentDate = DateTime.UtcNow;
            return GetSMSDataReport(groups, currentDate.Subtract(new TimeSpan(1, 0, 0)), currentDate);
        }

        /// <summary>
        /// Counts per SIM, most first, over the given groups and the rows logged without a group
        /// ('Unknown'), as xGetGprsDataReport does.
        /// </summary>
        public SMSTrafficReport[] xGetSMSDataReport(string[] groups, DateTime startingDate, DateTime endingDate)
        {
            List<object> prms = new List<object>() { "@StartTime", DbType.DateTime, startingDate, "@EndTime", DbType.DateTime, endingDate };
            String groupsString = "'Unknown'" + (groups.Length > 0 ? "," : "") + DxExec.InList("Group", groups, prms);
            String sql = "SELECT CellNo, VehicleID, RegNo, COUNT(0) AS SMSCount FROM SmsMonitor "
                       + "WHERE (SmsTime >= @StartTime) AND (SmsTime <= @EndTime) AND GroupID IN (" + groupsString + ") "
                       + "GROUP BY CellNo, VehicleID, RegNo ORDER BY SMSCount DESC;";
            return DxExec.Read(DxUtil.GetHistoryDatabase(), sql, dr => new SMSTrafficReport(Convert.ToString(dr["CellNo"]),
                DxUtil.ConvertToInt64(dr["VehicleID"]), Convert.ToString(dr["RegNo"]), Convert.ToInt64(dr["SMSCount"])), prms.ToArray()).ToArray();
        }

        private static SMSTrafficDetails ToDetails(IDataRecord dr)
        {
            return new SMSTrafficDetails(DxUtil.ConvertToDateTime(dr["SmsTime"]), Convert.ToString(dr["CellNo"]), DxUtil.ConvertToInt64(dr["VehicleID"]),
                Convert.ToString(dr["RegNo"]), Convert.ToString(dr["Sms"]), Convert.ToString(dr["UID"]), Convert.ToString(dr["TStamp"]));
        }
    }
}
