/*
 * Records GPRS traffic from tracked devices as rows in the GprsMonitor table of the history
 * database, and reads that traffic back per tag, per vehicle ID, or as per-vehicle byte totals for
 * a set of groups. Each query is a synchronous method that picks its SQL by the configured history
 * server type, binds parameters, and maps the result rows to detail or report objects.
 * Asynchronous Begin/End pairs run those methods on a delegate and pass the delegate itself as the
 * async state so the End call can recover it. The blocking public wrappers start the Begin call
 * and then poll for completion every 5 ms before calling End. Each database method releases its
 * command's connection in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using DaldaTra;
using DaldaTra.BillMonitors;

namespace BrariZa.BillMonitors
{
    /// <summary>
    /// DxGPRSMonitor class implements the 
    /// logging and interpretting of gprs monitor data
    /// </summary>	
    public class DxGPRSMonitor:IGPRSMonitor
    {
        #region IGPRSMonitor Members

        /// <summary>
        /// The asynchronous implementation of LogGPRSData
        /// </summary>
        public IAsyncResult xBeginLogGprsData(string GprsTag, Int64? VehicleID, string RegNo, string GroupID, string IP, int Port, string RefNmea, short NmeaLength, AsyncCallback cb)
        {
            try
            {
                // The delegate instance is passed as the last BeginInvoke argument (the async
                // state) so xEndLogGprsData can cast it back and call EndInvoke on the same
                // delegate that began the call.
                dlg_LogGprsData dinst = new dlg_LogGprsData(this.xLogGprsData);
                return dinst.BeginInvoke(GprsTag, VehicleID, RegNo, GroupID, IP, Port, RefNmea, NmeaLength, cb, dinst);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// IAsyncResult object generated when calling BeginLogGPRSData
        /// </summary>
        public Boolean xEndLogGprsData(IAsyncResult iResult)
        {
            try
            {
                // Only an IAsyncResult returned by xBeginLogGprsData works here, because the cast
                // expects its AsyncState to be a dlg_LogGprsData. EndInvoke blocks until the
                // logging call finishes and gives back its Boolean result.
                dlg_LogGprsData dinst = (dlg_LogGprsData)iResult.AsyncState;
                return dinst.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Inserts one GprsMonitor row stamped with the current UTC time and returns true only when
        /// exactly one row was affected. Every failure, including a null RefNmea, is logged through
        /// Logger.Write and turned into a false result instead of an exception.
        /// </summary>
        public Boolean xLogGprsData(string GprsTag, Int64? VehicleID, string RegNo, string GroupID, string IP, int Port, string RefNmea, short NmeaLength)
        {
            DbCommand cmd = null;
            try
            {
                // preventing NMEA from passing 1024 Chars
                if (RefNmea.Length > 1024)
                {
                    // Only the stored text is shortened. NmeaLength is written as the caller
                    // passed it, so a 1500-character sentence is stored as 1024 characters with a
                    // NmeaLength that can still read 1500.
                    RefNmea = RefNmea.Substring(0, 1024);
                }
                Database db = DxUtil.GetHistoryDatabase();
                String sql = String.Empty;

                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // UID is generated by the server through NEWID(), so callers never supply it.
                    // The read methods later cast this column straight to Guid.
                    sql = "INSERT INTO GprsMonitor (GprsTime, GprsTag, VehicleID, RegNo, GroupID, IP, Port, RefNmea, NmeaLength, UID) VALUES(@GprsTime, @GprsTag, @VehicleID, @RegNo, @GroupID, @IP,@Port,@RefNmea,@NmeaLength,NEWID());";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sql = "";
                }

                cmd = db.GetSqlStringCommand(sql);
                // The timestamp is taken here in UTC rather than from the caller. GetGprsAlerts
                // depends on this when it queries the last hour using DateTime.UtcNow.
                db.AddInParameter(cmd, "@GprsTime", DbType.DateTime, DateTime.Now.ToUniversalTime());

                // Null reference arguments are sent as DBNull so the column stores SQL NULL.
                // Passing a null object as the parameter value would not do that.
                if (GprsTag == null)
                {
                    db.AddInParameter(cmd, "@GprsTag", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(cmd, "@GprsTag", DbType.String, GprsTag);
                }
                if (!VehicleID.HasValue)
                {
                    db.AddInParameter(cmd, "@VehicleID", DbType.Int64, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(cmd, "@VehicleID", DbType.Int64, VehicleID);
                }
                if (RegNo == null)
                {
                    db.AddInParameter(cmd, "@RegNo", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(cmd, "@RegNo", DbType.String, RegNo);
                }
                if (GroupID == null)
                {
                    // A missing group is stored as the literal "Unknown". xGetGprsDataReport
                    // always adds 'Unknown' to its group filter, so these rows appear in every
                    // report.
                    db.AddInParameter(cmd, "@GroupID", DbType.String, "Unknown");
                }
                else
                {
                    db.AddInParameter(cmd, "@GroupID", DbType.String, GroupID);
                }

                db.AddInParameter(cmd, "@IP", DbType.String, IP);
                db.AddInParameter(cmd, "@Port", DbType.Int32, Port);
                db.AddInParameter(cmd, "@RefNmea", DbType.String, RefNmea);
                db.AddInParameter(cmd, "@NmeaLength", DbType.Int16, NmeaLength);

                int rowCount = db.ExecuteNonQuery(cmd);
                // The insert affects exactly one row on success, so any other count is reported as
                // failure.
                return (rowCount == 1);
            }
            catch (Exception ex)
            {
                Logger.Write("Failed to log gprs nmea. " + ex.Message);
            }
            finally
            {
                if (cmd != null)
                {
                    // Errors while closing are swallowed so cleanup cannot replace the method's
                    // result or the exception already on its way out.
                    try
                    {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    }
                    catch { }
                }
                // The finally block sets cmd to null and leaves the return value alone. After a
                // caught exception, control reaches the closing return false.
                cmd = null;
            }
            return false;
        }

        /// <summary>
        /// Returns every GprsMonitor row, with no filter and no ordering, as the typed GprsMonitor
        /// table of a new DsGprsMonitor.
        /// </summary>
        public DsGprsMonitor.GprsMonitorDataTable xGetAllGprsData()
        {
            DbCommand cmd = null;
            try
            {
                DsGprsMonitor ds = new DsGprsMonitor();
                Database db = DxUtil.GetHistoryDatabase();
                String sql = String.Empty;

                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // TStamp is cast to BIGINT and then to NVARCHAR, so callers receive the
                    // row-version value as a decimal string. GroupID is not selected.
                    sql = "SELECT GprsTime, GprsTag, VehicleID, RegNo, IP, Port, RefNmea, NmeaLength, UID, CAST(CAST(TStamp AS BIGINT) AS NVARCHAR(20)) AS TStamp FROM GprsMonitor";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sql = "";
                }

                cmd = db.GetSqlStringCommand(sql);

                // LoadDataSet fills the typed dataset's GprsMonitor table, and that table is what
                // the method returns.
                db.LoadDataSet(cmd, ds, "GprsMonitor");
                return (ds.GprsMonitor);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (cmd != null)
                {
                    try
                    {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    }
                    catch { }
                }
                cmd = null;
            }
        }
        public IAsyncResult xBeginGetAllGprsDataOfVehicle(String gprsTag, DateTime startTime, DateTime endTime, AsyncCallback cb)
        {
            try
            {
                // Same Begin pattern as logging: the delegate travels as the async state so the
                // matching End method can call EndInvoke on it.
                dlg_GetAllGprsDataOfVehicle dinst = new dlg_GetAllGprsDataOfVehicle(this.xGetAllGprsDataOfVehicle);
                return dinst.BeginInvoke(gprsTag, startTime, endTime, cb, dinst);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public GPRSTrafficDetails[] xEndGetAllGprsDataOfVehicle(IAsyncResult iResult)
        {
            try
            {
                
                // EndInvoke rethrows any exception raised inside xGetAllGprsDataOfVehicle on the
                // worker, and the catch here passes it on to the caller.
                dlg_GetAllGprsDataOfVehicle dinst = (dlg_GetAllGprsDataOfVehicle)iResult.AsyncState;
                return dinst.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Blocking form of the tag query. It starts the call without a callback, then sleeps in 5
        /// ms steps until IsCompleted is set, and only then calls End, so End does not block here.
        /// </summary>
        public GPRSTrafficDetails[] GetAllGprsDataOfVehicle(String gprsTag, DateTime startTime, DateTime endTime)
        {
            try
            {
                IAsyncResult iResult = this.xBeginGetAllGprsDataOfVehicle(gprsTag, startTime, endTime, null);
                while (!iResult.IsCompleted)
                {
                    Thread.Sleep(5);
                }
                return this.xEndGetAllGprsDataOfVehicle(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the rows for one GprsTag whose GprsTime lies strictly between startTime and
        /// endTime, oldest first. An empty match gives an empty array, never null.
        /// </summary>
        public GPRSTrafficDetails[] xGetAllGprsDataOfVehicle(String gprsTag, DateTime startTime, DateTime endTime)
        {
            DbCommand cmd = null;
            List<GPRSTrafficDetails> gprsDataList = new List<GPRSTrafficDetails>();
            try
            {
                DsGprsMonitor ds = new DsGprsMonitor();
                Database db = DxUtil.GetHistoryDatabase();
                String sql = String.Empty;

                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Both bounds are exclusive here, unlike the >= / <= bounds of the report
                    // query. A row stamped exactly at startTime or endTime is left out. GprsTime
                    // was written in UTC, so the bounds must be UTC as well.
                    sql = "SELECT GprsTime, GprsTag, VehicleID, RegNo, IP, Port, RefNmea, NmeaLength, UID, CAST(CAST([TStamp] AS Bigint) AS nvarchar(20)) AS TStamp FROM GprsMonitor WHERE (GprsTime > @StartTime) AND (GprsTime < @EndTime) AND (GprsTag = @GprsTag) ORDER BY GprsTime;";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sql = "";
                }

                cmd = db.GetSqlStringCommand(sql);

                db.AddInParameter(cmd, "@StartTime", DbType.DateTime, startTime);
                db.AddInParameter(cmd, "@EndTime", DbType.DateTime, endTime);
                db.AddInParameter(cmd, "@GprsTag", DbType.String, gprsTag);
                db.LoadDataSet(cmd, ds, "GprsMonitor");

                // A row fails the conversion when UID is NULL, because it is cast directly to
                // Guid. That exception is rethrown through the catch below.
                if (ds.GprsMonitor != null)
                {
                    if (ds.GprsMonitor.Rows.Count > 0)
                    {
                        foreach (System.Data.DataRow dr in ds.GprsMonitor.Rows)
                        {
                            // VehicleID and GprsTime pass through the DxUtil converters, while the
                            // other columns use Convert. Convert.ToString turns a NULL RegNo or
                            // GprsTag into an empty string.
                            gprsDataList.Add(
                                new GPRSTrafficDetails(
                                    DxUtil.ConvertToDateTime(dr["GprsTime"]),
                                    Convert.ToString(dr["GprsTag"]),
                                    DxUtil.ConvertToInt64(dr["VehicleID"]),
                                    Convert.ToString(dr["RegNo"]),
                                    Convert.ToString(dr["IP"]),
                                    Convert.ToInt32(dr["Port"]),
                                    Convert.ToString(dr["RefNmea"]),
                                    Convert.ToInt32(dr["NmeaLength"]),
                                    ((Guid)dr["UID"]).ToString(),
                                    Convert.ToString(dr["TStamp"])
                                )
                            );
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (cmd != null)
                {
                    try
                    {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    }
                    catch { }
                }
                cmd = null;
            }
            // The list is created before the try block, so the array returned reflects only the
            // rows added before the method returns normally.
            return gprsDataList.ToArray();
        }
        public IAsyncResult xBeginGetAllGprsDataByVehicleID(Int64 vehicleID, DateTime startTime, DateTime endTime, AsyncCallback cb)
        {
            try
            {
                // Same Begin/End pairing as the other queries, here wrapping the vehicle-ID query.
                dlg_GetAllGprsDataByVehicleID dinst = new dlg_GetAllGprsDataByVehicleID(this.xGetAllGprsDataByVehicleID);
                return dinst.BeginInvoke(vehicleID, startTime, endTime, cb, dinst);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public GPRSTrafficDetails[] xEndGetAllGprsDataByVehicleID(IAsyncResult iResult)
        {
            try
            {

                dlg_GetAllGprsDataByVehicleID dinst = (dlg_GetAllGprsDataByVehicleID)iResult.AsyncState;
                return dinst.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Blocking form of the vehicle-ID query, using the same start, poll every 5 ms, then End
        /// sequence as GetAllGprsDataOfVehicle.
        /// </summary>
        public GPRSTrafficDetails[] GetAllGprsDataByVehicleID(Int64 vehicleID, DateTime startTime, DateTime endTime)
        {
            try
            {
                IAsyncResult iResult = this.xBeginGetAllGprsDataByVehicleID(vehicleID, startTime, endTime, null);
                while (!iResult.IsCompleted)
                {
                    Thread.Sleep(5);
                }
                return this.xEndGetAllGprsDataByVehicleID(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same query and row mapping as xGetAllGprsDataOfVehicle, but it filters on VehicleID
        /// instead of GprsTag. The time bounds are still exclusive and the rows are still ordered
        /// by GprsTime.
        /// </summary>
        public GPRSTrafficDetails[] xGetAllGprsDataByVehicleID(Int64 vehicleID, DateTime startTime, DateTime endTime)
        {
            DbCommand cmd = null;
            List<GPRSTrafficDetails> gprsDataList = new List<GPRSTrafficDetails>();
            try
            {
                DsGprsMonitor ds = new DsGprsMonitor();
                Database db = DxUtil.GetHistoryDatabase();
                String sql = String.Empty;

                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    sql = "SELECT GprsTime, GprsTag, VehicleID, RegNo, IP, Port, RefNmea, NmeaLength, UID, CAST(CAST([TStamp] AS Bigint) AS nvarchar(20)) AS TStamp FROM GprsMonitor WHERE (GprsTime > @StartTime) AND (GprsTime < @EndTime) AND (VehicleID = @VehicleID) ORDER BY GprsTime;";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sql = "";
                }

                cmd = db.GetSqlStringCommand(sql);

                db.AddInParameter(cmd, "@StartTime", DbType.DateTime, startTime);
                db.AddInParameter(cmd, "@EndTime", DbType.DateTime, endTime);
                // The vehicle ID is bound as Int64, matching the type used when the row was
                // inserted.
                db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);
                db.LoadDataSet(cmd, ds, "GprsMonitor");

                if (ds.GprsMonitor != null)
                {
                    if (ds.GprsMonitor.Rows.Count > 0)
                    {
                        foreach (System.Data.DataRow dr in ds.GprsMonitor.Rows)
                        {
                            gprsDataList.Add(
                                new GPRSTrafficDetails(
                                    DxUtil.ConvertToDateTime(dr["GprsTime"]),
                                    Convert.ToString(dr["GprsTag"]),
                                    DxUtil.ConvertToInt64(dr["VehicleID"]),
                                    Convert.ToString(dr["RegNo"]),
                                    Convert.ToString(dr["IP"]),
                                    Convert.ToInt32(dr["Port"]),
                                    Convert.ToString(dr["RefNmea"]),
                                    Convert.ToInt32(dr["NmeaLength"]),
                                    ((Guid)dr["UID"]).ToString(),
                                    Convert.ToString(dr["TStamp"])
                                )
                            );
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (cmd != null)
                {
                    try
                    {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    }
                    catch { }
                }
                cmd = null;
            }
            return gprsDataList.ToArray();
        }

        /// <summary>
        /// Begin half of the group report. xGetGprsDataReport runs on the delegate, and the
        /// delegate is handed back through AsyncState.
        /// </summary>
        public IAsyncResult xBeginGetGprsDataReport(String[] groups, DateTime startingDate, DateTime endingDate, AsyncCallback cb)
        {
            try
            {
                dlg_GetGprsDataReport dinst = new dlg_GetGprsDataReport(this.xGetGprsDataReport);
                return dinst.BeginInvoke(groups, startingDate, endingDate, cb, dinst);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public GPRSTrafficReport[] xEndGetGprsDataReport(IAsyncResult iResult)
        {
            try
            {

                dlg_GetGprsDataReport dinst = (dlg_GetGprsDataReport)iResult.AsyncState;
                return dinst.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Blocking report over a caller-chosen range. It does not check the role that
        /// GetGprsAlerts enforces.
        /// </summary>
        public GPRSTrafficReport[] GetGprsDataReport(String[] groups, DateTime startingDate, DateTime endingDate)
        {
            try
            {
                IAsyncResult iResult = this.xBeginGetGprsDataReport(groups, startingDate, endingDate, null);
                while (!iResult.IsCompleted)
                {
                    Thread.Sleep(5);
                }
                return this.xEndGetGprsDataReport(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Report over the hour ending now in UTC, for example 13:30 to 14:30 when called at 14:30.
        /// It is allowed only when security is disabled or the current thread principal is in the
        /// "gprs-stats" role.
        /// </summary>
        public GPRSTrafficReport[] GetGprsAlerts(String[] groups)
        {
            try
            {
                bool accessAllowed = false;

                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("gprs-stats"))
                    {
                        accessAllowed = true;
                    }
                }
                else
                {
                    accessAllowed = true;
                }

                if (accessAllowed)
                {
                    DateTime currentDate = DateTime.UtcNow;
                    IAsyncResult iResult = this.xBeginGetGprsDataReport(groups, currentDate.Subtract(new TimeSpan(1, 0, 0)), currentDate, null);
                    while (!iResult.IsCompleted)
                    {
                        Thread.Sleep(5);
                    }
                    return this.xEndGetGprsDataReport(iResult);
                }
                else
                {
                    // Throwing here lands in the catch below, which rethrows it, so callers see a
                    // plain Exception with "Access is denied.".
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Totals NmeaLength per GprsTag, VehicleID and RegNo for rows whose GroupID is "Unknown"
        /// or any of the given groups and whose GprsTime is inside the inclusive range. Results are
        /// ordered from most bytes to least.
        /// </summary>
        public GPRSTrafficReport[] xGetGprsDataReport(String[] groups, DateTime startingDate, DateTime endingDate)
        {
            DbCommand cmd = null;
            List<GPRSTrafficReport> gprsDataList = new List<GPRSTrafficReport>();
            try
            {
                // The IN list always starts with 'Unknown', so it is never empty even when groups
                // has no entries. For groups {"A","B"} the list becomes 'Unknown',@Group0,@Group1,
                // and the group names are bound as parameters rather than placed in the SQL text.
                // A null groups array throws here and is rethrown.
                String groupsString = "'Unknown'";
                for (int i = 0; i < groups.Length; i++)
                {
                    groupsString += String.Format(",@Group{0}", i);
                }

                DsGprsMonitor ds = new DsGprsMonitor();
                String sql = String.Empty;

                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The KBytes and MBytes columns divide the byte sum and truncate the result.
                    // For example, a sum of 1500 gives 1 KB and 0 MB. Bytes is derived from the
                    // stored NmeaLength values, not from the length of the stored text.
                    sql = "SELECT GprsTag, VehicleID, RegNo, SUM(NmeaLength) AS Bytes, SUM(NmeaLength) / 1024 AS KBytes, SUM(NmeaLength) / 1048576 AS MBytes  "
                          + "FROM GprsMonitor "
                          + "WHERE (GprsTime >= @StartTime) AND (GprsTime <= @EndTime) AND GroupID IN (" + groupsString + ") "
                          + "GROUP BY GprsTag, VehicleID, RegNo "
                          + "ORDER BY Bytes DESC";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sql = "";
                }

                Database db = DxUtil.GetHistoryDatabase();
                // When no database is returned, no query runs and the method returns an empty
                // array.
                if (db != null)
                {
                    cmd = db.GetSqlStringCommand(sql);

                    db.AddInParameter(cmd, "@StartTime", DbType.DateTime, startingDate);
                    db.AddInParameter(cmd, "@EndTime", DbType.DateTime, endingDate);
                    // These parameter names must match the @Group{i} placeholders built into
                    // groupsString above, one for each element of groups, using the same index.
                    for (int i = 0; i < groups.Length; i++)
                    {
                        db.AddInParameter(cmd, String.Format("@Group{0}", i), DbType.String, groups[i]);
                    }

                    // The rows go into the dataset's GprsData table, not GprsMonitor, because the
                    // aggregate query returns a different set of columns.
                    db.LoadDataSet(cmd, ds, "GprsData");

                    if (ds.GprsData != null)
                    {
                        if (ds.GprsData.Rows.Count > 0)
                        {
                            foreach (System.Data.DataRow dr in ds.GprsData.Rows)
                            {
                                // Each grouped row becomes one GPRSTrafficReport. The three sizes
                                // are read as Int64.
                                gprsDataList.Add(
                                    new GPRSTrafficReport(
                                        Convert.ToString(dr["GprsTag"]),
                                        DxUtil.ConvertToInt64(dr["VehicleID"]),
                                        Convert.ToString(dr["RegNo"]),
                                        Convert.ToInt64(dr["Bytes"]),
                                        Convert.ToInt64(dr["KBytes"]),
                                        Convert.ToInt64(dr["MBytes"])
                                    )
                                );
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (cmd != null)
                {
                    try
                    {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    }
                    catch { }
                }
                cmd = null;
            }
            // Returns the collected reports in the SQL sort order, or an empty array when nothing
            // matched.
            return gprsDataList.ToArray();
        }
        #endregion

    }//end main class	
}//end namespace
