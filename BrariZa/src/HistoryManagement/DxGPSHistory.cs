using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using System.Security.Principal;
using DaldaTra.HistoryManagement;
using System.ComponentModel;
using System.ServiceModel;

namespace BrariZa.HistoryManagement
{
    /// <summary>
    /// This class is using to do all GPS history management stuffs and provide all services to access GPS histories API.
    /// </summary>
    [DataObject]
    public class DxGPSHistory : IGPSHistory
    {
        /// <summary>
        /// This event is raised from thread-pool threads, so handlers must be thread-safe.
        /// </summary>
        public event dlg_Exception evtException;
        /// <summary>
        /// The null-conditional call skips the event when there are no subscribers, so failures are
        /// then silent.
        /// </summary>
        private void xFireExceptionEvent(string refNmea, Exception ex) { evtException?.Invoke(refNmea, ex); }

        /// <summary>
        /// When true, every read and write in this instance goes to the archive database, otherwise
        /// to the history database. The value is fixed at construction.
        /// </summary>
        protected bool m_ArchiveHistory = false;

        #region "DxGPSHistory"
        public DxGPSHistory()
        {

        }
        /// <summary>
        /// Pass true to direct all operations of this instance to the archive store.
        /// </summary>
        public DxGPSHistory(bool archive)
        {
            m_ArchiveHistory = archive;
        }
        #endregion

        /// <summary>
        /// Log a GPS position with all attached informations provided.
        /// </summary>
        /// <param name="GPSTimeInUTC">GPS time in UTC time.</param>
        /// <param name="RegNo">Registration number of vehicle.</param>
        /// <param name="Latitude">Latitude of GPS positoin.</param>
        /// <param name="Longitude">Longitude of GPS Position.</param>
        /// <param name="Location">Road name where vehicle is located.</param>
        /// <param name="Status">A Short String describing the status of vehicle.</param>
        /// <param name="Speed">Current Speed of Vehicle.</param>
        /// <param name="Odometer">Total accumulated distance covered by vehicle in meters.</param>
        /// <param name="Height">Gps value of Height in meters.</param>
        /// <param name="DINP1Tag">Digital Input 1 Tag.</param>
        /// <param name="DINP1">Digital Input 1 Value.</param>
        /// <param name="DINP2Tag">Digital Input 2 Tag.</param>
        /// <param name="DINP2">Digital Input 2 Value.</param>
        /// <param name="SOS">Panic mode.</param>
        /// <param name="AIN1">Analog Input 1</param>
        /// <param name="AIN1Unit">Unit of masurement for AIN 1 value.</param>
        /// <param name="AIN2">Analog Input 2</param>
        /// <param name="AIN2Unit">Unit of masurement for AIN 2 value.</param>
        /// <param name="SettingsTag">Settings Tag</param>
        /// <param name="SRC">Source of feed.</param>
        /// <param name="RefNmea">RF NMEA sentences</param>
        public IAsyncResult xBeginLogHistory(DateTime GPSTimeInUTC, string GroupID, long VehicleID, string RegNo,
            float Latitude, float Longitude, string Location, string City, string District, string State, string ZipCode,
            string Country, string Status, float Speed, float Direction, float Odometer, float Height, bool Geofence,
            bool Idle, bool Overspeed, string DINP1Tag, bool DINP1, string DINP2Tag, bool DINP2, bool SOS, bool Engine,
            bool Siren, bool LowBattery, bool PowerRemoved, float AIN1, string AIN1Unit, float AIN2, string AIN2Unit,
            string SettingsTag, string SRC, string RefNmea)
        {
            try
            {
                dlg_LogGPSHistory dlg = xLogHistory;
                ClsGPSHistoryStateObject state = new ClsGPSHistoryStateObject();
                state.dlg = dlg;
                // The state passes an empty refNmea, so exception events raised from this path
                // carry "" and not the RefNmea argument.
                state.refNmea = "";
                // The call runs on a thread-pool thread. Completion, including failure, is
                // reported only through xLogHistoryCallBack and the evtException event.
                return dlg.BeginInvoke(GPSTimeInUTC, GroupID, VehicleID, RegNo, Latitude, Longitude, Location,
                    City, District, State, ZipCode, Country, Status, Speed, Direction, Odometer, Height, Geofence, Idle,
                    Overspeed, DINP1Tag, DINP1, DINP2Tag, DINP2, SOS, Engine, Siren, LowBattery, PowerRemoved, AIN1,
                    AIN1Unit, AIN2, AIN2Unit, SettingsTag, SRC, RefNmea, new AsyncCallback(xLogHistoryCallBack), state);
            }
            catch (Exception ex) { throw (ex); }
        }
        /// <summary>
        /// This must call EndInvoke exactly once per begun call. It catches the failure and raises
        /// the event instead of rethrowing, because nothing else observes it.
        /// </summary>
        public void xLogHistoryCallBack(IAsyncResult iResult)
        {
            ClsGPSHistoryStateObject state = (ClsGPSHistoryStateObject)iResult.AsyncState;
            try
            {
                // EndInvoke rethrows any exception from xLogHistory. The bool result is discarded.
                state.dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                xFireExceptionEvent(state.refNmea, ex);
            }
        }
        public bool xLogHistory(DateTime GPSTimeInUTC, string GroupID, long VehicleID, string RegNo,
            float Latitude, float Longitude, string Location, string City, string District, string State, string ZipCode,
            string Country, string Status, float Speed, float Direction, float Odometer, float Height, bool Geofence,
            bool Idle, bool Overspeed, string DINP1Tag, bool DINP1, string DINP2Tag, bool DINP2, bool SOS, bool Engine,
            bool Siren, bool LowBattery, bool PowerRemoved, float AIN1, string AIN1Unit, float AIN2, string AIN2Unit,
            string SettingsTag, string SRC, string RefNmea)
        {
            DbCommand dbCmd = null;
            try
            {
                string cmdText = string.Empty;
                #region "-- SQL Query --"
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // NEWID() gives every inserted row its own UID. Logging the same position
                    // twice stores two rows.
                    cmdText = "INSERT INTO GPSHistory(" +
                        "UID , HistoryTime, GpsTime, GroupID, VehicleID, RegNo, Latitude, Longitude, Location, City, " +
                        "District, State, ZipCode, Country, Status, Speed, Direction, Odometer, Height, Geofence, Idle, " +
                        "Overspeed, DINP1Tag, DINP1, DINP2Tag, DINP2, SOS, Engine, Siren, LowBattery, PowerRemoved, AIN1, " +
                        "AIN1Unit, AIN2, AIN2Unit, SettingsTag, SRC" +
                        ") VALUES (" +
                        "NEWID(), @HistoryTime, @GpsTime, @GroupID, @VehicleID, @RegNo, @Latitude, @Longitude, @Location, @City, " +
                        "@District, @State, @ZipCode, @Country, @Status, @Speed, @Direction, @Odometer, @Height, @Geofence, @Idle, " +
                        "@Overspeed, @DINP1Tag, @DINP1, @DINP2Tag, @DINP2, @SOS, @Engine, @Siren, @LowBattery, @PowerRemoved, @AIN1, " +
                        "@AIN1Unit, @AIN2, @AIN2Unit, @SettingsTag, @SRC);";
                }
                else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    cmdText = "";
                }
                #endregion

                Microsoft.Practices.EnterpriseLibrary.Data.Database db = null;
                // The choice is made on every call, from the flag set at construction.
                if (m_ArchiveHistory) { db = DxUtil.GetArchiveDatabase(); }
                else { db = DxUtil.GetHistoryDatabase(); }

                if (db != null)
                {
                    dbCmd = db.GetSqlStringCommand(cmdText);
                    // HistoryTime is the server's clock at insert, in UTC. It is independent of
                    // the device's GPSTime, and the delete-by-range and graph reports filter on
                    // it.
                    db.AddInParameter(dbCmd, "@HistoryTime", DbType.DateTime, DateTime.Now.ToUniversalTime());
                    // The parameter name differs in case from @GpsTime in the SQL text. This works
                    // because SQL Server parameter matching follows the database collation.
                    db.AddInParameter(dbCmd, "@GPSTime", DbType.DateTime, GPSTimeInUTC);
                    db.AddInParameter(dbCmd, "@GroupID", DbType.String, GroupID);
                    db.AddInParameter(dbCmd, "@VehicleID", DbType.Int64, VehicleID);
                    db.AddInParameter(dbCmd, "@RegNo", DbType.String, RegNo);
                    // Floats are widened to double for binding. A float such as 12.34f binds as
                    // about 12.3400001525879.
                    db.AddInParameter(dbCmd, "@Latitude", DbType.Double, Latitude);
                    db.AddInParameter(dbCmd, "@Longitude", DbType.Double, Longitude);
                    db.AddInParameter(dbCmd, "@Location", DbType.String, Location);
                    db.AddInParameter(dbCmd, "@City", DbType.String, City);
                    db.AddInParameter(dbCmd, "@District", DbType.String, District);
                    db.AddInParameter(dbCmd, "@State", DbType.String, State);
                    db.AddInParameter(dbCmd, "@ZipCode", DbType.String, ZipCode);
                    db.AddInParameter(dbCmd, "@Country", DbType.String, Country);
                    db.AddInParameter(dbCmd, "@Status", DbType.String, Status);
                    db.AddInParameter(dbCmd, "@Speed", DbType.Double, Speed);
                    db.AddInParameter(dbCmd, "@Direction", DbType.Double, Direction);
                    db.AddInParameter(dbCmd, "@Odometer", DbType.Double, Odometer);
                    db.AddInParameter(dbCmd, "@Height", DbType.Double, Height);
                    db.AddInParameter(dbCmd, "@Geofence", DbType.Boolean, Geofence);
                    db.AddInParameter(dbCmd, "@Idle", DbType.Boolean, Idle);
                    db.AddInParameter(dbCmd, "@Overspeed", DbType.Boolean, Overspeed);
                    db.AddInParameter(dbCmd, "@DINP1Tag", DbType.String, DINP1Tag);
                    db.AddInParameter(dbCmd, "@DINP1", DbType.Boolean, DINP1);
                    db.AddInParameter(dbCmd, "@DINP2Tag", DbType.String, DINP2Tag);
                    db.AddInParameter(dbCmd, "@DINP2", DbType.Boolean, DINP2);
                    db.AddInParameter(dbCmd, "@SOS", DbType.Boolean, SOS);
                    db.AddInParameter(dbCmd, "@Engine", DbType.Boolean, Engine);
                    db.AddInParameter(dbCmd, "@Siren", DbType.Boolean, Siren);
                    db.AddInParameter(dbCmd, "@LowBattery", DbType.Boolean, LowBattery);
                    db.AddInParameter(dbCmd, "@PowerRemoved", DbType.Boolean, PowerRemoved);
                    db.AddInParameter(dbCmd, "@AIN1", DbType.Double, AIN1);
                    db.AddInParameter(dbCmd, "@AIN1Unit", DbType.String, AIN1Unit);
                    db.AddInParameter(dbCmd, "@AIN2", DbType.Double, AIN2);
                    db.AddInParameter(dbCmd, "@AIN2Unit", DbType.String, AIN2Unit);
                    db.AddInParameter(dbCmd, "@SettingsTag", DbType.String, SettingsTag);
                    db.AddInParameter(dbCmd, "@SRC", DbType.String, SRC);
                    int affectedRecord = db.ExecuteNonQuery(dbCmd);
                    // The method returns true only when exactly one row was inserted. If there is
                    // no database, it returns false.
                    return (affectedRecord == 1);
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Exceptions are rethrown to the caller. On the asynchronous path, they come out
                // of EndInvoke in the callback.
                throw (ex);
            }
            finally
            {
                // The connection is reached through the command and closed here, on success or
                // failure. Close errors are ignored so they cannot hide the original exception.
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                    dbCmd = null;
                }
            }
        }
        public IAsyncResult xBeginDeleteVehicleHistory(long vehicleID, AsyncCallback cb)
        {
            try
            {
                dlg_DeleteGPSHistory dlg = xDeleteVehicleHistory;
                // The delegate itself is passed as AsyncState so that the matching End method can
                // cast it back and call EndInvoke. AsyncState must stay the same delegate type.
                return dlg.BeginInvoke(vehicleID, cb, dlg);
            }
            catch (Exception ex) { throw (ex); }
        }
        public long xEndDeleteVehicleHistory(IAsyncResult iResult)
        {
            try
            {
                // The cast requires an IAsyncResult produced by xBeginDeleteVehicleHistory. One
                // from another Begin method throws InvalidCastException.
                dlg_DeleteGPSHistory dlg = (dlg_DeleteGPSHistory)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw (ex); }
        }
        /// <summary>
        /// This blocks the caller until all of the vehicle's rows are deleted.
        /// </summary>
        public long DeleteVehicleHistory(long vehicleID)
        {
            try
            {
                IAsyncResult iResult = xBeginDeleteVehicleHistory(vehicleID, null);
                // The method blocks the caller by polling every 5 ms until the thread-pool call
                // finishes, then calls End to get the result or the exception.
                while (!iResult.IsCompleted) { System.Threading.Thread.Sleep(5); }
                return xEndDeleteVehicleHistory(iResult);
            }
            catch (Exception ex) { throw (ex); }
        }
        public long xDeleteVehicleHistory(long vehicleID)
        {
            DbCommand dbCmd = null;
            try
            {
                string cmdText = string.Empty;
                #region "-- SQL Query --"
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // This removes every position of the vehicle regardless of time. The return
                    // value is the number of rows deleted, and 0 when none match or there is no
                    // database.
                    cmdText = "DELETE FROM GPSHistory WHERE VehicleID=@VehicleID;";
                }
                else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    cmdText = "";
                }
                #endregion

                Microsoft.Practices.EnterpriseLibrary.Data.Database db = null;
                if (m_ArchiveHistory) { db = DxUtil.GetArchiveDatabase(); }
                else { db = DxUtil.GetHistoryDatabase(); }

                if (db != null)
                {
                    dbCmd = db.GetSqlStringCommand(cmdText);
                    db.AddInParameter(dbCmd, "@VehicleID", DbType.Int64, vehicleID);
                    return db.ExecuteNonQuery(dbCmd);
                }
                else
                {
                    return 0;
                }

            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                    dbCmd = null;
                }
            }
        }

        public IAsyncResult xBegingDeleteVehicleHistoryBetween(long vehicleID, DateTime startTime, DateTime endTime, AsyncCallback cb)
        {
            try
            {
                dlg_DeleteGPSHistoryBetween dlg = xDeleteVehicleHistoryBetween;
                return dlg.BeginInvoke(vehicleID, startTime, endTime, cb, dlg);
            }
            catch (Exception ex) { throw (ex); }
        }
        public long xEndDeleteVehicleHistoryBetween(IAsyncResult iResult)
        {
            try
            {
                dlg_DeleteGPSHistoryBetween dlg = (dlg_DeleteGPSHistoryBetween)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw (ex); }
        }
        /// <summary>
        /// This blocks the caller until the ranged delete finishes and returns the row count.
        /// </summary>
        public long DeleteVehicleHistoryBetween(long vehicleID, DateTime startTime, DateTime endTime)
        {
            try
            {
                IAsyncResult iResult = xBegingDeleteVehicleHistoryBetween(vehicleID, startTime, endTime, null);
                while (!iResult.IsCompleted) { System.Threading.Thread.Sleep(5); }
                return xEndDeleteVehicleHistoryBetween(iResult);
            }
            catch (Exception ex) { throw (ex); }
        }
        public long xDeleteVehicleHistoryBetween(long vehicleID, DateTime historyStartTime, DateTime historyEndTime)
        {
            DbCommand dbCmd = null;
            try
            {
                string cmdText = string.Empty;
                #region "-- SQL Query --"
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The range is half-open on HistoryTime: the start is included and the end
                    // excluded. For example, start 00:00 and end 00:00 the next day removes
                    // exactly one day of stored rows. Equal start and end delete nothing.
                    cmdText = "DELETE FROM GPSHistory WHERE VehicleID=@VehicleID AND HistoryTime >= @StartTime AND HistoryTime < @EndTime;";
                }
                else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    cmdText = "";
                }
                #endregion

                Microsoft.Practices.EnterpriseLibrary.Data.Database db = null;
                if (m_ArchiveHistory) { db = DxUtil.GetArchiveDatabase(); }
                else { db = DxUtil.GetHistoryDatabase(); }

                if (db != null)
                {
                    dbCmd = db.GetSqlStringCommand(cmdText);
                    db.AddInParameter(dbCmd, "@VehicleID", DbType.Int64, vehicleID);
                    db.AddInParameter(dbCmd, "@StartTime", DbType.DateTime, historyStartTime);
                    db.AddInParameter(dbCmd, "@EndTime", DbType.DateTime, historyEndTime);
                    return db.ExecuteNonQuery(dbCmd);
                }
                else
                {
                    return 0;
                }

            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                    dbCmd = null;
                }
            }
        }

        /// <summary>
        /// The delegate is passed as AsyncState so that xEndGetVehicleHistory can complete the
        /// call.
        /// </summary>
        public IAsyncResult xBeginGetVehicleHistory(long vehicleID, DateTime startTime, DateTime endTime, bool descending, AsyncCallback cb)
        {
            dlg_GetVehicleHistory dlg = xGetVehicleHistory;
            return dlg.BeginInvoke(vehicleID, startTime, endTime, descending, cb, dlg);
        }
        public GPSHistory[] xEndGetVehicleHistory(IAsyncResult iResult)
        {
            try
            {
                dlg_GetVehicleHistory dlg = (dlg_GetVehicleHistory)iResult.AsyncState;
                var result = dlg.EndInvoke(iResult);
                return result;
            }
            catch (Exception ex) { throw (ex); }
        }
        /// <summary>
        /// Start and end bound GpsTime inclusively.
        /// </summary>
        public GPSHistory[] GetVehicleHistoryBetween(long vehicleID, DateTime startTime, DateTime endTime, bool descending)
        {
            try
            {
                // With security enabled, only principals in the "gps-history" role pass. With it
                // disabled, every caller passes. The check runs on the calling thread because
                // Thread.CurrentPrincipal is read here, before the work moves to the pool.
                bool canProceed = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("gps-history")) { canProceed = true; }
                }
                else { canProceed = true; }
                if (canProceed)
                {
                    // The actual query runs on a pool thread, but this method waits for it, so
                    // callers see a synchronous call.
                    IAsyncResult iAsr = xBeginGetVehicleHistory(vehicleID, startTime, endTime, descending, null);
                    while (!iAsr.IsCompleted) { System.Threading.Thread.Sleep(5); }
                    return xEndGetVehicleHistory(iAsr);
                }
                else { throw new Exception("Access is denied."); }
            }
            catch (Exception ex) { throw (ex); }
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public GPSHistory[] xGetVehicleHistory(long vehicleID, DateTime startDate, DateTime endDate, bool descending)
        {
            DbCommand dbCmd = null;
            IDataReader reader = null;
            try
            {
                // Dates before 1990 are clamped. Start becomes 1990-01-01 00:00:00 and end becomes
                // 1990-01-01 23:59:59. An unset DateTime (year 1) for both therefore queries only
                // that day, not all history.
                if (startDate.Year < 1990) { startDate = new DateTime(1990, 1, 1, 0, 0, 0); }
                // If only the end date is before 1990, the window ends on 1990-01-01. A later
                // start then gives an empty result.
                if (endDate.Year < 1990) { endDate = new DateTime(1990, 1, 1, 23, 59, 59); }

                string cmdText = string.Empty;
                #region "-- SQL Query --"
                if(DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Location is assembled from six nullable parts, each joined with one space. A
                    // row with only City set yields " City    ", with the spaces kept. Callers
                    // receive this combined text, not the separate fields.
                    cmdText = "SELECT HistoryTime, GpsTime, GroupID, VehicleID, RegNo, Latitude, Longitude, " +
                        "ISNULL(Location,'') +' '+ ISNULL(City,'') +' '+ ISNULL(District,'') +' '+ ISNULL(State,'') +' '+ ISNULL(ZipCode,'') +' '+ ISNULL(Country,'') AS Location, " +
                        "Status, Speed, Direction, Odometer, Height, Geofence, Idle, Overspeed, DINP1Tag, DINP1, DINP2Tag, DINP2, SOS, Engine, " +
                        "Siren, LowBattery, PowerRemoved, AIN1, AIN1Unit, AIN2, AIN2Unit, SettingsTag, SRC " +
                        "FROM GPSHistory WHERE (VehicleID = @VehicleID) AND " +
                        "(GpsTime >= @StartTime) AND (GpsTime <= @EndTime) ORDER BY GPSTime " + ((descending)?"DESC;":";");
                }
                else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    cmdText = "";
                }
                #endregion                

                List<GPSHistory> histories = new List<GPSHistory>();

                Microsoft.Practices.EnterpriseLibrary.Data.Database db = null;
                if (m_ArchiveHistory) { db = DxUtil.GetArchiveDatabase(); }
                else { db = DxUtil.GetHistoryDatabase(); }

                if (db != null)
                {
                    dbCmd = db.GetSqlStringCommand(cmdText);
                    // A 180-second timeout replaces the provider default for long history scans.
                    dbCmd.CommandTimeout = 180;
                    db.AddInParameter(dbCmd, "@VehicleID", DbType.Int64, vehicleID);
                    db.AddInParameter(dbCmd, "@StartTime", DbType.DateTime, startDate);
                    db.AddInParameter(dbCmd, "@EndTime", DbType.DateTime, endDate);
                    reader = db.ExecuteReader(dbCmd);
                    while (reader.Read())
                    {
                        // Latitude and Longitude are narrowed from double to float, and the two ""
                        // arguments fill the constructor's text slots next to them.
                        histories.Add(new GPSHistory(Convert.ToDateTime(reader["HistoryTime"]),
                            Convert.ToDateTime(reader["GPSTime"]), Convert.ToString(reader["GroupID"]),
                            Convert.ToInt64(reader["VehicleID"]), Convert.ToString(reader["RegNo"]),
                            (float)Convert.ToDouble(reader["Latitude"]), "",
                            (float)Convert.ToDouble(reader["Longitude"]), "",
                            Convert.ToString(reader["Location"]), Convert.ToString(reader["Status"]),
                            (float)Convert.ToDouble(reader["Speed"]), (float)Convert.ToDouble(reader["Direction"]),
                            (float)Convert.ToDouble(reader["Odometer"]), (float)Convert.ToDouble(reader["Height"]),
                            Convert.ToBoolean(reader["Geofence"]), Convert.ToBoolean(reader["Idle"]),
                            Convert.ToBoolean(reader["Overspeed"]), Convert.ToString(reader["DINP1Tag"]),
                            Convert.ToBoolean(reader["DINP1"]), Convert.ToString(reader["DINP2Tag"]),
                            Convert.ToBoolean(reader["DINP2"]), Convert.ToBoolean(reader["SOS"]), Convert.ToBoolean(reader["Engine"]),
                            Convert.ToBoolean(reader["Siren"]), Convert.ToBoolean(reader["LowBattery"]), Convert.ToBoolean(reader["PowerRemoved"]),
                            (float)Convert.ToDouble(reader["AIN1"]), Convert.ToString(reader["AIN1Unit"]), (float)Convert.ToDouble(reader["AIN2"]),
                            Convert.ToString(reader["AIN2Unit"]), Convert.ToString(reader["SettingsTag"]), Convert.ToString(reader["SRC"])));
                    }
                }

                // If there is no database, this returns an empty array, not null.
                return histories.ToArray();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                // The reader is closed before the connection. Closing the connection first would
                // leave the reader unusable, though still open.
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        try { reader.Close(); }
                        catch { }
                        reader = null;
                    }
                }
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                    dbCmd = null;
                }
            }
        }

        public IAsyncResult xBeginGetGroupHistory(string groupID, DateTime startTime, DateTime endTime, AsyncCallback cb)
        {
            dlg_GetGroupHistory dlg = xGetGroupHistory;
            return dlg.BeginInvoke(groupID, startTime, endTime, cb, dlg);
        }

        public GPSHistory[] xEndGetGroupHistory(IAsyncResult iResult)
        {
            try
            {
                dlg_GetGroupHistory dlg = (dlg_GetGroupHistory)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw (ex); }
        }

        /// <summary>
        /// Like the other reads, group history requires the "gps-history" role when security is enabled.
        /// </summary>
        public GPSHistory[] GetGroupHistory(string groupID, DateTime startDate, DateTime endDate)
        {
            try
            {
                bool canProceed = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("gps-history")) { canProceed = true; }
                }
                else { canProceed = true; }
                if (!canProceed) { throw new Exception("Access is denied."); }

                IAsyncResult iAsr = xBeginGetGroupHistory(groupID, startDate, endDate, null);
                while (!iAsr.IsCompleted) { System.Threading.Thread.Sleep(5); }
                return xEndGetGroupHistory(iAsr);
            }
            catch (Exception ex) { throw (ex); }
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public GPSHistory[] xGetGroupHistory(string groupID, DateTime startDate, DateTime endDate)
        {
            DbCommand dbCmd = null;
            IDataReader reader = null;
            try
            {
                if (startDate.Year < 1990) { startDate = new DateTime(1990, 1, 1, 0, 0, 0); }
                if (endDate.Year < 1990) { endDate = new DateTime(1990, 1, 1, 23, 59, 59); }

                string cmdText = string.Empty;
                #region "-- SQL Query --"
                // This branch checks HistoryDBServerType, while the vehicle history uses
                // ArchiveDBServerType. Both still run on whichever database m_ArchiveHistory
                // selects.
                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // This expression includes Road, Area and County, which the vehicle history
                    // query does not. The GPSHistory table it reads must have those columns, or
                    // the query fails at run time.
                    cmdText = "SELECT HistoryTime, GpsTime, GroupID, VehicleID, RegNo, Latitude, Longitude, " +
                        "ISNULL(Location,'') +' '+ ISNULL(Road,'') +' '+ ISNULL(Area,'') +' '+ ISNULL(City,'') +' '+ ISNULL(District,'') +' '+ ISNULL(County,'') +' '+ ISNULL(State,'') +' '+ ISNULL(ZipCode,'') +' '+ ISNULL(Country,'') AS Location, " +
                        "Status, Speed, Direction, Odometer, Height, Geofence, Idle, Overspeed, DINP1Tag, DINP1, DINP2Tag, DINP2, SOS, Engine, " +
                        "Siren, LowBattery, PowerRemoved, AIN1, AIN1Unit, AIN2, AIN2Unit, SettingsTag, SRC " +
                        "FROM GPSHistory WHERE (GroupID = @GroupID) AND " +
                        "(GPSTime >= @StartTime) AND (GPSTime <= @EndTime) ORDER BY GPSTime DESC;";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    cmdText = "";
                }
                #endregion


                List<GPSHistory> histories = new List<GPSHistory>();

                Microsoft.Practices.EnterpriseLibrary.Data.Database db = null;
                if (m_ArchiveHistory) { db = DxUtil.GetArchiveDatabase(); }
                else { db = DxUtil.GetHistoryDatabase(); }

                if (db != null)
                {
                    dbCmd = db.GetSqlStringCommand(cmdText);
                    dbCmd.CommandTimeout = 180; //Setting to 3 mintes of timeout
                    db.AddInParameter(dbCmd, "@GroupID", DbType.String, groupID);
                    db.AddInParameter(dbCmd, "@StartTime", DbType.DateTime, startDate);
                    db.AddInParameter(dbCmd, "@EndTime", DbType.DateTime, endDate);
                    reader = db.ExecuteReader(dbCmd);
                    while (reader.Read())
                    {
                        histories.Add(new GPSHistory(Convert.ToDateTime(reader["HistoryTime"]),
                            Convert.ToDateTime(reader["GPSTime"]), Convert.ToString(reader["GroupID"]),
                            Convert.ToInt64(reader["VehicleID"]), Convert.ToString(reader["RegNo"]),
                            (float)Convert.ToDouble(reader["Latitude"]), "",
                            (float)Convert.ToDouble(reader["Longitude"]), "",
                            Convert.ToString(reader["Location"]), Convert.ToString(reader["Status"]),
                            (float)Convert.ToDouble(reader["Speed"]), (float)Convert.ToDouble(reader["Direction"]),
                            (float)Convert.ToDouble(reader["Odometer"]), (float)Convert.ToDouble(reader["Height"]),
                            Convert.ToBoolean(reader["Geofence"]), Convert.ToBoolean(reader["Idle"]),
                            Convert.ToBoolean(reader["Overspeed"]), Convert.ToString(reader["DINP1Tag"]),
                            Convert.ToBoolean(reader["DINP1"]), Convert.ToString(reader["DINP2Tag"]),
                            Convert.ToBoolean(reader["DINP2"]), Convert.ToBoolean(reader["SOS"]), Convert.ToBoolean(reader["Engine"]),
                            Convert.ToBoolean(reader["Siren"]), Convert.ToBoolean(reader["LowBattery"]), Convert.ToBoolean(reader["PowerRemoved"]),
                            (float)Convert.ToDouble(reader["AIN1"]), Convert.ToString(reader["AIN1Unit"]), 
                            (float)Convert.ToDouble(reader["AIN2"]), Convert.ToString(reader["AIN2Unit"]), 
                            Convert.ToString(reader["SettingsTag"]), Convert.ToString(reader["SRC"])));
                    }
                    return histories.ToArray();
                }
                else
                {
                    // When no database is available, group history returns null. Vehicle history
                    // returns an empty array in the same case.
                    return null;
                }

            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        try { reader.Close(); }
                        catch { }
                        reader = null;
                    }
                }
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                    dbCmd = null;
                }
            }
        }

        public IAsyncResult xBeginGetFleetMileageSummary(DateTime startTime, DateTime endTime, string[] groups, AsyncCallback cb)
        {
            dlg_GetFleetMileageSummary dlg = xGetFleetMileageSummary;
            return dlg.BeginInvoke(startTime, endTime, groups, cb, dlg);
        }
        public FleetMileageSummary[] xEndGetFleetMileageSummary(IAsyncResult iResult)
        {
            try
            {
                dlg_GetFleetMileageSummary dlg = (dlg_GetFleetMileageSummary)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw (ex); }
        }
        /// <summary>
        /// The groups array maps to the placeholders built in xGetFleetMileageSummary.
        /// </summary>
        public FleetMileageSummary[] GetFleetMileageSummary(DateTime startTime, DateTime endTime, string[] groups)
        {
            try
            {
                bool canProceed = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("gps-history")) { canProceed = true; }
                }
                else { canProceed = true; }
                if (!canProceed) { throw new Exception("Access is denied."); }

                IAsyncResult iAsr = xBeginGetFleetMileageSummary(startTime, endTime, groups, null);
                while (!iAsr.IsCompleted) { System.Threading.Thread.Sleep(5); }
                return xEndGetFleetMileageSummary(iAsr);
            }
            catch (Exception ex) { throw (ex); }
        }
        /// <summary>
        /// The groups array is optional. Null or empty restricts the results to group '0'.
        /// </summary>
        public FleetMileageSummary[] xGetFleetMileageSummary(DateTime startDate, DateTime endDate, string[] groups)
        {
            DbCommand dbCmd = null;
            IDataReader reader = null;
            string groupList = string.Empty;
            // One placeholder is built per group: @Group0, @Group1, and so on. The loop at 693
            // must add a parameter with exactly these names, in the same count, or the command
            // fails.
            if (groups != null)
            {
                for (int i = 0; i < groups.Length; i++)
                {
                    if (i == (groups.Length - 1)) { groupList += string.Format("@Group{0}", i); }
                    else { groupList += string.Format("@Group{0},", i); }
                }
            }
            // With a null or empty groups array, the IN list falls back to the literal '0'. Only
            // rows whose GroupID is '0' can then match.
            if (groupList.Length == 0) { groupList = "'0'"; }           
            try
            {
                #region "-- SQL Query --"
                string cmdText = string.Empty;
                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The inner query makes one row per calendar day, vehicle, group and RegNo.
                    // Distance is (MAX(Odometer) - MIN(Odometer)) / 1000 within that day, and the
                    // outer query sums these days per group. For example, a vehicle whose odometer
                    // runs from 120000 to 150000 on one day and 150000 to 165000 on the next adds
                    // 30 + 15 = 45. Any distance between the last reading of one day and the first
                    // reading of the next is never counted.
                    cmdText = "SELECT groupid, SUM(distance) as distance, SUM(AreaAlarms) AS AreaAlarms, SUM(Idle) " +
                        "AS Idle, MAX(MaxSpeed) AS MaxSpeed, AVG(AvgSpeed) AS AvgSpeed, SUM(Overspeed) As Overspeed, " +
                        "SUM(PowerRemoved) AS PowerRemoved FROM (SELECT " +
                        "CAST( FLOOR(CAST(GPSTime AS FLOAT)) AS DATETIME) AS tripdate, " +
                        "GPSHistory.groupid, GPSHistory.vehicleid, GPSHistory.regno, " +
                        "(MAX(Odometer) - MIN(Odometer))/1000 AS distance, SUM(CAST(Geofence AS INT)) AS AreaAlarms, " +
                        "SUM(CAST(Idle AS INT)) AS Idle, " +
                        "MAX(Speed) AS MaxSpeed, AVG(Speed) AS AvgSpeed, " +
                        "SUM(CAST(Overspeed AS INT)) As Overspeed, SUM(CAST(PowerRemoved AS INT)) AS PowerRemoved " +
                        "FROM GPSHistory WHERE GPSTime >= @StartTime AND GPSTime <= @EndTime AND GPSHistory.GroupID IN (" + groupList + ") " +
                        "GROUP BY CAST( FLOOR(CAST(GPSTime AS FLOAT)) AS DATETIME), " +
                        "GPSHistory.groupid, GPSHistory.vehicleid, GPSHistory.regno) AS GroupSummary GROUP BY groupid;";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    cmdText = "";
                }
                #endregion
                List<FleetMileageSummary> summaries = new List<FleetMileageSummary>();
                Microsoft.Practices.EnterpriseLibrary.Data.Database db = null;
                if (m_ArchiveHistory) { db = DxUtil.GetArchiveDatabase(); }
                else { db = DxUtil.GetHistoryDatabase(); }

                if (db != null)
                {
                    dbCmd = db.GetSqlStringCommand(cmdText);
                    dbCmd.CommandTimeout = 180; //Setting to 3 mintes of timeout
                    db.AddInParameter(dbCmd, "@StartTime", DbType.DateTime, startDate);
                    db.AddInParameter(dbCmd, "@EndTime", DbType.DateTime, endDate);
                    if (groups != null)
                    {
                        // A null group entry is bound as an empty string, not DBNull, so it
                        // matches GroupID ''.
                        for (int i = 0; i < groups.Length; i++) { db.AddInParameter(dbCmd, "@Group" + i, DbType.String, groups[i] ?? string.Empty); }
                    }
                    reader = db.ExecuteReader(dbCmd);
                    while (reader.Read())
                    {
                        // AvgSpeed and MaxSpeed come back as doubles and are rounded by
                        // Convert.ToInt32. For example, 62.5 becomes 62 and 63.5 becomes 64. The
                        // trailing zeros fill the trip-count slots that this query does not
                        // produce.
                        summaries.Add(new FleetMileageSummary(Convert.ToString(reader["groupid"]),
                    DxUtil.ConvertToDouble(reader["distance"]), 0,
                    Convert.ToInt32(reader["areaalarms"]), Convert.ToInt32(reader["idle"]), Convert.ToInt32(reader["overspeed"]),
                    Convert.ToInt32(reader["AvgSpeed"]), Convert.ToInt32(reader["MaxSpeed"]), Convert.ToInt32(reader["powerremoved"]), 0, 0));
                    }
                    // This returns null when no database is available and an empty array when no
                    // rows match.
                    return summaries.ToArray();
                }
                else { return null; }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        try { reader.Close(); }
                        catch { }
                        reader = null;
                    }
                }
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                    dbCmd = null;
                }
            }
        }

        public IAsyncResult xBeginGetAllStatesMileageSummary(DateTime startTime, DateTime endTime, string[] groups, AsyncCallback cb)
        {
            dlg_GetFleetMileageSummary dlg = xGetAllStatesMileageSummary;
            return dlg.BeginInvoke(startTime, endTime, groups, cb, dlg);
        }
        public FleetMileageSummary[] xEndGetAllStatesMileageSummary(IAsyncResult iResult)
        {
            try
            {
                dlg_GetFleetMileageSummary dlg = (dlg_GetFleetMileageSummary)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw (ex); }
        }
        /// <summary>
        /// The state summary groups by state but filters by group.
        /// </summary>
        public FleetMileageSummary[] GetAllStatesMileageSummary(DateTime startTime, DateTime endTime, string[] groups)
        {
            try
            {
                bool canProceed = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("gps-history")) { canProceed = true; }
                }
                else { canProceed = true; }
                if (!canProceed) { throw new Exception("Access is denied."); }

                IAsyncResult iAsr = xBeginGetAllStatesMileageSummary(startTime, endTime, groups, null);
                while (!iAsr.IsCompleted) { System.Threading.Thread.Sleep(5); }
                return xEndGetAllStatesMileageSummary(iAsr);
            }
            catch (Exception ex) { throw (ex); }
        }
        public FleetMileageSummary[] xGetAllStatesMileageSummary(DateTime startDate, DateTime endDate, string[] groups)
        {
            DbCommand dbCmd = null;
            IDataReader reader = null;
            string groupList = string.Empty;
            if (groups != null)
            {
                for (int i = 0; i < groups.Length; i++)
                {
                    if (i == (groups.Length - 1)) { groupList += string.Format("@Group{0}", i); }
                    else { groupList += string.Format("@Group{0},", i); }
                }
            }
            if (groupList.Length == 0) { groupList = "'0'"; }
            try
            {
                #region "-- SQL Query --"
                string cmdText = string.Empty;
                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // This query has the same per-day and per-vehicle shape as the fleet summary,
                    // but the inner grouping and the outer key are State. Rows are still
                    // restricted by GroupID. A vehicle that crosses states in one day produces one
                    // inner row per state, each with its own odometer span.
                    cmdText = "SELECT state, SUM(distance) as distance, SUM(AreaAlarms) AS AreaAlarms, SUM(Idle) " +
                        "AS Idle, MAX(MaxSpeed) AS MaxSpeed, AVG(AvgSpeed) AS AvgSpeed, SUM(Overspeed) As Overspeed, " +
                        "SUM(PowerRemoved) AS PowerRemoved FROM (SELECT " +
                        "CAST( FLOOR(CAST(GPSTime AS FLOAT)) AS DATETIME) AS tripdate, " +
                        "GPSHistory.state, GPSHistory.vehicleid, GPSHistory.regno, " +
                        "(MAX(Odometer) - MIN(Odometer))/1000 AS distance, SUM(CAST(Geofence AS INT)) AS AreaAlarms, " +
                        "SUM(CAST(Idle AS INT)) AS Idle, " +
                        "MAX(Speed) AS MaxSpeed, AVG(Speed) AS AvgSpeed, " +
                        "SUM(CAST(Overspeed AS INT)) As Overspeed, SUM(CAST(PowerRemoved AS INT)) AS PowerRemoved " +
                        "FROM GPSHistory WHERE GPSTime >= @StartTime AND GPSTime <= @EndTime AND GPSHistory.GroupID IN (" + groupList + ") " +
                        "GROUP BY CAST( FLOOR(CAST(GPSTime AS FLOAT)) AS DATETIME), " +
                        "GPSHistory.state, GPSHistory.vehicleid, GPSHistory.regno) AS GroupSummary GROUP BY state;";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    cmdText = "";
                }
                #endregion
                List<FleetMileageSummary> summaries = new List<FleetMileageSummary>();
                Microsoft.Practices.EnterpriseLibrary.Data.Database db = null;
                if (m_ArchiveHistory) { db = DxUtil.GetArchiveDatabase(); }
                else { db = DxUtil.GetHistoryDatabase(); }

                if (db != null)
                {
                    dbCmd = db.GetSqlStringCommand(cmdText);
                    dbCmd.CommandTimeout = 180; //Setting to 3 mintes of timeout
                    db.AddInParameter(dbCmd, "@StartTime", DbType.DateTime, startDate);
                    db.AddInParameter(dbCmd, "@EndTime", DbType.DateTime, endDate);
                    if (groups != null)
                    {
                        for (int i = 0; i < groups.Length; i++) { db.AddInParameter(dbCmd, "@Group" + i, DbType.String, groups[i] ?? string.Empty); }
                    }
                    reader = db.ExecuteReader(dbCmd);
                    while (reader.Read())
                    {
                        summaries.Add(new FleetMileageSummary(Convert.ToString(reader["state"]),
                    DxUtil.ConvertToDouble(reader["distance"]), 0,
                    Convert.ToInt32(reader["areaalarms"]), Convert.ToInt32(reader["idle"]), Convert.ToInt32(reader["overspeed"]),
                    Convert.ToInt32(reader["AvgSpeed"]), Convert.ToInt32(reader["MaxSpeed"]), Convert.ToInt32(reader["powerremoved"]), 0, 0));
                    }
                    return summaries.ToArray();
                }
                else { return null; }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        try { reader.Close(); }
                        catch { }
                        reader = null;
                    }
                }
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                    dbCmd = null;
                }
            }
        }

        public IAsyncResult xBeginGetGroupMileageSummary(DateTime startTime, DateTime endTime, string groupid, AsyncCallback cb)
        {
            dlg_GetGroupMileageSummary dlg = xGetGroupMileageSummary;
            return dlg.BeginInvoke(startTime, endTime, groupid, cb, dlg);
        }
        public GroupMileageSummary[] xEndGetGroupMileageSummary(IAsyncResult iResult)
        {
            try
            {
                dlg_GetGroupMileageSummary dlg = (dlg_GetGroupMileageSummary)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw (ex); }
        }
        /// <summary>
        /// groupid is bound as a single string parameter.
        /// </summary>
        public GroupMileageSummary[] GetGroupMileageSummary(DateTime startTime, DateTime endTime, string groupid)
        {
            try
            {
                bool canProceed = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("gps-history")) { canProceed = true; }
                }
                else { canProceed = true; }
                if (!canProceed) { throw new Exception("Access is denied."); }

                IAsyncResult iAsr = xBeginGetGroupMileageSummary(startTime, endTime, groupid, null);
                while (!iAsr.IsCompleted) { System.Threading.Thread.Sleep(5); }
                return xEndGetGroupMileageSummary(iAsr);
            }
            catch (Exception ex) { throw (ex); }
        }
        /// <summary>
        /// This takes a single group ID bound as a parameter, not a list.
        /// </summary>
        public GroupMileageSummary[] xGetGroupMileageSummary(DateTime startDate, DateTime endDate, string groupid)
        {
            DbCommand dbCmd = null;
            IDataReader reader = null;
            GroupMileageSummary[] results = null;
            try
            {
                #region "-- SQL Query --"
                string cmdText = string.Empty;
                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The rows are restricted to a single group. The end bound is exclusive here
                    // (GPSTime < @EndTime), while the fleet and state summaries use <=.
                    cmdText = "SELECT vehicleid, regno, SUM(distance) as distance, SUM(AreaAlarms) AS AreaAlarms, SUM(Idle) " +
                        "AS Idle, MAX(MaxSpeed) AS MaxSpeed, AVG(AvgSpeed) AS AvgSpeed, SUM(Overspeed) As Overspeed, " +
                        "SUM(PowerRemoved) AS PowerRemoved FROM (SELECT " +
                        "CAST( FLOOR(CAST(GPSTime AS FLOAT)) AS DATETIME) AS tripdate, " +
                        "GPSHistory.groupid, GPSHistory.vehicleid, GPSHistory.regno, " +
                        "(MAX(Odometer) - MIN(Odometer))/1000 AS distance, SUM(CAST(Geofence AS INT)) AS AreaAlarms, " +
                        "SUM(CAST(Idle AS INT)) AS Idle, " +
                        "MAX(Speed) AS MaxSpeed, AVG(Speed) AS AvgSpeed, " +
                        "SUM(CAST(Overspeed AS INT)) As Overspeed, SUM(CAST(PowerRemoved AS INT)) AS PowerRemoved " +
                        "FROM GPSHistory WHERE GPSTime >= @StartTime  " +
                        "AND GPSTime < @EndTime  " +
                        "AND GPSHistory.GroupID = @GroupID GROUP BY CAST( FLOOR(CAST(GPSTime AS FLOAT)) AS DATETIME), " +
                        "GPSHistory.groupid, GPSHistory.vehicleid, GPSHistory.regno) AS GroupSummary GROUP BY vehicleid, regno;";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    cmdText = "";
                }
                #endregion
                List<GroupMileageSummary> summaries = new List<GroupMileageSummary>();
                Microsoft.Practices.EnterpriseLibrary.Data.Database db = null;
                if (m_ArchiveHistory) { db = DxUtil.GetArchiveDatabase(); }
                else { db = DxUtil.GetHistoryDatabase(); }

                if (db != null)
                {
                    dbCmd = db.GetSqlStringCommand(cmdText);
                    dbCmd.CommandTimeout = 180; //Setting to 3 mintes of timeout
                    db.AddInParameter(dbCmd, "@StartTime", DbType.DateTime, startDate);
                    db.AddInParameter(dbCmd, "@EndTime", DbType.DateTime, endDate);
                    db.AddInParameter(dbCmd, "@GroupID", DbType.String, groupid);
                    reader = db.ExecuteReader(dbCmd);
                    while (reader.Read())
                    {
                        summaries.Add(new GroupMileageSummary(Convert.ToInt64(reader["vehicleid"]), Convert.ToString(reader["regno"]),
                        DxUtil.ConvertToDouble(reader["distance"]), 0,
                        Convert.ToInt32(reader["areaalarms"]), Convert.ToInt32(reader["idle"]), Convert.ToInt32(reader["overspeed"]),
                        Convert.ToInt32(reader["avgspeed"]), Convert.ToInt32(reader["maxspeed"]), Convert.ToInt32(reader["powerremoved"]), 0, 0));
                    }
                    results = summaries.ToArray();
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        try { reader.Close(); }
                        catch { }
                        reader = null;
                    }
                }
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                    dbCmd = null;
                }
            }            
            // The result stays null if no database was available, because the assignment happens
            // only inside the db check.
            return results;
        }

        public IAsyncResult xBeginGetStateMileageSummary(DateTime startTime, DateTime endTime, string state, string[] groups, AsyncCallback cb)
        {
            dlg_GetGroupStateMileageSummary dlg = xGetStateMileageSummary;
            return dlg.BeginInvoke(startTime, endTime, state, groups, cb, dlg);
        }
        public GroupMileageSummary[] xEndGetStateMileageSummary(IAsyncResult iResult)
        {
            try
            {
                dlg_GetGroupStateMileageSummary dlg = (dlg_GetGroupStateMileageSummary)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw (ex); }
        }
        /// <summary>
        /// state must match GPSHistory.State exactly, including case under the database collation.
        /// </summary>
        public GroupMileageSummary[] GetStateMileageSummary(DateTime startTime, DateTime endTime, string state, string[] groups)
        {           
            try
            {
                bool canProceed = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("gps-history")) { canProceed = true; }
                }
                else { canProceed = true; }
                if (!canProceed) { throw new Exception("Access is denied."); }

                IAsyncResult iAsr = xBeginGetStateMileageSummary(startTime, endTime, state, groups, null);
                while (!iAsr.IsCompleted) { System.Threading.Thread.Sleep(5); }
                return xEndGetStateMileageSummary(iAsr);
            }
            catch (Exception ex) { throw (ex); }
        }
        public GroupMileageSummary[] xGetStateMileageSummary(DateTime startDate, DateTime endDate, string state, string[] groups)
        {
            DbCommand dbCmd = null;
            IDataReader reader = null;
            // The result stays null unless the database was available.
            GroupMileageSummary[] results = null;
            string groupList = string.Empty;
            if (groups != null)
            {
                for (int i = 0; i < groups.Length; i++)
                {
                    if (i == (groups.Length - 1)) { groupList += string.Format("@Group{0}", i); }
                    else { groupList += string.Format("@Group{0},", i); }
                }
            }
            // As with the other lists, no groups means only group '0' is matched.
            if (groupList.Length == 0) { groupList = "'0'"; }
            try
            {
                #region "-- SQL Query --"
                string cmdText = string.Empty;
                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // This query combines a single-state filter with the group list. The end bound
                    // is exclusive, as in the group mileage summary.
                    cmdText = "SELECT vehicleid, regno, SUM(distance) as distance, SUM(AreaAlarms) AS AreaAlarms, SUM(Idle) " +
                        "AS Idle, MAX(MaxSpeed) AS MaxSpeed, AVG(AvgSpeed) AS AvgSpeed, SUM(Overspeed) As Overspeed, " +
                        "SUM(PowerRemoved) AS PowerRemoved FROM (SELECT " +
                        "CAST( FLOOR(CAST(GPSTime AS FLOAT)) AS DATETIME) AS tripdate, " +
                        "GPSHistory.state, GPSHistory.vehicleid, GPSHistory.regno, " +
                        "(MAX(Odometer) - MIN(Odometer))/1000 AS distance, SUM(CAST(Geofence AS INT)) AS AreaAlarms, " +
                        "SUM(CAST(Idle AS INT)) AS Idle, " +
                        "MAX(Speed) AS MaxSpeed, AVG(Speed) AS AvgSpeed, " +
                        "SUM(CAST(Overspeed AS INT)) As Overspeed, SUM(CAST(PowerRemoved AS INT)) AS PowerRemoved " +
                        "FROM GPSHistory WHERE GPSTime >= @StartTime  " +
                        "AND GPSTime < @EndTime AND GPSHistory.state = @state " +
                        "AND GPSHistory.GroupID IN (" + groupList + ") " +
                        "GROUP BY CAST( FLOOR(CAST(GPSTime AS FLOAT)) AS DATETIME), " + "" +
                        "GPSHistory.state, GPSHistory.vehicleid, GPSHistory.regno) AS GroupSummary GROUP BY vehicleid, regno;";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    cmdText = "";
                }
                #endregion
                List<GroupMileageSummary> summaries = new List<GroupMileageSummary>();
                Microsoft.Practices.EnterpriseLibrary.Data.Database db = null;
                if (m_ArchiveHistory) { db = DxUtil.GetArchiveDatabase(); }
                else { db = DxUtil.GetHistoryDatabase(); }

                if (db != null)
                {
                    dbCmd = db.GetSqlStringCommand(cmdText);
                    dbCmd.CommandTimeout = 180; //Setting to 3 mintes of timeout
                    db.AddInParameter(dbCmd, "@StartTime", DbType.DateTime, startDate);
                    db.AddInParameter(dbCmd, "@EndTime", DbType.DateTime, endDate);
                    db.AddInParameter(dbCmd, "@state", DbType.String, state);
                    if (groups != null)
                    {
                        for (int i = 0; i < groups.Length; i++) { db.AddInParameter(dbCmd, "@Group" + i, DbType.String, groups[i] ?? string.Empty); }
                    }
                    reader = db.ExecuteReader(dbCmd);
                    while (reader.Read())
                    {
                        summaries.Add(new GroupMileageSummary(Convert.ToInt64(reader["vehicleid"]), Convert.ToString(reader["regno"]),
                        DxUtil.ConvertToDouble(reader["distance"]), 0,
                        Convert.ToInt32(reader["areaalarms"]), Convert.ToInt32(reader["idle"]), Convert.ToInt32(reader["overspeed"]),
                        Convert.ToInt32(reader["avgspeed"]), Convert.ToInt32(reader["maxspeed"]), Convert.ToInt32(reader["powerremoved"]), 0, 0));
                    }
                    results = summaries.ToArray();
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        try { reader.Close(); }
                        catch { }
                        reader = null;
                    }
                }
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                    dbCmd = null;
                }
            }
            return results;
        }

        public IAsyncResult xBeginGetVehicleMileageSummary(long vehicleid, DateTime startTime, DateTime endTime, int offset, AsyncCallback cb)
        {
            dlg_GetVehicleMileageSummary dlg = xGetVehicleMileageSummary;
            return dlg.BeginInvoke(vehicleid, startTime, endTime, offset, cb, dlg);
        }
        public VehicleMileageSummary[] xEndGetVehicleMileageSummary(IAsyncResult iResult)
        {
            try
            {
                dlg_GetVehicleMileageSummary dlg = (dlg_GetVehicleMileageSummary)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw (ex); }
        }
        /// <summary>
        /// The role check happens before the work is queued, so a denied caller never reaches the
        /// database.
        /// </summary>
        public VehicleMileageSummary[] GetVehicleMileageSummary(long vehicleid, DateTime startTime, DateTime endTime, int offset)
        {
            try
            {
                bool canProceed = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("gps-history")) { canProceed = true; }
                }
                else { canProceed = true; }
                if (!canProceed) { throw new Exception("Access is denied."); }

                IAsyncResult iAsr = xBeginGetVehicleMileageSummary(vehicleid, startTime, endTime, offset, null);
                while (!iAsr.IsCompleted) { System.Threading.Thread.Sleep(5); }
                return xEndGetVehicleMileageSummary(iAsr);
            }
            catch (Exception ex) { throw (ex); }
        }
        /// <summary>
        /// offset is in minutes and moves the day boundaries used for grouping and ordering. Days
        /// are returned in ascending order.
        /// </summary>
        public VehicleMileageSummary[] xGetVehicleMileageSummary(long vehicleid, DateTime startDate, DateTime endDate, int offset)
        {
            DbCommand dbCmd = null;
            IDataReader reader = null;
            // The result stays null unless the database was available.
            VehicleMileageSummary[] results = null;
            try
            {
                #region "-- SQL Query --"
                string cmdText = string.Empty;
                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The day key is built by shifting GPSTime by @MN minutes and then truncating
                    // it to midnight. For example, with offset 330, a GPSTime of 20:00 UTC on day
                    // D becomes 01:30 on D+1, so that row is counted under D+1. The WHERE clause
                    // still filters on the unshifted GPSTime against @StartTime and @EndTime.
                    cmdText = "SELECT CAST( FLOOR(CAST(DATEADD(MI,@MN,GPSTime) AS FLOAT)) AS DATETIME) AS tripdate, " +
                        "(MAX(Odometer) - MIN(Odometer))/1000 AS distance, SUM(CAST(Geofence AS INT)) AS AreaAlarms, " +
                        "SUM(CAST(Idle AS INT)) AS Idle, SUM(CAST(Overspeed AS INT)) As Overspeed, MAX(Speed) AS MaxSpeed, " +
                        "AVG(Speed) AS AvgSpeed, SUM(CAST(PowerRemoved AS INT)) AS PowerRemoved " +
                        "FROM GPSHistory WHERE GPSTime >= @StartTime  AND GPSTime <= @EndTime " +
                        " AND GPSHistory.vehicleid = @VehicleID " +
                        "GROUP BY CAST( FLOOR(CAST(DATEADD(MI,@MN,GPSTime) AS FLOAT)) AS DATETIME) " +
                        "ORDER BY CAST( FLOOR(CAST(DATEADD(MI,@MN,GPSTime) AS FLOAT)) AS DATETIME);";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    cmdText = "";
                }
                #endregion
                List<VehicleMileageSummary> summaries = new List<VehicleMileageSummary>();
                Microsoft.Practices.EnterpriseLibrary.Data.Database db = null;
                if (m_ArchiveHistory) { db = DxUtil.GetArchiveDatabase(); }
                else { db = DxUtil.GetHistoryDatabase(); }

                if (db != null)
                {
                    dbCmd = db.GetSqlStringCommand(cmdText);
                    dbCmd.CommandTimeout = 180; //Setting to 3 mintes of timeout
                    // @MN is the minute offset used in all three day-bucket expressions. A
                    // negative value shifts rows to earlier days, and zero groups by the UTC
                    // calendar day.
                    db.AddInParameter(dbCmd, "@MN", DbType.Int32,offset);
                    db.AddInParameter(dbCmd, "@StartTime", DbType.DateTime, startDate);
                    db.AddInParameter(dbCmd, "@EndTime", DbType.DateTime, endDate);
                    db.AddInParameter(dbCmd, "@VehicleID", DbType.Int64, vehicleid);
                    reader = db.ExecuteReader(dbCmd);
                    while (reader.Read())
                    {
                        summaries.Add(new VehicleMileageSummary(Convert.ToDateTime(reader["tripdate"]),
                        DxUtil.ConvertToDouble(reader["distance"]), 0,
                        Convert.ToInt32(reader["areaalarms"]), Convert.ToInt32(reader["idle"]), Convert.ToInt32(reader["overspeed"]),
                        Convert.ToInt32(reader["avgspeed"]), Convert.ToInt32(reader["maxspeed"]), Convert.ToInt32(reader["powerremoved"])));
                    }
                    results = summaries.ToArray();
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        try { reader.Close(); }
                        catch { }
                        reader = null;
                    }
                }
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                    dbCmd = null;
                }
            }
            return results;
        }

        public IAsyncResult xBeginGetFleetTripSummary(DateTime startTime, DateTime endTime, string[] groups, AsyncCallback cb)
        {
            dlg_GetFleetTripSummary dlg = xGetFleetTripSummary;
            return dlg.BeginInvoke(startTime, endTime, groups, cb, dlg);
        }
        public FleetMileageSummary[] xEndGetFleetTripSummary(IAsyncResult iResult)
        {
            try
            {
                dlg_GetFleetTripSummary dlg = (dlg_GetFleetTripSummary)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw (ex); }
        }
        /// <summary>
        /// The groups array is passed as a comma-joined string, not as placeholders.
        /// </summary>
        public FleetMileageSummary[] GetFleetTripSummary(DateTime startTime, DateTime endTime, string[] groups)
        {
            try
            {
                bool canProceed = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("gps-history")) { canProceed = true; }
                }
                else { canProceed = true; }
                if (!canProceed) { throw new Exception("Access is denied."); }

                IAsyncResult iAsr = xBeginGetFleetTripSummary(startTime, endTime, groups, null);
                while (!iAsr.IsCompleted) { System.Threading.Thread.Sleep(5); }
                return xEndGetFleetTripSummary(iAsr);
            }
            catch (Exception ex) { throw (ex); }
        }
        public FleetMileageSummary[] xGetFleetTripSummary(DateTime startDate, DateTime endDate, string[] groups)
        {
            DbCommand dbCmd = null;
            IDataReader reader = null;
            string groupList = string.Empty;
            if (groups != null)
            {
                for (int i = 0; i < groups.Length; i++)
                {
                    // Unlike the other fleet queries, the groups here are joined into one
                    // comma-separated string and passed to the stored procedure as a single value.
                    // Any splitting happens inside the procedure.
                    if (i == (groups.Length - 1)) { groupList += string.Format("{0}", groups[i]); }
                    else { groupList += string.Format("{0},", groups[i]); }
                }
            }
            // With no groups, the procedure receives the string "0".
            if (groupList.Length == 0) { groupList = "0"; }
            FleetMileageSummary[] results = null;

            try
            {
                List<FleetMileageSummary> summaries = new List<FleetMileageSummary>();
                Microsoft.Practices.EnterpriseLibrary.Data.Database db = null;
                if (m_ArchiveHistory) { db = DxUtil.GetArchiveDatabase(); }
                else { db = DxUtil.GetHistoryDatabase(); }

                if (db != null)
                {
                    // This runs the stored procedure GetTotalGroupwiseTrips, so its result columns
                    // must include groupid, xi, overspeed, TripCount and HB.
                    dbCmd = db.GetStoredProcCommand("GetTotalGroupwiseTrips");
                    db.AddInParameter(dbCmd, "@Groups", DbType.String, groupList);
                    db.AddInParameter(dbCmd, "@StartTime", DbType.DateTime, startDate);
                    db.AddInParameter(dbCmd, "@EndTime", DbType.DateTime, endDate);
                    reader = db.ExecuteReader(dbCmd);
                    while (reader.Read())
                    {
                        // Trip summaries fill only the idle ("xi"), overspeed, trip count and "HB"
                        // slots. Every distance and speed slot is zero.
                        summaries.Add(new FleetMileageSummary(Convert.ToString(reader["groupid"]),
                    0, 0, 0, Convert.ToInt32(reader["xi"]),
                    Convert.ToInt32(reader["overspeed"]), 0, 0, 0,
                    Convert.ToInt32(reader["TripCount"]), Convert.ToInt32(reader["HB"])));
                    }
                    results = summaries.ToArray();
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        try { reader.Close(); }
                        catch { }
                        reader = null;
                    }
                }
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                    dbCmd = null;
                }
            }
            return results;
        }

        public IAsyncResult xBeginGetGroupTripsSummary(DateTime startTime, DateTime endTime, string groupid, AsyncCallback cb)
        {
            dlg_GetGroupTripsSummary dlg = xGetGroupTripsSummary;
            return dlg.BeginInvoke(startTime, endTime, groupid, cb, dlg);
        }
        public GroupMileageSummary[] xEndGetGroupTripsSummary(IAsyncResult iResult)
        {
            try
            {
                dlg_GetGroupTripsSummary dlg = (dlg_GetGroupTripsSummary)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw (ex); }
        }
        /// <summary>
        /// The group trips summary comes from a stored procedure.
        /// </summary>
        public GroupMileageSummary[] GetGroupTripsSummary(DateTime startTime, DateTime endTime, string groupid)
        {
            try
            {
                bool canProceed = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("gps-history")) { canProceed = true; }
                }
                else { canProceed = true; }
                if (!canProceed) { throw new Exception("Access is denied."); }

                IAsyncResult iAsr = xBeginGetGroupTripsSummary(startTime, endTime, groupid, null);
                while (!iAsr.IsCompleted) { System.Threading.Thread.Sleep(5); }
                return xEndGetGroupTripsSummary(iAsr);
            }
            catch (Exception ex) { throw (ex); }
        }
        public GroupMileageSummary[] xGetGroupTripsSummary(DateTime startDate, DateTime endDate, string groupid)
        {
            DbCommand dbCmd = null;
            IDataReader reader = null;
            GroupMileageSummary[] results = null;
            try
            {
                List<GroupMileageSummary> summaries = new List<GroupMileageSummary>();
                Microsoft.Practices.EnterpriseLibrary.Data.Database db = null;
                if (m_ArchiveHistory) { db = DxUtil.GetArchiveDatabase(); }
                else { db = DxUtil.GetHistoryDatabase(); }

                if (db != null)
                {
                    // The stored procedure GetGroupTrips must return vehicleid, regno, XI,
                    // overspeed, TripCount and HB.
                    dbCmd = db.GetStoredProcCommand("GetGroupTrips");
                    db.AddInParameter(dbCmd, "@GroupID", DbType.String, groupid);
                    db.AddInParameter(dbCmd, "@StartTime", DbType.DateTime, startDate);
                    db.AddInParameter(dbCmd, "@EndTime", DbType.DateTime, endDate);
                    reader = db.ExecuteReader(dbCmd);
                    while (reader.Read())
                    {
                        summaries.Add(new GroupMileageSummary(Convert.ToInt64(reader["vehicleid"]), Convert.ToString(reader["regno"]),
                        0, 0, 0, Convert.ToInt32(reader["XI"]),
                        Convert.ToInt32(reader["overspeed"]), 0, 0, 0,
                        Convert.ToInt32(reader["TripCount"]), Convert.ToInt32(reader["HB"])));
                    }
                    results = summaries.ToArray();
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        try { reader.Close(); }
                        catch { }
                        reader = null;
                    }
                }
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                    dbCmd = null;
                }
            }
            return results;
        }

        public IAsyncResult xBeginGetVehicleTripSummary(long vehicleid, DateTime startTime, DateTime endTime, int gmtMinutes, AsyncCallback cb)
        {
            dlg_GetVehicleTripSummary dlg = xGetVehicleTripSummary;
            return dlg.BeginInvoke(vehicleid, startTime, endTime, gmtMinutes, cb, dlg);
        }
        public VehicleTripSummary[] xEndGetVehicleTripSummary(IAsyncResult iResult)
        {
            try
            {
                dlg_GetVehicleTripSummary dlg = (dlg_GetVehicleTripSummary)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw (ex); }
        }
        /// <summary>
        /// gmtMinutes shifts only the returned trip times.
        /// </summary>
        public VehicleTripSummary[] GetVehicleTripSummary(long vehicleid, DateTime startTime, DateTime endTime, int gmtMinutes)
        {
            try
            {
                bool canProceed = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("gps-history")) { canProceed = true; }
                }
                else { canProceed = true; }
                if (!canProceed) { throw new Exception("Access is denied."); }

                IAsyncResult iAsr = xBeginGetVehicleTripSummary(vehicleid, startTime, endTime, gmtMinutes, null);
                while (!iAsr.IsCompleted) { System.Threading.Thread.Sleep(5); }
                return xEndGetVehicleTripSummary(iAsr);
            }
            catch (Exception ex) { throw (ex); }
        }
        /// <summary>
        /// GmtOffset is applied only in C# to the trip times. It does not change which trips are
        /// selected.
        /// </summary>
        public VehicleTripSummary[] xGetVehicleTripSummary(long vehicleid, DateTime startDate, DateTime endDate, int GmtOffset)
        {
            DbCommand dbCmd = null;
            IDataReader reader = null;
            // The result stays null unless the database was available.
            VehicleTripSummary[] results = null;
            try
            {
                List<VehicleTripSummary> summaries = new List<VehicleTripSummary>();
                Microsoft.Practices.EnterpriseLibrary.Data.Database db = null;
                if (m_ArchiveHistory) { db = DxUtil.GetArchiveDatabase(); }
                else { db = DxUtil.GetHistoryDatabase(); }

                if (db != null)
                {
                    // The stored procedure GetVehicleTrips must return every column read below. No
                    // command timeout is set here, so the provider default applies.
                    dbCmd = db.GetStoredProcCommand("GetVehicleTrips");                    
                    db.AddInParameter(dbCmd, "@VehicleID", DbType.Int64, vehicleid);
                    db.AddInParameter(dbCmd, "@StartTime", DbType.DateTime, startDate);
                    db.AddInParameter(dbCmd, "@EndTime", DbType.DateTime, endDate);
                    reader = db.ExecuteReader(dbCmd);
                    while (reader.Read())
                    {
                        // The trip start and end times are shifted by GmtOffset minutes after they
                        // are read. For example, an offset of -300 turns 15:00 into 10:00. The
                        // stored procedure is called with the unshifted @StartTime and @EndTime.
                        summaries.Add(new VehicleTripSummary(Convert.ToInt64(reader["VehicleID"]), 
                        Convert.ToString(reader["RegNo"]), Convert.ToString(reader["GroupID"]),
                        Convert.ToDateTime(reader["TripStartTime"]).AddMinutes(GmtOffset),
                        Convert.ToDateTime(reader["TripEndTime"]).AddMinutes(GmtOffset),
                        Convert.ToInt32(reader["StayMinutes"]),
                        Convert.ToInt64(reader["TripStartOdometer"]),
                        Convert.ToInt64(reader["TripEndOdometer"]),
                        Convert.ToInt32(reader["XI"]),
                        Convert.ToInt32(reader["overspeed"]),
                        Convert.ToInt32(reader["AvgSpeed"]),
                        Convert.ToInt32(reader["MaxSpeed"]),
                        Convert.ToInt32(reader["HB"]),
                        Convert.ToString(reader["Location"])));
                    }
                    results = summaries.ToArray();
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        try { reader.Close(); }
                        catch { }
                        reader = null;
                    }
                }
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                    dbCmd = null;
                }
            }
            return results;
        }

        public IAsyncResult xBeginGetDrivingSummary(DateTime startTime, DateTime endTime, string[] groups, AsyncCallback cb)
        {
            dlg_GetDrivingSummary dlg = xGetDrivingSummary;
            return dlg.BeginInvoke(startTime, endTime, groups, cb, dlg);
        }
        public DrivingSummary[] xEndGetDrivingSummary(IAsyncResult iResult)
        {
            try
            {
                dlg_GetDrivingSummary dlg = (dlg_GetDrivingSummary)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw (ex); }
        }
        /// <summary>
        /// The driving summary orders vehicles by distance, then by max speed, both descending.
        /// </summary>
        public DrivingSummary[] GetDrivingSummary(DateTime startTime, DateTime endTime, string[] groups)
        {
            try
            {
                bool canProceed = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("gps-history")) { canProceed = true; }
                }
                else { canProceed = true; }
                if (!canProceed) { throw new Exception("Access is denied."); }

                IAsyncResult iAsr = xBeginGetDrivingSummary(startTime, endTime, groups, null);
                while (!iAsr.IsCompleted) { System.Threading.Thread.Sleep(5); }
                return xEndGetDrivingSummary(iAsr);
            }
            catch (Exception ex) { throw (ex); }
        }
        public DrivingSummary[] xGetDrivingSummary(DateTime startDate, DateTime endDate, string[] groups)
        {
            DbCommand dbCmd = null;
            IDataReader reader = null;
            string groupList = string.Empty;
            if (groups != null)
            {
                for (int i = 0; i < groups.Length; i++)
                {
                    if (i == (groups.Length - 1)) { groupList += string.Format("@Group{0}", i); }
                    else { groupList += string.Format("@Group{0},", i); }
                }
            }
            // As with the other group lists, no groups means only group '0' is matched.
            if (groupList.Length == 0) { groupList = "'0'"; }
            DrivingSummary[] results = null;
            try
            {
                #region "-- SQL Query --"
                string cmdText = string.Empty;
                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))                
                {
                    // Each speed band is a correlated count over the same vehicle and time range.
                    // The bands are 120 and above, 100 to under 120, and 80 to under 100, so a
                    // position falls into at most one band. The subqueries use GpsTime < @EndTime,
                    // while the outer totals use <=. A row exactly at @EndTime is therefore
                    // counted in the totals but not in the bands.
                    cmdText = "SELECT VehicleID, RegNo, (Max(Odometer) - MIN(Odometer))/1000 AS Distance, " +
                        "Max(Speed) AS MaxSpeed, " +
                        "Speed120 = (SELECT COUNT(0) FROM GPSHistory s120 WHERE " +
                        "s120.GpsTime>=@StartTime AND s120.GpsTime<@EndTime " +
                        "AND s120.VehicleID=GPSHistory.VehicleID " +
                        "AND s120.Speed >= 120), Speed100 = (SELECT COUNT(0) FROM GPSHistory s100 WHERE " +
                        "s100.GpsTime>=@StartTime AND s100.GpsTime<@EndTime " +
                        "AND s100.VehicleID=GPSHistory.VehicleID " +
                        "AND s100.Speed >=100 AND s100.Speed <120), Speed80 = (SELECT COUNT(0) FROM GPSHistory s80 WHERE " +
                        "s80.GpsTime>=@StartTime AND s80.GpsTime<@EndTime " +
                        "AND s80.VehicleID=GPSHistory.VehicleID " +
                        "AND s80.Speed >=80 AND s80.Speed <100), " +
                        "SUM(CAST(Geofence AS INT)) AS AreaAlerts, SUM(CAST(OverSpeed AS INT)) AS OverSpeed, " +
                        "SUM(CAST(Idle AS INT)) AS Idle, SUM(CAST(SOS AS INT)) AS SOS, SUM(CAST(LowBattery AS INT)) AS LowBattery, " +
                        "SUM(CAST(PowerRemoved AS INT)) AS PowerRemoved FROM GPSHistory WHERE " +
                        "GPSTime >= @StartTime AND GPSTime <= @EndTime AND GroupID IN (" + groupList + ") " +
                        "GROUP BY VehicleID,RegNo ORDER BY Distance DESC, MaxSpeed DESC;";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    cmdText = "";
                }
                #endregion
                List<DrivingSummary> summaries = new List<DrivingSummary>();
                Microsoft.Practices.EnterpriseLibrary.Data.Database db = null;
                if (m_ArchiveHistory) { db = DxUtil.GetArchiveDatabase(); }
                else { db = DxUtil.GetHistoryDatabase(); }

                if (db != null)
                {
                    dbCmd = db.GetSqlStringCommand(cmdText);
                    dbCmd.CommandTimeout = 180; //Setting to 3 mintes of timeout
                    db.AddInParameter(dbCmd, "@StartTime", DbType.DateTime, startDate);
                    db.AddInParameter(dbCmd, "@EndTime", DbType.DateTime, endDate);
                    if (groups != null)
                    {
                        for (int i = 0; i < groups.Length; i++) { db.AddInParameter(dbCmd, "@Group" + i, DbType.String, groups[i] ?? string.Empty); }
                    }
                    reader = db.ExecuteReader(dbCmd);
                    while (reader.Read())
                    {
                        // Convert.ToInt64 and Convert.ToInt32 round doubles to the nearest
                        // integer, with ties going to the even value. For example, a distance of
                        // 12.5 becomes 12, and 13.5 becomes 14. The zeros fill constructor slots
                        // that this query does not compute.
                        summaries.Add(new DrivingSummary(Convert.ToInt64(reader["vehicleid"]), Convert.ToString(reader["regno"]),
                        Convert.ToInt64(reader["distance"]), Convert.ToInt32(reader["MaxSpeed"]), Convert.ToInt32(reader["Speed120"]),
                        Convert.ToInt32(reader["Speed100"]), Convert.ToInt32(reader["Speed80"]), Convert.ToInt32(reader["AreaAlerts"]), 0,
                        Convert.ToInt32(reader["OverSpeed"]), Convert.ToInt32(reader["idle"]), 0, Convert.ToInt32(reader["SOS"]),
                        Convert.ToInt32(reader["LowBattery"]), Convert.ToInt32(reader["powerremoved"])));
                    }
                    results = summaries.ToArray();
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        try { reader.Close(); }
                        catch { }
                        reader = null;
                    }
                }
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                    dbCmd = null;
                }
            }
            return results;
        }

        public IAsyncResult xBeginGetOdometerReport(long vehicleID, DateTime startTime, DateTime endTime, AsyncCallback cb)
        {
            dlg_GetGraphReport dlg = xGetOdometerReport;
            return dlg.BeginInvoke(vehicleID, startTime, endTime, cb, dlg);
        }
        public TechGraphReport[] xEndGetOdometerReport(IAsyncResult iResult)
        {
            try
            {
                dlg_GetGraphReport dlg = (dlg_GetGraphReport)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw (ex); }
        }
        /// <summary>
        /// The odometer graph returns one point per GPS day, in kilometres.
        /// </summary>
        public TechGraphReport[] GetOdometerReport(long vehicleID, DateTime startTime, DateTime endTime)
        {
            try
            {
                bool canProceed = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("gps-history")) { canProceed = true; }
                }
                else { canProceed = true; }
                if (!canProceed) { throw new Exception("Access is denied."); }

                IAsyncResult iAsr = xBeginGetOdometerReport(vehicleID, startTime, endTime, null);
                while (!iAsr.IsCompleted) { System.Threading.Thread.Sleep(5); }
                return xEndGetOdometerReport(iAsr);
            }
            catch (Exception ex) { throw (ex); }
        }
        public TechGraphReport[] xGetOdometerReport(long vehicleID, DateTime startDate, DateTime endDate)
        {
            DbCommand dbCmd = null;
            IDataReader reader = null;
            TechGraphReport[] results = null;
            try
            {
                string cmdText = string.Empty;
                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Rows are selected by HistoryTime (when they were stored) but grouped by
                    // GPSTime day. A late-arriving position can therefore fall inside the range
                    // and still appear under an earlier GPS day. MAX(Odometer/1000) gives the
                    // highest reading of each day in kilometres.
                    cmdText = "SELECT CAST(FLOOR(CAST(GPSTime AS FLOAT)) AS DATETIME) AS GPSTime, MAX(Odometer/1000) AS Odometer " +
                        "FROM GPSHistory WHERE (VehicleID = @VehicleID) AND " +
                        "(HistoryTime >= @StartTime) AND (HistoryTime <= @EndTime) GROUP BY " +
                        "CAST(FLOOR(CAST(GPSTime AS FLOAT)) AS DATETIME) ORDER BY " +
                        "CAST(FLOOR(CAST(GPSTime AS FLOAT)) AS DATETIME);";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    cmdText = "";
                }
                List<TechGraphReport> summaries = new List<TechGraphReport>();
                Microsoft.Practices.EnterpriseLibrary.Data.Database db = null;
                if (m_ArchiveHistory) { db = DxUtil.GetArchiveDatabase(); }
                else { db = DxUtil.GetHistoryDatabase(); }

                if (db != null)
                {
                    dbCmd = db.GetSqlStringCommand(cmdText);
                    dbCmd.CommandTimeout = 180; //Setting to 3 mintes of timeout
                    db.AddInParameter(dbCmd, "@VehicleID", DbType.Int64, vehicleID);
                    db.AddInParameter(dbCmd, "@StartTime", DbType.DateTime, startDate);
                    db.AddInParameter(dbCmd, "@EndTime", DbType.DateTime, endDate);
                    reader = db.ExecuteReader(dbCmd);
                    while (reader.Read())
                    {
                        // The (long) cast truncates toward zero. For example, an odometer of 12.9
                        // km is reported as 12.
                        summaries.Add(new TechGraphReport(Convert.ToDateTime(reader["GPSTime"]),
                        (long)Convert.ToDouble(reader["Odometer"])));
                    }
                    results = summaries.ToArray();
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        try { reader.Close(); }
                        catch { }
                        reader = null;
                    }
                }
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                    dbCmd = null;
                }
            }
            return results;
        }

        public IAsyncResult xBeginGetSpeedReport(long vehicleID, DateTime startTime, DateTime endTime, AsyncCallback cb)
        {
            dlg_GetGraphReport dlg = xGetSpeedReport;
            return dlg.BeginInvoke(vehicleID, startTime, endTime, cb, dlg);
        }
        public TechGraphReport[] xEndGetSpeedReport(IAsyncResult iResult)
        {
            try
            {
                dlg_GetGraphReport dlg = (dlg_GetGraphReport)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw (ex); }
        }
        /// <summary>
        /// The speed graph returns one point per moving position.
        /// </summary>
        public TechGraphReport[] GetSpeedReport(long vehicleID, DateTime startTime, DateTime endTime)
        {
            try
            {
                bool canProceed = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("gps-history")) { canProceed = true; }
                }
                else { canProceed = true; }
                if (!canProceed) { throw new Exception("Access is denied."); }

                IAsyncResult iAsr = xBeginGetSpeedReport(vehicleID, startTime, endTime, null);
                while (!iAsr.IsCompleted) { System.Threading.Thread.Sleep(5); }
                return xEndGetSpeedReport(iAsr);
            }
            catch (Exception ex) { throw (ex); }
        }
        public TechGraphReport[] xGetSpeedReport(long vehicleID, DateTime startDate, DateTime endDate)
        {
            DbCommand dbCmd = null;
            IDataReader reader = null;
            TechGraphReport[] results = null;
            try
            {
                #region "-- SQL Query --"
                string cmdText = string.Empty;
                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Only moving positions are returned (Speed > 0). The time filter uses
                    // HistoryTime, not GPSTime.
                    cmdText = "SELECT GPSTime, Speed FROM GPSHistory WHERE (VehicleID = @VehicleID) AND " +
                        "(HistoryTime >= @StartTime) AND (HistoryTime <= @EndTime) AND Speed > 0 ORDER BY GPSTime;";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    cmdText = "";
                }
                #endregion
                List<TechGraphReport> summaries = new List<TechGraphReport>();
                Microsoft.Practices.EnterpriseLibrary.Data.Database db = null;
                if (m_ArchiveHistory) { db = DxUtil.GetArchiveDatabase(); }
                else { db = DxUtil.GetHistoryDatabase(); }

                if (db != null)
                {
                    dbCmd = db.GetSqlStringCommand(cmdText);
                    dbCmd.CommandTimeout = 180; //Setting to 3 mintes of timeout
                    db.AddInParameter(dbCmd, "@VehicleID", DbType.Int64, vehicleID);
                    db.AddInParameter(dbCmd, "@StartTime", DbType.DateTime, startDate);
                    db.AddInParameter(dbCmd, "@EndTime", DbType.DateTime, endDate);
                    reader = db.ExecuteReader(dbCmd);
                    while (reader.Read())
                    {
                        summaries.Add(new TechGraphReport(Convert.ToDateTime(reader["GPSTime"]),
                        (long)Convert.ToDouble(reader["Speed"])));
                    }
                    results = summaries.ToArray();
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        try { reader.Close(); }
                        catch { }
                        reader = null;
                    }
                }
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                    dbCmd = null;
                }
            }
            return results;
        }

        public IAsyncResult xBeginGetFuelReport(long vehicleID, DateTime startTime, DateTime endTime, AsyncCallback cb)
        {
            dlg_GetGraphReport dlg = xGetFuelReport;
            return dlg.BeginInvoke(vehicleID, startTime, endTime, cb, dlg);
        }
        public TechGraphReport[] xEndGetFuelReport(IAsyncResult iResult)
        {
            try
            {
                dlg_GetGraphReport dlg = (dlg_GetGraphReport)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw (ex); }
        }
        /// <summary>
        /// The fuel graph plots AIN1.
        /// </summary>
        public TechGraphReport[] GetFuelReport(long vehicleID, DateTime startTime, DateTime endTime)
        {
            try
            {
                bool canProceed = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("gps-history")) { canProceed = true; }
                }
                else { canProceed = true; }
                if (!canProceed) { throw new Exception("Access is denied."); }

                IAsyncResult iAsr = xBeginGetFuelReport(vehicleID, startTime, endTime, null);
                while (!iAsr.IsCompleted) { System.Threading.Thread.Sleep(5); }
                return xEndGetFuelReport(iAsr);
            }
            catch (Exception ex) { throw (ex); }
        }
        public TechGraphReport[] xGetFuelReport(long vehicleID, DateTime startDate, DateTime endDate)
        {
            DbCommand dbCmd = null;
            IDataReader reader = null;
            TechGraphReport[] results = null;
            try
            {
                #region "-- SQL Query --"
                string cmdText = string.Empty;
                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // AIN1 is read for the whole range without filtering. Each value is truncated
                    // to a whole number when mapped.
                    cmdText = "SELECT GPSTime, AIN1 FROM GPSHistory WHERE (VehicleID = @VehicleID) AND " +
                        "(HistoryTime >= @StartTime) AND (HistoryTime <= @EndTime) ORDER BY GPSTime;";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    cmdText = "";
                }
                #endregion
                List<TechGraphReport> reports = new List<TechGraphReport>();
                Microsoft.Practices.EnterpriseLibrary.Data.Database db = null;
                if (m_ArchiveHistory) { db = DxUtil.GetArchiveDatabase(); }
                else { db = DxUtil.GetHistoryDatabase(); }

                if (db != null)
                {
                    dbCmd = db.GetSqlStringCommand(cmdText);
                    dbCmd.CommandTimeout = 180; //Setting to 3 mintes of timeout
                    db.AddInParameter(dbCmd, "@VehicleID", DbType.Int64, vehicleID);
                    db.AddInParameter(dbCmd, "@StartTime", DbType.DateTime, startDate);
                    db.AddInParameter(dbCmd, "@EndTime", DbType.DateTime, endDate);
                    reader = db.ExecuteReader(dbCmd);
                    while (reader.Read())
                    {
                        reports.Add(new TechGraphReport(Convert.ToDateTime(reader["GPSTime"]),
                        (long)Convert.ToDouble(reader["AIN1"])));
                    }
                    results = reports.ToArray();
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        try { reader.Close(); }
                        catch { }
                        reader = null;
                    }
                }
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                    dbCmd = null;
                }
            }
            return results;
        }

        public IAsyncResult xBeginGetTempratureReport(long vehicleID, DateTime startTime, DateTime endTime, AsyncCallback cb)
        {
            dlg_GetGraphReport dlg = xGetTempratureReport;
            return dlg.BeginInvoke(vehicleID, startTime, endTime, cb, dlg);
        }
        public TechGraphReport[] xEndGetTempratureReport(IAsyncResult iResult)
        {
            try
            {
                dlg_GetGraphReport dlg = (dlg_GetGraphReport)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw (ex); }
        }
        /// <summary>
        /// The temperature graph plots AIN2.
        /// </summary>
        public TechGraphReport[] GetTempratureReport(long vehicleID, DateTime startTime, DateTime endTime)
        {
            try
            {
                bool canProceed = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("gps-history")) { canProceed = true; }
                }
                else { canProceed = true; }
                if (!canProceed) { throw new Exception("Access is denied."); }

                IAsyncResult iAsr = xBeginGetTempratureReport(vehicleID, startTime, endTime, null);
                while (!iAsr.IsCompleted) { System.Threading.Thread.Sleep(5); }
                return xEndGetTempratureReport(iAsr);
            }
            catch (Exception ex) { throw (ex); }
        }
        public TechGraphReport[] xGetTempratureReport(long vehicleID, DateTime startDate, DateTime endDate)
        {
            DbCommand dbCmd = null;
            IDataReader reader = null;
            TechGraphReport[] results = null;
            try
            {
                #region "-- SQL Query --"
                string cmdText = string.Empty;
                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // AIN2 is read the same way as AIN1 in the fuel report and is truncated to a
                    // whole number when mapped.
                    cmdText = "SELECT GPSTime, AIN2 FROM GPSHistory WHERE (VehicleID = @VehicleID) AND " +
                        "(HistoryTime >= @StartTime) AND (HistoryTime <= @EndTime) ORDER BY GPSTime;";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    cmdText = "";
                }
                #endregion
                List<TechGraphReport> reports = new List<TechGraphReport>();
                Microsoft.Practices.EnterpriseLibrary.Data.Database db = null;
                if (m_ArchiveHistory) { db = DxUtil.GetArchiveDatabase(); }
                else { db = DxUtil.GetHistoryDatabase(); }

                if (db != null)
                {
                    dbCmd = db.GetSqlStringCommand(cmdText);
                    dbCmd.CommandTimeout = 180; //Setting to 3 mintes of timeout
                    db.AddInParameter(dbCmd, "@VehicleID", DbType.Int64, vehicleID);
                    db.AddInParameter(dbCmd, "@StartTime", DbType.DateTime, startDate);
                    db.AddInParameter(dbCmd, "@EndTime", DbType.DateTime, endDate);
                    reader = db.ExecuteReader(dbCmd);
                    while (reader.Read())
                    {
                        reports.Add(new TechGraphReport(Convert.ToDateTime(reader["GPSTime"]),
                        (long)Convert.ToDouble(reader["AIN2"])));
                    }
                    results = reports.ToArray();
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        try { reader.Close(); }
                        catch { }
                        reader = null;
                    }
                }
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                    dbCmd = null;
                }
            }
            return results;
        }

        /// <summary>
        /// There is no role-checked synchronous wrapper for this summary. Callers use Begin and End
        /// directly.
        /// </summary>
        public IAsyncResult xBeginGetMobileSummary(DateTime startDate, DateTime endDate, long vehicleID, AsyncCallback cb)
        {
            try
            {
                dlg_GetMobileSummary dlg = xGetMobileSummary;
                return dlg.BeginInvoke(startDate, endDate, vehicleID, cb, dlg);
            }
            catch (Exception ex) { throw (ex); }
        }
        public MobileSummary xEndGetMobileSummary(IAsyncResult iResult)
        {
            try
            {
                dlg_GetMobileSummary dlg = (dlg_GetMobileSummary)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw (ex); }
        }
        /// <summary>
        /// This returns null when no database is available. Otherwise it always returns a summary,
        /// because the aggregate query always yields one row.
        /// </summary>
        public MobileSummary xGetMobileSummary(DateTime startDate, DateTime endDate, long vehicleID)
        {
            DbCommand dbCmd = null;
            IDataReader reader = null;
            MobileSummary result = null;

            try
            {
                string cmdText = string.Empty;
                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Distance and MaxSpeed are aggregates over the vehicle's rows. Trips counts
                    // rows whose DINP1Tag is exactly 'Trip Start'. Without a GROUP BY, the query
                    // always yields one row, even when nothing matches. In that case distance and
                    // MaxSpeed are NULL, and the DxUtil converters receive DBNull.
                    cmdText = "SELECT (MAX(Odometer) - MIN(Odometer))/1000 AS distance, " +
                        "MAX(Speed) AS MaxSpeed, " +
                        "Trips = (SELECT COUNT(A.DINP1Tag) FROM GPSHistory A " +
                        "WHERE A.GPSTime >= @StartTime AND A.GPSTime <= @EndTime AND A.VehicleID = @VehicleID AND A.DINP1Tag = 'Trip Start') " +
                        "FROM GPSHistory WHERE GPSTime >= @StartTime AND GPSTime <= @EndTime AND VehicleID = @VehicleID;";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    cmdText = "";
                }
                Microsoft.Practices.EnterpriseLibrary.Data.Database db = null;
                if (m_ArchiveHistory) { db = DxUtil.GetArchiveDatabase(); }
                else { db = DxUtil.GetHistoryDatabase(); }

                if (db != null)
                {
                    dbCmd = db.GetSqlStringCommand(cmdText);
                    dbCmd.CommandTimeout = 180; //Setting to 3 mintes of timeout
                    db.AddInParameter(dbCmd, "@StartTime", DbType.DateTime, startDate);
                    db.AddInParameter(dbCmd, "@EndTime", DbType.DateTime, endDate);
                    db.AddInParameter(dbCmd, "@VehicleID", DbType.Int64, vehicleID);
                    reader = db.ExecuteReader(dbCmd);
                    // Only the first row is read because the aggregate query returns at most one
                    // row.
                    if (reader.Read())
                    {
                        result = new MobileSummary(DxUtil.ConvertToDouble(reader["distance"]),
                               DxUtil.ConvertToInt32(reader["maxspeed"]),
                               DxUtil.ConvertToInt32(reader["Trips"]));
                    }
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        try { reader.Close(); }
                        catch { }
                        reader = null;
                    }
                }
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                    dbCmd = null;
                }
            }
            return result;
        }

        /// <summary>
        /// This returns the raw scalar, not a typed value. It may be null (no database) or DBNull
        /// (no moving rows).
        /// </summary>
        public object xGetAverageSpeed(DateTime startDate, DateTime endDate, long vehicleID)
        {
            DbCommand dbCmd = null;
            try
            {
                string cmdText = string.Empty;
                // This branch checks CoreDBServerType, while the command runs against the history
                // or archive database chosen below.
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Zero-speed rows are excluded, so stationary time does not lower the average.
                    // If every row has Speed 0, AVG returns NULL.
                    cmdText = "SELECT AVG(Speed) FROM GPSHistory WHERE GPSTime >= @StartTime " +
                        "AND GPSTime <= @EndTime AND VehicleID = @VehicleID AND Speed > 0;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    cmdText = "";
                }

                Microsoft.Practices.EnterpriseLibrary.Data.Database db = null;
                if (m_ArchiveHistory) { db = DxUtil.GetArchiveDatabase(); }
                else { db = DxUtil.GetHistoryDatabase(); }

                if (db != null)
                {
                    dbCmd = db.GetSqlStringCommand(cmdText);
                    dbCmd.CommandTimeout = 180;
                    db.AddInParameter(dbCmd, "@StartTime", DbType.DateTime, startDate);
                    db.AddInParameter(dbCmd, "@EndTime", DbType.DateTime, endDate);
                    db.AddInParameter(dbCmd, "@VehicleID", DbType.Int64, vehicleID);
                    // ExecuteScalar returns the single AVG value. This may be DBNull when no
                    // moving rows match, and the caller has to handle that.
                    return db.ExecuteScalar(dbCmd);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                    dbCmd = null;
                }
            }
        }

        public IAsyncResult xBeginGetVisitSummary(DateTime startDate, DateTime endDate, double Cx, double Cy, int radius, string groups, AsyncCallback cb)
        {
            try
            {
                dlg_GetVisitSummary dlg = xGetVisitSummary;
                return dlg.BeginInvoke(startDate, endDate, Cx, Cy, radius, groups, cb, dlg);
            }
            catch (Exception ex) { throw (ex); }
        }
        public VisitSummary[] xEndGetVisitSummary(IAsyncResult iResult)
        {
            try
            {
                dlg_GetVisitSummary dlg = (dlg_GetVisitSummary)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw (ex); }
        }
        /// <summary>
        /// groups is passed unchanged to the database Split function.
        /// </summary>
        public VisitSummary[] GetVisitSummary(DateTime startDate, DateTime endDate, double Cx, double Cy, int radius, string groups)
        {
            try
            {
                bool canProceed = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("gps-history")) { canProceed = true; }
                }
                else { canProceed = true; }

                if (canProceed)
                {
                    IAsyncResult iAsr = xBeginGetVisitSummary(startDate, endDate, Cx, Cy, radius, groups, null);
                    while (!iAsr.IsCompleted) { System.Threading.Thread.Sleep(5); }
                    return xEndGetVisitSummary(iAsr);
                }
                else { throw new Exception("Access is denied."); }
            }
            catch (Exception ex) { throw (ex); }
        }
        /// <summary>
        /// groups is a comma-separated list of group IDs, and radius must be in the units produced
        /// by the distance expression.
        /// </summary>
        public VisitSummary[] xGetVisitSummary(DateTime startDate, DateTime endDate, double Cx, double Cy, int radius, string groups)
        {
            DbCommand dbCmd = null;
            IDataReader reader = null;
            try
            {
                string cmdText = string.Empty;
                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The expression is a spherical great-circle distance from (@Cy, @Cx) to each
                    // row. Dividing by 57.2958 converts degrees to radians. The ACOS result is
                    // multiplied by the fixed factor 3963000, and that scaled value is compared
                    // with @Radius, so @Radius must be given in the same units as that product.
                    // The same expression appears twice, once to filter rows and once to average
                    // the distance, so both copies must change together.
                    cmdText = "SELECT VehicleID,RegNo,COUNT(0) AS RecordCount,AVG((3963000 * " +
                        "ACOS(CASE WHEN SIN(@Cy/57.2958) * SIN(Latitude/57.2958) + COS(@Cy/57.2958) * COS(Latitude/57.2958) " +
                        "*  COS((Longitude/57.2958) - (@Cx/57.2958)) > 1 THEN 1 ELSE SIN(@Cy/57.2958) * SIN(Latitude/57.2958) " +
                        "+ COS(@Cy/57.2958) * COS(Latitude/57.2958) *  COS((Longitude/57.2958) - (@Cx/57.2958)) END))) AS AvgDistance FROM GPSHistory " +
                        "WHERE GpsTime >= @StartTime AND GpsTime <= @EndTime AND GroupID IN (SELECT * FROM Split(@Groups,',')) " +
                        "AND (3963000 * ACOS(CASE WHEN SIN(@Cy/57.2958) * SIN(Latitude/57.2958) + COS(@Cy/57.2958) * COS(Latitude/57.2958) " +
                        "*  COS((Longitude/57.2958) - (@Cx/57.2958)) > 1 THEN 1 ELSE SIN(@Cy/57.2958) * SIN(Latitude/57.2958) " +
                        "+ COS(@Cy/57.2958) * COS(Latitude/57.2958) *  COS((Longitude/57.2958) - (@Cx/57.2958)) END)) <= @Radius " +
                        "GROUP BY VehicleID, RegNo ORDER BY AvgDistance;";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    cmdText = "";
                }
                List<VisitSummary> summaries = new List<VisitSummary>();
                Microsoft.Practices.EnterpriseLibrary.Data.Database db = null;
                if (m_ArchiveHistory) { db = DxUtil.GetArchiveDatabase(); }
                else { db = DxUtil.GetHistoryDatabase(); }

                if (db != null)
                {
                    dbCmd = db.GetSqlStringCommand(cmdText);
                    dbCmd.CommandTimeout = 180; //Setting to 3 mintes of timeout
                    db.AddInParameter(dbCmd, "@Cy", DbType.Double, Cy);
                    db.AddInParameter(dbCmd, "@Cx", DbType.Double, Cx);
                    db.AddInParameter(dbCmd, "@StartTime", DbType.DateTime, startDate);
                    db.AddInParameter(dbCmd, "@EndTime", DbType.DateTime, endDate);
                    db.AddInParameter(dbCmd, "@Groups", DbType.String, groups);
                    db.AddInParameter(dbCmd, "@Radius", DbType.Int32, radius);
                    reader = db.ExecuteReader(dbCmd);
                    while (reader.Read())
                    {
                        // VehicleID is read with Convert.ToInt32, so IDs beyond the Int32 range
                        // throw OverflowException.
                        summaries.Add(new VisitSummary(Convert.ToInt32(reader["VehicleID"]), Convert.ToString(reader["RegNo"]),
                            Convert.ToInt32(reader["RecordCount"]), Convert.ToDouble(reader["AvgDistance"])));
                    }
                }
                // This returns an empty array when no database is available.
                return summaries.ToArray();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        try { reader.Close(); }
                        catch { }
                        reader = null;
                    }
                }
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                    dbCmd = null;
                }
            }
        }

        public IAsyncResult xBeginGetVisitRecords(DateTime startDate, DateTime endDate, long vehicleID, AsyncCallback cb)
        {
            dlg_GetVisitRecords dlg = xGetVisitRecords;
            return dlg.BeginInvoke(startDate, endDate, vehicleID, cb, dlg);
        }

        public VisitRecord[] xEndGetVisitRecords(IAsyncResult iResult)
        {
            try
            {
                dlg_GetVisitRecords dlg = (dlg_GetVisitRecords)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw (ex); }
        }

        /// <summary>
        /// The range is inclusive on GpsTime, and results require the "gps-history" role when
        /// security is enabled.
        /// </summary>
        public VisitRecord[] GetVisitRecordsBetween(DateTime startDate, DateTime endDate, long vehicleID)
        {
            try
            {
                bool canProceed = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("gps-history")) { canProceed = true; }
                }
                else { canProceed = true; }

                if (canProceed)
                {
                    IAsyncResult iAsr = xBeginGetVisitRecords(startDate, endDate, vehicleID, null);
                    while (!iAsr.IsCompleted) { System.Threading.Thread.Sleep(5); }
                    return xEndGetVisitRecords(iAsr);
                }
                else { throw new Exception("Access is denied."); }
            }
            catch (Exception ex) { throw (ex); }
        }

        /// <summary>
        /// Visit records span the inclusive GpsTime range for one vehicle, oldest first. Dates
        /// before 1990 are clamped as in vehicle history.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public VisitRecord[] xGetVisitRecords(DateTime startDate, DateTime endDate, long vehicleID)
        {
            DbCommand dbCmd = null;
            IDataReader reader = null;
            try
            {
                if (startDate.Year < 1990) { startDate = new DateTime(1990, 1, 1, 0, 0, 0); }
                if (endDate.Year < 1990) { endDate = new DateTime(1990, 1, 1, 23, 59, 59); }

                string cmdText = string.Empty;
                #region "-- SQL Query --"
                if (DxUtil.ArchiveDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Location is the raw column here, not the combined address used by vehicle
                    // history.
                    cmdText = "SELECT HistoryTime," +
                        "GpsTime,GroupID,VehicleID,RegNo,Latitude,Longitude,DINP1,Location,Status,Speed,Direction,Odometer " +
                        "FROM GPSHistory WHERE GpsTime >= @StartTime AND GpsTime <= @EndTime AND VehicleID=@VehicleID ORDER BY GpsTime";
                }
                else if (DxUtil.ArchiveDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    cmdText = "";
                }
                #endregion

                List<VisitRecord> visitHistories = new List<VisitRecord>();

                Microsoft.Practices.EnterpriseLibrary.Data.Database db = null;
                if (m_ArchiveHistory) { db = DxUtil.GetArchiveDatabase(); }
                else { db = DxUtil.GetHistoryDatabase(); }

                if (db != null)
                {
                    dbCmd = db.GetSqlStringCommand(cmdText);
                    dbCmd.CommandTimeout = 180; //Setting to 3 mintes of timeout
                    db.AddInParameter(dbCmd, "@StartTime", DbType.DateTime, startDate);
                    db.AddInParameter(dbCmd, "@EndTime", DbType.DateTime, endDate);
                    db.AddInParameter(dbCmd, "@VehicleID", DbType.Int64, vehicleID);
                    reader = db.ExecuteReader(dbCmd);
                    while (reader.Read())
                    {
                        // The last argument is the stored Odometer. In xGetVisitLocations, the
                        // same slot receives the computed Distance.
                        visitHistories.Add(new VisitRecord(Convert.ToDateTime(reader["HistoryTime"]),
                            Convert.ToDateTime(reader["GPSTime"]), Convert.ToString(reader["GroupID"]), 
                            Convert.ToInt64(reader["VehicleID"]),
                            Convert.ToString(reader["RegNo"]), (float)Convert.ToDouble(reader["Latitude"]), 
                            (float)Convert.ToDouble(reader["Longitude"]), Convert.ToBoolean(reader["DINP1"]),
                            Convert.ToString(reader["Location"]), Convert.ToString(reader["Status"]), 
                            (float)Convert.ToDouble(reader["Speed"]),
                            (float)Convert.ToDouble(reader["Direction"]), (float)Convert.ToDouble(reader["Odometer"])));
                    }
                }
                return visitHistories.ToArray();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        try { reader.Close(); }
                        catch { }
                        reader = null;
                    }
                }
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                    dbCmd = null;
                }
            }
        }

        public IAsyncResult xBeginGetVisitLocations(DateTime startDate, DateTime endDate, double Cx, double Cy, int radius, string groups, AsyncCallback cb)
        {
            try
            {
                dlg_GetVisitLocations dlg = xGetVisitLocations;
                return dlg.BeginInvoke(startDate, endDate, Cy, Cx, radius, groups, cb, dlg);
            }
            catch (Exception ex) { throw (ex); }
        }
        public VisitRecord[] xEndGetVisitLocations(IAsyncResult iResult)
        {
            try
            {
                dlg_GetVisitLocations dlg = (dlg_GetVisitLocations)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw (ex); }
        }
        /// <summary>
        /// The role check matches the other visit reads.
        /// </summary>
        public VisitRecord[] GetVisitLocations(DateTime startDate, DateTime endDate, double Cx, double Cy, int radius, string groups)
        {
            try
            {
                bool canProceed = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("gps-history")) { canProceed = true; }
                }
                else { canProceed = true; }

                if (canProceed)
                {
                    IAsyncResult iAsr = xBeginGetVisitLocations(startDate, endDate, Cx, Cy, radius, groups, null);
                    while (!iAsr.IsCompleted) { System.Threading.Thread.Sleep(5); }
                    return xEndGetVisitLocations(iAsr);
                }
                else { throw new Exception("Access is denied."); }
            }
            catch (Exception ex) { throw (ex); }
        }
        /// <summary>
        /// The result has at most one row per vehicle (except for GpsTime ties), ordered from the
        /// nearest approach to the farthest.
        /// </summary>
        public VisitRecord[] xGetVisitLocations(DateTime startDate, DateTime endDate, double Cy, double Cx, int radius, string groups)
        {
            DbCommand dbCmd = null;
            IDataReader reader = null;
            try
            {
                string cmdText = string.Empty;
                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The inner query finds, for each vehicle, the earliest GpsTime inside the
                    // radius and the minimum distance. The join then returns the full row at that
                    // GpsTime. If one vehicle has two rows with the same GpsTime, both are
                    // returned. The Distance column is the vehicle's closest approach, which is
                    // not necessarily the distance of the joined row.
                    cmdText = "SELECT ohistory.HistoryTime,ohistory.GpsTime,ohistory.GroupID,ohistory.VehicleID,ohistory.RegNo," +
                        "ohistory.Latitude,ohistory.Longitude,ohistory.DINP1,ohistory.Location,ohistory.Status,ohistory.Speed," +
                        "ohistory.Direction,ohistory.Odometer,sHistory.Distance FROM GPSHistory ohistory JOIN " +
                        "(SELECT ghistory.VehicleID, ghistory.RegNo, MIN(ghistory.GpsTime) AS GPSTime, " +
                        "MIN((3963000 * ACOS(CASE WHEN SIN(@Cy/57.2958) * SIN(ghistory.Latitude/57.2958) + COS(@Cy/57.2958) * " +
                        "COS(ghistory.Latitude/57.2958) *  COS((ghistory.Longitude/57.2958) - (@Cx/57.2958)) > 1 THEN 1 " +
                        "ELSE SIN(@Cy/57.2958) * SIN(ghistory.Latitude/57.2958) + COS(@Cy/57.2958) * " +
                        "COS(ghistory.Latitude/57.2958) *  COS((ghistory.Longitude/57.2958) - (@Cx/57.2958)) END))) AS Distance " +
                        "FROM GPSHistory ghistory WHERE GpsTime >= @StartTime AND GpsTime <= @EndTime " +
                        "AND (3963000 * ACOS(CASE WHEN SIN(@Cy/57.2958) * SIN(Latitude/57.2958) + " +
                        "COS(@Cy/57.2958) * COS(Latitude/57.2958) *  COS((Longitude/57.2958) - (@Cx/57.2958)) > 1 THEN 1 " +
                        "ELSE SIN(@Cy/57.2958) * SIN(Latitude/57.2958) + " +
                        "COS(@Cy/57.2958) * COS(Latitude/57.2958) *  COS((Longitude/57.2958) - (@Cx/57.2958)) END)) < @Radius " +
                        "AND GroupID IN (SELECT * FROM Split(@Groups,',')) GROUP BY VehicleID, RegNo) AS sHistory " +
                        "ON (ohistory.GpsTime = sHistory.GPSTime AND ohistory.VehicleID=sHistory.VehicleID) ORDER BY sHistory.Distance;";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    cmdText = "";
                }
                List<VisitRecord> visitHistories = new List<VisitRecord>();
                Microsoft.Practices.EnterpriseLibrary.Data.Database db = null;
                if (m_ArchiveHistory) { db = DxUtil.GetArchiveDatabase(); }
                else { db = DxUtil.GetHistoryDatabase(); }

                if (db != null)
                {
                    dbCmd = db.GetSqlStringCommand(cmdText);
                    dbCmd.CommandTimeout = 180; //Setting to 3 mintes of timeout
                    // The parameters are bound by name, so the order in which they are added does
                    // not matter to SQL Server.
                    db.AddInParameter(dbCmd, "@Cy", DbType.Double, Cy);
                    db.AddInParameter(dbCmd, "@Cx", DbType.Double, Cx);
                    db.AddInParameter(dbCmd, "@StartTime", DbType.DateTime, startDate);
                    db.AddInParameter(dbCmd, "@EndTime", DbType.DateTime, endDate);
                    db.AddInParameter(dbCmd, "@Groups", DbType.String, groups);
                    db.AddInParameter(dbCmd, "@Radius", DbType.Int32, radius);
                    reader = db.ExecuteReader(dbCmd);
                    while (reader.Read())
                    {
                        visitHistories.Add(new VisitRecord(Convert.ToDateTime(reader["HistoryTime"]),
                            Convert.ToDateTime(reader["GPSTime"]), Convert.ToString(reader["GroupID"]),
                            Convert.ToInt64(reader["VehicleID"]),
                            Convert.ToString(reader["RegNo"]), (float)Convert.ToDouble(reader["Latitude"]),
                            (float)Convert.ToDouble(reader["Longitude"]), Convert.ToBoolean(reader["DINP1"]),
                            Convert.ToString(reader["Location"]), Convert.ToString(reader["Status"]),
                            (float)Convert.ToDouble(reader["Speed"]), (float)Convert.ToDouble(reader["Direction"]),
                            (float)Convert.ToDouble(reader["Distance"])));
                    }
                }
                // This returns an empty array when no database is available.
                return visitHistories.ToArray();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        try { reader.Close(); }
                        catch { }
                        reader = null;
                    }
                }
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                    dbCmd = null;
                }
            }
        }

    }
}
