using System;
using System.Data;
using System.Threading;

using DaldaTra.SmsLogs;

namespace BrariZa.SmsLogs
{
    public delegate SMS[] dlg_GetSentSMSList(DateTime startTime, DateTime endTime);
    public delegate SMS[] dlg_GetSentSMSByPage(DateTime startTime, DateTime endTime, int pagenum, int pagesize);
    public delegate SMS[] dlg_GetSentSMSToCustomerList(long vehicleID, DateTime startTime, DateTime endTime);
    public delegate SMS[] dlg_GetSentSMSToCustomerByPage(long vehicleID, DateTime startTime, DateTime endTime, int pagenum, int pagesize);
    public delegate SMS[] dlg_GetAllSentSMSToCustomerList(long vehicleID);
    public delegate SMS[] dlg_GetAllSentSMSToCustomerByPage(long vehicleID, int pagenum, int pagesize);

    /// <summary>
    /// The outgoing SMS queue and log (SmsSentLog). Messages are queued with status QUEUED and
    /// priority HIGH or LOW; the gateway picks them up with GetSMS and marks them sent. A message
    /// to a vehicle goes to its customer's cell number. Pages are numbered from 1, as in
    /// DxCommandsSent.
    /// </summary>
    public class DxSmsSentLog : ISmsSentLog
    {
        private const String Columns = "SmsTime, SmsSentLog.CellNo, Sms, SmsSentLog.VehicleID, SmsSentLog.RegNo, Priority, Status, ISNULL(Gateway, Vehicles.SmsGateway) AS Gateway, "
            + "SessionID, MessageID, SentBy, SmsSentLog.UID, CAST(CAST(SmsSentLog.TStamp AS BIGINT) AS nvarchar(20)) AS TStamp";

        public bool SendSMS(long vehicleID, string regNo, string sms, string priority, string sentBy, Guid? logUID)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("texting"))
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
                dlg_SendSMS _dlg = new dlg_SendSMS(xSendSMS);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(vehicleID, regNo, sms, priority, sentBy, logUID, null, null);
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

        public bool xSendSMS(long vehicleID, string regNo, string sms, string priority, string sentBy, Guid? logUID)
        {
            String cellNo = Convert.ToString(DxExec.ExecuteScalar(DxUtil.GetCoreDatabase(),
                "SELECT CellNo FROM Customers WHERE CustomerID = (SELECT CustomerID FROM Vehicles WHERE VehicleID = @VehicleID);", "@VehicleID", DbType.Int64, vehicleID));
            return cellNo.Trim().Length > 0 && xQueueSMS(cellNo, sms, vehicleID, regNo, priority, sentBy, logUID);
        }

        public bool QueueSMS(string cellNo, string sms, long? vehicleID, string regNo, string priority, string sentBy, Guid? logUID)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("texting"))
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
                dlg_QueueSMS _dlg = new dlg_QueueSMS(xQueueSMS);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(cellNo, sms, vehicleID, regNo, priority, sentBy, logUID, null, null);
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

        public bool xQueueSMS(string cellNo, string sms, long? vehicleID, string regNo, string priority, string sentBy, Guid? logUID)
        {
            String sql = "INSERT INTO SmsSentLog (UID, SmsTime, CellNo, Sms, VehicleID, RegNo, SentBy, Status, Priority, LogUID) "
                       + "VALUES (NEWID(), @SmsTime, @CellNo, @Sms, @VehicleID, @RegNo, @SentBy, @Status, @Priority, @LogUID);";
            String description = String.Format("CellNo={0}, Sms={1}, VehicleID={2}, RegNo={3}, Priority={4}, Status=QUEUED, SentBy={5}, LogUID={6}", cellNo, sms, vehicleID, regNo, priority, sentBy, logUID);
            return DxExec.ExecuteAudited(DxUtil.GetCoreDatabase(), "SmsSentLog", sql, null, cellNo, description, "i", sentBy,
                "@SmsTime", DbType.DateTime, DateTime.Now.ToUniversalTime(), "@CellNo", DbType.String, cellNo, "@Sms", DbType.String, sms,
                "@VehicleID", DbType.Int64, vehicleID, "@RegNo", DbType.String, regNo, "@SentBy", DbType.String, sentBy,
                "@Status", DbType.String, "QUEUED", "@Priority", DbType.String, priority, "@LogUID", DbType.Guid, logUID);
        }

        public bool DQueueSMS(string deletedBy, string uid, string TStamp)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("texting"))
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
                dlg_DeleteSentSMS _dlg = new dlg_DeleteSentSMS(xDQueueSMS);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(deletedBy, uid, TStamp, null, null);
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

        /// <summary>
        /// Removes one message while it is still queued and unchanged since it was read.
        /// </summary>
        public bool xDQueueSMS(string deletedBy, string uid, string TStamp)
        {
            return DxExec.ExecuteAudited(DxUtil.GetCoreDatabase(), "SmsSentLog", "DELETE FROM SmsSentLog WHERE UID = @UID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp AND Status = @Status;",
                uid, null, String.Format("UID={0}, TStamp={1}", uid, TStamp), "d", deletedBy,
                "@UID", DbType.Guid, new Guid(uid), "@TStamp", DbType.String, TStamp, "@Status", DbType.String, "QUEUED");
        }

        public bool MarkSentSMS(string status, string sessionid, string messageid, string gateway, string markedBy, string uid, string TStamp)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("texting"))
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
                dlg_MarkSentSMS _dlg = new dlg_MarkSentSMS(xMarkSentSMS);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(status, sessionid, messageid, gateway, markedBy, uid, TStamp, null, null);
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

        /// <summary>
        /// Marks a message as sent or failed by a gateway, if it is unchanged since it was read.
        /// </summary>
        public bool xMarkSentSMS(string status, string sessionid, string messageid, string gateway, string markedBy, string uid, string TStamp)
        {
            return DxExec.ExecuteAudited(DxUtil.GetCoreDatabase(), "SmsSentLog",
                "UPDATE SmsSentLog SET Status = @Status, SessionID = @SessionID, MessageID = @MessageID, Gateway = @Gateway WHERE UID = @UID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;",
                uid, uid, String.Format("Status={0}, SessionID={1}, MessageID={2}, Gateway={3}", status, sessionid, messageid, gateway), "u", markedBy,
                "@Status", DbType.String, status, "@SessionID", DbType.String, sessionid, "@MessageID", DbType.String, messageid,
                "@Gateway", DbType.String, gateway, "@UID", DbType.Guid, new Guid(uid), "@TStamp", DbType.String, TStamp);
        }

        public SMS[] GetSMS(string priority, string status, string gateway)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("texting"))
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
                dlg_GetSMSByPriorityStatus _dlg = new dlg_GetSMSByPriorityStatus(xGetSMS);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(priority, status, gateway, null, null);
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

        /// <summary>
        /// All three are LIKE patterns; the gateway of a message not yet sent is its vehicle's.
        /// </summary>
        public SMS[] xGetSMS(string priority, string status, string gateway)
        {
            return xRead("Priority LIKE @Priority AND Status LIKE @Status AND ISNULL(ISNULL(Gateway, Vehicles.SmsGateway), '') LIKE @Gateway", "SmsTime",
                "@Priority", DbType.String, priority, "@Status", DbType.String, status, "@Gateway", DbType.String, gateway);
        }

        public SMS[] GetSentSMS(DateTime startTime, DateTime endTime)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("texting"))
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
                dlg_GetSentSMSList _dlg = new dlg_GetSentSMSList(xGetSentSMS);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(startTime, endTime, null, null);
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

        public SMS[] xGetSentSMS(DateTime startTime, DateTime endTime)
        {
            return xRead("SmsTime >= @StartTime AND SmsTime <= @EndTime", "SmsTime DESC", "@StartTime", DbType.DateTime, startTime, "@EndTime", DbType.DateTime, endTime);
        }

        public SMS[] GetSentSMSByPage(DateTime startTime, DateTime endTime, int pagenum, int pagesize)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("texting"))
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
                dlg_GetSentSMSByPage _dlg = new dlg_GetSentSMSByPage(xGetSentSMSByPage);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(startTime, endTime, pagenum, pagesize, null, null);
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

        public SMS[] xGetSentSMSByPage(DateTime startTime, DateTime endTime, int pagenum, int pagesize)
        {
            return xRead("SmsTime >= @StartTime AND SmsTime <= @EndTime", "SmsTime DESC", "@StartTime", DbType.DateTime, startTime, "@EndTime", DbType.DateTime, endTime,
                "@PageNumber", DbType.Int32, pagenum, "@PageSize", DbType.Int32, pagesize);
        }

        public int GetSentSMSCount(DateTime startTime, DateTime endTime)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("texting"))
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
                return xGetSentSMSCount(startTime, endTime);
            }
            else
            {
                throw new Exception("Access is denied.");
            }
        }

        public int xGetSentSMSCount(DateTime startTime, DateTime endTime)
        {
            return xCount("SmsTime >= @StartTime AND SmsTime <= @EndTime", "@StartTime", DbType.DateTime, startTime, "@EndTime", DbType.DateTime, endTime);
        }

        public SMS[] GetSentSMSToCustomer(long vehicleID, DateTime startTime, DateTime endTime)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("texting"))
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
                dlg_GetSentSMSToCustomerList _dlg = new dlg_GetSentSMSToCustomerList(xGetSentSMSToCustomer);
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

        public SMS[] xGetSentSMSToCustomer(long vehicleID, DateTime startTime, DateTime endTime)
        {
            return xRead("SmsSentLog.VehicleID = @VehicleID AND SmsTime >= @StartTime AND SmsTime <= @EndTime", "SmsTime DESC", "@VehicleID", DbType.Int64, vehicleID,
                "@StartTime", DbType.DateTime, startTime, "@EndTime", DbType.DateTime, endTime);
        }

        public SMS[] GetSentSMSToCustomerByPage(long vehicleID, DateTime startTime, DateTime endTime, int pagenum, int pagesize)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("texting"))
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
                dlg_GetSentSMSToCustomerByPage _dlg = new dlg_GetSentSMSToCustomerByPage(xGetSentSMSToCustomerByPage);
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

        public SMS[] xGetSentSMSToCustomerByPage(long vehicleID, DateTime startTime, DateTime endTime, int pagenum, int pagesize)
        {
            return xRead("SmsSentLog.VehicleID = @VehicleID AND SmsTime >= @StartTime AND SmsTime <= @EndTime", "SmsTime DESC", "@VehicleID", DbType.Int64, vehicleID,
                "@StartTime", DbType.DateTime, startTime, "@EndTime", DbType.DateTime, endTime, "@PageNumber", DbType.Int32, pagenum, "@PageSize", DbType.Int32, pagesize);
        }

        public int GetSentSMSToCustomerCount(long vehicleID, DateTime startTime, DateTime endTime)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("texting"))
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
                return xGetSentSMSToCustomerCount(vehicleID, startTime, endTime);
            }
            else
            {
                throw new Exception("Access is denied.");
            }
        }

        public int xGetSentSMSToCustomerCount(long vehicleID, DateTime startTime, DateTime endTime)
        {
            return xCount("VehicleID = @VehicleID AND SmsTime >= @StartTime AND SmsTime <= @EndTime", "@VehicleID", DbType.Int64, vehicleID,
                "@StartTime", DbType.DateTime, startTime, "@EndTime", DbType.DateTime, endTime);
        }

        public SMS[] GetAllSentSMSToCustomer(long vehicleID)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("texting"))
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
                dlg_GetAllSentSMSToCustomerList _dlg = new dlg_GetAllSentSMSToCustomerList(xGetAllSentSMSToCustomer);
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

        public SMS[] xGetAllSentSMSToCustomer(long vehicleID)
        {
            return xRead("SmsSentLog.VehicleID = @VehicleID", "SmsTime DESC", "@VehicleID", DbType.Int64, vehicleID);
        }

        public SMS[] GetAllSentSMSToCustomerByPage(long vehicleID, int pagenum, int pagesize)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("texting"))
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
                dlg_GetAllSentSMSToCustomerByPage _dlg = new dlg_GetAllSentSMSToCustomerByPage(xGetAllSentSMSToCustomerByPage);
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

        public SMS[] xGetAllSentSMSToCustomerByPage(long vehicleID, int pagenum, int pagesize)
        {
            return xRead("SmsSentLog.VehicleID = @VehicleID", "SmsTime DESC", "@VehicleID", DbType.Int64, vehicleID, "@PageNumber", DbType.Int32, pagenum, "@PageSize", DbType.Int32, pagesize);
        }

        public int GetAllSentSMSToCustomerCount(long vehicleID)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("texting"))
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
                return xGetAllSentSMSToCustomerCount(vehicleID);
            }
            else
            {
                throw new Exception("Access is denied.");
            }
        }

        public int xGetAllSentSMSToCustomerCount(long vehicleID)
        {
            return xCount("VehicleID = @VehicleID", "@VehicleID", DbType.Int64, vehicleID);
        }

        /// <summary>
        /// The messages matching where in the given order; one page of them when prms hold
        /// @PageNumber and @PageSize.
        /// </summary>
        private SMS[] xRead(String where, String order, params object[] prms)
        {
            String from = " FROM SmsSentLog LEFT OUTER JOIN Vehicles ON (SmsSentLog.VehicleID = Vehicles.VehicleID) WHERE " + where;
            String sql = Array.IndexOf(prms, "@PageNumber") < 0
                ? "SELECT " + Columns + from + " ORDER BY " + order + ";"
                : "SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY " + order + ") AS RNUMBER, " + Columns + from + ") AS TBL "
                  + "WHERE RNUMBER BETWEEN (((@PageNumber - 1) * @PageSize)+1) AND (@PageNumber * @PageSize) ORDER BY " + order + ";";
            return DxExec.Read(DxUtil.GetCoreDatabase(), sql, dr => new SMS(DxUtil.ConvertToDateTime(dr["SmsTime"]), Convert.ToString(dr["CellNo"]),
                Convert.ToString(dr["Sms"]), DxUtil.ConvertToInt64(dr["VehicleID"]), Convert.ToString(dr["RegNo"]), Convert.ToString(dr["Priority"]),
                Convert.ToString(dr["Status"]), Convert.ToString(dr["Gateway"]), Convert.ToString(dr["SessionID"]), Convert.ToString(dr["MessageID"]),
                Convert.ToString(dr["SentBy"]), new Guid(Convert.ToString(dr["UID"])), Convert.ToString(dr["TStamp"])), prms).ToArray();
        }

        private int xCount(String where, params object[] prms)
        {
            return Convert.ToInt32(DxExec.ExecuteScalar(DxUtil.GetCoreDatabase(), "SELECT COUNT(0) FROM SmsSentLog WHERE " + where + ";", prms));
        }
    }
}
