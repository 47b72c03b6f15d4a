/*
 * Writes, reads and deletes vehicle position and sensor records in a GPSWeeklyHistory table of the
 * history database that DxUtil supplies, choosing the SQL text by DxUtil.HistoryDBServerType. Each
 * operation has a worker method that builds a command, binds parameters and runs it. A Begin
 * method queues that worker through its delegate's BeginInvoke, and an End method takes the result
 * back through EndInvoke. Most operations also have a blocking wrapper that polls the IAsyncResult
 * every 5 ms before calling End. Logging is fire-and-forget: its callback ends the call and
 * reports any failure through evtException, tagged with the record's RefNMEA. Apart from that
 * event, no instance state is shared between calls, so calls may overlap.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Threading;
using System.Data;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DaldaTra.HistoryManagement;

namespace BrariZa.HistoryManagement.VehiclesWeeklyHistory
{
    /// <summary>
    /// The DataObject attribute, together with DataObjectMethod on the two range queries, exposes
    /// the class and those selects to design-time data source tools.
    /// </summary>
    [DataObject]
    public class DxVehiclesWeeklyHistory : IVehiclesWeeklyHistory
    {
        /// <summary>
        /// Raised with the RefNMEA of a logged record and the exception when an asynchronous log
        /// call fails; it runs on the thread that completes the call, not on the caller's thread.
        /// </summary>
        public event dlg_Exception evtException;

        /// <summary>
        /// Invokes evtException only when at least one handler is attached; with none, the failure
        /// passed in goes nowhere.
        /// </summary>
        void xFireExceptionEvent(string refNmea, Exception ex)
        {
            if (evtException != null)
            {
                evtException(refNmea, ex);
            }
        }


        /// <summary>
        /// Queues one history insert and returns at once. It takes no callback of its own, because
        /// every call it starts is ended by xLogHistoryCallBack; the returned IAsyncResult only
        /// lets a caller wait for completion.
        /// </summary>
        public IAsyncResult xBeginLogHistory(DateTime GPSTimeInUTC, string GroupID, long VehicleID, string RegNo, float Latitude, string NS, float Longitude, string EW, string Location, string Status, float Speed, float Direction, float Odometer, float Height, bool Geofence, bool ArmDoorOpened, bool ArmIgnitioned, bool Towing, bool OverSpeed, bool Idle, bool SOS, bool Jammer, bool LowBattery, bool PowerRemoved, bool SimChanged, bool UnauthorizedSMS, bool DINP1, string DINP1Tag, bool DINP2, string DINP2Tag, bool DINP3, string DINP3Tag, bool DINP4, string DINP4Tag, bool DOUT1, string DOUT1Tag, bool DOUT2, string DOUT2Tag, bool DOUT3, string DOUT3Tag, bool DOUT4, string DOUT4Tag, string AINP1Tag, float AINP1VAL, string AINP1Unit, string AINP2Tag, float AINP2VAL, string AINP2Unit, string AINP3Tag, float AINP3VAL, string AINP3Unit, string AINP4Tag, float AINP4VAL, string AINP4Unit, string SettingsTag, string SRC, string RefNMEA)
        {
            try
            {
                dlg_LogWeeklyHistory dlgDba = new dlg_LogWeeklyHistory(xLogHistory);
                // The state object carries the delegate so the callback can call EndInvoke on the
                // same instance that began the call, and RefNMEA so a failure can be tied to the
                // record that caused it.
                ClsWeeklyLogStateObject state = new ClsWeeklyLogStateObject();
                state.dlg = dlgDba;
                state.refNmea = RefNMEA;
                // BeginInvoke runs xLogHistory on a thread-pool thread with the arguments in the
                // order the delegate declares them, then calls xLogHistoryCallBack with state as
                // AsyncState.
                return dlgDba.BeginInvoke(GPSTimeInUTC, GroupID, VehicleID, RegNo, Latitude, NS, Longitude, EW, Location, Status, Speed, Direction, Odometer, Height, Geofence, ArmDoorOpened, ArmIgnitioned, Towing, OverSpeed, Idle, SOS, Jammer, LowBattery, PowerRemoved, SimChanged, UnauthorizedSMS, DINP1, DINP1Tag, DINP2, DINP2Tag, DINP3, DINP3Tag, DINP4, DINP4Tag, DOUT1, DOUT1Tag, DOUT2, DOUT2Tag, DOUT3, DOUT3Tag, DOUT4, DOUT4Tag, AINP1Tag, AINP1VAL, AINP1Unit, AINP2Tag, AINP2VAL, AINP2Unit, AINP3Tag, AINP3VAL, AINP3Unit, AINP4Tag, AINP4VAL, AINP4Unit, SettingsTag, SRC, RefNMEA, xLogHistoryCallBack, state);
            }
            catch (Exception ex)
            {

                // Failures while building or queuing the call reach the caller here; only failures
                // inside xLogHistory itself go through evtException.
                throw ex;
            }
        }

        /// <summary>
        /// Completes every asynchronous log call. EndInvoke releases the call's resources and is
        /// where an exception thrown inside xLogHistory is rethrown; catching it here keeps it off
        /// the pool thread, where an unhandled exception would end the process.
        /// </summary>
        public void xLogHistoryCallBack(IAsyncResult iResult)
        {
            // The cast assumes the IAsyncResult came from xBeginLogHistory; any other AsyncState
            // throws InvalidCastException before the try block is entered.
            ClsWeeklyLogStateObject state = (ClsWeeklyLogStateObject)iResult.AsyncState;
            try
            {
                // The bool returned by xLogHistory is discarded here, so only exceptions are acted
                // on.
                state.dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                xFireExceptionEvent(state.refNmea, ex);
            }
        }

        /// <summary>
        /// Inserts one row and returns true only when exactly one row was affected, or false when
        /// DxUtil supplies no database. UID is generated by the server with NEWID(). HistoryTime is
        /// the current UTC time when the row is written, so it can differ from GPSTime, which is
        /// stored as passed in.
        /// </summary>
        public bool xLogHistory(DateTime GPSTimeInUTC, string GroupID, long VehicleID, string RegNo, float Latitude, string NS, float Longitude, string EW, string Location, string Status, float Speed, float Direction, float Odometer, float Height, bool Geofence, bool ArmDoorOpened, bool ArmIgnitioned, bool Towing, bool OverSpeed, bool Idle, bool SOS, bool Jammer, bool LowBattery, bool PowerRemoved, bool SimChanged, bool UnauthorizedSMS, bool DINP1, string DINP1Tag, bool DINP2, string DINP2Tag, bool DINP3, string DINP3Tag, bool DINP4, string DINP4Tag, bool DOUT1, string DOUT1Tag, bool DOUT2, string DOUT2Tag, bool DOUT3, string DOUT3Tag, bool DOUT4, string DOUT4Tag, string AINP1Tag, float AINP1VAL, string AINP1Unit, string AINP2Tag, float AINP2VAL, string AINP2Unit, string AINP3Tag, float AINP3VAL, string AINP3Unit, string AINP4Tag, float AINP4VAL, string AINP4Unit, string SettingsTag, string SRC, string RefNMEA)
        {
            DbCommand cmd = null;
            try
            {
                string strSQL = string.Empty;
                // The server type is compared without regard to case, so MSSQL and mssql both pick
                // the SQL Server statement; any value other than the two names leaves strSQL
                // empty.
                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Each @ name here must match one AddInParameter call below, so adding a
                    // column means changing the column list, the VALUES list and the parameter
                    // calls together.
                    strSQL = "INSERT INTO GPSWeeklyHistory(UID, HistoryTime, GPSTime, GroupID, VehicleID, RegNo, Latitude, NS, Longitude, EW, Location, Status, Speed, Direction, Odometer, Height, Geofence, ArmDoorOpened, ArmIgnitioned, Towing, OverSpeed, Idle, SOS, Jammer, LowBattery, PowerRemoved, SimChanged, UnauthorizedSMS, DINP1, DINP1Tag, DINP2, DINP2Tag, DINP3, DINP3Tag, DINP4, DINP4Tag, DOUT1, DOUT1Tag, DOUT2, DOUT2Tag, DOUT3, DOUT3Tag, DOUT4, DOUT4Tag, AINP1Tag, AINP1VAL, AINP1Unit, AINP2Tag, AINP2VAL, AINP2Unit, AINP3Tag, AINP3VAL, AINP3Unit, AINP4Tag, AINP4VAL, AINP4Unit, SettingsTag, SRC, RefNMEA) VALUES(NEWID(), @HistoryTime, @GPSTime, @GroupID, @VehicleID, @RegNo, @Latitude, @NS, @Longitude, @EW, @Location, @Status, @Speed, @Direction, @Odometer, @Height, @Geofence, @ArmDoorOpened, @ArmIgnitioned, @Towing, @OverSpeed, @Idle, @SOS, @Jammer, @LowBattery, @PowerRemoved, @SimChanged, @UnauthorizedSMS, @DINP1, @DINP1Tag, @DINP2, @DINP2Tag, @DINP3, @DINP3Tag, @DINP4, @DINP4Tag, @DOUT1, @DOUT1Tag, @DOUT2, @DOUT2Tag, @DOUT3, @DOUT3Tag, @DOUT4, @DOUT4Tag, @AINP1Tag, @AINP1VAL, @AINP1Unit, @AINP2Tag, @AINP2VAL, @AINP2Unit, @AINP3Tag, @AINP3VAL, @AINP3Unit, @AINP4Tag, @AINP4VAL, @AINP4Unit, @SettingsTag, @SRC, @RefNMEA);";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    strSQL = string.Empty;
                }
                // A null database skips the insert and leaves cmd null, so the finally block has
                // nothing to close.
                Database db = DxUtil.GetHistoryDatabase();
                if (db != null)
                {
                    cmd = db.GetSqlStringCommand(strSQL);
                    // HistoryTime comes from the clock of the machine running this code, not from
                    // the device.
                    db.AddInParameter(cmd, "@HistoryTime", DbType.DateTime, DateTime.Now.ToUniversalTime());
                    db.AddInParameter(cmd, "@GPSTime", DbType.DateTime, GPSTimeInUTC);
                    db.AddInParameter(cmd, "@GroupID", DbType.String, GroupID);
                    db.AddInParameter(cmd, "@VehicleID", DbType.Int64, VehicleID);
                    db.AddInParameter(cmd, "@RegNo", DbType.String, RegNo);
                    // The float coordinates and measurements are widened to double for
                    // DbType.Double; for example, 1.1f arrives as 1.100000023841858, not 1.1.
                    db.AddInParameter(cmd, "@Latitude", DbType.Double, Latitude);
                    db.AddInParameter(cmd, "@NS", DbType.String, NS);
                    db.AddInParameter(cmd, "@Longitude", DbType.Double, Longitude);
                    db.AddInParameter(cmd, "@EW", DbType.String, EW);
                    db.AddInParameter(cmd, "@Location", DbType.String, Location);
                    db.AddInParameter(cmd, "@Status", DbType.String, Status);
                    db.AddInParameter(cmd, "@Speed", DbType.Double, Speed);
                    db.AddInParameter(cmd, "@Direction", DbType.Double, Direction);
                    db.AddInParameter(cmd, "@Odometer", DbType.Double, Odometer);
                    db.AddInParameter(cmd, "@Height", DbType.Double, Height);
                    db.AddInParameter(cmd, "@Geofence", DbType.Boolean, Geofence);
                    db.AddInParameter(cmd, "@ArmDoorOpened", DbType.Boolean, ArmDoorOpened);
                    db.AddInParameter(cmd, "@ArmIgnitioned", DbType.Boolean, ArmIgnitioned);
                    db.AddInParameter(cmd, "@Towing", DbType.Boolean, Towing);
                    db.AddInParameter(cmd, "@OverSpeed", DbType.Boolean, OverSpeed);
                    db.AddInParameter(cmd, "@Idle", DbType.Boolean, Idle);
                    db.AddInParameter(cmd, "@SOS", DbType.Boolean, SOS);
                    db.AddInParameter(cmd, "@Jammer", DbType.Boolean, Jammer);
                    db.AddInParameter(cmd, "@LowBattery", DbType.Boolean, LowBattery);
                    db.AddInParameter(cmd, "@PowerRemoved", DbType.Boolean, PowerRemoved);
                    db.AddInParameter(cmd, "@SimChanged", DbType.Boolean, SimChanged);
                    db.AddInParameter(cmd, "@UnauthorizedSMS", DbType.Boolean, UnauthorizedSMS);
                    db.AddInParameter(cmd, "@DINP1", DbType.Boolean, DINP1);
                    db.AddInParameter(cmd, "@DINP1Tag", DbType.String, DINP1Tag);
                    db.AddInParameter(cmd, "@DINP2", DbType.Boolean, DINP2);
                    db.AddInParameter(cmd, "@DINP2Tag", DbType.String, DINP2Tag);
                    db.AddInParameter(cmd, "@DINP3", DbType.Boolean, DINP3);
                    db.AddInParameter(cmd, "@DINP3Tag", DbType.String, DINP3Tag);
                    db.AddInParameter(cmd, "@DINP4", DbType.Boolean, DINP4);
                    db.AddInParameter(cmd, "@DINP4Tag", DbType.String, DINP4Tag);
                    db.AddInParameter(cmd, "@DOUT1", DbType.Boolean, DOUT1);
                    db.AddInParameter(cmd, "@DOUT1Tag", DbType.String, DOUT1Tag);
                    db.AddInParameter(cmd, "@DOUT2", DbType.Boolean, DOUT2);
                    db.AddInParameter(cmd, "@DOUT2Tag", DbType.String, DOUT2Tag);
                    db.AddInParameter(cmd, "@DOUT3", DbType.Boolean, DOUT3);
                    db.AddInParameter(cmd, "@DOUT3Tag", DbType.String, DOUT3Tag);
                    db.AddInParameter(cmd, "@DOUT4", DbType.Boolean, DOUT4);
                    db.AddInParameter(cmd, "@DOUT4Tag", DbType.String, DOUT4Tag);
                    db.AddInParameter(cmd, "@AINP1Tag", DbType.String, AINP1Tag);
                    db.AddInParameter(cmd, "@AINP1VAL", DbType.Double, AINP1VAL);
                    db.AddInParameter(cmd, "@AINP1Unit", DbType.String, AINP1Unit);
                    db.AddInParameter(cmd, "@AINP2Tag", DbType.String, AINP2Tag);
                    db.AddInParameter(cmd, "@AINP2VAL", DbType.Double, AINP2VAL);
                    db.AddInParameter(cmd, "@AINP2Unit", DbType.String, AINP2Unit);
                    db.AddInParameter(cmd, "@AINP3Tag", DbType.String, AINP3Tag);
                    db.AddInParameter(cmd, "@AINP3VAL", DbType.Double, AINP3VAL);
                    db.AddInParameter(cmd, "@AINP3Unit", DbType.String, AINP3Unit);
                    db.AddInParameter(cmd, "@AINP4Tag", DbType.String, AINP4Tag);
                    db.AddInParameter(cmd, "@AINP4VAL", DbType.Double, AINP4VAL);
                    db.AddInParameter(cmd, "@AINP4Unit", DbType.String, AINP4Unit);
                    db.AddInParameter(cmd, "@SettingsTag", DbType.String, SettingsTag);
                    db.AddInParameter(cmd, "@SRC", DbType.String, SRC);
                    db.AddInParameter(cmd, "@RefNMEA", DbType.String, RefNMEA);
                    // ExecuteNonQuery returns the number of affected rows; for this single-row
                    // insert, 1 means success and any other count becomes false.
                    int affectedRows = db.ExecuteNonQuery(cmd);
                    return affectedRows == 1;
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // cmd is null when no database was returned or creating the command failed, and
                // then there is no connection to close.
                if (cmd != null)
                {
                    // Errors while closing are swallowed so that they cannot replace the result or
                    // the exception that is leaving the try block.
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

        /// <summary>
        /// Queues xDeleteVehicleHistory and passes the delegate itself as AsyncState, which is what
        /// xEndDeleteVehicleHistory reads back; cb may be null, as the blocking wrapper passes.
        /// </summary>
        public IAsyncResult xBeginDeleteVehicleHistory(long vehicleID, AsyncCallback cb)
        {
            try
            {
                dlg_DeleteVehicleWeeklyHistory dlgDba = new dlg_DeleteVehicleWeeklyHistory(xDeleteVehicleHistory);
                return dlgDba.BeginInvoke(vehicleID, cb, dlgDba);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Must receive the IAsyncResult returned by xBeginDeleteVehicleHistory. EndInvoke blocks
        /// until the delete finishes, then returns its row count or rethrows the delete's
        /// exception.
        /// </summary>
        public long xEndDeleteVehicleHistory(IAsyncResult iResult)
        {
            try
            {
                dlg_DeleteVehicleWeeklyHistory dlgDba = (dlg_DeleteVehicleWeeklyHistory)iResult.AsyncState;
                return dlgDba.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Blocking form of the delete: it queues the work, polls IsCompleted every 5 ms, then ends
        /// the call. The calling thread sleeps while a pool thread does the work.
        /// </summary>
        public long DeleteVehicleHistory(long vehicleID)
        {
            try
            {
                IAsyncResult iRes = xBeginDeleteVehicleHistory(vehicleID, null);
                // IsCompleted is polled instead of waiting on a handle, so a finished call is
                // noticed within about one 5 ms sleep.
                while (iRes.IsCompleted == false)
                {
                    Thread.Sleep(5);
                }
                return this.xEndDeleteVehicleHistory(iRes);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes every row for the vehicle regardless of time and returns the affected row count,
        /// or 0 when no database is available. No CommandTimeout is set here, so the provider
        /// default applies rather than the 180 seconds used elsewhere in this class.
        /// </summary>
        public long xDeleteVehicleHistory(long vehicleID)
        {
            DbCommand cmd = null;
            try
            {
                string strSQL = string.Empty;
                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    strSQL = "DELETE FROM [GPSWeeklyHistory] WHERE VehicleID=@VehicleID;";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    strSQL = string.Empty;
                }
                Database db = DxUtil.GetHistoryDatabase();
                if (db != null)
                {
                    cmd = db.GetSqlStringCommand(strSQL);
                    db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);
                    return db.ExecuteNonQuery(cmd);
                }
                return 0;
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

        /// <summary>
        /// Queues xDeleteVehicleHistoryBetween with the delegate as AsyncState, for
        /// xEndDeleteVehicleHistoryBetween to read back.
        /// </summary>
        public IAsyncResult xBegingDeleteVehicleHistoryBetween(long vehicleID, DateTime startTime, DateTime endTime, AsyncCallback cb)
        {
            try
            {
                dlg_DeleteVehicleWeeklyHistoryBetween dlgDba = new dlg_DeleteVehicleWeeklyHistoryBetween(xDeleteVehicleHistoryBetween);
                return dlgDba.BeginInvoke(vehicleID, startTime, endTime, cb, dlgDba);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Waits for the range delete begun by xBegingDeleteVehicleHistoryBetween and returns its
        /// row count, or rethrows its exception.
        /// </summary>
        public long xEndDeleteVehicleHistoryBetween(IAsyncResult iResult)
        {
            try
            {
                dlg_DeleteVehicleWeeklyHistoryBetween dlgDba = (dlg_DeleteVehicleWeeklyHistoryBetween)iResult.AsyncState;
                return dlgDba.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Blocking range delete: polls every 5 ms until the queued delete completes, then returns
        /// the number of rows removed.
        /// </summary>
        public long DeleteVehicleHistoryBetween(long vehicleID, DateTime historyStartTime, DateTime historyEndTime)
        {
            try
            {
                IAsyncResult iRes = xBegingDeleteVehicleHistoryBetween(vehicleID, historyStartTime, historyEndTime, null);
                while (iRes.IsCompleted == false)
                {
                    Thread.Sleep(5);
                }
                return this.xEndDeleteVehicleHistoryBetween(iRes);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes the vehicle's rows whose HistoryTime lies in the half-open range from
        /// historyStartTime up to but not including historyEndTime. For a start of 08:00 and an end
        /// of 09:00 on the same day, a row written at 09:00 stays. This filter is on HistoryTime,
        /// the write time, while the range queries filter on GPSTime.
        /// </summary>
        public long xDeleteVehicleHistoryBetween(long vehicleID, DateTime historyStartTime, DateTime historyEndTime)
        {
            DbCommand cmd = null;
            try
            {
                string strSQL = string.Empty;
                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    strSQL = "DELETE FROM [GPSWeeklyHistory] WHERE VehicleID=@VehicleID AND HistoryTime >= @StartTime AND HistoryTime < @EndTime;";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    strSQL = string.Empty;
                }
                Database db = DxUtil.GetHistoryDatabase();
                if (db != null)
                {
                    cmd = db.GetSqlStringCommand(strSQL);
                    // CommandTimeout is in seconds, so a large delete may run for up to three
                    // minutes before the command gives up.
                    cmd.CommandTimeout = 180;
                    db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);
                    db.AddInParameter(cmd, "@StartTime", DbType.DateTime, historyStartTime);
                    db.AddInParameter(cmd, "@EndTime", DbType.DateTime, historyEndTime);
                    // When start equals end, or end is earlier than start, no row matches and 0 is
                    // returned.
                    return db.ExecuteNonQuery(cmd);
                }
                return 0;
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

        /// <summary>
        /// Queues xGetVehicleHistoryBetween with the delegate as AsyncState, for
        /// xEndGetVehiclesHistoryBetween to read back.
        /// </summary>
        public IAsyncResult xBeginGetVehicleHistoryBetween(long vehicleID, DateTime startTime, DateTime endTime, AsyncCallback cb)
        {
            dlg_GetVehicleWeeklyHistoryBetween dlgDba = new dlg_GetVehicleWeeklyHistoryBetween(xGetVehicleHistoryBetween);
            return dlgDba.BeginInvoke(vehicleID, startTime, endTime, cb, dlgDba);
        }

        /// <summary>
        /// Blocks until the range query completes and returns its array, or rethrows the query's
        /// exception.
        /// </summary>
        public History[] xEndGetVehiclesHistoryBetween(IAsyncResult iResult)
        {
            try
            {
                dlg_GetVehicleWeeklyHistoryBetween dlgDba = (dlg_GetVehicleWeeklyHistoryBetween)iResult.AsyncState;
                return dlgDba.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Blocking form of the range query, polling every 5 ms before ending the call.
        /// </summary>
        public History[] GetVehicleHistoryBetween(long vehicleID, DateTime startDate, DateTime endDate)
        {
            try
            {
                IAsyncResult iRes = xBeginGetVehicleHistoryBetween(vehicleID, startDate, endDate, null);
                while (iRes.IsCompleted == false)
                {
                    Thread.Sleep(5);
                }
                return xEndGetVehiclesHistoryBetween(iRes);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the vehicle's rows whose GPSTime lies between startDate and endDate, both ends
        /// included, newest HistoryTime first. An empty array means either no matches or no
        /// database.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public History[] xGetVehicleHistoryBetween(long vehicleID, DateTime startDate, DateTime endDate)
        {
            DbCommand cmd = null;
            IDataReader dr = null;
            try
            {
                // Years before 1990 are raised to 1990, so values such as DateTime.MinValue, whose
                // year 1 is outside the range a SQL Server datetime accepts, never reach the
                // server. MinValue as start becomes midnight at the start of 1990.
                if (startDate.Year < 1990)
                {
                    startDate = new DateTime(1990, 1, 1, 0, 0, 0);
                }
                // An end before 1990 becomes the last second of the first day of 1990, so passing
                // MinValue for both dates returns rows from that one day only.
                if (endDate.Year < 1990)
                {
                    endDate = new DateTime(1990, 1, 1, 23, 59, 59);
                }
                string strSQL = string.Empty;
                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Filters on GPSTime but orders by HistoryTime descending, so rows come in
                    // write order, which can differ from GPSTime order when records were written
                    // out of GPSTime order.
                    strSQL = "SELECT UID, HistoryTime, GPSTime, GroupID, VehicleID, RegNo, Latitude, NS, Longitude, EW, Location, Status, Speed, Direction, Odometer, Height, Geofence, ArmDoorOpened, ArmIgnitioned, Towing, OverSpeed, Idle, SOS, Jammer, LowBattery, PowerRemoved, SimChanged, UnauthorizedSMS, DINP1, DINP1Tag, DINP2, DINP2Tag, DINP3, DINP3Tag, DINP4, DINP4Tag, DOUT1, DOUT1Tag, DOUT2, DOUT2Tag, DOUT3, DOUT3Tag, DOUT4, DOUT4Tag, AINP1Tag, AINP1VAL, AINP1Unit, AINP2Tag, AINP2VAL, AINP2Unit, AINP3Tag, AINP3VAL, AINP3Unit, AINP4Tag, AINP4VAL, AINP4Unit, SettingsTag, SRC, RefNMEA FROM GPSWeeklyHistory WHERE (VehicleID = @VehicleID) AND (GPSTime >= @StartTime) AND (GPSTime <= @EndTime) ORDER BY HistoryTime DESC;";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    strSQL = string.Empty;
                }
                // The list is created before the database check, so a missing database yields an
                // empty array, not null.
                List<History> histories = new List<History>();
                Database db = DxUtil.GetHistoryDatabase();
                if (db != null)
                {
                    cmd = db.GetSqlStringCommand(strSQL);
                    // The 180-second timeout gives long range scans time to finish; the other
                    // query and the range delete use the same value.
                    cmd.CommandTimeout = 180;
                    db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);
                    db.AddInParameter(cmd, "@StartTime", DbType.DateTime, startDate);
                    db.AddInParameter(cmd, "@EndTime", DbType.DateTime, endDate);
                    dr = db.ExecuteReader(cmd);
                    while (dr.Read())
                    {
                        // Columns are read by name, so the History constructor's argument order,
                        // which places some flag columns differently from the SELECT list, does
                        // not depend on column position. Convert.ToString turns DBNull into an
                        // empty string, but DBNull in a numeric, boolean or date column throws
                        // InvalidCastException and aborts the whole read. The float casts narrow
                        // the stored doubles back to float precision.
                        histories.Add(new History(new Guid(Convert.ToString(dr["UID"])), Convert.ToDateTime(dr["HistoryTime"]), Convert.ToDateTime(dr["GPSTime"]), Convert.ToString(dr["GroupID"]), Convert.ToInt64(dr["VehicleID"]), Convert.ToString(dr["RegNo"]), (float)Convert.ToDouble(dr["Latitude"]), Convert.ToString(dr["NS"]), (float)Convert.ToDouble(dr["Longitude"]), Convert.ToString(dr["EW"]), Convert.ToString(dr["Location"]), Convert.ToString(dr["Status"]), (float)Convert.ToDouble(dr["Speed"]), (float)Convert.ToDouble(dr["Direction"]), (float)Convert.ToDouble(dr["Odometer"]), (float)Convert.ToDouble(dr["Height"]), Convert.ToBoolean(dr["Geofence"]), Convert.ToBoolean(dr["ArmDoorOpened"]), Convert.ToBoolean(dr["ArmIgnitioned"]), Convert.ToBoolean(dr["Towing"]), Convert.ToBoolean(dr["LowBattery"]), Convert.ToBoolean(dr["PowerRemoved"]), Convert.ToBoolean(dr["Overspeed"]), Convert.ToBoolean(dr["Idle"]), Convert.ToBoolean(dr["SOS"]), Convert.ToBoolean(dr["Jammer"]), Convert.ToBoolean(dr["SimChanged"]), Convert.ToBoolean(dr["UnauthorizedSMS"]), Convert.ToBoolean(dr["DINP1"]), Convert.ToString(dr["DINP1Tag"]), Convert.ToBoolean(dr["DINP2"]), Convert.ToString(dr["DINP2Tag"]), Convert.ToBoolean(dr["DINP3"]), Convert.ToString(dr["DINP3Tag"]), Convert.ToBoolean(dr["DINP4"]), Convert.ToString(dr["DINP4Tag"]), Convert.ToBoolean(dr["DOUT1"]), Convert.ToString(dr["DOUT1Tag"]), Convert.ToBoolean(dr["DOUT2"]), Convert.ToString(dr["DOUT2Tag"]), Convert.ToBoolean(dr["DOUT3"]), Convert.ToString(dr["DOUT3Tag"]), Convert.ToBoolean(dr["DOUT4"]), Convert.ToString(dr["DOUT4Tag"]), Convert.ToString(dr["AINP1Tag"]), (float)Convert.ToDouble(dr["AINP1VAL"]), Convert.ToString(dr["AINP1Unit"]), Convert.ToString(dr["AINP2Tag"]), (float)Convert.ToDouble(dr["AINP2VAL"]), Convert.ToString(dr["AINP2Unit"]), Convert.ToString(dr["AINP3Tag"]), (float)Convert.ToDouble(dr["AINP3VAL"]), Convert.ToString(dr["AINP3Unit"]), Convert.ToString(dr["AINP4Tag"]), (float)Convert.ToDouble(dr["AINP4VAL"]), Convert.ToString(dr["AINP4Unit"]), Convert.ToString(dr["SettingsTag"]), Convert.ToString(dr["SRC"]), Convert.ToString(dr["RefNMEA"])));
                    }
                }
                return histories.ToArray();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The reader is closed before its connection; a reader that is already closed is
                // left as it is.
                if (dr != null)
                {
                    if (!dr.IsClosed)
                    {
                        try
                        {
                            dr.Close();
                        }
                        catch { }
                        dr = null;
                    }
                }
                // cmd is still null when no database was returned, and then cmd.Connection throws;
                // the empty catch absorbs that as well as any error while closing.
                try
                {
                    cmd.Connection.Close();
                    cmd.Connection.Dispose();
                }
                catch { }
                cmd = null;
            }
        }

        /// <summary>
        /// Queues the GPSTime-ordered query through the same delegate type used by
        /// xBeginGetVehicleHistoryBetween, again with the delegate as AsyncState.
        /// </summary>
        public IAsyncResult xBeginGetVehicleHistoryBetweenOrderByGPSTime(long vehicleID, DateTime startTime, DateTime endTime, AsyncCallback cb)
        {
            dlg_GetVehicleWeeklyHistoryBetween dlgDba = new dlg_GetVehicleWeeklyHistoryBetween(xGetVehicleHistoryBetweenOrderByGPSTime);
            return dlgDba.BeginInvoke(vehicleID, startTime, endTime, cb, dlgDba);
        }

        /// <summary>
        /// Because both range queries share one delegate type, this also accepts an IAsyncResult
        /// from xBeginGetVehicleHistoryBetween and returns that query's rows.
        /// </summary>
        public History[] xEndGetVehicleHistoryBetweenOrderByGPSTime(IAsyncResult iResult)
        {
            try
            {
                dlg_GetVehicleWeeklyHistoryBetween dlgDba = (dlg_GetVehicleWeeklyHistoryBetween)iResult.AsyncState;
                return dlgDba.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Blocking form of the GPSTime-ordered query, polling every 5 ms before ending the call.
        /// </summary>
        public History[] GetVehicleHistoryBetweenOrderByGPSTime(long vehicleID, DateTime startDate, DateTime endDate)
        {
            try
            {
                IAsyncResult iRes = xBeginGetVehicleHistoryBetweenOrderByGPSTime(vehicleID, startDate, endDate, null);
                while (iRes.IsCompleted == false)
                {
                    Thread.Sleep(5);
                }
                return xEndGetVehicleHistoryBetweenOrderByGPSTime(iRes);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Matches xGetVehicleHistoryBetween, including the raise to 1990 and the inclusive GPSTime
        /// range, except that rows come newest GPSTime first. A change to the column list or the
        /// History mapping must be made here, there and in xGetLatestHistoryLocations.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public History[] xGetVehicleHistoryBetweenOrderByGPSTime(long vehicleID, DateTime startDate, DateTime endDate)
        {
            DbCommand cmd = null;
            IDataReader dr = null;
            try
            {
                if (startDate.Year < 1990)
                {
                    startDate = new DateTime(1990, 1, 1, 0, 0, 0);
                }
                if (endDate.Year < 1990)
                {
                    endDate = new DateTime(1990, 1, 1, 23, 59, 59);
                }
                string strSQL = string.Empty;
                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    strSQL = "SELECT UID, HistoryTime, GPSTime, GroupID, VehicleID, RegNo, Latitude, NS, Longitude, EW, Location, Status, Speed, Direction, Odometer, Height, Geofence, ArmDoorOpened, ArmIgnitioned, Towing, OverSpeed, Idle, SOS, Jammer, LowBattery, PowerRemoved, SimChanged, UnauthorizedSMS, DINP1, DINP1Tag, DINP2, DINP2Tag, DINP3, DINP3Tag, DINP4, DINP4Tag, DOUT1, DOUT1Tag, DOUT2, DOUT2Tag, DOUT3, DOUT3Tag, DOUT4, DOUT4Tag, AINP1Tag, AINP1VAL, AINP1Unit, AINP2Tag, AINP2VAL, AINP2Unit, AINP3Tag, AINP3VAL, AINP3Unit, AINP4Tag, AINP4VAL, AINP4Unit, SettingsTag, SRC, RefNMEA FROM GPSWeeklyHistory WHERE (VehicleID = @VehicleID) AND (GPSTime >= @StartTime) AND (GPSTime <= @EndTime) ORDER BY GPSTime DESC;";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    strSQL = string.Empty;
                }
                List<History> histories = new List<History>();
                Database db = DxUtil.GetHistoryDatabase();
                if (db != null)
                {
                    cmd = db.GetSqlStringCommand(strSQL);
                    cmd.CommandTimeout = 180;
                    db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);
                    db.AddInParameter(cmd, "@StartTime", DbType.DateTime, startDate);
                    db.AddInParameter(cmd, "@EndTime", DbType.DateTime, endDate);
                    dr = db.ExecuteReader(cmd);
                    while (dr.Read())
                    {
                        // Same by-name column mapping as the other two queries; the three copies
                        // must stay in step with the History constructor.
                        histories.Add(new History(new Guid(Convert.ToString(dr["UID"])), Convert.ToDateTime(dr["HistoryTime"]), Convert.ToDateTime(dr["GPSTime"]), Convert.ToString(dr["GroupID"]), Convert.ToInt64(dr["VehicleID"]), Convert.ToString(dr["RegNo"]), (float)Convert.ToDouble(dr["Latitude"]), Convert.ToString(dr["NS"]), (float)Convert.ToDouble(dr["Longitude"]), Convert.ToString(dr["EW"]), Convert.ToString(dr["Location"]), Convert.ToString(dr["Status"]), (float)Convert.ToDouble(dr["Speed"]), (float)Convert.ToDouble(dr["Direction"]), (float)Convert.ToDouble(dr["Odometer"]), (float)Convert.ToDouble(dr["Height"]), Convert.ToBoolean(dr["Geofence"]), Convert.ToBoolean(dr["ArmDoorOpened"]), Convert.ToBoolean(dr["ArmIgnitioned"]), Convert.ToBoolean(dr["Towing"]), Convert.ToBoolean(dr["LowBattery"]), Convert.ToBoolean(dr["PowerRemoved"]), Convert.ToBoolean(dr["Overspeed"]), Convert.ToBoolean(dr["Idle"]), Convert.ToBoolean(dr["SOS"]), Convert.ToBoolean(dr["Jammer"]), Convert.ToBoolean(dr["SimChanged"]), Convert.ToBoolean(dr["UnauthorizedSMS"]), Convert.ToBoolean(dr["DINP1"]), Convert.ToString(dr["DINP1Tag"]), Convert.ToBoolean(dr["DINP2"]), Convert.ToString(dr["DINP2Tag"]), Convert.ToBoolean(dr["DINP3"]), Convert.ToString(dr["DINP3Tag"]), Convert.ToBoolean(dr["DINP4"]), Convert.ToString(dr["DINP4Tag"]), Convert.ToBoolean(dr["DOUT1"]), Convert.ToString(dr["DOUT1Tag"]), Convert.ToBoolean(dr["DOUT2"]), Convert.ToString(dr["DOUT2Tag"]), Convert.ToBoolean(dr["DOUT3"]), Convert.ToString(dr["DOUT3Tag"]), Convert.ToBoolean(dr["DOUT4"]), Convert.ToString(dr["DOUT4Tag"]), Convert.ToString(dr["AINP1Tag"]), (float)Convert.ToDouble(dr["AINP1VAL"]), Convert.ToString(dr["AINP1Unit"]), Convert.ToString(dr["AINP2Tag"]), (float)Convert.ToDouble(dr["AINP2VAL"]), Convert.ToString(dr["AINP2Unit"]), Convert.ToString(dr["AINP3Tag"]), (float)Convert.ToDouble(dr["AINP3VAL"]), Convert.ToString(dr["AINP3Unit"]), Convert.ToString(dr["AINP4Tag"]), (float)Convert.ToDouble(dr["AINP4VAL"]), Convert.ToString(dr["AINP4Unit"]), Convert.ToString(dr["SettingsTag"]), Convert.ToString(dr["SRC"]), Convert.ToString(dr["RefNMEA"])));
                    }
                }
                return histories.ToArray();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The reader is closed first, then the connection, even when Read or a conversion
                // threw partway through the rows.
                if (dr != null)
                {
                    if (!dr.IsClosed)
                    {
                        try
                        {
                            dr.Close();
                        }
                        catch { }
                        dr = null;
                    }
                }
                // The empty catch also absorbs a null cmd, which occurs when no database was
                // returned.
                try
                {
                    cmd.Connection.Close();
                    cmd.Connection.Dispose();
                }
                catch { }
                cmd = null;
            }
        }

        /// <summary>
        /// Queues xGetLatestHistoryLocations with the delegate as AsyncState, for
        /// xEndGetLatestHistoryLocations to read back.
        /// </summary>
        public IAsyncResult xBeginGetLatestHistoryLocations(long vehicleID, int numberOfLocations, AsyncCallback cb)
        {
            try
            {
                dlg_GetLatestWeeklyHistoryLocations dlgDba = new dlg_GetLatestWeeklyHistoryLocations(xGetLatestHistoryLocations);
                return dlgDba.BeginInvoke(vehicleID, numberOfLocations, cb, dlgDba);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Blocks until the latest-locations query finishes, then returns its rows or rethrows its
        /// exception.
        /// </summary>
        public History[] xEndGetLatestHistoryLocations(IAsyncResult iResult)
        {
            try
            {
                dlg_GetLatestWeeklyHistoryLocations dlgDba = (dlg_GetLatestWeeklyHistoryLocations)iResult.AsyncState;
                return dlgDba.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The one method in this class that checks roles. When DxUtil.EnableSecurity is on, the
        /// current principal must be in either of the two roles named below, or an Exception
        /// reading "Access is denied." is thrown before any query is queued. With security off,
        /// every caller passes.
        /// </summary>
        public History[] GetLatestHistoryLocations(long vehicleID, int numberOfLocations)
        {
            try
            {
                bool hasAccess = false;
                if (DxUtil.EnableSecurity)
                {
                    // Thread.CurrentPrincipal is read on the calling thread before the work moves
                    // to the pool, so the check sees the caller's identity.
                    if (Thread.CurrentPrincipal.IsInRole("track-vehicles"))
                    {
                        hasAccess = true;
                    }
                    else if (Thread.CurrentPrincipal.IsInRole("nr-vehicles"))
                    {
                        hasAccess = true;
                    }
                }
                else hasAccess = true;

                if (hasAccess)
                {
                    IAsyncResult iRes = xBeginGetLatestHistoryLocations(vehicleID, numberOfLocations, null);
                    while (iRes.IsCompleted == false)
                    {
                        Thread.Sleep(5);
                    }
                    return xEndGetLatestHistoryLocations(iRes);
                }
                else throw new Exception("Access is denied.");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns up to numberOfLocations of the vehicle's most recently written rows, newest
        /// HistoryTime first, with no time filter and no role check of its own.
        /// </summary>
        public History[] xGetLatestHistoryLocations(long vehicleID, int numberOfLocations)
        {
            DbCommand cmd = null;
            IDataReader dr = null;
            try
            {
                string strSQL = string.Empty;
                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The count is formatted into the statement text rather than bound: 10 gives
                    // "SELECT TOP 10 UID, ...", 0 returns no rows, and a negative value makes SQL
                    // Server reject the statement.
                    strSQL = "SELECT TOP " + numberOfLocations.ToString() + " UID, HistoryTime, GPSTime, GroupID, VehicleID, RegNo, Latitude, NS, Longitude, EW, Location, Status, Speed, Direction, Odometer, Height, Geofence, ArmDoorOpened, ArmIgnitioned, Towing, OverSpeed, Idle, SOS, Jammer, LowBattery, PowerRemoved, SimChanged, UnauthorizedSMS, DINP1, DINP1Tag, DINP2, DINP2Tag, DINP3, DINP3Tag, DINP4, DINP4Tag, DOUT1, DOUT1Tag, DOUT2, DOUT2Tag, DOUT3, DOUT3Tag, DOUT4, DOUT4Tag, AINP1Tag, AINP1VAL, AINP1Unit, AINP2Tag, AINP2VAL, AINP2Unit, AINP3Tag, AINP3VAL, AINP3Unit, AINP4Tag, AINP4VAL, AINP4Unit, SettingsTag, SRC, RefNMEA FROM GPSWeeklyHistory WHERE (VehicleID = @VehicleID) ORDER BY HistoryTime DESC;";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    strSQL = string.Empty;
                }
                List<History> histories = new List<History>();
                Database db = DxUtil.GetHistoryDatabase();
                if (db != null)
                {
                    cmd = db.GetSqlStringCommand(strSQL);
                    cmd.CommandTimeout = 180;
                    db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);
                    dr = db.ExecuteReader(cmd);
                    while (dr.Read())
                    {
                        // Same by-name mapping as the range queries; a vehicle with fewer rows
                        // than requested yields a shorter array.
                        histories.Add(new History(new Guid(Convert.ToString(dr["UID"])), Convert.ToDateTime(dr["HistoryTime"]), Convert.ToDateTime(dr["GPSTime"]), Convert.ToString(dr["GroupID"]), Convert.ToInt64(dr["VehicleID"]), Convert.ToString(dr["RegNo"]), (float)Convert.ToDouble(dr["Latitude"]), Convert.ToString(dr["NS"]), (float)Convert.ToDouble(dr["Longitude"]), Convert.ToString(dr["EW"]), Convert.ToString(dr["Location"]), Convert.ToString(dr["Status"]), (float)Convert.ToDouble(dr["Speed"]), (float)Convert.ToDouble(dr["Direction"]), (float)Convert.ToDouble(dr["Odometer"]), (float)Convert.ToDouble(dr["Height"]), Convert.ToBoolean(dr["Geofence"]), Convert.ToBoolean(dr["ArmDoorOpened"]), Convert.ToBoolean(dr["ArmIgnitioned"]), Convert.ToBoolean(dr["Towing"]), Convert.ToBoolean(dr["LowBattery"]), Convert.ToBoolean(dr["PowerRemoved"]), Convert.ToBoolean(dr["Overspeed"]), Convert.ToBoolean(dr["Idle"]), Convert.ToBoolean(dr["SOS"]), Convert.ToBoolean(dr["Jammer"]), Convert.ToBoolean(dr["SimChanged"]), Convert.ToBoolean(dr["UnauthorizedSMS"]), Convert.ToBoolean(dr["DINP1"]), Convert.ToString(dr["DINP1Tag"]), Convert.ToBoolean(dr["DINP2"]), Convert.ToString(dr["DINP2Tag"]), Convert.ToBoolean(dr["DINP3"]), Convert.ToString(dr["DINP3Tag"]), Convert.ToBoolean(dr["DINP4"]), Convert.ToString(dr["DINP4Tag"]), Convert.ToBoolean(dr["DOUT1"]), Convert.ToString(dr["DOUT1Tag"]), Convert.ToBoolean(dr["DOUT2"]), Convert.ToString(dr["DOUT2Tag"]), Convert.ToBoolean(dr["DOUT3"]), Convert.ToString(dr["DOUT3Tag"]), Convert.ToBoolean(dr["DOUT4"]), Convert.ToString(dr["DOUT4Tag"]), Convert.ToString(dr["AINP1Tag"]), (float)Convert.ToDouble(dr["AINP1VAL"]), Convert.ToString(dr["AINP1Unit"]), Convert.ToString(dr["AINP2Tag"]), (float)Convert.ToDouble(dr["AINP2VAL"]), Convert.ToString(dr["AINP2Unit"]), Convert.ToString(dr["AINP3Tag"]), (float)Convert.ToDouble(dr["AINP3VAL"]), Convert.ToString(dr["AINP3Unit"]), Convert.ToString(dr["AINP4Tag"]), (float)Convert.ToDouble(dr["AINP4VAL"]), Convert.ToString(dr["AINP4Unit"]), Convert.ToString(dr["SettingsTag"]), Convert.ToString(dr["SRC"]), Convert.ToString(dr["RefNMEA"])));
                    }
                }
                return histories.ToArray();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Reader and connection are closed here even when a read or conversion failed, so
                // an aborted read does not leave the connection open.
                if (dr != null)
                {
                    if (!dr.IsClosed)
                    {
                        try
                        {
                            dr.Close();
                        }
                        catch { }
                        dr = null;
                    }
                }
                // As in the other queries, a null cmd from a missing database makes this throw,
                // and the empty catch absorbs it.
                try
                {
                    cmd.Connection.Close();
                    cmd.Connection.Dispose();
                }
                catch { }
                cmd = null;
            }
        }
    }
}
