/*
 * Keeps the latest reported state of each vehicle in the VehicleHistory table and reads it back as
 * filtered lists, building parameterised SQL Server commands through Enterprise Library's Database
 * with text chosen by DxUtil.CoreDBServerType. Writes go through xBeginLogHistory, which runs the
 * update-or-insert in xLogHistory on a thread-pool thread and sends any failure to evtException
 * instead of the caller. Each public Get method checks the current principal's roles when
 * DxUtil.EnableSecurity is set, starts its x-worker with delegate BeginInvoke, polls until it
 * finishes, then calls the End method for the result or the worker's exception. Workers open their
 * own command and close its connection in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DaldaTra;
using DaldaTra.HistoryManagement;
using DaldaTra.VehiclesManagement.Vehicles;

namespace BrariZa.VehiclesManagement.VehicleHistory
{
    /// <summary>
    /// Instances carry no data besides the evtException subscription, so one instance can serve
    /// many concurrent calls. Each begin method returns at once and each worker runs on a
    /// thread-pool thread. Delegate BeginInvoke is supported only on .NET Framework; on .NET Core
    /// and later it throws PlatformNotSupportedException, which would surface from every begin
    /// method and so from every public Get.
    /// </summary>
    public class DxVehicleHistory
    {
        #region " Events "

        /// <summary>
        /// Raised from xLogHistoryCallBack on the thread-pool thread that ran the write, not on the
        /// thread that called xBeginLogHistory. It is the only channel through which a failed log
        /// write becomes visible, so handlers must cope with being called on any thread and at any
        /// time after the begin call returned.
        /// </summary>
        public event dlg_Exception evtException;

        /// <summary>
        /// Hands ex to the subscribers of evtException. When nothing is subscribed the exception is
        /// simply dropped and the failed write leaves no trace.
        /// </summary>
        private void xFireExceptionEvent(Exception ex)
        {
            // The null test skips raising when no handler is attached; invoking a null delegate
            // would throw NullReferenceException inside the callback, where nothing would catch
            // it.
            if (evtException != null)
                evtException(ex);
        }

        #endregion

        #region " Log History "

        /// <summary>
        /// Starts xLogHistory asynchronously and returns immediately with its IAsyncResult;
        /// completion is handled by xLogHistoryCallBack, which calls EndInvoke. A caller may wait
        /// on IsCompleted or AsyncWaitHandle but must not call EndInvoke itself, since a second
        /// EndInvoke on the same result throws InvalidOperationException. The boolean xLogHistory
        /// returns is discarded by the callback, so a write that changed no rows is not reported
        /// anywhere; only thrown exceptions reach evtException.
        /// </summary>
        public IAsyncResult xBeginLogHistory(long VehicleID, DateTime GPSTimeInUTC, string GroupID, string RegNo, float Latitude, string NS, float Longitude, string EW, string Location, string Status, float Speed, float Direction, float Odometer, float Height, bool Geofence, bool ArmDoorOpened, bool ArmIgnitioned, bool Towing, bool OverSpeed, bool Idle, bool SOS, bool Jammer, bool LowBattery, bool PowerRemoved, bool SimChanged, bool UnauthorizedSMS, bool DINP1, string DINP1Tag, bool DINP2, string DINP2Tag, bool DINP3, string DINP3Tag, bool DINP4, string DINP4Tag, bool DOUT1, string DOUT1Tag, bool DOUT2, string DOUT2Tag, bool DOUT3, string DOUT3Tag, bool DOUT4, string DOUT4Tag, string AINP1Tag, float AINP1VAL, string AINP1Unit, string AINP2Tag, float AINP2VAL, string AINP2Unit, string AINP3Tag, float AINP3VAL, string AINP3Unit, string AINP4Tag, float AINP4VAL, string AINP4Unit, string SettingsTag, string SRC)
        {
            try
            {
                // The delegate is also handed over as the state object below, which is how the
                // callback later recovers this exact delegate to call EndInvoke on it.
                dlg_LogVehicleHistory dlg = new dlg_LogVehicleHistory(xLogHistory);
                // Arguments follow xLogHistory's signature position by position, then the
                // completion callback and the state object. Adding or reordering a field means
                // changing this call, the dlg_LogVehicleHistory signature and xLogHistory
                // together, or the compiler rejects the mismatch.
                return dlg.BeginInvoke(VehicleID, GPSTimeInUTC, GroupID, RegNo, Latitude, NS, Longitude, EW, Location, Status, Speed, Direction, Odometer, Height, Geofence, ArmDoorOpened, ArmIgnitioned, Towing, OverSpeed, Idle, SOS, Jammer, LowBattery, PowerRemoved, SimChanged, UnauthorizedSMS, DINP1, DINP1Tag, DINP2, DINP2Tag, DINP3, DINP3Tag, DINP4, DINP4Tag, DOUT1, DOUT1Tag, DOUT2, DOUT2Tag, DOUT3, DOUT3Tag, DOUT4, DOUT4Tag, AINP1Tag, AINP1VAL, AINP1Unit, AINP2Tag, AINP2VAL, AINP2Unit, AINP3Tag, AINP3VAL, AINP3Unit, AINP4Tag, AINP4VAL, AINP4Unit, SettingsTag, SRC, new AsyncCallback(xLogHistoryCallBack), dlg);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Runs on the thread-pool thread once xLogHistory has returned or thrown. EndInvoke
        /// rethrows whatever the worker threw, for example a connection or SQL error, and the catch
        /// forwards it to evtException.
        /// </summary>
        public void xLogHistoryCallBack(IAsyncResult iResult)
        {
            // The cast sits outside the try, so it is not caught: it succeeds because
            // xBeginLogHistory always stores a dlg_LogVehicleHistory as state, but passing a
            // result from any other begin method would throw InvalidCastException on the pool
            // thread.
            dlg_LogVehicleHistory dlg = (dlg_LogVehicleHistory)iResult.AsyncState;
            try
            {
                // Called exactly once per begin; it observes the outcome and releases the
                // asynchronous call's resources. The boolean it returns is not kept.
                dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { xFireExceptionEvent(ex); }
        }

        /// <summary>
        /// Upserts the VehicleHistory row for VehicleID: it runs an UPDATE of every column and,
        /// only when that touched no rows, an INSERT with the same values, returning true when the
        /// last statement affected exactly one row. Example: an existing vehicle gives UPDATE count
        /// 1, no INSERT, result true; a new vehicle gives 0, then INSERT count 1, result true. If
        /// two rows already shared the VehicleID the UPDATE count is 2, no INSERT runs, and the
        /// result is false although both rows were rewritten. The two statements run on separate
        /// commands with no transaction joining them.
        /// </summary>
        public bool xLogHistory(long VehicleID, DateTime GPSTimeInUTC, string GroupID, string RegNo, float Latitude, string NS, float Longitude, string EW, string Location, string Status, float Speed, float Direction, float Odometer, float Height, bool Geofence, bool ArmDoorOpened, bool ArmIgnitioned, bool Towing, bool OverSpeed, bool Idle, bool SOS, bool Jammer, bool LowBattery, bool PowerRemoved, bool SimChanged, bool UnauthorizedSMS, bool DINP1, string DINP1Tag, bool DINP2, string DINP2Tag, bool DINP3, string DINP3Tag, bool DINP4, string DINP4Tag, bool DOUT1, string DOUT1Tag, bool DOUT2, string DOUT2Tag, bool DOUT3, string DOUT3Tag, bool DOUT4, string DOUT4Tag, string AINP1Tag, float AINP1VAL, string AINP1Unit, string AINP2Tag, float AINP2VAL, string AINP2Unit, string AINP3Tag, float AINP3VAL, string AINP3Unit, string AINP4Tag, float AINP4VAL, string AINP4Unit, string SettingsTag, string SRC)
        {
            // Both commands are declared before the try so the finally block can reach them
            // whether the method returns after the UPDATE, returns after the INSERT, or throws at
            // either step.
            DbCommand cmd = null;
            DbCommand cmd2 = null;
            try
            {
                string query = string.Empty;

                // The comparison ignores case, so a configured value of "MSSQL" or "MsSql" selects
                // the same SQL Server text.
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Every column except VehicleID is overwritten unconditionally; nothing
                    // compares the new GPSTime with the stored one, so a late-arriving older fix
                    // replaces a newer one and the row always holds whatever the most recent call
                    // sent.
                    query = "UPDATE VehicleHistory SET HistoryTime=@HistoryTime, GPSTime=@GPSTime, GroupID=@GroupID, RegNo=@RegNo, Latitude=@Latitude, NS=@NS, Longitude=@Longitude, EW=@EW, Location=@Location, Status=@Status, Speed=@Speed, Direction=@Direction, Odometer=@Odometer, Height=@Height, Geofence=@Geofence, ArmDoorOpened=@ArmDoorOpened, ArmIgnitioned=@ArmIgnitioned, Towing=@Towing, OverSpeed=@OverSpeed, Idle=@Idle, SOS=@SOS, Jammer=@Jammer, LowBattery=@LowBattery, PowerRemoved=@PowerRemoved, SimChanged=@SimChanged, UnauthorizedSMS=@UnauthorizedSMS, DINP1=@DINP1, DINP1Tag=@DINP1Tag, DINP2=@DINP2, DINP2Tag=@DINP2Tag, DINP3=@DINP3, DINP3Tag=@DINP3Tag, DINP4=@DINP4, DINP4Tag=@DINP4Tag, DOUT1=@DOUT1, DOUT1Tag=@DOUT1Tag, DOUT2=@DOUT2, DOUT2Tag=@DOUT2Tag, DOUT3=@DOUT3, DOUT3Tag=@DOUT3Tag, DOUT4=@DOUT4, DOUT4Tag=@DOUT4Tag, AINP1Tag=@AINP1Tag, AINP1VAL=@AINP1VAL, AINP1Unit=@AINP1Unit, AINP2Tag=@AINP2Tag, AINP2VAL=@AINP2VAL, AINP2Unit=@AINP2Unit, AINP3Tag=@AINP3Tag, AINP3VAL=@AINP3VAL, AINP3Unit=@AINP3Unit, AINP4Tag=@AINP4Tag, AINP4VAL=@AINP4VAL, AINP4Unit=@AINP4Unit, SettingsTag=@SettingsTag, SRC=@SRC WHERE VehicleID=@VehicleID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }

                // The Database object is fetched on each call rather than held by the instance,
                // which is what keeps concurrent workers from sharing connection state.
                Database db = DxUtil.GetCoreDatabase();

                // GetSqlStringCommand builds a text command; the parameters below are matched to
                // the @ placeholders by name, so the order of the AddInParameter calls does not
                // have to follow the SQL.
                cmd = db.GetSqlStringCommand(query);
                // HistoryTime is the moment this statement is prepared, in UTC, while GPSTime is
                // the device-reported time the caller supplies; keeping both lets readers see how
                // late a fix arrived. DateTime.Now.ToUniversalTime() yields the same instant as
                // DateTime.UtcNow.
                db.AddInParameter(cmd, "@HistoryTime", DbType.DateTime, DateTime.Now.ToUniversalTime());
                db.AddInParameter(cmd, "@GPSTime", DbType.DateTime, GPSTimeInUTC);
                db.AddInParameter(cmd, "@GroupID", DbType.String, GroupID);
                db.AddInParameter(cmd, "@RegNo", DbType.String, RegNo);
                // The float is widened to double for the parameter and keeps only float precision:
                // 3.1f is sent as 3.0999999046325684. The read methods cast back with (float),
                // which restores 3.1f, so a round trip through this class is exact.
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
                // Boolean flags are sent as DbType.Boolean, which SQL Server maps to bit; the read
                // methods' filters such as SOS=1 and the tag queries' bitwise OR depend on these
                // columns holding 0 or 1.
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
                // VehicleID appears only in the WHERE clause, so it chooses the row to change and
                // is itself never modified by the UPDATE.
                db.AddInParameter(cmd, "@VehicleID", DbType.Int64, VehicleID);
                // ExecuteNonQuery returns the number of rows the UPDATE matched, which decides
                // below whether an INSERT is needed.
                int i = db.ExecuteNonQuery(cmd);

                // Zero means no row exists yet for this VehicleID, so one is created; any positive
                // count skips the INSERT and goes straight to the final comparison.
                if (i == 0)
                {
                    string query2 = string.Empty;

                    if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                    {
                        // The INSERT lists VehicleID first and otherwise writes the same columns
                        // as the UPDATE, so a newly created row holds exactly what an update would
                        // have stored.
                        query2 = "INSERT INTO VehicleHistory(VehicleID, HistoryTime, GPSTime, GroupID, RegNo, Latitude, NS, Longitude, EW, Location, Status, Speed, Direction, Odometer, Height, Geofence, ArmDoorOpened, ArmIgnitioned, Towing, OverSpeed, Idle, SOS, Jammer, LowBattery, PowerRemoved, SimChanged, UnauthorizedSMS, DINP1, DINP1Tag, DINP2, DINP2Tag, DINP3, DINP3Tag, DINP4, DINP4Tag, DOUT1, DOUT1Tag, DOUT2, DOUT2Tag, DOUT3, DOUT3Tag, DOUT4, DOUT4Tag, AINP1Tag, AINP1VAL, AINP1Unit, AINP2Tag, AINP2VAL, AINP2Unit, AINP3Tag, AINP3VAL, AINP3Unit, AINP4Tag, AINP4VAL, AINP4Unit, SettingsTag, SRC) VALUES(@VehicleID, @HistoryTime, @GPSTime, @GroupID, @RegNo, @Latitude, @NS, @Longitude, @EW, @Location, @Status, @Speed, @Direction, @Odometer, @Height, @Geofence, @ArmDoorOpened, @ArmIgnitioned, @Towing, @OverSpeed, @Idle, @SOS, @Jammer, @LowBattery, @PowerRemoved, @SimChanged, @UnauthorizedSMS, @DINP1, @DINP1Tag, @DINP2, @DINP2Tag, @DINP3, @DINP3Tag, @DINP4, @DINP4Tag, @DOUT1, @DOUT1Tag, @DOUT2, @DOUT2Tag, @DOUT3, @DOUT3Tag, @DOUT4, @DOUT4Tag, @AINP1Tag, @AINP1VAL, @AINP1Unit, @AINP2Tag, @AINP2VAL, @AINP2Unit, @AINP3Tag, @AINP3VAL, @AINP3Unit, @AINP4Tag, @AINP4VAL, @AINP4Unit, @SettingsTag, @SRC);";
                    }
                    else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                    {
                        query2 = "";
                    }

                    // A separate command carries the INSERT because cmd already holds the UPDATE
                    // text and its parameter set; each command's connection is closed on its own
                    // in finally.
                    cmd2 = db.GetSqlStringCommand(query2);
                    // Parameter names repeat those of the UPDATE but belong to cmd2's own
                    // collection; the two commands share no parameter objects.
                    db.AddInParameter(cmd2, "@VehicleID", DbType.Int64, VehicleID);
                    // A second timestamp is taken, so the inserted HistoryTime is slightly later
                    // than the value that was bound to the zero-row UPDATE.
                    db.AddInParameter(cmd2, "@HistoryTime", DbType.DateTime, DateTime.Now.ToUniversalTime());
                    db.AddInParameter(cmd2, "@GPSTime", DbType.DateTime, GPSTimeInUTC);
                    db.AddInParameter(cmd2, "@GroupID", DbType.String, GroupID);
                    db.AddInParameter(cmd2, "@RegNo", DbType.String, RegNo);
                    db.AddInParameter(cmd2, "@Latitude", DbType.Double, Latitude);
                    db.AddInParameter(cmd2, "@NS", DbType.String, NS);
                    db.AddInParameter(cmd2, "@Longitude", DbType.Double, Longitude);
                    db.AddInParameter(cmd2, "@EW", DbType.String, EW);
                    db.AddInParameter(cmd2, "@Location", DbType.String, Location);
                    db.AddInParameter(cmd2, "@Status", DbType.String, Status);
                    db.AddInParameter(cmd2, "@Speed", DbType.Double, Speed);
                    db.AddInParameter(cmd2, "@Direction", DbType.Double, Direction);
                    db.AddInParameter(cmd2, "@Odometer", DbType.Double, Odometer);
                    db.AddInParameter(cmd2, "@Height", DbType.Double, Height);
                    db.AddInParameter(cmd2, "@Geofence", DbType.Boolean, Geofence);
                    db.AddInParameter(cmd2, "@ArmDoorOpened", DbType.Boolean, ArmDoorOpened);
                    db.AddInParameter(cmd2, "@ArmIgnitioned", DbType.Boolean, ArmIgnitioned);
                    db.AddInParameter(cmd2, "@Towing", DbType.Boolean, Towing);
                    db.AddInParameter(cmd2, "@OverSpeed", DbType.Boolean, OverSpeed);
                    db.AddInParameter(cmd2, "@Idle", DbType.Boolean, Idle);
                    db.AddInParameter(cmd2, "@SOS", DbType.Boolean, SOS);
                    db.AddInParameter(cmd2, "@Jammer", DbType.Boolean, Jammer);
                    db.AddInParameter(cmd2, "@LowBattery", DbType.Boolean, LowBattery);
                    db.AddInParameter(cmd2, "@PowerRemoved", DbType.Boolean, PowerRemoved);
                    db.AddInParameter(cmd2, "@SimChanged", DbType.Boolean, SimChanged);
                    db.AddInParameter(cmd2, "@UnauthorizedSMS", DbType.Boolean, UnauthorizedSMS);
                    db.AddInParameter(cmd2, "@DINP1", DbType.Boolean, DINP1);
                    db.AddInParameter(cmd2, "@DINP1Tag", DbType.String, DINP1Tag);
                    db.AddInParameter(cmd2, "@DINP2", DbType.Boolean, DINP2);
                    db.AddInParameter(cmd2, "@DINP2Tag", DbType.String, DINP2Tag);
                    db.AddInParameter(cmd2, "@DINP3", DbType.Boolean, DINP3);
                    db.AddInParameter(cmd2, "@DINP3Tag", DbType.String, DINP3Tag);
                    db.AddInParameter(cmd2, "@DINP4", DbType.Boolean, DINP4);
                    db.AddInParameter(cmd2, "@DINP4Tag", DbType.String, DINP4Tag);
                    db.AddInParameter(cmd2, "@DOUT1", DbType.Boolean, DOUT1);
                    db.AddInParameter(cmd2, "@DOUT1Tag", DbType.String, DOUT1Tag);
                    db.AddInParameter(cmd2, "@DOUT2", DbType.Boolean, DOUT2);
                    db.AddInParameter(cmd2, "@DOUT2Tag", DbType.String, DOUT2Tag);
                    db.AddInParameter(cmd2, "@DOUT3", DbType.Boolean, DOUT3);
                    db.AddInParameter(cmd2, "@DOUT3Tag", DbType.String, DOUT3Tag);
                    db.AddInParameter(cmd2, "@DOUT4", DbType.Boolean, DOUT4);
                    db.AddInParameter(cmd2, "@DOUT4Tag", DbType.String, DOUT4Tag);
                    db.AddInParameter(cmd2, "@AINP1Tag", DbType.String, AINP1Tag);
                    db.AddInParameter(cmd2, "@AINP1VAL", DbType.Double, AINP1VAL);
                    db.AddInParameter(cmd2, "@AINP1Unit", DbType.String, AINP1Unit);
                    db.AddInParameter(cmd2, "@AINP2Tag", DbType.String, AINP2Tag);
                    db.AddInParameter(cmd2, "@AINP2VAL", DbType.Double, AINP2VAL);
                    db.AddInParameter(cmd2, "@AINP2Unit", DbType.String, AINP2Unit);
                    db.AddInParameter(cmd2, "@AINP3Tag", DbType.String, AINP3Tag);
                    db.AddInParameter(cmd2, "@AINP3VAL", DbType.Double, AINP3VAL);
                    db.AddInParameter(cmd2, "@AINP3Unit", DbType.String, AINP3Unit);
                    db.AddInParameter(cmd2, "@AINP4Tag", DbType.String, AINP4Tag);
                    db.AddInParameter(cmd2, "@AINP4VAL", DbType.Double, AINP4VAL);
                    db.AddInParameter(cmd2, "@AINP4Unit", DbType.String, AINP4Unit);
                    db.AddInParameter(cmd2, "@SettingsTag", DbType.String, SettingsTag);
                    db.AddInParameter(cmd2, "@SRC", DbType.String, SRC);
                    // Reusing i makes the return below reflect the INSERT's count instead of the
                    // UPDATE's zero.
                    i = db.ExecuteNonQuery(cmd2);
                }
                // True only when the last statement executed affected exactly one row; 0 and any
                // count above 1 both give false.
                return (i == 1);
            }
            catch (Exception ex) { throw ex; }
            finally
            {
                // Connection cleanup is wrapped so that an error while closing cannot replace the
                // returned value or the exception already on its way out.
                if (cmd != null)
                {
                    try
                    {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    }
                    catch { }
                }

                // cmd2 stays null whenever the UPDATE matched at least one row, and then this
                // block does nothing.
                if (cmd2 != null)
                {
                    try
                    {
                        cmd2.Connection.Close();
                        cmd2.Connection.Dispose();
                    }
                    catch { }
                }

                cmd = null;
                cmd2 = null;
            }
        }

        #endregion

        #region " Delete "

        /// <summary>
        /// Deletes the VehicleHistory rows for vehicleID and returns how many went,
        /// ExecuteNonQuery's int widened to long: 0 when the vehicle had no row, 1 in the usual
        /// case. Unlike the Get methods it runs synchronously on the caller's thread and performs
        /// no role check of its own.
        /// </summary>
        public long xDeleteVehicleHistory(long vehicleID)
        {
            DbCommand cmd = null;
            try
            {
                string query = string.Empty;

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Square brackets quote the table name in SQL Server syntax; the other
                    // statements name the same table unquoted with identical effect.
                    query = "DELETE FROM [VehicleHistory] WHERE VehicleID=@VehicleID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }

                Database db = DxUtil.GetCoreDatabase();

                cmd = db.GetSqlStringCommand(query);
                db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);
                // The return value is computed first and the finally block then closes the
                // connection before control leaves the method.
                return db.ExecuteNonQuery(cmd);
            }
            catch (Exception ex) { throw ex; }
            finally
            {
                // cmd is still null only when building the query or fetching the Database threw
                // before the command existed.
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

        #endregion

        #region " Get History "

        /// <summary>
        /// Queues xGetHistory on a thread-pool thread via delegate BeginInvoke and returns at once.
        /// If cb is given it runs on that pool thread when the read finishes; GetHistory passes
        /// null and polls instead. The delegate travels as AsyncState so xEndGetHistory can finish
        /// the call.
        /// </summary>
        public IAsyncResult xBeginGetHistory(long vehicleID, AsyncCallback cb)
        {
            try
            {
                dlg_GetHistory dlg = new dlg_GetHistory(xGetHistory);
                // dlg occupies the state slot, which xEndGetHistory relies on; a callback
                // receiving this IAsyncResult can read AsyncState but will find the delegate
                // there, not caller data.
                return dlg.BeginInvoke(vehicleID, cb, dlg);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Waits for the read if it has not finished, then returns the History from xGetHistory, or
        /// null when the vehicle has no row. An exception thrown by the worker is rethrown here, so
        /// database errors surface at the End call rather than at begin. Call it once per
        /// IAsyncResult.
        /// </summary>
        public History xEndGetHistory(IAsyncResult iResult)
        {
            try
            {
                // The cast succeeds only for results produced by xBeginGetHistory, the sole begin
                // method that stores a dlg_GetHistory; any other result throws
                // InvalidCastException.
                dlg_GetHistory dlg = (dlg_GetHistory)iResult.AsyncState;
                // EndInvoke blocks until the worker completes, so calling this before IsCompleted
                // is true still works; it just waits.
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Synchronous read of one vehicle's stored row: it checks roles, runs xGetHistory on a
        /// pool thread and waits for it, so the caller's thread is held for the whole query.
        /// Returns null when the vehicle has no row. A principal lacking both roles gets an
        /// Exception instead of data.
        /// </summary>
        public History GetHistory(long vehicleID)
        {
            try
            {
                // check permission
                bool hasPermission = false;

                // With DxUtil.EnableSecurity false every caller is allowed and
                // Thread.CurrentPrincipal is never consulted.
                if (DxUtil.EnableSecurity == true)
                {
                    // The principal is read on the calling thread before the worker starts, so the
                    // check reflects the caller's identity; either role is enough, and the else-if
                    // is reached only when the first role is missing.
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                    else if (System.Threading.Thread.CurrentPrincipal.IsInRole("nr-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                }
                else { hasPermission = true; }

                // hasPermission is true only through one of the two role matches or through
                // security being off.
                if (hasPermission == true)
                {
                    // A null callback means nothing runs on completion; the polling loop below is
                    // the only thing that notices the worker has finished.
                    IAsyncResult iResult = xBeginGetHistory(vehicleID, null);
                    // Polls every 5 ms while the calling thread sleeps; the wait lasts as long as
                    // the query does, and the loop has no limit of its own.
                    while (iResult.IsCompleted == false) { System.Threading.Thread.Sleep(5); }
                    // Returns the History, or null, or rethrows the worker's exception, which the
                    // surrounding catch then rethrows to the caller.
                    return xEndGetHistory(iResult);
                }
                else
                {
                    // Thrown inside the try, so it passes through the catch and reaches the caller
                    // as a plain Exception; callers can tell a denial from a database error only
                    // by its message.
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Reads the stored row for vehicleID and maps it to a History, returning null when none
        /// exists. It runs on whichever thread calls it; the wrappers call it on a pool thread. If
        /// several rows shared the VehicleID, only the first one the reader yields is used.
        /// </summary>
        public History xGetHistory(long vehicleID)
        {
            // Declared before the try so the finally block can close the reader even when mapping
            // a column throws.
            IDataReader drHistory = null;
            DbCommand cmd = null;
            // Stays null unless a row is read, which is how the no-row case becomes a null result.
            History item = null;

            try
            {
                string query = string.Empty;

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The filter is on VehicleID alone with no ORDER BY, so among duplicate rows
                    // the server decides which comes first; the log path keeps one row per vehicle
                    // in the ordinary case.
                    query = "SELECT VehicleID, HistoryTime, GPSTime, GroupID, RegNo, Latitude, NS, Longitude, EW, Location, Status, Speed, Direction, Odometer, Height, Geofence, ArmDoorOpened, ArmIgnitioned, Towing, OverSpeed, Idle, SOS, Jammer, LowBattery, PowerRemoved, SimChanged, UnauthorizedSMS, DINP1, DINP1Tag, DINP2, DINP2Tag, DINP3, DINP3Tag, DINP4, DINP4Tag, DOUT1, DOUT1Tag, DOUT2, DOUT2Tag, DOUT3, DOUT3Tag, DOUT4, DOUT4Tag, AINP1Tag, AINP1VAL, AINP1Unit, AINP2Tag, AINP2VAL, AINP2Unit, AINP3Tag, AINP3VAL, AINP3Unit, AINP4Tag, AINP4VAL, AINP4Unit, SettingsTag, SRC FROM VehicleHistory WHERE (VehicleID = @VehicleID);";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }

                Database db = DxUtil.GetCoreDatabase();

                cmd = db.GetSqlStringCommand(query);
                // vehicleID is bound as Int64 to match the BIGINT-style key written by
                // xLogHistory's @VehicleID parameter.
                db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);
                // The reader holds its connection open until it is closed, which the finally block
                // does before closing the command's connection.
                drHistory = db.ExecuteReader(cmd);
                // A single Read, not a loop: at most one History is produced, and further rows are
                // never fetched.
                if (drHistory.Read() == true)
                {
                    // Columns are looked up by name, so SELECT order is irrelevant, but
                    // constructor order matters: after Towing it takes LowBattery, PowerRemoved,
                    // then Overspeed, Idle, SOS, Jammer, SimChanged, UnauthorizedSMS. The key
                    // "Overspeed" differs in case from column OverSpeed; SQL Server readers fall
                    // back to a case-insensitive name match, so it resolves. A NULL string column
                    // becomes "" via Convert.ToString, while a NULL numeric or bit column makes
                    // Convert throw InvalidCastException. A fresh Guid is generated per read, so
                    // the same row gets a different first argument each time.
                    item = new History(System.Guid.NewGuid(), Convert.ToDateTime(drHistory["HistoryTime"]), Convert.ToDateTime(drHistory["GPSTime"]), Convert.ToString(drHistory["GroupID"]), Convert.ToInt64(drHistory["VehicleID"]), Convert.ToString(drHistory["RegNo"]), (float)Convert.ToDouble(drHistory["Latitude"]), Convert.ToString(drHistory["NS"]), (float)Convert.ToDouble(drHistory["Longitude"]), Convert.ToString(drHistory["EW"]), Convert.ToString(drHistory["Location"]), Convert.ToString(drHistory["Status"]), (float)Convert.ToDouble(drHistory["Speed"]), (float)Convert.ToDouble(drHistory["Direction"]), (float)Convert.ToDouble(drHistory["Odometer"]), (float)Convert.ToDouble(drHistory["Height"]), Convert.ToBoolean(drHistory["Geofence"]), Convert.ToBoolean(drHistory["ArmDoorOpened"]), Convert.ToBoolean(drHistory["ArmIgnitioned"]), Convert.ToBoolean(drHistory["Towing"]), Convert.ToBoolean(drHistory["LowBattery"]), Convert.ToBoolean(drHistory["PowerRemoved"]), Convert.ToBoolean(drHistory["Overspeed"]), Convert.ToBoolean(drHistory["Idle"]), Convert.ToBoolean(drHistory["SOS"]), Convert.ToBoolean(drHistory["Jammer"]), Convert.ToBoolean(drHistory["SimChanged"]), Convert.ToBoolean(drHistory["UnauthorizedSMS"]), Convert.ToBoolean(drHistory["DINP1"]), Convert.ToString(drHistory["DINP1Tag"]), Convert.ToBoolean(drHistory["DINP2"]), Convert.ToString(drHistory["DINP2Tag"]), Convert.ToBoolean(drHistory["DINP3"]), Convert.ToString(drHistory["DINP3Tag"]), Convert.ToBoolean(drHistory["DINP4"]), Convert.ToString(drHistory["DINP4Tag"]), Convert.ToBoolean(drHistory["DOUT1"]), Convert.ToString(drHistory["DOUT1Tag"]), Convert.ToBoolean(drHistory["DOUT2"]), Convert.ToString(drHistory["DOUT2Tag"]), Convert.ToBoolean(drHistory["DOUT3"]), Convert.ToString(drHistory["DOUT3Tag"]), Convert.ToBoolean(drHistory["DOUT4"]), Convert.ToString(drHistory["DOUT4Tag"]), Convert.ToString(drHistory["AINP1Tag"]), (float)Convert.ToDouble(drHistory["AINP1VAL"]), Convert.ToString(drHistory["AINP1Unit"]), Convert.ToString(drHistory["AINP2Tag"]), (float)Convert.ToDouble(drHistory["AINP2VAL"]), Convert.ToString(drHistory["AINP2Unit"]), Convert.ToString(drHistory["AINP3Tag"]), (float)Convert.ToDouble(drHistory["AINP3VAL"]), Convert.ToString(drHistory["AINP3Unit"]), Convert.ToString(drHistory["AINP4Tag"]), (float)Convert.ToDouble(drHistory["AINP4VAL"]), Convert.ToString(drHistory["AINP4Unit"]), Convert.ToString(drHistory["SettingsTag"]), Convert.ToString(drHistory["SRC"]), string.Empty);
                }
                // Returned from inside the try; the finally block still closes the reader and
                // connection before the caller receives item.
                return item;
            }
            catch (Exception ex) { throw ex; }
            finally 
            {
                // The reader is closed only if it was created and is still open; a close failure
                // is ignored so the connection cleanup below still runs.
                if (drHistory != null)
                {
                    if (drHistory.IsClosed == false)
                    {
                        try { drHistory.Close(); }
                        catch { }
                        drHistory = null;
                    }
                }
                // If the failure happened before the command was built, cmd is null here, the
                // dereference throws, and the empty catch absorbs it, leaving the original
                // exception as the one that propagates.
                try
                {
                    cmd.Connection.Close();
                    cmd.Connection.Dispose();
                }
                catch { }
                cmd = null; 
            }
        }

        #endregion

        #region " Get History By MemberID"

        /// <summary>
        /// Returns the stored row of every vehicle whose recorded GroupID belongs to memberid in
        /// MemberGroups, newest GPSTime first with ties ordered by RegNo. A member with no groups
        /// gets an empty array, not null. Uses the same role check and blocking wait as GetHistory.
        /// </summary>
        public History[] GetRecentLocationsByMemberID(string memberid)
        {
            try
            {
                // check permission
                bool hasPermission = false;

                // The same two roles guard every vehicle-list method in this class; only the event
                // methods use a different role.
                if (DxUtil.EnableSecurity == true)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                    else if (System.Threading.Thread.CurrentPrincipal.IsInRole("nr-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                }
                else { hasPermission = true; }

                if (hasPermission == true)
                {
                    // Starts the worker with no callback; results are collected by polling and the
                    // End call below.
                    IAsyncResult iResult = xBeginGetRecentLocationsByMemberID(memberid, null);
                    // The calling thread sleeps in 5 ms steps until the worker has finished
                    // building the whole array.
                    while (iResult.IsCompleted == false) { System.Threading.Thread.Sleep(5); }
                    // Either returns the full array or rethrows the worker's exception; partial
                    // results are never returned.
                    return xEndGetRecentLocationsByMemberID(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Starts xGetRecentLocationsByMemberID through a dlg_GetRecentLocations. The NR,
        /// ongoing-event and web begin methods reuse that same delegate type, so results from all
        /// of them share one state type.
        /// </summary>
        public IAsyncResult xBeginGetRecentLocationsByMemberID(string memberid, AsyncCallback cb)
        {
            try
            {
                dlg_GetRecentLocations dlg = new dlg_GetRecentLocations(xGetRecentLocationsByMemberID);
                // The member ID is the delegate's only argument before the callback and state; dlg
                // fills the state slot.
                return dlg.BeginInvoke(memberid, cb, dlg);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Waits for and returns the worker's array, or rethrows its exception. Because the NR,
        /// ongoing-event and web begin methods also store a dlg_GetRecentLocations, this method
        /// accepts their results as well and returns whatever their worker built.
        /// </summary>
        public History[] xEndGetRecentLocationsByMemberID(IAsyncResult iResult)
        {
            try
            {
                // The cast checks only the delegate type, not which worker it wraps, so it cannot
                // detect a result from a different begin method that shares this type.
                dlg_GetRecentLocations dlg = (dlg_GetRecentLocations)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Builds one History per VehicleHistory row whose GroupID belongs to memberid. Filtering
        /// uses the GroupID stored at the last log call, so a vehicle moved to another group stays
        /// under its old group until it is logged again.
        /// </summary>
        public History[] xGetRecentLocationsByMemberID(string memberid)
        {
            IDataReader drHistory = null;
            DbCommand cmd = null;
            // Starts empty, so a member with no matching rows receives a zero-length array.
            List<History> items = new List<History>();

            try
            {
                string query = string.Empty;

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // IN with a subquery returns each history row once even if MemberGroups links
                    // the member to the same group twice, whereas a join would repeat the row.
                    query = "SELECT VehicleID, HistoryTime, GPSTime, GroupID, RegNo, Latitude, NS, Longitude, EW, Location, Status, Speed, Direction, Odometer, Height, Geofence, ArmDoorOpened, ArmIgnitioned, Towing, OverSpeed, Idle, SOS, Jammer, LowBattery, PowerRemoved, SimChanged, UnauthorizedSMS, DINP1, DINP1Tag, DINP2, DINP2Tag, DINP3, DINP3Tag, DINP4, DINP4Tag, DOUT1, DOUT1Tag, DOUT2, DOUT2Tag, DOUT3, DOUT3Tag, DOUT4, DOUT4Tag, AINP1Tag, AINP1VAL, AINP1Unit, AINP2Tag, AINP2VAL, AINP2Unit, AINP3Tag, AINP3VAL, AINP3Unit, AINP4Tag, AINP4VAL, AINP4Unit, SettingsTag, SRC FROM VehicleHistory WHERE GroupID IN (SELECT GroupID FROM MemberGroups WHERE MemberID=@MemberID) ORDER BY GPSTime DESC, RegNo;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }

                Database db = DxUtil.GetCoreDatabase();

                cmd = db.GetSqlStringCommand(query);
                // memberid is bound as a parameter, so its contents never become part of the SQL
                // text.
                db.AddInParameter(cmd, "@MemberID", DbType.String, memberid);
                drHistory = db.ExecuteReader(cmd);
                // Each iteration maps one row; the array keeps the query's order, newest GPSTime
                // first.
                while (drHistory.Read() == true)
                {
                    // Mapping matches xGetHistory's: the same flag order into the History
                    // constructor, the same case-insensitive "Overspeed" lookup, and a new Guid
                    // for every row.
                    History item = new History(System.Guid.NewGuid(), Convert.ToDateTime(drHistory["HistoryTime"]), Convert.ToDateTime(drHistory["GPSTime"]), Convert.ToString(drHistory["GroupID"]), Convert.ToInt64(drHistory["VehicleID"]), Convert.ToString(drHistory["RegNo"]), (float)Convert.ToDouble(drHistory["Latitude"]), Convert.ToString(drHistory["NS"]), (float)Convert.ToDouble(drHistory["Longitude"]), Convert.ToString(drHistory["EW"]), Convert.ToString(drHistory["Location"]), Convert.ToString(drHistory["Status"]), (float)Convert.ToDouble(drHistory["Speed"]), (float)Convert.ToDouble(drHistory["Direction"]), (float)Convert.ToDouble(drHistory["Odometer"]), (float)Convert.ToDouble(drHistory["Height"]), Convert.ToBoolean(drHistory["Geofence"]), Convert.ToBoolean(drHistory["ArmDoorOpened"]), Convert.ToBoolean(drHistory["ArmIgnitioned"]), Convert.ToBoolean(drHistory["Towing"]), Convert.ToBoolean(drHistory["LowBattery"]), Convert.ToBoolean(drHistory["PowerRemoved"]), Convert.ToBoolean(drHistory["Overspeed"]), Convert.ToBoolean(drHistory["Idle"]), Convert.ToBoolean(drHistory["SOS"]), Convert.ToBoolean(drHistory["Jammer"]), Convert.ToBoolean(drHistory["SimChanged"]), Convert.ToBoolean(drHistory["UnauthorizedSMS"]), Convert.ToBoolean(drHistory["DINP1"]), Convert.ToString(drHistory["DINP1Tag"]), Convert.ToBoolean(drHistory["DINP2"]), Convert.ToString(drHistory["DINP2Tag"]), Convert.ToBoolean(drHistory["DINP3"]), Convert.ToString(drHistory["DINP3Tag"]), Convert.ToBoolean(drHistory["DINP4"]), Convert.ToString(drHistory["DINP4Tag"]), Convert.ToBoolean(drHistory["DOUT1"]), Convert.ToString(drHistory["DOUT1Tag"]), Convert.ToBoolean(drHistory["DOUT2"]), Convert.ToString(drHistory["DOUT2Tag"]), Convert.ToBoolean(drHistory["DOUT3"]), Convert.ToString(drHistory["DOUT3Tag"]), Convert.ToBoolean(drHistory["DOUT4"]), Convert.ToString(drHistory["DOUT4Tag"]), Convert.ToString(drHistory["AINP1Tag"]), (float)Convert.ToDouble(drHistory["AINP1VAL"]), Convert.ToString(drHistory["AINP1Unit"]), Convert.ToString(drHistory["AINP2Tag"]), (float)Convert.ToDouble(drHistory["AINP2VAL"]), Convert.ToString(drHistory["AINP2Unit"]), Convert.ToString(drHistory["AINP3Tag"]), (float)Convert.ToDouble(drHistory["AINP3VAL"]), Convert.ToString(drHistory["AINP3Unit"]), Convert.ToString(drHistory["AINP4Tag"]), (float)Convert.ToDouble(drHistory["AINP4VAL"]), Convert.ToString(drHistory["AINP4Unit"]), Convert.ToString(drHistory["SettingsTag"]), Convert.ToString(drHistory["SRC"]), string.Empty);
                    items.Add(item);
                }
                // ToArray copies the list into a fresh array that the caller owns.
                return items.ToArray();
            }
            catch (Exception ex) { throw ex; }
            finally { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } cmd = null; }
        }

        #endregion

        #region " Get History By Group "

        /// <summary>
        /// Like GetRecentLocationsByMemberID but narrowed to groupid, and only when MemberGroups
        /// links that group to memberid. A group the member is not linked to yields an empty array
        /// rather than an access error; the role check is the same.
        /// </summary>
        public History[] GetRecentLocationsByGroup(string memberid, string groupid)
        {
            try
            {
                // check permission
                bool hasPermission = false;

                if (DxUtil.EnableSecurity == true)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                    else if (System.Threading.Thread.CurrentPrincipal.IsInRole("nr-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                }
                else { hasPermission = true; }

                if (hasPermission == true)
                {
                    // Both identifiers go to the worker unchanged; membership is checked only
                    // inside the SQL.
                    IAsyncResult iResult = xBeginGetRecentLocationsByGroup(memberid, groupid, null);
                    // Holds the calling thread until the group query completes.
                    while (iResult.IsCompleted == false) { System.Threading.Thread.Sleep(5); }
                    return xEndGetRecentLocationsByGroup(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Starts xGetRecentLocationsByGroup with a dlg_GetRecentLocationsByGroup, which takes two
        /// strings, so its results cannot be passed to the single-ID End methods.
        /// </summary>
        public IAsyncResult xBeginGetRecentLocationsByGroup(string memberid, string groupid, AsyncCallback cb)
        {
            try
            {
                dlg_GetRecentLocationsByGroup dlg = new dlg_GetRecentLocationsByGroup(xGetRecentLocationsByGroup);
                // Argument order is member then group, matching the worker's signature.
                return dlg.BeginInvoke(memberid, groupid, cb, dlg);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Waits for and returns the group query's array, or rethrows its exception; it accepts
        /// only results whose state is a dlg_GetRecentLocationsByGroup.
        /// </summary>
        public History[] xEndGetRecentLocationsByGroup(IAsyncResult iResult)
        {
            try
            {
                dlg_GetRecentLocationsByGroup dlg = (dlg_GetRecentLocationsByGroup)iResult.AsyncState;
                // Blocks if the worker is still running.
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the history rows of one group, provided MemberGroups links it to memberid,
        /// ordered newest GPSTime first then RegNo.
        /// </summary>
        public History[] xGetRecentLocationsByGroup(string memberid, string groupid)
        {
            IDataReader drHistory = null;
            DbCommand cmd = null;
            List<History> items = new List<History>();

            try
            {
                string query = string.Empty;

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The subquery requires MemberID and GroupID in the same MemberGroups row, so
                    // it yields at most that one GroupID; the IN then acts as an equality test
                    // that also proves membership. Example: member M linked to groups A and B,
                    // groupid B, returns only B's vehicles; groupid C returns nothing.
                    query = "SELECT VehicleID, HistoryTime, GPSTime, GroupID, RegNo, Latitude, NS, Longitude, EW, Location, Status, Speed, Direction, Odometer, Height, Geofence, ArmDoorOpened, ArmIgnitioned, Towing, OverSpeed, Idle, SOS, Jammer, LowBattery, PowerRemoved, SimChanged, UnauthorizedSMS, DINP1, DINP1Tag, DINP2, DINP2Tag, DINP3, DINP3Tag, DINP4, DINP4Tag, DOUT1, DOUT1Tag, DOUT2, DOUT2Tag, DOUT3, DOUT3Tag, DOUT4, DOUT4Tag, AINP1Tag, AINP1VAL, AINP1Unit, AINP2Tag, AINP2VAL, AINP2Unit, AINP3Tag, AINP3VAL, AINP3Unit, AINP4Tag, AINP4VAL, AINP4Unit, SettingsTag, SRC FROM VehicleHistory WHERE GroupID IN (SELECT GroupID FROM MemberGroups WHERE MemberID=@MemberID AND GroupID=@GroupID) ORDER BY GPSTime DESC, RegNo;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }

                Database db = DxUtil.GetCoreDatabase();

                cmd = db.GetSqlStringCommand(query);
                db.AddInParameter(cmd, "@MemberID", DbType.String, memberid);
                // Both parameters are strings; a null groupid binds as no value and the subquery
                // then finds nothing.
                db.AddInParameter(cmd, "@GroupID", DbType.String, groupid);
                drHistory = db.ExecuteReader(cmd);
                while (drHistory.Read() == true)
                {
                    // Same mapping into History as the member-wide list, including the fresh Guid
                    // per row.
                    History item = new History(System.Guid.NewGuid(), Convert.ToDateTime(drHistory["HistoryTime"]), Convert.ToDateTime(drHistory["GPSTime"]), Convert.ToString(drHistory["GroupID"]), Convert.ToInt64(drHistory["VehicleID"]), Convert.ToString(drHistory["RegNo"]), (float)Convert.ToDouble(drHistory["Latitude"]), Convert.ToString(drHistory["NS"]), (float)Convert.ToDouble(drHistory["Longitude"]), Convert.ToString(drHistory["EW"]), Convert.ToString(drHistory["Location"]), Convert.ToString(drHistory["Status"]), (float)Convert.ToDouble(drHistory["Speed"]), (float)Convert.ToDouble(drHistory["Direction"]), (float)Convert.ToDouble(drHistory["Odometer"]), (float)Convert.ToDouble(drHistory["Height"]), Convert.ToBoolean(drHistory["Geofence"]), Convert.ToBoolean(drHistory["ArmDoorOpened"]), Convert.ToBoolean(drHistory["ArmIgnitioned"]), Convert.ToBoolean(drHistory["Towing"]), Convert.ToBoolean(drHistory["LowBattery"]), Convert.ToBoolean(drHistory["PowerRemoved"]), Convert.ToBoolean(drHistory["Overspeed"]), Convert.ToBoolean(drHistory["Idle"]), Convert.ToBoolean(drHistory["SOS"]), Convert.ToBoolean(drHistory["Jammer"]), Convert.ToBoolean(drHistory["SimChanged"]), Convert.ToBoolean(drHistory["UnauthorizedSMS"]), Convert.ToBoolean(drHistory["DINP1"]), Convert.ToString(drHistory["DINP1Tag"]), Convert.ToBoolean(drHistory["DINP2"]), Convert.ToString(drHistory["DINP2Tag"]), Convert.ToBoolean(drHistory["DINP3"]), Convert.ToString(drHistory["DINP3Tag"]), Convert.ToBoolean(drHistory["DINP4"]), Convert.ToString(drHistory["DINP4Tag"]), Convert.ToBoolean(drHistory["DOUT1"]), Convert.ToString(drHistory["DOUT1Tag"]), Convert.ToBoolean(drHistory["DOUT2"]), Convert.ToString(drHistory["DOUT2Tag"]), Convert.ToBoolean(drHistory["DOUT3"]), Convert.ToString(drHistory["DOUT3Tag"]), Convert.ToBoolean(drHistory["DOUT4"]), Convert.ToString(drHistory["DOUT4Tag"]), Convert.ToString(drHistory["AINP1Tag"]), (float)Convert.ToDouble(drHistory["AINP1VAL"]), Convert.ToString(drHistory["AINP1Unit"]), Convert.ToString(drHistory["AINP2Tag"]), (float)Convert.ToDouble(drHistory["AINP2VAL"]), Convert.ToString(drHistory["AINP2Unit"]), Convert.ToString(drHistory["AINP3Tag"]), (float)Convert.ToDouble(drHistory["AINP3VAL"]), Convert.ToString(drHistory["AINP3Unit"]), Convert.ToString(drHistory["AINP4Tag"]), (float)Convert.ToDouble(drHistory["AINP4VAL"]), Convert.ToString(drHistory["AINP4Unit"]), Convert.ToString(drHistory["SettingsTag"]), Convert.ToString(drHistory["SRC"]), string.Empty);
                    items.Add(item);
                }
                // An unlinked or empty group ends here with a zero-length array.
                return items.ToArray();
            }
            catch (Exception ex) { throw ex; }
            finally { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } cmd = null; }
        }

        #endregion

        #region " Get Active History By MemberID"

        /// <summary>
        /// Returns the member's vehicles whose stored row shows DINP1 set, a Speed above zero, or
        /// SOS set. Example: DINP1=0, Speed=12.5, SOS=0 qualifies through Speed alone; DINP1=0,
        /// Speed=0, SOS=0 does not. Same role check and wait as the other lists.
        /// </summary>
        public History[] GetActiveRecentLocationsByMemberID(string memberid)
        {
            try
            {
                // check permission
                bool hasPermission = false;

                if (DxUtil.EnableSecurity == true)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                    else if (System.Threading.Thread.CurrentPrincipal.IsInRole("nr-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                }
                else { hasPermission = true; }

                if (hasPermission == true)
                {
                    // Passes only the member ID; the activity filter is fixed in the worker's SQL.
                    IAsyncResult iResult = xBeginGetActiveRecentLocationsByMemberID(memberid, null);
                    // Polls until the filtered query has finished.
                    while (iResult.IsCompleted == false) { System.Threading.Thread.Sleep(5); }
                    return xEndGetActiveRecentLocationsByMemberID(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Starts xGetActiveRecentLocationsByMemberID with its own dlg_GetActiveRecentLocations
        /// delegate type.
        /// </summary>
        public IAsyncResult xBeginGetActiveRecentLocationsByMemberID(string memberid, AsyncCallback cb)
        {
            try
            {
                dlg_GetActiveRecentLocations dlg = new dlg_GetActiveRecentLocations(xGetActiveRecentLocationsByMemberID);
                return dlg.BeginInvoke(memberid, cb, dlg);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the active list or rethrows the worker's exception; only results from
        /// xBeginGetActiveRecentLocationsByMemberID pass the cast.
        /// </summary>
        public History[] xEndGetActiveRecentLocationsByMemberID(IAsyncResult iResult)
        {
            try
            {
                dlg_GetActiveRecentLocations dlg = (dlg_GetActiveRecentLocations)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Same group scope and ordering as xGetRecentLocationsByMemberID, with the activity test
        /// added.
        /// </summary>
        public History[] xGetActiveRecentLocationsByMemberID(string memberid)
        {
            IDataReader drHistory = null;
            DbCommand cmd = null;
            List<History> items = new List<History>();

            try
            {
                string query = string.Empty;

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The three tests are ORed, so any one suffices. Speed>0 compares the stored
                    // float widened to double, so a reading as small as 0.0001 already counts as
                    // moving.
                    query = "SELECT VehicleID, HistoryTime, GPSTime, GroupID, RegNo, Latitude, NS, Longitude, EW, Location, Status, Speed, Direction, Odometer, Height, Geofence, ArmDoorOpened, ArmIgnitioned, Towing, OverSpeed, Idle, SOS, Jammer, LowBattery, PowerRemoved, SimChanged, UnauthorizedSMS, DINP1, DINP1Tag, DINP2, DINP2Tag, DINP3, DINP3Tag, DINP4, DINP4Tag, DOUT1, DOUT1Tag, DOUT2, DOUT2Tag, DOUT3, DOUT3Tag, DOUT4, DOUT4Tag, AINP1Tag, AINP1VAL, AINP1Unit, AINP2Tag, AINP2VAL, AINP2Unit, AINP3Tag, AINP3VAL, AINP3Unit, AINP4Tag, AINP4VAL, AINP4Unit, SettingsTag, SRC FROM VehicleHistory WHERE GroupID IN (SELECT GroupID FROM MemberGroups WHERE MemberID=@MemberID) AND (DINP1=1 OR Speed>0 OR SOS=1) ORDER BY GPSTime DESC, RegNo;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }

                Database db = DxUtil.GetCoreDatabase();

                cmd = db.GetSqlStringCommand(query);
                // The member ID is the only parameter; the activity conditions are literals in the
                // SQL.
                db.AddInParameter(cmd, "@MemberID", DbType.String, memberid);
                drHistory = db.ExecuteReader(cmd);
                while (drHistory.Read() == true)
                {
                    // Mapping into History is the same as in the unfiltered lists.
                    History item = new History(System.Guid.NewGuid(), Convert.ToDateTime(drHistory["HistoryTime"]), Convert.ToDateTime(drHistory["GPSTime"]), Convert.ToString(drHistory["GroupID"]), Convert.ToInt64(drHistory["VehicleID"]), Convert.ToString(drHistory["RegNo"]), (float)Convert.ToDouble(drHistory["Latitude"]), Convert.ToString(drHistory["NS"]), (float)Convert.ToDouble(drHistory["Longitude"]), Convert.ToString(drHistory["EW"]), Convert.ToString(drHistory["Location"]), Convert.ToString(drHistory["Status"]), (float)Convert.ToDouble(drHistory["Speed"]), (float)Convert.ToDouble(drHistory["Direction"]), (float)Convert.ToDouble(drHistory["Odometer"]), (float)Convert.ToDouble(drHistory["Height"]), Convert.ToBoolean(drHistory["Geofence"]), Convert.ToBoolean(drHistory["ArmDoorOpened"]), Convert.ToBoolean(drHistory["ArmIgnitioned"]), Convert.ToBoolean(drHistory["Towing"]), Convert.ToBoolean(drHistory["LowBattery"]), Convert.ToBoolean(drHistory["PowerRemoved"]), Convert.ToBoolean(drHistory["Overspeed"]), Convert.ToBoolean(drHistory["Idle"]), Convert.ToBoolean(drHistory["SOS"]), Convert.ToBoolean(drHistory["Jammer"]), Convert.ToBoolean(drHistory["SimChanged"]), Convert.ToBoolean(drHistory["UnauthorizedSMS"]), Convert.ToBoolean(drHistory["DINP1"]), Convert.ToString(drHistory["DINP1Tag"]), Convert.ToBoolean(drHistory["DINP2"]), Convert.ToString(drHistory["DINP2Tag"]), Convert.ToBoolean(drHistory["DINP3"]), Convert.ToString(drHistory["DINP3Tag"]), Convert.ToBoolean(drHistory["DINP4"]), Convert.ToString(drHistory["DINP4Tag"]), Convert.ToBoolean(drHistory["DOUT1"]), Convert.ToString(drHistory["DOUT1Tag"]), Convert.ToBoolean(drHistory["DOUT2"]), Convert.ToString(drHistory["DOUT2Tag"]), Convert.ToBoolean(drHistory["DOUT3"]), Convert.ToString(drHistory["DOUT3Tag"]), Convert.ToBoolean(drHistory["DOUT4"]), Convert.ToString(drHistory["DOUT4Tag"]), Convert.ToString(drHistory["AINP1Tag"]), (float)Convert.ToDouble(drHistory["AINP1VAL"]), Convert.ToString(drHistory["AINP1Unit"]), Convert.ToString(drHistory["AINP2Tag"]), (float)Convert.ToDouble(drHistory["AINP2VAL"]), Convert.ToString(drHistory["AINP2Unit"]), Convert.ToString(drHistory["AINP3Tag"]), (float)Convert.ToDouble(drHistory["AINP3VAL"]), Convert.ToString(drHistory["AINP3Unit"]), Convert.ToString(drHistory["AINP4Tag"]), (float)Convert.ToDouble(drHistory["AINP4VAL"]), Convert.ToString(drHistory["AINP4Unit"]), Convert.ToString(drHistory["SettingsTag"]), Convert.ToString(drHistory["SRC"]), string.Empty);
                    items.Add(item);
                }
                // A member whose vehicles are all stopped with DINP1 and SOS clear gets an empty
                // array.
                return items.ToArray();
            }
            catch (Exception ex) { throw ex; }
            finally { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } cmd = null; }
        }

        #endregion

        #region " Get Active History By Group "

        /// <summary>
        /// The active filter of GetActiveRecentLocationsByMemberID applied to one group, and only
        /// if MemberGroups links that group to memberid; otherwise an empty array.
        /// </summary>
        public History[] GetActiveRecentLocationsByGroup(string memberid, string groupid)
        {
            try
            {
                // check permission
                bool hasPermission = false;

                if (DxUtil.EnableSecurity == true)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                    else if (System.Threading.Thread.CurrentPrincipal.IsInRole("nr-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                }
                else { hasPermission = true; }

                if (hasPermission == true)
                {
                    // Member then group, as the worker expects.
                    IAsyncResult iResult = xBeginGetActiveRecentLocationsByGroup(memberid, groupid, null);
                    // Waits for the combined group-and-activity query.
                    while (iResult.IsCompleted == false) { System.Threading.Thread.Sleep(5); }
                    return xEndGetActiveRecentLocationsByGroup(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Starts xGetActiveRecentLocationsByGroup with a dlg_GetActiveRecentLocationsByGroup.
        /// </summary>
        public IAsyncResult xBeginGetActiveRecentLocationsByGroup(string memberid, string groupid, AsyncCallback cb)
        {
            try
            {
                dlg_GetActiveRecentLocationsByGroup dlg = new dlg_GetActiveRecentLocationsByGroup(xGetActiveRecentLocationsByGroup);
                return dlg.BeginInvoke(memberid, groupid, cb, dlg);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the active group list or rethrows; results from other begin methods fail the
        /// cast.
        /// </summary>
        public History[] xEndGetActiveRecentLocationsByGroup(IAsyncResult iResult)
        {
            try
            {
                dlg_GetActiveRecentLocationsByGroup dlg = (dlg_GetActiveRecentLocationsByGroup)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Combines the single-group membership subquery with the DINP1, Speed and SOS activity
        /// test.
        /// </summary>
        public History[] xGetActiveRecentLocationsByGroup(string memberid, string groupid)
        {
            IDataReader drHistory = null;
            DbCommand cmd = null;
            List<History> items = new List<History>();

            try
            {
                string query = string.Empty;

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The subquery yields the group only when the member is linked to it; the
                    // activity test then applies per row as in the member-wide active query.
                    query = "SELECT VehicleID, HistoryTime, GPSTime, GroupID, RegNo, Latitude, NS, Longitude, EW, Location, Status, Speed, Direction, Odometer, Height, Geofence, ArmDoorOpened, ArmIgnitioned, Towing, OverSpeed, Idle, SOS, Jammer, LowBattery, PowerRemoved, SimChanged, UnauthorizedSMS, DINP1, DINP1Tag, DINP2, DINP2Tag, DINP3, DINP3Tag, DINP4, DINP4Tag, DOUT1, DOUT1Tag, DOUT2, DOUT2Tag, DOUT3, DOUT3Tag, DOUT4, DOUT4Tag, AINP1Tag, AINP1VAL, AINP1Unit, AINP2Tag, AINP2VAL, AINP2Unit, AINP3Tag, AINP3VAL, AINP3Unit, AINP4Tag, AINP4VAL, AINP4Unit, SettingsTag, SRC FROM VehicleHistory WHERE GroupID IN (SELECT GroupID FROM MemberGroups WHERE MemberID=@MemberID AND GroupID=@GroupID) AND (DINP1=1 OR Speed>0 OR SOS=1) ORDER BY GPSTime DESC, RegNo;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }

                Database db = DxUtil.GetCoreDatabase();

                cmd = db.GetSqlStringCommand(query);
                db.AddInParameter(cmd, "@MemberID", DbType.String, memberid);
                // groupid narrows the membership subquery; it is not compared with
                // VehicleHistory.GroupID directly.
                db.AddInParameter(cmd, "@GroupID", DbType.String, groupid);
                drHistory = db.ExecuteReader(cmd);
                while (drHistory.Read() == true)
                {
                    // Same History mapping as every other History list in this class.
                    History item = new History(System.Guid.NewGuid(), Convert.ToDateTime(drHistory["HistoryTime"]), Convert.ToDateTime(drHistory["GPSTime"]), Convert.ToString(drHistory["GroupID"]), Convert.ToInt64(drHistory["VehicleID"]), Convert.ToString(drHistory["RegNo"]), (float)Convert.ToDouble(drHistory["Latitude"]), Convert.ToString(drHistory["NS"]), (float)Convert.ToDouble(drHistory["Longitude"]), Convert.ToString(drHistory["EW"]), Convert.ToString(drHistory["Location"]), Convert.ToString(drHistory["Status"]), (float)Convert.ToDouble(drHistory["Speed"]), (float)Convert.ToDouble(drHistory["Direction"]), (float)Convert.ToDouble(drHistory["Odometer"]), (float)Convert.ToDouble(drHistory["Height"]), Convert.ToBoolean(drHistory["Geofence"]), Convert.ToBoolean(drHistory["ArmDoorOpened"]), Convert.ToBoolean(drHistory["ArmIgnitioned"]), Convert.ToBoolean(drHistory["Towing"]), Convert.ToBoolean(drHistory["LowBattery"]), Convert.ToBoolean(drHistory["PowerRemoved"]), Convert.ToBoolean(drHistory["Overspeed"]), Convert.ToBoolean(drHistory["Idle"]), Convert.ToBoolean(drHistory["SOS"]), Convert.ToBoolean(drHistory["Jammer"]), Convert.ToBoolean(drHistory["SimChanged"]), Convert.ToBoolean(drHistory["UnauthorizedSMS"]), Convert.ToBoolean(drHistory["DINP1"]), Convert.ToString(drHistory["DINP1Tag"]), Convert.ToBoolean(drHistory["DINP2"]), Convert.ToString(drHistory["DINP2Tag"]), Convert.ToBoolean(drHistory["DINP3"]), Convert.ToString(drHistory["DINP3Tag"]), Convert.ToBoolean(drHistory["DINP4"]), Convert.ToString(drHistory["DINP4Tag"]), Convert.ToBoolean(drHistory["DOUT1"]), Convert.ToString(drHistory["DOUT1Tag"]), Convert.ToBoolean(drHistory["DOUT2"]), Convert.ToString(drHistory["DOUT2Tag"]), Convert.ToBoolean(drHistory["DOUT3"]), Convert.ToString(drHistory["DOUT3Tag"]), Convert.ToBoolean(drHistory["DOUT4"]), Convert.ToString(drHistory["DOUT4Tag"]), Convert.ToString(drHistory["AINP1Tag"]), (float)Convert.ToDouble(drHistory["AINP1VAL"]), Convert.ToString(drHistory["AINP1Unit"]), Convert.ToString(drHistory["AINP2Tag"]), (float)Convert.ToDouble(drHistory["AINP2VAL"]), Convert.ToString(drHistory["AINP2Unit"]), Convert.ToString(drHistory["AINP3Tag"]), (float)Convert.ToDouble(drHistory["AINP3VAL"]), Convert.ToString(drHistory["AINP3Unit"]), Convert.ToString(drHistory["AINP4Tag"]), (float)Convert.ToDouble(drHistory["AINP4VAL"]), Convert.ToString(drHistory["AINP4Unit"]), Convert.ToString(drHistory["SettingsTag"]), Convert.ToString(drHistory["SRC"]), string.Empty);
                    items.Add(item);
                }
                // Vehicles of a linked group that are all idle produce an empty array.
                return items.ToArray();
            }
            catch (Exception ex) { throw ex; }
            finally { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } cmd = null; }
        }

        #endregion

        #region " Get InActive History By MemberID"

        /// <summary>
        /// "Inactive" here means SOS is clear, DINP1 is clear and Speed is zero.
        /// </summary>
        public History[] GetInActiveRecentLocationsByMemberID(string memberid)
        {
            // Wraps xGetInActiveRecentLocationsByMemberID with the same two-role check and polling
            // wait as the other History lists.
            try
            {
                // check permission
                bool hasPermission = false;

                if (DxUtil.EnableSecurity == true)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                    else if (System.Threading.Thread.CurrentPrincipal.IsInRole("nr-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                }
                else { hasPermission = true; }

                if (hasPermission == true)
                {
                    // The member ID alone is passed; the inactivity condition lives in the
                    // worker's SQL.
                    IAsyncResult iResult = xBeginGetInActiveRecentLocationsByMemberID(memberid, null);
                    // Sleeps in 5 ms steps until the inactive list is built.
                    while (iResult.IsCompleted == false) { System.Threading.Thread.Sleep(5); }
                    return xEndGetInActiveRecentLocationsByMemberID(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Starts xGetInActiveRecentLocationsByMemberID with its own dlg_GetInActiveRecentLocations
        /// delegate type.
        /// </summary>
        public IAsyncResult xBeginGetInActiveRecentLocationsByMemberID(string memberid, AsyncCallback cb)
        {
            try
            {
                dlg_GetInActiveRecentLocations dlg = new dlg_GetInActiveRecentLocations(xGetInActiveRecentLocationsByMemberID);
                return dlg.BeginInvoke(memberid, cb, dlg);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the inactive list or rethrows the worker's exception.
        /// </summary>
        public History[] xEndGetInActiveRecentLocationsByMemberID(IAsyncResult iResult)
        {
            try
            {
                dlg_GetInActiveRecentLocations dlg = (dlg_GetInActiveRecentLocations)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the member's vehicles whose stored row is inactive, newest GPSTime first then
        /// RegNo.
        /// </summary>
        public History[] xGetInActiveRecentLocationsByMemberID(string memberid)
        {
            IDataReader drHistory = null;
            DbCommand cmd = null;
            List<History> items = new List<History>();

            try
            {
                string query = string.Empty;

                // A row with DINP1 NULL, Speed 0 and SOS 0 matches neither this filter nor the
                // active one, because comparisons with NULL are never true, so such a vehicle is
                // missing from both lists while still present in the unfiltered list.
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The condition is the negation of the active filter. Example: DINP1=1,
                    // Speed=0, SOS=0 is active only, so no vehicle appears in both lists.
                    query = "SELECT VehicleID, HistoryTime, GPSTime, GroupID, RegNo, Latitude, NS, Longitude, EW, Location, Status, Speed, Direction, Odometer, Height, Geofence, ArmDoorOpened, ArmIgnitioned, Towing, OverSpeed, Idle, SOS, Jammer, LowBattery, PowerRemoved, SimChanged, UnauthorizedSMS, DINP1, DINP1Tag, DINP2, DINP2Tag, DINP3, DINP3Tag, DINP4, DINP4Tag, DOUT1, DOUT1Tag, DOUT2, DOUT2Tag, DOUT3, DOUT3Tag, DOUT4, DOUT4Tag, AINP1Tag, AINP1VAL, AINP1Unit, AINP2Tag, AINP2VAL, AINP2Unit, AINP3Tag, AINP3VAL, AINP3Unit, AINP4Tag, AINP4VAL, AINP4Unit, SettingsTag, SRC FROM VehicleHistory WHERE GroupID IN (SELECT GroupID FROM MemberGroups WHERE MemberID=@MemberID) AND (DINP1=0 AND Speed=0) AND SOS=0 ORDER BY GPSTime DESC, RegNo;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }

                Database db = DxUtil.GetCoreDatabase();

                cmd = db.GetSqlStringCommand(query);
                // Bound exactly as in the active and unfiltered member queries.
                db.AddInParameter(cmd, "@MemberID", DbType.String, memberid);
                drHistory = db.ExecuteReader(cmd);
                while (drHistory.Read() == true)
                {
                    // Same History mapping as the other lists.
                    History item = new History(System.Guid.NewGuid(), Convert.ToDateTime(drHistory["HistoryTime"]), Convert.ToDateTime(drHistory["GPSTime"]), Convert.ToString(drHistory["GroupID"]), Convert.ToInt64(drHistory["VehicleID"]), Convert.ToString(drHistory["RegNo"]), (float)Convert.ToDouble(drHistory["Latitude"]), Convert.ToString(drHistory["NS"]), (float)Convert.ToDouble(drHistory["Longitude"]), Convert.ToString(drHistory["EW"]), Convert.ToString(drHistory["Location"]), Convert.ToString(drHistory["Status"]), (float)Convert.ToDouble(drHistory["Speed"]), (float)Convert.ToDouble(drHistory["Direction"]), (float)Convert.ToDouble(drHistory["Odometer"]), (float)Convert.ToDouble(drHistory["Height"]), Convert.ToBoolean(drHistory["Geofence"]), Convert.ToBoolean(drHistory["ArmDoorOpened"]), Convert.ToBoolean(drHistory["ArmIgnitioned"]), Convert.ToBoolean(drHistory["Towing"]), Convert.ToBoolean(drHistory["LowBattery"]), Convert.ToBoolean(drHistory["PowerRemoved"]), Convert.ToBoolean(drHistory["Overspeed"]), Convert.ToBoolean(drHistory["Idle"]), Convert.ToBoolean(drHistory["SOS"]), Convert.ToBoolean(drHistory["Jammer"]), Convert.ToBoolean(drHistory["SimChanged"]), Convert.ToBoolean(drHistory["UnauthorizedSMS"]), Convert.ToBoolean(drHistory["DINP1"]), Convert.ToString(drHistory["DINP1Tag"]), Convert.ToBoolean(drHistory["DINP2"]), Convert.ToString(drHistory["DINP2Tag"]), Convert.ToBoolean(drHistory["DINP3"]), Convert.ToString(drHistory["DINP3Tag"]), Convert.ToBoolean(drHistory["DINP4"]), Convert.ToString(drHistory["DINP4Tag"]), Convert.ToBoolean(drHistory["DOUT1"]), Convert.ToString(drHistory["DOUT1Tag"]), Convert.ToBoolean(drHistory["DOUT2"]), Convert.ToString(drHistory["DOUT2Tag"]), Convert.ToBoolean(drHistory["DOUT3"]), Convert.ToString(drHistory["DOUT3Tag"]), Convert.ToBoolean(drHistory["DOUT4"]), Convert.ToString(drHistory["DOUT4Tag"]), Convert.ToString(drHistory["AINP1Tag"]), (float)Convert.ToDouble(drHistory["AINP1VAL"]), Convert.ToString(drHistory["AINP1Unit"]), Convert.ToString(drHistory["AINP2Tag"]), (float)Convert.ToDouble(drHistory["AINP2VAL"]), Convert.ToString(drHistory["AINP2Unit"]), Convert.ToString(drHistory["AINP3Tag"]), (float)Convert.ToDouble(drHistory["AINP3VAL"]), Convert.ToString(drHistory["AINP3Unit"]), Convert.ToString(drHistory["AINP4Tag"]), (float)Convert.ToDouble(drHistory["AINP4VAL"]), Convert.ToString(drHistory["AINP4Unit"]), Convert.ToString(drHistory["SettingsTag"]), Convert.ToString(drHistory["SRC"]), string.Empty);
                    items.Add(item);
                }
                // A member whose vehicles are all moving or flagged receives an empty array.
                return items.ToArray();
            }
            catch (Exception ex) { throw ex; }
            finally { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } cmd = null; }
        }

        #endregion

        #region " Get InActive History By Group "

        /// <summary>
        /// The inactive filter applied to one group, only when MemberGroups links it to memberid;
        /// otherwise an empty array. Same roles and wait as the rest.
        /// </summary>
        public History[] GetInActiveRecentLocationsByGroup(string memberid, string groupid)
        {
            try
            {
                // check permission
                bool hasPermission = false;

                if (DxUtil.EnableSecurity == true)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                    else if (System.Threading.Thread.CurrentPrincipal.IsInRole("nr-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                }
                else { hasPermission = true; }

                if (hasPermission == true)
                {
                    // Member then group, as the worker's signature requires.
                    IAsyncResult iResult = xBeginGetInActiveRecentLocationsByGroup(memberid, groupid, null);
                    // Waits for the group-level inactive query to finish.
                    while (iResult.IsCompleted == false) { System.Threading.Thread.Sleep(5); }
                    return xEndGetInActiveRecentLocationsByGroup(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Starts xGetInActiveRecentLocationsByGroup with a dlg_GetInActiveRecentLocationsByGroup.
        /// </summary>
        public IAsyncResult xBeginGetInActiveRecentLocationsByGroup(string memberid, string groupid, AsyncCallback cb)
        {
            try
            {
                dlg_GetInActiveRecentLocationsByGroup dlg = new dlg_GetInActiveRecentLocationsByGroup(xGetInActiveRecentLocationsByGroup);
                return dlg.BeginInvoke(memberid, groupid, cb, dlg);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the inactive group list or rethrows; only this group's begin method stores the
        /// matching delegate type.
        /// </summary>
        public History[] xEndGetInActiveRecentLocationsByGroup(IAsyncResult iResult)
        {
            try
            {
                dlg_GetInActiveRecentLocationsByGroup dlg = (dlg_GetInActiveRecentLocationsByGroup)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Combines the single-group membership subquery with the inactivity test.
        /// </summary>
        public History[] xGetInActiveRecentLocationsByGroup(string memberid, string groupid)
        {
            IDataReader drHistory = null;
            DbCommand cmd = null;
            List<History> items = new List<History>();

            try
            {
                string query = string.Empty;

                // As in the member-wide case, a row with any of DINP1, Speed or SOS NULL is
                // excluded by both this filter and the active one.
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Same inactive condition as the member-wide query: (DINP1=0 AND Speed=0) AND
                    // SOS=0.
                    query = "SELECT VehicleID, HistoryTime, GPSTime, GroupID, RegNo, Latitude, NS, Longitude, EW, Location, Status, Speed, Direction, Odometer, Height, Geofence, ArmDoorOpened, ArmIgnitioned, Towing, OverSpeed, Idle, SOS, Jammer, LowBattery, PowerRemoved, SimChanged, UnauthorizedSMS, DINP1, DINP1Tag, DINP2, DINP2Tag, DINP3, DINP3Tag, DINP4, DINP4Tag, DOUT1, DOUT1Tag, DOUT2, DOUT2Tag, DOUT3, DOUT3Tag, DOUT4, DOUT4Tag, AINP1Tag, AINP1VAL, AINP1Unit, AINP2Tag, AINP2VAL, AINP2Unit, AINP3Tag, AINP3VAL, AINP3Unit, AINP4Tag, AINP4VAL, AINP4Unit, SettingsTag, SRC FROM VehicleHistory WHERE GroupID IN (SELECT GroupID FROM MemberGroups WHERE MemberID=@MemberID AND GroupID=@GroupID) AND (DINP1=0 AND Speed=0) AND SOS=0 ORDER BY GPSTime DESC, RegNo;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }

                Database db = DxUtil.GetCoreDatabase();

                cmd = db.GetSqlStringCommand(query);
                db.AddInParameter(cmd, "@MemberID", DbType.String, memberid);
                // groupid only narrows the MemberGroups subquery.
                db.AddInParameter(cmd, "@GroupID", DbType.String, groupid);
                drHistory = db.ExecuteReader(cmd);
                while (drHistory.Read() == true)
                {
                    // Same History mapping as elsewhere.
                    History item = new History(System.Guid.NewGuid(), Convert.ToDateTime(drHistory["HistoryTime"]), Convert.ToDateTime(drHistory["GPSTime"]), Convert.ToString(drHistory["GroupID"]), Convert.ToInt64(drHistory["VehicleID"]), Convert.ToString(drHistory["RegNo"]), (float)Convert.ToDouble(drHistory["Latitude"]), Convert.ToString(drHistory["NS"]), (float)Convert.ToDouble(drHistory["Longitude"]), Convert.ToString(drHistory["EW"]), Convert.ToString(drHistory["Location"]), Convert.ToString(drHistory["Status"]), (float)Convert.ToDouble(drHistory["Speed"]), (float)Convert.ToDouble(drHistory["Direction"]), (float)Convert.ToDouble(drHistory["Odometer"]), (float)Convert.ToDouble(drHistory["Height"]), Convert.ToBoolean(drHistory["Geofence"]), Convert.ToBoolean(drHistory["ArmDoorOpened"]), Convert.ToBoolean(drHistory["ArmIgnitioned"]), Convert.ToBoolean(drHistory["Towing"]), Convert.ToBoolean(drHistory["LowBattery"]), Convert.ToBoolean(drHistory["PowerRemoved"]), Convert.ToBoolean(drHistory["Overspeed"]), Convert.ToBoolean(drHistory["Idle"]), Convert.ToBoolean(drHistory["SOS"]), Convert.ToBoolean(drHistory["Jammer"]), Convert.ToBoolean(drHistory["SimChanged"]), Convert.ToBoolean(drHistory["UnauthorizedSMS"]), Convert.ToBoolean(drHistory["DINP1"]), Convert.ToString(drHistory["DINP1Tag"]), Convert.ToBoolean(drHistory["DINP2"]), Convert.ToString(drHistory["DINP2Tag"]), Convert.ToBoolean(drHistory["DINP3"]), Convert.ToString(drHistory["DINP3Tag"]), Convert.ToBoolean(drHistory["DINP4"]), Convert.ToString(drHistory["DINP4Tag"]), Convert.ToBoolean(drHistory["DOUT1"]), Convert.ToString(drHistory["DOUT1Tag"]), Convert.ToBoolean(drHistory["DOUT2"]), Convert.ToString(drHistory["DOUT2Tag"]), Convert.ToBoolean(drHistory["DOUT3"]), Convert.ToString(drHistory["DOUT3Tag"]), Convert.ToBoolean(drHistory["DOUT4"]), Convert.ToString(drHistory["DOUT4Tag"]), Convert.ToString(drHistory["AINP1Tag"]), (float)Convert.ToDouble(drHistory["AINP1VAL"]), Convert.ToString(drHistory["AINP1Unit"]), Convert.ToString(drHistory["AINP2Tag"]), (float)Convert.ToDouble(drHistory["AINP2VAL"]), Convert.ToString(drHistory["AINP2Unit"]), Convert.ToString(drHistory["AINP3Tag"]), (float)Convert.ToDouble(drHistory["AINP3VAL"]), Convert.ToString(drHistory["AINP3Unit"]), Convert.ToString(drHistory["AINP4Tag"]), (float)Convert.ToDouble(drHistory["AINP4VAL"]), Convert.ToString(drHistory["AINP4Unit"]), Convert.ToString(drHistory["SettingsTag"]), Convert.ToString(drHistory["SRC"]), string.Empty);
                    items.Add(item);
                }
                // A linked group with no idle vehicles yields an empty array.
                return items.ToArray();
            }
            catch (Exception ex) { throw ex; }
            finally { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } cmd = null; }
        }

        #endregion

        #region " Get NR History By MemberID "

        /// <summary>
        /// Returns the member's vehicles whose Vehicles.LocationStatus starts with "NR", newest
        /// GPSTime first. Same two-role check and polling wait as the other History lists.
        /// </summary>
        public History[] GetNRLocationsByMemberID(string memberid)
        {
            try
            {
                // check permission
                bool hasPermission = false;

                if (DxUtil.EnableSecurity == true)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                    else if (System.Threading.Thread.CurrentPrincipal.IsInRole("nr-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                }
                else { hasPermission = true; }

                if (hasPermission == true)
                {
                    // Starts the NR worker, whose begin method reuses the dlg_GetRecentLocations
                    // delegate type.
                    IAsyncResult iResult = xBeginGetNRLocationsByMemberID(memberid, null);
                    // Holds the calling thread until the NR query completes.
                    while (iResult.IsCompleted == false) { System.Threading.Thread.Sleep(5); }
                    return xEndGetNRLocationsByMemberID(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Because the delegate type is shared, the result can also be finished by
        /// xEndGetRecentLocationsByMemberID; only the worker bound here decides what the array
        /// contains.
        /// </summary>
        public IAsyncResult xBeginGetNRLocationsByMemberID(string memberid, AsyncCallback cb)
        {
            try
            {
                // use the same delegate...
                dlg_GetRecentLocations dlg = new dlg_GetRecentLocations(xGetNRLocationsByMemberID);
                // dlg wraps xGetNRLocationsByMemberID and is stored as state for the End call.
                return dlg.BeginInvoke(memberid, cb, dlg);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the NR list or rethrows; it would accept any result whose state is a
        /// dlg_GetRecentLocations, returning that worker's array.
        /// </summary>
        public History[] xEndGetNRLocationsByMemberID(IAsyncResult iResult)
        {
            try
            {
                // use the same delegate...
                dlg_GetRecentLocations dlg = (dlg_GetRecentLocations)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Joins each history row to its Vehicles row to read the current LocationStatus, which
        /// VehicleHistory does not hold.
        /// </summary>
        public History[] xGetNRLocationsByMemberID(string memberid)
        {
            IDataReader drHistory = null;
            DbCommand cmd = null;
            List<History> items = new List<History>();

            try
            {
                string query = string.Empty;

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The WHERE on Vehicles.LocationStatus drops history rows with no Vehicles
                    // match, since LIKE on NULL is not true, so the outer join keeps only matched
                    // rows. VehicleID, GroupID and RegNo exist in both tables and are qualified so
                    // the reader gets the history values. LIKE 'NR%' matches "NR" itself and any
                    // longer value starting with it. Group scope uses VehicleHistory.GroupID, as
                    // the other History lists do.
                    query = "SELECT VehicleHistory.VehicleID, HistoryTime, GPSTime, VehicleHistory.GroupID, VehicleHistory.RegNo, Latitude, NS, Longitude, EW, Location, Status, Speed, Direction, Odometer, Height, Geofence, ArmDoorOpened, ArmIgnitioned, Towing, OverSpeed, Idle, SOS, Jammer, LowBattery, PowerRemoved, SimChanged, UnauthorizedSMS, DINP1, DINP1Tag, DINP2, DINP2Tag, DINP3, DINP3Tag, DINP4, DINP4Tag, DOUT1, DOUT1Tag, DOUT2, DOUT2Tag, DOUT3, DOUT3Tag, DOUT4, DOUT4Tag, AINP1Tag, AINP1VAL, AINP1Unit, AINP2Tag, AINP2VAL, AINP2Unit, AINP3Tag, AINP3VAL, AINP3Unit, AINP4Tag, AINP4VAL, AINP4Unit, SettingsTag, SRC FROM VehicleHistory LEFT OUTER JOIN Vehicles ON (VehicleHistory.VehicleID = Vehicles.VehicleID) WHERE Vehicles.LocationStatus LIKE 'NR%' AND VehicleHistory.GroupID IN (SELECT GroupID FROM MemberGroups WHERE MemberID=@MemberID) ORDER BY GPSTime DESC, RegNo;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }

                Database db = DxUtil.GetCoreDatabase();

                cmd = db.GetSqlStringCommand(query);
                // Member ID is the sole parameter; the NR prefix is a literal.
                db.AddInParameter(cmd, "@MemberID", DbType.String, memberid);
                drHistory = db.ExecuteReader(cmd);
                while (drHistory.Read() == true)
                {
                    // Mapping reads by output column name, so the qualified SELECT entries still
                    // arrive under plain names such as "GroupID".
                    History item = new History(System.Guid.NewGuid(), Convert.ToDateTime(drHistory["HistoryTime"]), Convert.ToDateTime(drHistory["GPSTime"]), Convert.ToString(drHistory["GroupID"]), Convert.ToInt64(drHistory["VehicleID"]), Convert.ToString(drHistory["RegNo"]), (float)Convert.ToDouble(drHistory["Latitude"]), Convert.ToString(drHistory["NS"]), (float)Convert.ToDouble(drHistory["Longitude"]), Convert.ToString(drHistory["EW"]), Convert.ToString(drHistory["Location"]), Convert.ToString(drHistory["Status"]), (float)Convert.ToDouble(drHistory["Speed"]), (float)Convert.ToDouble(drHistory["Direction"]), (float)Convert.ToDouble(drHistory["Odometer"]), (float)Convert.ToDouble(drHistory["Height"]), Convert.ToBoolean(drHistory["Geofence"]), Convert.ToBoolean(drHistory["ArmDoorOpened"]), Convert.ToBoolean(drHistory["ArmIgnitioned"]), Convert.ToBoolean(drHistory["Towing"]), Convert.ToBoolean(drHistory["LowBattery"]), Convert.ToBoolean(drHistory["PowerRemoved"]), Convert.ToBoolean(drHistory["Overspeed"]), Convert.ToBoolean(drHistory["Idle"]), Convert.ToBoolean(drHistory["SOS"]), Convert.ToBoolean(drHistory["Jammer"]), Convert.ToBoolean(drHistory["SimChanged"]), Convert.ToBoolean(drHistory["UnauthorizedSMS"]), Convert.ToBoolean(drHistory["DINP1"]), Convert.ToString(drHistory["DINP1Tag"]), Convert.ToBoolean(drHistory["DINP2"]), Convert.ToString(drHistory["DINP2Tag"]), Convert.ToBoolean(drHistory["DINP3"]), Convert.ToString(drHistory["DINP3Tag"]), Convert.ToBoolean(drHistory["DINP4"]), Convert.ToString(drHistory["DINP4Tag"]), Convert.ToBoolean(drHistory["DOUT1"]), Convert.ToString(drHistory["DOUT1Tag"]), Convert.ToBoolean(drHistory["DOUT2"]), Convert.ToString(drHistory["DOUT2Tag"]), Convert.ToBoolean(drHistory["DOUT3"]), Convert.ToString(drHistory["DOUT3Tag"]), Convert.ToBoolean(drHistory["DOUT4"]), Convert.ToString(drHistory["DOUT4Tag"]), Convert.ToString(drHistory["AINP1Tag"]), (float)Convert.ToDouble(drHistory["AINP1VAL"]), Convert.ToString(drHistory["AINP1Unit"]), Convert.ToString(drHistory["AINP2Tag"]), (float)Convert.ToDouble(drHistory["AINP2VAL"]), Convert.ToString(drHistory["AINP2Unit"]), Convert.ToString(drHistory["AINP3Tag"]), (float)Convert.ToDouble(drHistory["AINP3VAL"]), Convert.ToString(drHistory["AINP3Unit"]), Convert.ToString(drHistory["AINP4Tag"]), (float)Convert.ToDouble(drHistory["AINP4VAL"]), Convert.ToString(drHistory["AINP4Unit"]), Convert.ToString(drHistory["SettingsTag"]), Convert.ToString(drHistory["SRC"]), string.Empty);
                    items.Add(item);
                }
                // Vehicles with no NR status, or with no Vehicles row, do not appear; the array
                // may be empty.
                return items.ToArray();
            }
            catch (Exception ex) { throw ex; }
            finally { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } cmd = null; }
        }

        #endregion

        #region " Get Ongoing Event History By MemberID"

        /// <summary>
        /// Returns the member's vehicles that belong to any event whose status is "ongoing". Unlike
        /// the vehicle lists it requires the "track-events" role alone when security is on;
        /// "track-vehicles" does not grant it.
        /// </summary>
        public History[] GetOnGoingEventLocationsByMemberID(string memberid)
        {
            try
            {
                // check permission
                bool hasPermission = false;

                if (DxUtil.EnableSecurity == true)
                {
                    // The only role accepted here; a principal with just vehicle-tracking roles is
                    // denied.
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-events") == true)
                    {
                        hasPermission = true;
                    }
                }
                else { hasPermission = true; }

                if (hasPermission == true)
                {
                    // Starts the ongoing-event worker through the shared dlg_GetRecentLocations
                    // delegate type.
                    IAsyncResult iResult = xBeginGetOnGoingEventLocationsByMemberID(memberid, null);
                    // Waits for the three-table query to finish.
                    while (iResult.IsCompleted == false) { System.Threading.Thread.Sleep(5); }
                    return xEndGetOnGoingEventLocationsByMemberID(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Reuses dlg_GetRecentLocations, so this result is interchangeable at the End cast with
        /// the member, NR and web results.
        /// </summary>
        public IAsyncResult xBeginGetOnGoingEventLocationsByMemberID(string memberid, AsyncCallback cb)
        {
            try
            {
                // use the same delegate...
                dlg_GetRecentLocations dlg = new dlg_GetRecentLocations(xGetOnGoingEventLocationsByMemberID);
                // dlg wraps xGetOnGoingEventLocationsByMemberID and rides along as state.
                return dlg.BeginInvoke(memberid, cb, dlg);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the ongoing-event list or rethrows the worker's exception.
        /// </summary>
        public History[] xEndGetOnGoingEventLocationsByMemberID(IAsyncResult iResult)
        {
            try
            {
                // use the same delegate...
                dlg_GetRecentLocations dlg = (dlg_GetRecentLocations)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Reads history rows linked through EventUnits to an Events row with Status "ongoing",
        /// scoped to the member's groups.
        /// </summary>
        public History[] xGetOnGoingEventLocationsByMemberID(string memberid)
        {
            IDataReader drHistory = null;
            DbCommand cmd = null;
            List<History> items = new List<History>();

            try
            {
                string query = string.Empty;

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The WHERE on Events.Status drops rows with no event link, since NULL never
                    // equals "ongoing". A vehicle in two ongoing events joins twice and yields two
                    // identical History entries apart from their Guids. Status, Location,
                    // Latitude, Longitude and the shared keys are qualified with VehicleHistory so
                    // the reader receives the vehicle's values under those names.
                    query = "SELECT VehicleHistory.VehicleID, HistoryTime, GPSTime, VehicleHistory.GroupID, VehicleHistory.RegNo, VehicleHistory.Latitude, NS, VehicleHistory.Longitude, EW, VehicleHistory.Location, VehicleHistory.Status, Speed, Direction, Odometer, Height, Geofence, ArmDoorOpened, ArmIgnitioned, Towing, OverSpeed, Idle, SOS, Jammer, LowBattery, PowerRemoved, SimChanged, UnauthorizedSMS, DINP1, DINP1Tag, DINP2, DINP2Tag, DINP3, DINP3Tag, DINP4, DINP4Tag, DOUT1, DOUT1Tag, DOUT2, DOUT2Tag, DOUT3, DOUT3Tag, DOUT4, DOUT4Tag, AINP1Tag, AINP1VAL, AINP1Unit, AINP2Tag, AINP2VAL, AINP2Unit, AINP3Tag, AINP3VAL, AINP3Unit, AINP4Tag, AINP4VAL, AINP4Unit, SettingsTag, SRC FROM VehicleHistory LEFT OUTER JOIN EventUnits ON (VehicleHistory.VehicleID = EventUnits.VehicleID) LEFT OUTER JOIN Events ON (EventUnits.EventUID = Events.UID) WHERE Events.Status = 'ongoing' AND VehicleHistory.GroupID IN (SELECT GroupID FROM MemberGroups WHERE MemberID=@MemberID) ORDER BY GPSTime DESC, RegNo;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }

                Database db = DxUtil.GetCoreDatabase();

                cmd = db.GetSqlStringCommand(query);
                // Member ID only; "ongoing" is a literal compared with Events.Status.
                db.AddInParameter(cmd, "@MemberID", DbType.String, memberid);
                drHistory = db.ExecuteReader(cmd);
                while (drHistory.Read() == true)
                {
                    // Same History mapping; "Status" here is VehicleHistory.Status, chosen by the
                    // qualified SELECT entry.
                    History item = new History(System.Guid.NewGuid(), Convert.ToDateTime(drHistory["HistoryTime"]), Convert.ToDateTime(drHistory["GPSTime"]), Convert.ToString(drHistory["GroupID"]), Convert.ToInt64(drHistory["VehicleID"]), Convert.ToString(drHistory["RegNo"]), (float)Convert.ToDouble(drHistory["Latitude"]), Convert.ToString(drHistory["NS"]), (float)Convert.ToDouble(drHistory["Longitude"]), Convert.ToString(drHistory["EW"]), Convert.ToString(drHistory["Location"]), Convert.ToString(drHistory["Status"]), (float)Convert.ToDouble(drHistory["Speed"]), (float)Convert.ToDouble(drHistory["Direction"]), (float)Convert.ToDouble(drHistory["Odometer"]), (float)Convert.ToDouble(drHistory["Height"]), Convert.ToBoolean(drHistory["Geofence"]), Convert.ToBoolean(drHistory["ArmDoorOpened"]), Convert.ToBoolean(drHistory["ArmIgnitioned"]), Convert.ToBoolean(drHistory["Towing"]), Convert.ToBoolean(drHistory["LowBattery"]), Convert.ToBoolean(drHistory["PowerRemoved"]), Convert.ToBoolean(drHistory["Overspeed"]), Convert.ToBoolean(drHistory["Idle"]), Convert.ToBoolean(drHistory["SOS"]), Convert.ToBoolean(drHistory["Jammer"]), Convert.ToBoolean(drHistory["SimChanged"]), Convert.ToBoolean(drHistory["UnauthorizedSMS"]), Convert.ToBoolean(drHistory["DINP1"]), Convert.ToString(drHistory["DINP1Tag"]), Convert.ToBoolean(drHistory["DINP2"]), Convert.ToString(drHistory["DINP2Tag"]), Convert.ToBoolean(drHistory["DINP3"]), Convert.ToString(drHistory["DINP3Tag"]), Convert.ToBoolean(drHistory["DINP4"]), Convert.ToString(drHistory["DINP4Tag"]), Convert.ToBoolean(drHistory["DOUT1"]), Convert.ToString(drHistory["DOUT1Tag"]), Convert.ToBoolean(drHistory["DOUT2"]), Convert.ToString(drHistory["DOUT2Tag"]), Convert.ToBoolean(drHistory["DOUT3"]), Convert.ToString(drHistory["DOUT3Tag"]), Convert.ToBoolean(drHistory["DOUT4"]), Convert.ToString(drHistory["DOUT4Tag"]), Convert.ToString(drHistory["AINP1Tag"]), (float)Convert.ToDouble(drHistory["AINP1VAL"]), Convert.ToString(drHistory["AINP1Unit"]), Convert.ToString(drHistory["AINP2Tag"]), (float)Convert.ToDouble(drHistory["AINP2VAL"]), Convert.ToString(drHistory["AINP2Unit"]), Convert.ToString(drHistory["AINP3Tag"]), (float)Convert.ToDouble(drHistory["AINP3VAL"]), Convert.ToString(drHistory["AINP3Unit"]), Convert.ToString(drHistory["AINP4Tag"]), (float)Convert.ToDouble(drHistory["AINP4VAL"]), Convert.ToString(drHistory["AINP4Unit"]), Convert.ToString(drHistory["SettingsTag"]), Convert.ToString(drHistory["SRC"]), string.Empty);
                    items.Add(item);
                }
                // Members with no vehicles in ongoing events get an empty array.
                return items.ToArray();
            }
            catch (Exception ex) { throw ex; }
            finally { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } cmd = null; }
        }

        #endregion

        #region " Get Event History By MemberID"

        /// <summary>
        /// Returns the member's vehicles linked to one event through EventUnits, regardless of the
        /// event's status. Requires "track-events" when security is on, like the ongoing list.
        /// </summary>
        public History[] GetEventLocationsByMemberID(Guid eventUID, string memberid)
        {
            try
            {
                // check permission
                bool hasPermission = false;

                if (DxUtil.EnableSecurity == true)
                {
                    // Same single-role gate as GetOnGoingEventLocationsByMemberID.
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-events") == true)
                    {
                        hasPermission = true;
                    }
                }
                else { hasPermission = true; }

                if (hasPermission == true)
                {
                    // Event UID and member ID are both passed to the worker unchanged.
                    IAsyncResult iResult = xBeginGetEventLocationsByMemberID(eventUID, memberid, null);
                    // Polls until the event query has finished.
                    while (iResult.IsCompleted == false) { System.Threading.Thread.Sleep(5); }
                    return xEndGetEventLocationsByMemberID(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Starts xGetEventLocationsByMemberID with a dlg_GetRecentLocationsByEvent, which takes a
        /// Guid and a string.
        /// </summary>
        public IAsyncResult xBeginGetEventLocationsByMemberID(Guid eventUID, string memberid, AsyncCallback cb)
        {
            try
            {
                dlg_GetRecentLocationsByEvent dlg = new dlg_GetRecentLocationsByEvent(xGetEventLocationsByMemberID);
                // Argument order is event UID, then member ID, then callback and state.
                return dlg.BeginInvoke(eventUID, memberid, cb, dlg);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the event's vehicle list or rethrows; only results from
        /// xBeginGetEventLocationsByMemberID pass the cast.
        /// </summary>
        public History[] xEndGetEventLocationsByMemberID(IAsyncResult iResult)
        {
            try
            {
                dlg_GetRecentLocationsByEvent dlg = (dlg_GetRecentLocationsByEvent)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Reads history rows joined to EventUnits for one EventUID, scoped to the member's groups.
        /// </summary>
        public History[] xGetEventLocationsByMemberID(Guid eventUID, string memberid)
        {
            IDataReader drHistory = null;
            DbCommand cmd = null;
            List<History> items = new List<History>();

            try
            {
                string query = string.Empty;

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Only EventUnits is joined, so Status and Location need no qualification
                    // here. The equality on EventUnits.EventUID drops unlinked rows; a vehicle
                    // listed twice for the same event in EventUnits would appear twice in the
                    // result.
                    query = "SELECT VehicleHistory.VehicleID, HistoryTime, GPSTime, VehicleHistory.GroupID, VehicleHistory.RegNo, Latitude, NS, Longitude, EW, Location, Status, Speed, Direction, Odometer, Height, Geofence, ArmDoorOpened, ArmIgnitioned, Towing, OverSpeed, Idle, SOS, Jammer, LowBattery, PowerRemoved, SimChanged, UnauthorizedSMS, DINP1, DINP1Tag, DINP2, DINP2Tag, DINP3, DINP3Tag, DINP4, DINP4Tag, DOUT1, DOUT1Tag, DOUT2, DOUT2Tag, DOUT3, DOUT3Tag, DOUT4, DOUT4Tag, AINP1Tag, AINP1VAL, AINP1Unit, AINP2Tag, AINP2VAL, AINP2Unit, AINP3Tag, AINP3VAL, AINP3Unit, AINP4Tag, AINP4VAL, AINP4Unit, SettingsTag, SRC FROM VehicleHistory LEFT OUTER JOIN EventUnits ON (VehicleHistory.VehicleID = EventUnits.VehicleID) WHERE EventUnits.EventUID = @EventUID AND VehicleHistory.GroupID IN (SELECT GroupID FROM MemberGroups WHERE MemberID=@MemberID) ORDER BY GPSTime DESC, RegNo;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }

                Database db = DxUtil.GetCoreDatabase();

                cmd = db.GetSqlStringCommand(query);
                // The event key is bound as DbType.Guid, matching the Guid parameter.
                db.AddInParameter(cmd, "@EventUID", DbType.Guid, eventUID);
                // The member ID limits results to the member's groups even when the event includes
                // other groups' vehicles.
                db.AddInParameter(cmd, "@MemberID", DbType.String, memberid);
                drHistory = db.ExecuteReader(cmd);
                while (drHistory.Read() == true)
                {
                    // Same History mapping as the other lists.
                    History item = new History(System.Guid.NewGuid(), Convert.ToDateTime(drHistory["HistoryTime"]), Convert.ToDateTime(drHistory["GPSTime"]), Convert.ToString(drHistory["GroupID"]), Convert.ToInt64(drHistory["VehicleID"]), Convert.ToString(drHistory["RegNo"]), (float)Convert.ToDouble(drHistory["Latitude"]), Convert.ToString(drHistory["NS"]), (float)Convert.ToDouble(drHistory["Longitude"]), Convert.ToString(drHistory["EW"]), Convert.ToString(drHistory["Location"]), Convert.ToString(drHistory["Status"]), (float)Convert.ToDouble(drHistory["Speed"]), (float)Convert.ToDouble(drHistory["Direction"]), (float)Convert.ToDouble(drHistory["Odometer"]), (float)Convert.ToDouble(drHistory["Height"]), Convert.ToBoolean(drHistory["Geofence"]), Convert.ToBoolean(drHistory["ArmDoorOpened"]), Convert.ToBoolean(drHistory["ArmIgnitioned"]), Convert.ToBoolean(drHistory["Towing"]), Convert.ToBoolean(drHistory["LowBattery"]), Convert.ToBoolean(drHistory["PowerRemoved"]), Convert.ToBoolean(drHistory["Overspeed"]), Convert.ToBoolean(drHistory["Idle"]), Convert.ToBoolean(drHistory["SOS"]), Convert.ToBoolean(drHistory["Jammer"]), Convert.ToBoolean(drHistory["SimChanged"]), Convert.ToBoolean(drHistory["UnauthorizedSMS"]), Convert.ToBoolean(drHistory["DINP1"]), Convert.ToString(drHistory["DINP1Tag"]), Convert.ToBoolean(drHistory["DINP2"]), Convert.ToString(drHistory["DINP2Tag"]), Convert.ToBoolean(drHistory["DINP3"]), Convert.ToString(drHistory["DINP3Tag"]), Convert.ToBoolean(drHistory["DINP4"]), Convert.ToString(drHistory["DINP4Tag"]), Convert.ToBoolean(drHistory["DOUT1"]), Convert.ToString(drHistory["DOUT1Tag"]), Convert.ToBoolean(drHistory["DOUT2"]), Convert.ToString(drHistory["DOUT2Tag"]), Convert.ToBoolean(drHistory["DOUT3"]), Convert.ToString(drHistory["DOUT3Tag"]), Convert.ToBoolean(drHistory["DOUT4"]), Convert.ToString(drHistory["DOUT4Tag"]), Convert.ToString(drHistory["AINP1Tag"]), (float)Convert.ToDouble(drHistory["AINP1VAL"]), Convert.ToString(drHistory["AINP1Unit"]), Convert.ToString(drHistory["AINP2Tag"]), (float)Convert.ToDouble(drHistory["AINP2VAL"]), Convert.ToString(drHistory["AINP2Unit"]), Convert.ToString(drHistory["AINP3Tag"]), (float)Convert.ToDouble(drHistory["AINP3VAL"]), Convert.ToString(drHistory["AINP3Unit"]), Convert.ToString(drHistory["AINP4Tag"]), (float)Convert.ToDouble(drHistory["AINP4VAL"]), Convert.ToString(drHistory["AINP4Unit"]), Convert.ToString(drHistory["SettingsTag"]), Convert.ToString(drHistory["SRC"]), string.Empty);
                    items.Add(item);
                }
                // An unknown event UID, or one with none of the member's vehicles, gives an empty
                // array.
                return items.ToArray();
            }
            catch (Exception ex) { throw ex; }
            finally { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } cmd = null; }
        }

        #endregion

        #region " By Web "

        #region " Get History By Web"

        public History[] GetRecentLocationsByBusinessWebID(string memberid)
        {
            try
            {
                // check permission
                bool hasPermission = false;

                if (DxUtil.EnableSecurity == true)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                    else if (System.Threading.Thread.CurrentPrincipal.IsInRole("nr-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                }
                else { hasPermission = true; }

                if (hasPermission == true)
                {
                    // The ID is forwarded unchanged to the web-group worker.
                    IAsyncResult iResult = xBeginGetRecentLocationsByBusinessWebID(memberid, null);
                    // Waits for the WebGroups query to complete.
                    while (iResult.IsCompleted == false) { System.Threading.Thread.Sleep(5); }
                    return xEndGetRecentLocationsByBusinessWebID(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Another user of the shared dlg_GetRecentLocations delegate type.
        /// </summary>
        public IAsyncResult xBeginGetRecentLocationsByBusinessWebID(string memberid, AsyncCallback cb)
        {
            try
            {
                dlg_GetRecentLocations dlg = new dlg_GetRecentLocations(xGetRecentLocationsByBusinessWebID);
                // dlg wraps xGetRecentLocationsByBusinessWebID and is stored as state.
                return dlg.BeginInvoke(memberid, cb, dlg);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the web-group list or rethrows; the shared delegate type means results of the
        /// other single-ID begin methods also pass its cast.
        /// </summary>
        public History[] xEndGetRecentLocationsByBusinessWebID(IAsyncResult iResult)
        {
            try
            {
                dlg_GetRecentLocations dlg = (dlg_GetRecentLocations)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Scopes history by group through WebGroups rather than MemberGroups; otherwise the same
        /// query shape and mapping as the member list.
        /// </summary>
        public History[] xGetRecentLocationsByBusinessWebID(string memberid)
        {
            IDataReader drHistory = null;
            DbCommand cmd = null;
            List<History> items = new List<History>();

            try
            {
                string query = string.Empty;

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Matches by VehicleHistory.GroupID against the web's groups, so a vehicle
                    // appears whenever its recorded group is linked to the web.
                    query = "SELECT VehicleID, HistoryTime, GPSTime, GroupID, RegNo, Latitude, NS, Longitude, EW, Location, Status, Speed, Direction, Odometer, Height, Geofence, ArmDoorOpened, ArmIgnitioned, Towing, OverSpeed, Idle, SOS, Jammer, LowBattery, PowerRemoved, SimChanged, UnauthorizedSMS, DINP1, DINP1Tag, DINP2, DINP2Tag, DINP3, DINP3Tag, DINP4, DINP4Tag, DOUT1, DOUT1Tag, DOUT2, DOUT2Tag, DOUT3, DOUT3Tag, DOUT4, DOUT4Tag, AINP1Tag, AINP1VAL, AINP1Unit, AINP2Tag, AINP2VAL, AINP2Unit, AINP3Tag, AINP3VAL, AINP3Unit, AINP4Tag, AINP4VAL, AINP4Unit, SettingsTag, SRC FROM VehicleHistory WHERE GroupID IN (SELECT GroupID FROM WebGroups WHERE WebID=@WebID) ORDER BY GPSTime DESC, RegNo";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }

                Database db = DxUtil.GetCoreDatabase();

                cmd = db.GetSqlStringCommand(query);
                // memberid supplies the @WebID value.
                db.AddInParameter(cmd, "@WebID", DbType.String, memberid);
                drHistory = db.ExecuteReader(cmd);
                while (drHistory.Read() == true)
                {
                    // Same History mapping as the member-scoped lists.
                    History item = new History(System.Guid.NewGuid(), Convert.ToDateTime(drHistory["HistoryTime"]), Convert.ToDateTime(drHistory["GPSTime"]), Convert.ToString(drHistory["GroupID"]), Convert.ToInt64(drHistory["VehicleID"]), Convert.ToString(drHistory["RegNo"]), (float)Convert.ToDouble(drHistory["Latitude"]), Convert.ToString(drHistory["NS"]), (float)Convert.ToDouble(drHistory["Longitude"]), Convert.ToString(drHistory["EW"]), Convert.ToString(drHistory["Location"]), Convert.ToString(drHistory["Status"]), (float)Convert.ToDouble(drHistory["Speed"]), (float)Convert.ToDouble(drHistory["Direction"]), (float)Convert.ToDouble(drHistory["Odometer"]), (float)Convert.ToDouble(drHistory["Height"]), Convert.ToBoolean(drHistory["Geofence"]), Convert.ToBoolean(drHistory["ArmDoorOpened"]), Convert.ToBoolean(drHistory["ArmIgnitioned"]), Convert.ToBoolean(drHistory["Towing"]), Convert.ToBoolean(drHistory["LowBattery"]), Convert.ToBoolean(drHistory["PowerRemoved"]), Convert.ToBoolean(drHistory["Overspeed"]), Convert.ToBoolean(drHistory["Idle"]), Convert.ToBoolean(drHistory["SOS"]), Convert.ToBoolean(drHistory["Jammer"]), Convert.ToBoolean(drHistory["SimChanged"]), Convert.ToBoolean(drHistory["UnauthorizedSMS"]), Convert.ToBoolean(drHistory["DINP1"]), Convert.ToString(drHistory["DINP1Tag"]), Convert.ToBoolean(drHistory["DINP2"]), Convert.ToString(drHistory["DINP2Tag"]), Convert.ToBoolean(drHistory["DINP3"]), Convert.ToString(drHistory["DINP3Tag"]), Convert.ToBoolean(drHistory["DINP4"]), Convert.ToString(drHistory["DINP4Tag"]), Convert.ToBoolean(drHistory["DOUT1"]), Convert.ToString(drHistory["DOUT1Tag"]), Convert.ToBoolean(drHistory["DOUT2"]), Convert.ToString(drHistory["DOUT2Tag"]), Convert.ToBoolean(drHistory["DOUT3"]), Convert.ToString(drHistory["DOUT3Tag"]), Convert.ToBoolean(drHistory["DOUT4"]), Convert.ToString(drHistory["DOUT4Tag"]), Convert.ToString(drHistory["AINP1Tag"]), (float)Convert.ToDouble(drHistory["AINP1VAL"]), Convert.ToString(drHistory["AINP1Unit"]), Convert.ToString(drHistory["AINP2Tag"]), (float)Convert.ToDouble(drHistory["AINP2VAL"]), Convert.ToString(drHistory["AINP2Unit"]), Convert.ToString(drHistory["AINP3Tag"]), (float)Convert.ToDouble(drHistory["AINP3VAL"]), Convert.ToString(drHistory["AINP3Unit"]), Convert.ToString(drHistory["AINP4Tag"]), (float)Convert.ToDouble(drHistory["AINP4VAL"]), Convert.ToString(drHistory["AINP4Unit"]), Convert.ToString(drHistory["SettingsTag"]), Convert.ToString(drHistory["SRC"]), string.Empty);
                    items.Add(item);
                }
                // A web ID with no linked groups gives an empty array.
                return items.ToArray();
            }
            catch (Exception ex) { throw ex; }
            finally { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } cmd = null; }
        }

        #endregion

        #region " Get History By Webs"

        /// <summary>
        /// Returns history for vehicles listed individually in WebVehicles for the given web ID,
        /// newest GPSTime first; memberid again carries the web ID. Same two-role check and wait.
        /// </summary>
        public History[] GetRecentLocationsByWebID(string memberid)
        {
            try
            {
                // check permission
                bool hasPermission = false;

                if (DxUtil.EnableSecurity == true)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                    else if (System.Threading.Thread.CurrentPrincipal.IsInRole("nr-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                }
                else { hasPermission = true; }

                if (hasPermission == true)
                {
                    // The ID is passed unchanged to the per-vehicle worker.
                    IAsyncResult iResult = xBeginGetRecentLocationsByWebID(memberid, null);
                    // Waits for the WebVehicles query to finish.
                    while (iResult.IsCompleted == false) { System.Threading.Thread.Sleep(5); }
                    return xEndGetRecentLocationsByWebID(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Uses the shared dlg_GetRecentLocations delegate type like the other single-ID begin
        /// methods.
        /// </summary>
        public IAsyncResult xBeginGetRecentLocationsByWebID(string memberid, AsyncCallback cb)
        {
            try
            {
                dlg_GetRecentLocations dlg = new dlg_GetRecentLocations(xGetRecentLocationsByWebID);
                return dlg.BeginInvoke(memberid, cb, dlg);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the per-vehicle web list or rethrows the worker's exception.
        /// </summary>
        public History[] xEndGetRecentLocationsByWebID(IAsyncResult iResult)
        {
            try
            {
                dlg_GetRecentLocations dlg = (dlg_GetRecentLocations)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Scopes by vehicle instead of by group, so a vehicle's group changes do not affect
        /// whether it is listed.
        /// </summary>
        public History[] xGetRecentLocationsByWebID(string memberid)
        {
            IDataReader drHistory = null;
            DbCommand cmd = null;
            List<History> items = new List<History>();

            try
            {
                string query = string.Empty;

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Matches VehicleHistory.VehicleID against WebVehicles, so only explicitly
                    // listed vehicles appear, whatever their GroupID.
                    query = "SELECT VehicleID, HistoryTime, GPSTime, GroupID, RegNo, Latitude, NS, Longitude, EW, Location, Status, Speed, Direction, Odometer, Height, Geofence, ArmDoorOpened, ArmIgnitioned, Towing, OverSpeed, Idle, SOS, Jammer, LowBattery, PowerRemoved, SimChanged, UnauthorizedSMS, DINP1, DINP1Tag, DINP2, DINP2Tag, DINP3, DINP3Tag, DINP4, DINP4Tag, DOUT1, DOUT1Tag, DOUT2, DOUT2Tag, DOUT3, DOUT3Tag, DOUT4, DOUT4Tag, AINP1Tag, AINP1VAL, AINP1Unit, AINP2Tag, AINP2VAL, AINP2Unit, AINP3Tag, AINP3VAL, AINP3Unit, AINP4Tag, AINP4VAL, AINP4Unit, SettingsTag, SRC FROM VehicleHistory WHERE VehicleID IN (SELECT VehicleID FROM WebVehicles WHERE WebID=@WebID) ORDER BY GPSTime DESC, RegNo;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }

                Database db = DxUtil.GetCoreDatabase();

                cmd = db.GetSqlStringCommand(query);
                // memberid supplies the @WebID value, as in the group-based web query.
                db.AddInParameter(cmd, "@WebID", DbType.String, memberid);
                drHistory = db.ExecuteReader(cmd);
                while (drHistory.Read() == true)
                {
                    // Same History mapping as the other lists.
                    History item = new History(System.Guid.NewGuid(), Convert.ToDateTime(drHistory["HistoryTime"]), Convert.ToDateTime(drHistory["GPSTime"]), Convert.ToString(drHistory["GroupID"]), Convert.ToInt64(drHistory["VehicleID"]), Convert.ToString(drHistory["RegNo"]), (float)Convert.ToDouble(drHistory["Latitude"]), Convert.ToString(drHistory["NS"]), (float)Convert.ToDouble(drHistory["Longitude"]), Convert.ToString(drHistory["EW"]), Convert.ToString(drHistory["Location"]), Convert.ToString(drHistory["Status"]), (float)Convert.ToDouble(drHistory["Speed"]), (float)Convert.ToDouble(drHistory["Direction"]), (float)Convert.ToDouble(drHistory["Odometer"]), (float)Convert.ToDouble(drHistory["Height"]), Convert.ToBoolean(drHistory["Geofence"]), Convert.ToBoolean(drHistory["ArmDoorOpened"]), Convert.ToBoolean(drHistory["ArmIgnitioned"]), Convert.ToBoolean(drHistory["Towing"]), Convert.ToBoolean(drHistory["LowBattery"]), Convert.ToBoolean(drHistory["PowerRemoved"]), Convert.ToBoolean(drHistory["Overspeed"]), Convert.ToBoolean(drHistory["Idle"]), Convert.ToBoolean(drHistory["SOS"]), Convert.ToBoolean(drHistory["Jammer"]), Convert.ToBoolean(drHistory["SimChanged"]), Convert.ToBoolean(drHistory["UnauthorizedSMS"]), Convert.ToBoolean(drHistory["DINP1"]), Convert.ToString(drHistory["DINP1Tag"]), Convert.ToBoolean(drHistory["DINP2"]), Convert.ToString(drHistory["DINP2Tag"]), Convert.ToBoolean(drHistory["DINP3"]), Convert.ToString(drHistory["DINP3Tag"]), Convert.ToBoolean(drHistory["DINP4"]), Convert.ToString(drHistory["DINP4Tag"]), Convert.ToBoolean(drHistory["DOUT1"]), Convert.ToString(drHistory["DOUT1Tag"]), Convert.ToBoolean(drHistory["DOUT2"]), Convert.ToString(drHistory["DOUT2Tag"]), Convert.ToBoolean(drHistory["DOUT3"]), Convert.ToString(drHistory["DOUT3Tag"]), Convert.ToBoolean(drHistory["DOUT4"]), Convert.ToString(drHistory["DOUT4Tag"]), Convert.ToString(drHistory["AINP1Tag"]), (float)Convert.ToDouble(drHistory["AINP1VAL"]), Convert.ToString(drHistory["AINP1Unit"]), Convert.ToString(drHistory["AINP2Tag"]), (float)Convert.ToDouble(drHistory["AINP2VAL"]), Convert.ToString(drHistory["AINP2Unit"]), Convert.ToString(drHistory["AINP3Tag"]), (float)Convert.ToDouble(drHistory["AINP3VAL"]), Convert.ToString(drHistory["AINP3Unit"]), Convert.ToString(drHistory["AINP4Tag"]), (float)Convert.ToDouble(drHistory["AINP4VAL"]), Convert.ToString(drHistory["AINP4Unit"]), Convert.ToString(drHistory["SettingsTag"]), Convert.ToString(drHistory["SRC"]), string.Empty);
                    items.Add(item);
                }
                // A web ID with no listed vehicles yields an empty array.
                return items.ToArray();
            }
            catch (Exception ex) { throw ex; }
            finally { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } cmd = null; }
        }

        #endregion

        #endregion

        #region " GPS Tag "

        #region " Get Recent Tag Locations By MemberID"

        /// <summary>
        /// Returns a compact VehicleGPSTag per vehicle in the member's groups, combining the latest
        /// history fix with fields from the Vehicles row, ordered by group then RegNo instead of by
        /// time. Same two-role check and wait as the History lists.
        /// </summary>
        public VehicleGPSTag[] GetRecentTagLocationsByMemberID(string memberid)
        {
            try
            {
                // check permission
                bool hasPermission = false;

                if (DxUtil.EnableSecurity == true)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                    else if (System.Threading.Thread.CurrentPrincipal.IsInRole("nr-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                }
                else { hasPermission = true; }

                if (hasPermission == true)
                {
                    // Starts the tag worker with no callback and collects by polling.
                    IAsyncResult iResult = xBeginGetRecentTagLocationsByMemberID(memberid, null);
                    // Holds the calling thread until the tag array is built.
                    while (iResult.IsCompleted == false) { System.Threading.Thread.Sleep(5); }
                    return xEndGetRecentTagLocationsByMemberID(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Starts xGetRecentTagLocationsByMemberID with a dlg_GetRecentTagLocations, whose result
        /// type is VehicleGPSTag[].
        /// </summary>
        public IAsyncResult xBeginGetRecentTagLocationsByMemberID(string memberid, AsyncCallback cb)
        {
            try
            {
                dlg_GetRecentTagLocations dlg = new dlg_GetRecentTagLocations(xGetRecentTagLocationsByMemberID);
                return dlg.BeginInvoke(memberid, cb, dlg);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the tag array or rethrows the worker's exception.
        /// </summary>
        public VehicleGPSTag[] xEndGetRecentTagLocationsByMemberID(IAsyncResult iResult)
        {
            try
            {
                // Only results from xBeginGetRecentTagLocationsByMemberID store this delegate
                // type.
                dlg_GetRecentTagLocations dlg = (dlg_GetRecentTagLocations)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Unlike the History lists, scopes by Vehicles.GroupID, the group currently on the vehicle
        /// record, rather than the group stored at the last log.
        /// </summary>
        public VehicleGPSTag[] xGetRecentTagLocationsByMemberID(string memberid)
        {
            IDataReader drHistory = null;
            DbCommand cmd = null;
            // Starts empty, so no matching vehicles gives a zero-length array.
            List<VehicleGPSTag> items = new List<VehicleGPSTag>();

            try
            {
                string query = string.Empty;

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Alert ORs six bit flags, so any one set gives 1: Geofence 0, LowBattery 0,
                    // SOS 1 gives Alert 1. If any of the six is NULL the OR is NULL and ISNULL
                    // turns it into 0. Ignition and Speed default to 0 when NULL; Direction and
                    // Odometer have no default, and a NULL there makes the mapping throw. The
                    // WHERE on Vehicles.GroupID drops history rows without a Vehicles match.
                    query = "SELECT Vehicles.VehicleID, Vehicles.RegNo, CustomerID, Vehicles.GroupID, BranchID, PackageID, ServiceStatusID, VehicleHistory.GpsTime, VehicleHistory.Latitude, VehicleHistory.Longitude, Vehicles.LocationStatus, ISNULL(VehicleHistory.DINP1,0) AS Ignition, ISNULL(VehicleHistory.Speed,0.0) AS Speed, VehicleHistory.Direction, VehicleHistory.Odometer, ISNULL(Geofence | LowBattery | PowerRemoved | OverSpeed | SOS | Jammer,0) AS Alert FROM VehicleHistory LEFT OUTER JOIN Vehicles ON (VehicleHistory.VehicleID = Vehicles.VehicleID) WHERE Vehicles.GroupID IN (SELECT GroupID FROM MemberGroups WHERE MemberID=@MemberID) ORDER BY Vehicles.GroupID,Vehicles.RegNo;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }

                Database db = DxUtil.GetCoreDatabase();

                cmd = db.GetSqlStringCommand(query);
                // Member ID is the only parameter.
                db.AddInParameter(cmd, "@MemberID", DbType.String, memberid);
                // The reader keeps its connection open until the finally block closes it.
                drHistory = db.ExecuteReader(cmd);
                while (drHistory.Read() == true)
                {
                    // The query names the column GpsTime while the reader asks for "GPSTime"; the
                    // case-insensitive fallback of SQL Server readers resolves it. Ignition and
                    // Alert arrive as 0 or 1 and become booleans; NULL text columns such as
                    // BranchID become "" through Convert.ToString.
                    VehicleGPSTag item = new VehicleGPSTag(Convert.ToInt64(drHistory["VehicleID"]), Convert.ToString(drHistory["RegNo"]), Convert.ToString(drHistory["CustomerID"]), Convert.ToString(drHistory["GroupID"]), Convert.ToString(drHistory["BranchID"]), Convert.ToString(drHistory["PackageID"]), Convert.ToString(drHistory["ServiceStatusID"]), Convert.ToDateTime(drHistory["GPSTime"]), (float)Convert.ToDouble(drHistory["Latitude"]), (float)Convert.ToDouble(drHistory["Longitude"]), Convert.ToString(drHistory["LocationStatus"]), Convert.ToBoolean(drHistory["Ignition"]), (float)Convert.ToDouble(drHistory["Speed"]), (float)Convert.ToDouble(drHistory["Direction"]), (float)Convert.ToDouble(drHistory["Odometer"]), Convert.ToBoolean(drHistory["Alert"]));
                    items.Add(item);
                }
                // Ordering follows Vehicles.GroupID then RegNo, as produced by the query.
                return items.ToArray();
            }
            catch (Exception ex) { throw ex; }
            finally { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } cmd = null; }
        }

        #endregion

        #region " Get Recent Tag Locations By Group "

        /// <summary>
        /// The tag list for one group, only when MemberGroups links it to memberid; otherwise an
        /// empty array. Same roles and wait.
        /// </summary>
        public VehicleGPSTag[] GetRecentTagLocationsByGroup(string memberid, string groupid)
        {
            try
            {
                // check permission
                bool hasPermission = false;

                if (DxUtil.EnableSecurity == true)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                    else if (System.Threading.Thread.CurrentPrincipal.IsInRole("nr-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                }
                else { hasPermission = true; }

                if (hasPermission == true)
                {
                    // Member then group, matching the worker.
                    IAsyncResult iResult = xBeginGetRecentTagLocationsByGroup(memberid, groupid, null);
                    while (iResult.IsCompleted == false) { System.Threading.Thread.Sleep(5); }
                    return xEndGetRecentTagLocationsByGroup(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Starts xGetRecentTagLocationsByGroup with a dlg_GetRecentTagLocationsByGroup.
        /// </summary>
        public IAsyncResult xBeginGetRecentTagLocationsByGroup(string memberid, string groupid, AsyncCallback cb)
        {
            try
            {
                dlg_GetRecentTagLocationsByGroup dlg = new dlg_GetRecentTagLocationsByGroup(xGetRecentTagLocationsByGroup);
                // dlg fills the state slot for the End call.
                return dlg.BeginInvoke(memberid, groupid, cb, dlg);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the group tag array or rethrows.
        /// </summary>
        public VehicleGPSTag[] xEndGetRecentTagLocationsByGroup(IAsyncResult iResult)
        {
            try
            {
                // Results from other begin methods fail this cast.
                dlg_GetRecentTagLocationsByGroup dlg = (dlg_GetRecentTagLocationsByGroup)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Same columns and mapping as the member-wide tag list, narrowed to one linked group.
        /// </summary>
        public VehicleGPSTag[] xGetRecentTagLocationsByGroup(string memberid, string groupid)
        {
            IDataReader drHistory = null;
            DbCommand cmd = null;
            List<VehicleGPSTag> items = new List<VehicleGPSTag>();

            try
            {
                string query = string.Empty;

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The membership subquery returns at most the one requested group, and
                    // Vehicles.GroupID must equal it.
                    query = "SELECT Vehicles.VehicleID, Vehicles.RegNo, CustomerID, Vehicles.GroupID, BranchID, PackageID, ServiceStatusID, VehicleHistory.GpsTime, VehicleHistory.Latitude, VehicleHistory.Longitude, Vehicles.LocationStatus, ISNULL(VehicleHistory.DINP1,0) AS Ignition, ISNULL(VehicleHistory.Speed,0.0) AS Speed, VehicleHistory.Direction, VehicleHistory.Odometer, ISNULL(Geofence | LowBattery | PowerRemoved | OverSpeed | SOS | Jammer,0) AS Alert FROM VehicleHistory LEFT OUTER JOIN Vehicles ON (VehicleHistory.VehicleID = Vehicles.VehicleID) WHERE Vehicles.GroupID IN (SELECT GroupID FROM MemberGroups WHERE MemberID=@MemberID AND GroupID=@GroupID) ORDER BY Vehicles.GroupID,Vehicles.RegNo;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }

                Database db = DxUtil.GetCoreDatabase();

                cmd = db.GetSqlStringCommand(query);
                db.AddInParameter(cmd, "@MemberID", DbType.String, memberid);
                // groupid narrows the subquery only.
                db.AddInParameter(cmd, "@GroupID", DbType.String, groupid);
                drHistory = db.ExecuteReader(cmd);
                while (drHistory.Read() == true)
                {
                    // Same VehicleGPSTag mapping as the member-wide tag list.
                    VehicleGPSTag item = new VehicleGPSTag(Convert.ToInt64(drHistory["VehicleID"]), Convert.ToString(drHistory["RegNo"]), Convert.ToString(drHistory["CustomerID"]), Convert.ToString(drHistory["GroupID"]), Convert.ToString(drHistory["BranchID"]), Convert.ToString(drHistory["PackageID"]), Convert.ToString(drHistory["ServiceStatusID"]), Convert.ToDateTime(drHistory["GPSTime"]), (float)Convert.ToDouble(drHistory["Latitude"]), (float)Convert.ToDouble(drHistory["Longitude"]), Convert.ToString(drHistory["LocationStatus"]), Convert.ToBoolean(drHistory["Ignition"]), (float)Convert.ToDouble(drHistory["Speed"]), (float)Convert.ToDouble(drHistory["Direction"]), (float)Convert.ToDouble(drHistory["Odometer"]), Convert.ToBoolean(drHistory["Alert"]));
                    items.Add(item);
                }
                // An unlinked group gives an empty array.
                return items.ToArray();
            }
            catch (Exception ex) { throw ex; }
            finally { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } cmd = null; }
        }

        #endregion

        #region " Get Active Recent Tag Locations By MemberID"

        /// <summary>
        /// Returns tags for the member's vehicles whose LocationStatus is "Normal" and whose
        /// history shows DINP1 set, Speed above zero, or SOS set. Same two-role check and wait.
        /// </summary>
        public VehicleGPSTag[] GetActiveRecentTagLocationsByMemberID(string memberid)
        {
            try
            {
                // check permission
                bool hasPermission = false;

                if (DxUtil.EnableSecurity == true)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                    else if (System.Threading.Thread.CurrentPrincipal.IsInRole("nr-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                }
                else { hasPermission = true; }

                if (hasPermission == true)
                {
                    // Member ID only; the status and activity filters are in the SQL.
                    IAsyncResult iResult = xBeginGetActiveRecentTagLocationsByMemberID(memberid, null);
                    while (iResult.IsCompleted == false) { System.Threading.Thread.Sleep(5); }
                    return xEndGetActiveRecentTagLocationsByMemberID(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Starts xGetActiveRecentTagLocationsByMemberID with a dlg_GetActiveRecentTagLocations.
        /// </summary>
        public IAsyncResult xBeginGetActiveRecentTagLocationsByMemberID(string memberid, AsyncCallback cb)
        {
            try
            {
                // dlg wraps the active tag worker and is stored as state.
                dlg_GetActiveRecentTagLocations dlg = new dlg_GetActiveRecentTagLocations(xGetActiveRecentTagLocationsByMemberID);
                return dlg.BeginInvoke(memberid, cb, dlg);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the active tag array or rethrows.
        /// </summary>
        public VehicleGPSTag[] xEndGetActiveRecentTagLocationsByMemberID(IAsyncResult iResult)
        {
            try
            {
                // Only the active tag begin method stores this delegate type.
                dlg_GetActiveRecentTagLocations dlg = (dlg_GetActiveRecentTagLocations)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Adds the "Normal" status and activity filters to the member-wide tag query.
        /// </summary>
        public VehicleGPSTag[] xGetActiveRecentTagLocationsByMemberID(string memberid)
        {
            IDataReader drHistory = null;
            DbCommand cmd = null;
            List<VehicleGPSTag> items = new List<VehicleGPSTag>();

            try
            {
                string query = string.Empty;

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The LocationStatus test sits inside the subquery but names the outer
                    // Vehicles row, so it filters each outer row: a vehicle with any other status
                    // makes the subquery empty and is excluded. The activity test reads the raw
                    // Speed column, not the ISNULL alias, so a NULL Speed fails Speed>0.
                    query = "SELECT Vehicles.VehicleID, Vehicles.RegNo, CustomerID, Vehicles.GroupID, BranchID, PackageID, ServiceStatusID, VehicleHistory.GpsTime, VehicleHistory.Latitude, VehicleHistory.Longitude, Vehicles.LocationStatus, ISNULL(VehicleHistory.DINP1,0) AS Ignition, ISNULL(VehicleHistory.Speed,0.0) AS Speed, VehicleHistory.Direction, VehicleHistory.Odometer, ISNULL(Geofence | LowBattery | PowerRemoved | OverSpeed | SOS | Jammer,0) AS Alert FROM VehicleHistory LEFT OUTER JOIN Vehicles ON (VehicleHistory.VehicleID = Vehicles.VehicleID) WHERE Vehicles.GroupID IN (SELECT GroupID FROM MemberGroups WHERE MemberID=@MemberID AND Vehicles.LocationStatus='Normal') AND (DINP1=1 OR Speed>0 OR SOS=1) ORDER BY Vehicles.GroupID,Vehicles.RegNo;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }

                Database db = DxUtil.GetCoreDatabase();

                cmd = db.GetSqlStringCommand(query);
                // Member ID is the only parameter.
                db.AddInParameter(cmd, "@MemberID", DbType.String, memberid);
                drHistory = db.ExecuteReader(cmd);
                while (drHistory.Read() == true)
                {
                    // Same VehicleGPSTag mapping as the unfiltered tag list.
                    VehicleGPSTag item = new VehicleGPSTag(Convert.ToInt64(drHistory["VehicleID"]), Convert.ToString(drHistory["RegNo"]), Convert.ToString(drHistory["CustomerID"]), Convert.ToString(drHistory["GroupID"]), Convert.ToString(drHistory["BranchID"]), Convert.ToString(drHistory["PackageID"]), Convert.ToString(drHistory["ServiceStatusID"]), Convert.ToDateTime(drHistory["GPSTime"]), (float)Convert.ToDouble(drHistory["Latitude"]), (float)Convert.ToDouble(drHistory["Longitude"]), Convert.ToString(drHistory["LocationStatus"]), Convert.ToBoolean(drHistory["Ignition"]), (float)Convert.ToDouble(drHistory["Speed"]), (float)Convert.ToDouble(drHistory["Direction"]), (float)Convert.ToDouble(drHistory["Odometer"]), Convert.ToBoolean(drHistory["Alert"]));
                    items.Add(item);
                }
                // Vehicles outside "Normal" status never appear here, even when moving.
                return items.ToArray();
            }
            catch (Exception ex) { throw ex; }
            finally { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } cmd = null; }
        }

        #endregion

        #region " Get Active Recent Tag Locations By Group "

        /// <summary>
        /// The active tag filter applied to one linked group; an unlinked group gives an empty
        /// array. Same roles and wait.
        /// </summary>
        public VehicleGPSTag[] GetActiveRecentTagLocationsByGroup(string memberid, string groupid)
        {
            try
            {
                // check permission
                bool hasPermission = false;

                if (DxUtil.EnableSecurity == true)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                    else if (System.Threading.Thread.CurrentPrincipal.IsInRole("nr-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                }
                else { hasPermission = true; }

                if (hasPermission == true)
                {
                    // Member then group, as the worker expects.
                    IAsyncResult iResult = xBeginGetActiveRecentTagLocationsByGroup(memberid, groupid, null);
                    while (iResult.IsCompleted == false) { System.Threading.Thread.Sleep(5); }
                    return xEndGetActiveRecentTagLocationsByGroup(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Starts xGetActiveRecentTagLocationsByGroup with a
        /// dlg_GetActiveRecentTagLocationsByGroup.
        /// </summary>
        public IAsyncResult xBeginGetActiveRecentTagLocationsByGroup(string memberid, string groupid, AsyncCallback cb)
        {
            try
            {
                // dlg wraps the worker and rides along as state.
                dlg_GetActiveRecentTagLocationsByGroup dlg = new dlg_GetActiveRecentTagLocationsByGroup(xGetActiveRecentTagLocationsByGroup);
                return dlg.BeginInvoke(memberid, groupid, cb, dlg);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the active group tag array or rethrows.
        /// </summary>
        public VehicleGPSTag[] xEndGetActiveRecentTagLocationsByGroup(IAsyncResult iResult)
        {
            try
            {
                // Only this begin method stores the matching delegate type.
                dlg_GetActiveRecentTagLocationsByGroup dlg = (dlg_GetActiveRecentTagLocationsByGroup)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Combines single-group membership, "Normal" status and the activity test.
        /// </summary>
        public VehicleGPSTag[] xGetActiveRecentTagLocationsByGroup(string memberid, string groupid)
        {
            IDataReader drHistory = null;
            DbCommand cmd = null;
            List<VehicleGPSTag> items = new List<VehicleGPSTag>();

            try
            {
                string query = string.Empty;

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // All three subquery conditions must hold for the outer vehicle's group to be
                    // returned; the activity test then applies to its history row.
                    query = "SELECT Vehicles.VehicleID, Vehicles.RegNo, CustomerID, Vehicles.GroupID, BranchID, PackageID, ServiceStatusID, VehicleHistory.GpsTime, VehicleHistory.Latitude, VehicleHistory.Longitude, Vehicles.LocationStatus, ISNULL(VehicleHistory.DINP1,0) AS Ignition, ISNULL(VehicleHistory.Speed,0.0) AS Speed, VehicleHistory.Direction, VehicleHistory.Odometer, ISNULL(Geofence | LowBattery | PowerRemoved | OverSpeed | SOS | Jammer,0) AS Alert FROM VehicleHistory LEFT OUTER JOIN Vehicles ON (VehicleHistory.VehicleID = Vehicles.VehicleID) WHERE Vehicles.GroupID IN (SELECT GroupID FROM MemberGroups WHERE MemberID=@MemberID AND GroupID=@GroupID AND Vehicles.LocationStatus='Normal') AND (DINP1=1 OR Speed>0 OR SOS=1) ORDER BY Vehicles.GroupID,Vehicles.RegNo;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }

                Database db = DxUtil.GetCoreDatabase();

                cmd = db.GetSqlStringCommand(query);
                db.AddInParameter(cmd, "@MemberID", DbType.String, memberid);
                // groupid narrows the subquery only.
                db.AddInParameter(cmd, "@GroupID", DbType.String, groupid);
                drHistory = db.ExecuteReader(cmd);
                while (drHistory.Read() == true)
                {
                    // Same VehicleGPSTag mapping as the other tag lists.
                    VehicleGPSTag item = new VehicleGPSTag(Convert.ToInt64(drHistory["VehicleID"]), Convert.ToString(drHistory["RegNo"]), Convert.ToString(drHistory["CustomerID"]), Convert.ToString(drHistory["GroupID"]), Convert.ToString(drHistory["BranchID"]), Convert.ToString(drHistory["PackageID"]), Convert.ToString(drHistory["ServiceStatusID"]), Convert.ToDateTime(drHistory["GPSTime"]), (float)Convert.ToDouble(drHistory["Latitude"]), (float)Convert.ToDouble(drHistory["Longitude"]), Convert.ToString(drHistory["LocationStatus"]), Convert.ToBoolean(drHistory["Ignition"]), (float)Convert.ToDouble(drHistory["Speed"]), (float)Convert.ToDouble(drHistory["Direction"]), (float)Convert.ToDouble(drHistory["Odometer"]), Convert.ToBoolean(drHistory["Alert"]));
                    items.Add(item);
                }
                // A linked group with no moving or flagged "Normal" vehicles yields an empty
                // array.
                return items.ToArray();
            }
            catch (Exception ex) { throw ex; }
            finally { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } cmd = null; }
        }

        #endregion

        #region " Get InActive Recent Tag Locations By MemberID"

        /// <summary>
        /// Inactive tags require LocationStatus 'Normal', DINP1=0, Speed=0 and SOS=0.
        /// </summary>
        public VehicleGPSTag[] GetInActiveRecentTagLocationsByMemberID(string memberid)
        {
            // Wraps xGetInActiveRecentTagLocationsByMemberID with the same two-role check and
            // polling wait as the other tag lists.
            try
            {
                // check permission
                bool hasPermission = false;

                if (DxUtil.EnableSecurity == true)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                    else if (System.Threading.Thread.CurrentPrincipal.IsInRole("nr-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                }
                else { hasPermission = true; }

                if (hasPermission == true)
                {
                    // Member ID alone is passed to the inactive tag worker.
                    IAsyncResult iResult = xBeginGetInActiveRecentTagLocationsByMemberID(memberid, null);
                    while (iResult.IsCompleted == false) { System.Threading.Thread.Sleep(5); }
                    return xEndGetInActiveRecentTagLocationsByMemberID(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Starts xGetInActiveRecentTagLocationsByMemberID with a
        /// dlg_GetInActiveRecentTagLocations.
        /// </summary>
        public IAsyncResult xBeginGetInActiveRecentTagLocationsByMemberID(string memberid, AsyncCallback cb)
        {
            try
            {
                // dlg wraps the worker and is stored as state.
                dlg_GetInActiveRecentTagLocations dlg = new dlg_GetInActiveRecentTagLocations(xGetInActiveRecentTagLocationsByMemberID);
                return dlg.BeginInvoke(memberid, cb, dlg);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the inactive tag array or rethrows.
        /// </summary>
        public VehicleGPSTag[] xEndGetInActiveRecentTagLocationsByMemberID(IAsyncResult iResult)
        {
            try
            {
                // Only the inactive tag begin method stores this delegate type.
                dlg_GetInActiveRecentTagLocations dlg = (dlg_GetInActiveRecentTagLocations)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// The inactive counterpart of the active tag list for the member's groups.
        /// </summary>
        public VehicleGPSTag[] xGetInActiveRecentTagLocationsByMemberID(string memberid)
        {
            IDataReader drHistory = null;
            DbCommand cmd = null;
            List<VehicleGPSTag> items = new List<VehicleGPSTag>();

            try
            {
                string query = string.Empty;

                // A vehicle whose LocationStatus is not "Normal" is excluded by both the active
                // and inactive tag filters, so it appears only in the unfiltered tag list; a NULL
                // in DINP1, Speed or SOS also keeps a row out of both.
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Same inactive condition as the inactive History query, the negation of the
                    // active tag filter.
                    query = "SELECT Vehicles.VehicleID, Vehicles.RegNo, CustomerID, Vehicles.GroupID, BranchID, PackageID, ServiceStatusID, VehicleHistory.GpsTime, VehicleHistory.Latitude, VehicleHistory.Longitude, Vehicles.LocationStatus, ISNULL(VehicleHistory.DINP1,0) AS Ignition, ISNULL(VehicleHistory.Speed,0.0) AS Speed, VehicleHistory.Direction, VehicleHistory.Odometer, ISNULL(Geofence | LowBattery | PowerRemoved | OverSpeed | SOS | Jammer,0) AS Alert FROM VehicleHistory LEFT OUTER JOIN Vehicles ON (VehicleHistory.VehicleID = Vehicles.VehicleID) WHERE Vehicles.GroupID IN (SELECT GroupID FROM MemberGroups WHERE MemberID=@MemberID AND Vehicles.LocationStatus='Normal') AND (DINP1=0 AND Speed=0) AND SOS=0 ORDER BY Vehicles.GroupID,Vehicles.RegNo;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }

                Database db = DxUtil.GetCoreDatabase();

                cmd = db.GetSqlStringCommand(query);
                // Member ID is the only parameter.
                db.AddInParameter(cmd, "@MemberID", DbType.String, memberid);
                drHistory = db.ExecuteReader(cmd);
                while (drHistory.Read() == true)
                {
                    // Same VehicleGPSTag mapping as the other tag lists.
                    VehicleGPSTag item = new VehicleGPSTag(Convert.ToInt64(drHistory["VehicleID"]), Convert.ToString(drHistory["RegNo"]), Convert.ToString(drHistory["CustomerID"]), Convert.ToString(drHistory["GroupID"]), Convert.ToString(drHistory["BranchID"]), Convert.ToString(drHistory["PackageID"]), Convert.ToString(drHistory["ServiceStatusID"]), Convert.ToDateTime(drHistory["GPSTime"]), (float)Convert.ToDouble(drHistory["Latitude"]), (float)Convert.ToDouble(drHistory["Longitude"]), Convert.ToString(drHistory["LocationStatus"]), Convert.ToBoolean(drHistory["Ignition"]), (float)Convert.ToDouble(drHistory["Speed"]), (float)Convert.ToDouble(drHistory["Direction"]), (float)Convert.ToDouble(drHistory["Odometer"]), Convert.ToBoolean(drHistory["Alert"]));
                    items.Add(item);
                }
                // A member whose "Normal" vehicles are all moving or flagged gets an empty array.
                return items.ToArray();
            }
            catch (Exception ex) { throw ex; }
            finally { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } cmd = null; }
        }

        #endregion

        #region " Get InActive Recent Tag Locations By Group "

        /// <summary>
        /// The inactive tag filter applied to one linked group; an unlinked group gives an empty
        /// array. Same roles and wait.
        /// </summary>
        public VehicleGPSTag[] GetInActiveRecentTagLocationsByGroup(string memberid, string groupid)
        {
            try
            {
                // check permission
                bool hasPermission = false;

                if (DxUtil.EnableSecurity == true)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                    else if (System.Threading.Thread.CurrentPrincipal.IsInRole("nr-vehicles") == true)
                    {
                        hasPermission = true;
                    }
                }
                else { hasPermission = true; }

                if (hasPermission == true)
                {
                    // Member then group, matching the worker.
                    IAsyncResult iResult = xBeginGetInActiveRecentTagLocationsByGroup(memberid, groupid, null);
                    while (iResult.IsCompleted == false) { System.Threading.Thread.Sleep(5); }
                    return xEndGetInActiveRecentTagLocationsByGroup(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Starts xGetInActiveRecentTagLocationsByGroup with a
        /// dlg_GetInActiveRecentTagLocationsByGroup.
        /// </summary>
        public IAsyncResult xBeginGetInActiveRecentTagLocationsByGroup(string memberid, string groupid, AsyncCallback cb)
        {
            try
            {
                // dlg wraps the worker and fills the state slot.
                dlg_GetInActiveRecentTagLocationsByGroup dlg = new dlg_GetInActiveRecentTagLocationsByGroup(xGetInActiveRecentTagLocationsByGroup);
                return dlg.BeginInvoke(memberid, groupid, cb, dlg);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the inactive group tag array or rethrows.
        /// </summary>
        public VehicleGPSTag[] xEndGetInActiveRecentTagLocationsByGroup(IAsyncResult iResult)
        {
            try
            {
                // Only this begin method stores the matching delegate type.
                dlg_GetInActiveRecentTagLocationsByGroup dlg = (dlg_GetInActiveRecentTagLocationsByGroup)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Combines single-group membership, "Normal" status and the inactivity test.
        /// </summary>
        public VehicleGPSTag[] xGetInActiveRecentTagLocationsByGroup(string memberid, string groupid)
        {
            IDataReader drHistory = null;
            DbCommand cmd = null;
            List<VehicleGPSTag> items = new List<VehicleGPSTag>();

            try
            {
                string query = string.Empty;

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The outer-row LocationStatus test inside the subquery works as in the active
                    // tag query; the inactivity test is the exact negation of the active one for
                    // non-NULL values.
                    query = "SELECT Vehicles.VehicleID, Vehicles.RegNo, CustomerID, Vehicles.GroupID, BranchID, PackageID, ServiceStatusID, VehicleHistory.GpsTime, VehicleHistory.Latitude, VehicleHistory.Longitude, Vehicles.LocationStatus, ISNULL(VehicleHistory.DINP1,0) AS Ignition, ISNULL(VehicleHistory.Speed,0.0) AS Speed, VehicleHistory.Direction, VehicleHistory.Odometer, ISNULL(Geofence | LowBattery | PowerRemoved | OverSpeed | SOS | Jammer,0) AS Alert FROM VehicleHistory LEFT OUTER JOIN Vehicles ON (VehicleHistory.VehicleID = Vehicles.VehicleID) WHERE Vehicles.GroupID IN (SELECT GroupID FROM MemberGroups WHERE MemberID=@MemberID AND GroupID=@GroupID AND Vehicles.LocationStatus='Normal') AND (DINP1=0 AND Speed=0) AND SOS=0 ORDER BY Vehicles.GroupID,Vehicles.RegNo;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }

                Database db = DxUtil.GetCoreDatabase();

                cmd = db.GetSqlStringCommand(query);
                db.AddInParameter(cmd, "@MemberID", DbType.String, memberid);
                // groupid narrows the subquery only.
                db.AddInParameter(cmd, "@GroupID", DbType.String, groupid);
                drHistory = db.ExecuteReader(cmd);
                while (drHistory.Read() == true)
                {
                    // Same VehicleGPSTag mapping as the other tag lists.
                    VehicleGPSTag item = new VehicleGPSTag(Convert.ToInt64(drHistory["VehicleID"]), Convert.ToString(drHistory["RegNo"]), Convert.ToString(drHistory["CustomerID"]), Convert.ToString(drHistory["GroupID"]), Convert.ToString(drHistory["BranchID"]), Convert.ToString(drHistory["PackageID"]), Convert.ToString(drHistory["ServiceStatusID"]), Convert.ToDateTime(drHistory["GPSTime"]), (float)Convert.ToDouble(drHistory["Latitude"]), (float)Convert.ToDouble(drHistory["Longitude"]), Convert.ToString(drHistory["LocationStatus"]), Convert.ToBoolean(drHistory["Ignition"]), (float)Convert.ToDouble(drHistory["Speed"]), (float)Convert.ToDouble(drHistory["Direction"]), (float)Convert.ToDouble(drHistory["Odometer"]), Convert.ToBoolean(drHistory["Alert"]));
                    items.Add(item);
                }
                // A linked group with no idle "Normal" vehicles yields an empty array.
                return items.ToArray();
            }
            catch (Exception ex) { throw ex; }
            finally { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } cmd = null; }
        }

        #endregion

        #endregion
    }
}
