/*
 * Records, edits, deletes and reads vehicle maintenance history rows in the core database, with
 * SQL Server or MySQL statements chosen by DxUtil.CoreDBServerType. Each operation comes in four
 * layers: a blocking public method that checks the "maintenance" role, a Begin/End pair that runs
 * the work through a delegate's BeginInvoke, and an x-prefixed method that builds and executes the
 * SQL. The blocking method starts the Begin call, polls IsCompleted every 5 ms and then calls End,
 * so any exception from the worker surfaces on the caller's thread. Edits and deletes only succeed
 * when the caller's TStamp string still matches the row, and the read methods return TStamp in
 * that same string form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using DaldaTra;
using DaldaTra.HistoryManagement;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

using System.ServiceModel;

namespace BrariZa.HistoryManagement.VehicleMaintenanceHistory
{
    /// <summary>
    /// Declares no fields, so an instance holds no state of its own; configuration comes from
    /// DxUtil's static members and all data lives in the database, which lets one instance serve
    /// concurrent calls.
    /// </summary>
    public class DxVehicleMaintenanceHistory : IVehicleMaintenanceHistory
    {
        /// <summary>
        /// Starts xLogMaintenanceHistory on another thread and returns at once; the result must be
        /// passed to xEndLogMaintenanceHistory to get the outcome or any exception from the insert.
        /// </summary>
        public IAsyncResult xBeginLogMaintenanceHistory(
            string BranchID,
            long VehicleID,
            string OldSimNo,
            string NewSimNo,
            string Mechanic,
            string CoordinatedBy,
            bool Indoor,
            string Location,
            long Odometer,
            string WorkPerformed,
            double WorkCost,
            string Note,
            AsyncCallback cb)
        {
            try
            {
                // A new delegate per call, so concurrent Begin calls never share an invocation.
                dlg_LogMaintenanceHistory dlg = new dlg_LogMaintenanceHistory(this.xLogMaintenanceHistory);
                // The delegate itself is the state object; xEndLogMaintenanceHistory depends on
                // this to recover it from AsyncState.
                return dlg.BeginInvoke(BranchID, VehicleID, OldSimNo, NewSimNo, Mechanic, CoordinatedBy, Indoor, Location, Odometer, WorkPerformed, WorkCost, Note, cb, dlg);
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
        }

        /// <summary>
        /// Blocks until the insert finishes if it hasn't yet, then returns true when exactly one
        /// row was written.
        /// </summary>
        public bool xEndLogMaintenanceHistory(IAsyncResult iResult)
        {
            try
            {
                // Only an IAsyncResult from xBeginLogMaintenanceHistory works here; one from
                // another Begin method carries a different delegate type and the cast throws
                // InvalidCastException.
                dlg_LogMaintenanceHistory dlg = (dlg_LogMaintenanceHistory)iResult.AsyncState;
                // EndInvoke rethrows any exception raised inside xLogMaintenanceHistory on this
                // thread.
                return dlg.EndInvoke(iResult);
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
        }

        /// <summary>
        /// Blocking entry point for adding a history row: checks the role, then runs the insert
        /// through the Begin/End pair and waits for it.
        /// </summary>
        public bool LogMaintenanceHistory(
            string BranchID,
            long VehicleID,
            string OldSimNo,
            string NewSimNo,
            string Mechanic,
            string CoordinatedBy,
            bool Indoor,
            string Location,
            long Odometer,
            string WorkPerformed,
            double WorkCost,
            string Note)
        {
            try
            {
                bool authorized = false;
                // With security disabled every caller is authorized; with it enabled only the
                // current principal's membership in "maintenance" grants access.
                if (DxUtil.EnableSecurity == true)
                {
                    // The principal is read on the calling thread, before the work is handed to
                    // the worker thread.
                    if (Thread.CurrentPrincipal.IsInRole("maintenance"))
                    {
                        authorized = true;
                    }
                }
                else
                {
                    authorized = true;
                }

                // The role check is done only in the blocking wrappers; calling the Begin/End pair
                // or the x-method directly performs none.
                if (authorized == true)
                {
                    // No callback is passed, since completion is detected by polling below.
                    IAsyncResult result = this.xBeginLogMaintenanceHistory(BranchID, VehicleID, OldSimNo, NewSimNo, Mechanic, CoordinatedBy, Indoor, Location, Odometer, WorkPerformed, WorkCost, Note, null);
                    // Polls in 5 ms steps, so the calling thread stays blocked until the worker
                    // thread finishes, and the wait rounds up to about the next 5 ms tick.
                    while (result.IsCompleted == false)
                    { Thread.Sleep(5); }
                    return this.xEndLogMaintenanceHistory(result);
                }
                else
                {
                    // Raised for an unauthorized caller and passed on to the caller by the catch
                    // block below.
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
        }

        /// <summary>
        /// Inserts one history row and returns true only if the database reports exactly one
        /// inserted row; the row's UID is made by the database and is not returned, so a caller
        /// must read the history back to find it.
        /// </summary>
        public bool xLogMaintenanceHistory(
            string BranchID, 
            long VehicleID, 
            string OldSimNo, 
            string NewSimNo,
            string Mechanic,
            string CoordinatedBy,
            bool Indoor,
            string Location,
            long Odometer,
            string WorkPerformed,
            double WorkCost,
            string Note)
        {
            DbCommand _cmd = null;

            try
            {
                string _query = string.Empty;
                // Only "mssql" and "mysql", compared without regard to case, produce a statement;
                // the two branches differ in identifier quoting and in the UID function used.
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase) == true)
                {
                    // NEWID() on SQL Server and UUID() on MySQL generate the row's UID on the
                    // server at insert time.
                    _query = "INSERT INTO [VehicleMaintenanceHistory]([MaintenanceTime], [BranchID], [VehicleID], [OldSimNo], [NewSimNo], [Mechanic], [CoordinatedBy], [Indoor], [Location], [Odometer], [WorkPerformed], [WorkCost], [Note], [UID]) VALUES(@MaintenanceTime, @BranchID, @VehicleID, @OldSimNo, @NewSimNo, @Mechanic, @CoordinatedBy, @Indoor, @Location, @Odometer, @WorkPerformed, @WorkCost, @Note, NEWID());";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase) == true)
                {
                    _query = "INSERT INTO VehicleMaintenanceHistory(MaintenanceTime, BranchID, VehicleID, OldSimNo, NewSimNo, Mechanic, CoordinatedBy, Indoor, Location, Odometer, WorkPerformed, WorkCost, Note, UID) VALUES(@MaintenanceTime, @BranchID, @VehicleID, @OldSimNo, @NewSimNo, @Mechanic, @CoordinatedBy, @Indoor, @Location, @Odometer, @WorkPerformed, @WorkCost, @Note, UUID());";
                }

                Database _db = DxUtil.GetCoreDatabase();
                _cmd = _db.GetSqlStringCommand(_query);
                
                // The maintenance time is always the current server time converted to UTC, never a
                // caller value, so range queries must pass UTC bounds to line up with it.
                _db.AddInParameter(_cmd, "@MaintenanceTime", DbType.DateTime, DateTime.Now.ToUniversalTime());
                _db.AddInParameter(_cmd, "@BranchID", DbType.String, BranchID);
                _db.AddInParameter(_cmd, "@VehicleID", DbType.Int64, VehicleID);
                _db.AddInParameter(_cmd, "@OldSimNo", DbType.String, OldSimNo);
                _db.AddInParameter(_cmd, "@NewSimNo", DbType.String, NewSimNo);
                _db.AddInParameter(_cmd, "@Mechanic", DbType.String, Mechanic);
                _db.AddInParameter(_cmd, "@CoordinatedBy", DbType.String, CoordinatedBy);
                _db.AddInParameter(_cmd, "@Indoor", DbType.Boolean, Indoor);
                _db.AddInParameter(_cmd, "@Location", DbType.String, Location);
                _db.AddInParameter(_cmd, "@Odometer", DbType.Int64, Odometer);
                _db.AddInParameter(_cmd, "@WorkPerformed", DbType.String, WorkPerformed);
                // WorkCost is bound as a Double on insert, while the edit binds it as Decimal and
                // the readers convert it with Convert.ToDecimal.
                _db.AddInParameter(_cmd, "@WorkCost", DbType.Double, WorkCost);
                _db.AddInParameter(_cmd, "@Note", DbType.String, Note);

                // ExecuteNonQuery returns the count of affected rows, which decides the result
                // below.
                int _insertRows = _db.ExecuteNonQuery(_cmd);

                // Any count other than 1, including 0, gives false.
                return (_insertRows == 1) ? true : false;
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
            finally
            {
                // The connection is closed and disposed whether the insert succeeded or threw;
                // errors from closing are swallowed so they cannot replace the result or the
                // original exception.
                if (_cmd != null)
                {
                    try
                    {
                        // If the command has no connection attached, this line throws and the
                        // empty catch below absorbs it.
                        _cmd.Connection.Close();
                        _cmd.Connection.Dispose();
                    }
                    catch { ;}
                }
                _cmd = null;
            }
        }

        /// <summary>
        /// Starts xEditMaintenanceNote on another thread; pair with xEndEditMaintenanceNote.
        /// </summary>
        public IAsyncResult xBeginEditMaintenanceNote(MaintenanceHistory historyNote, Guid UID, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_EditMaintenanceNote dlg = new dlg_EditMaintenanceNote(this.xEditMaintenanceNote);
                return dlg.BeginInvoke(historyNote, UID, TStamp, cb, dlg);
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
        }

        /// <summary>
        /// Waits for the edit if needed and returns whether at least one row matched both UID and
        /// TStamp.
        /// </summary>
        public bool xEndEditMaintenanceNote(IAsyncResult iResult)
        {
            try
            {
                dlg_EditMaintenanceNote dlg = (dlg_EditMaintenanceNote)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
        }

        /// <summary>
        /// Blocking edit entry point: same role check and Begin/poll/End sequence as
        /// LogMaintenanceHistory.
        /// </summary>
        public bool EditMaintenanceNote(MaintenanceHistory historyNote, Guid UID, string TStamp)
        {
            try
            {
                bool authorized = false;
                if (DxUtil.EnableSecurity == true)
                {
                    if (Thread.CurrentPrincipal.IsInRole("maintenance"))
                    {
                        authorized = true;
                    }
                }
                else
                {
                    authorized = true;
                }

                if (authorized == true)
                {
                    IAsyncResult result = this.xBeginEditMaintenanceNote(historyNote, UID, TStamp, null);
                    while (result.IsCompleted == false)
                    { Thread.Sleep(5); }
                    return this.xEndEditMaintenanceNote(result);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
        }

        /// <summary>
        /// Overwrites the editable fields of the row with the given UID, but only if its TStamp
        /// still equals the caller's string; BranchID, VehicleID, both SIM numbers and
        /// MaintenanceTime are not changed.
        /// </summary>
        public bool xEditMaintenanceNote(MaintenanceHistory historyNote, Guid UID, string TStamp)
        {
            DbCommand _cmd = null;
            List<MaintenanceHistory> MaintenanceHistoryList = new List<MaintenanceHistory>();

            try
            {
                string _query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase) == true)
                {
                    // TStamp is cast to BIGINT and then to text so it can be compared with the
                    // string the read queries produced; a row changed since that read no longer
                    // matches, the update touches 0 rows and the method returns false.
                    _query = "UPDATE VehicleMaintenanceHistory SET [Mechanic] = @Mechanic, [CoordinatedBy] = @CoordinatedBy, [Indoor] = @Indoor, [Location] = @Location, [Odometer] = @Odometer, [WorkPerformed] = @WorkPerformed, [WorkCost] = @WorkCost, [Note] = @Note WHERE [UID] = @UID AND CAST(CAST([TStamp] AS BIGINT) AS nvarchar(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase) == true)
                {
                    // On MySQL the version check compares the column's UNIX_TIMESTAMP, in whole
                    // seconds, as text; two changes within the same second give the same string.
                    _query = "UPDATE VehicleMaintenanceHistory SET Mechanic = @Mechanic, CoordinatedBy = @CoordinatedBy, Indoor = @Indoor, Location = @Location, Odometer = @Odometer, WorkPerformed = @WorkPerformed, WorkCost = @WorkCost, Note = @Note WHERE UID = @UID AND CAST(UNIX_TIMESTAMP(TStamp) AS CHAR(10)) = @TStamp;";
                }

                Database _db = DxUtil.GetCoreDatabase();
                _cmd = _db.GetSqlStringCommand(_query);
               
                // All values come from historyNote; its own UID and TStamp are not used, only the
                // separate arguments.
                _db.AddInParameter(_cmd, "@Mechanic", DbType.String, historyNote.Mechanic);
                _db.AddInParameter(_cmd, "@CoordinatedBy", DbType.String, historyNote.CoordinatedBy);
                _db.AddInParameter(_cmd, "@Indoor", DbType.Boolean, historyNote.Indoor);
                _db.AddInParameter(_cmd, "@Location", DbType.String, historyNote.Location);
                _db.AddInParameter(_cmd, "@Odometer", DbType.Int64, historyNote.Odometer);
                _db.AddInParameter(_cmd, "@WorkPerformed", DbType.String, historyNote.WorkPerformed);
                // Bound as Decimal here, unlike the Double used on insert.
                _db.AddInParameter(_cmd, "@WorkCost", DbType.Decimal, historyNote.WorkCost);
                _db.AddInParameter(_cmd, "@Note", DbType.String, historyNote.Note);

                _db.AddInParameter(_cmd, "@UID", DbType.Guid, UID);
                // Compared as text, so the exact string from a read is needed: if the row's value
                // casts to 8001, passing "8001" matches but "08001" or " 8001" updates nothing.
                _db.AddInParameter(_cmd, "@TStamp", DbType.String, TStamp);

                int _affectedRows = _db.ExecuteNonQuery(_cmd);

                // Returns true for one or more changed rows; 0 rows means the UID is unknown or
                // the TStamp is out of date.
                return (_affectedRows > 0) ? true : false;
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
            finally
            {
                if (_cmd != null)
                {
                    try
                    {
                        _cmd.Connection.Close();
                        _cmd.Connection.Dispose();
                    }
                    catch { ;}
                }
                _cmd = null;
            }
        }

        /// <summary>
        /// Starts xDeleteMaintenanceNote on another thread; pair with xEndDeleteMaintenanceNote.
        /// </summary>
        public IAsyncResult xBeginDeleteMaintenanceNote(Guid UID, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_DeleteMaintenanceNote dlg = new dlg_DeleteMaintenanceNote(this.xDeleteMaintenanceNote);
                return dlg.BeginInvoke(UID, TStamp, cb, dlg);
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
        }

        /// <summary>
        /// Waits for the delete if needed and returns whether any row was removed.
        /// </summary>
        public bool xEndDeleteMaintenanceNote(IAsyncResult iResult)
        {
            try
            {
                dlg_DeleteMaintenanceNote dlg = (dlg_DeleteMaintenanceNote)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
        }

        /// <summary>
        /// Blocking delete entry point with the same role check and polling as the other wrappers.
        /// </summary>
        public bool DeleteMaintenanceNote(Guid UID, string TStamp)
        {
            try
            {
                bool authorized = false;
                if (DxUtil.EnableSecurity == true)
                {
                    if (Thread.CurrentPrincipal.IsInRole("maintenance"))
                    {
                        authorized = true;
                    }
                }
                else
                {
                    authorized = true;
                }

                if (authorized == true)
                {
                    IAsyncResult result = this.xBeginDeleteMaintenanceNote(UID, TStamp, null);
                    while (result.IsCompleted == false)
                    { Thread.Sleep(5); }
                    return this.xEndDeleteMaintenanceNote(result);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
        }

        /// <summary>
        /// Deletes the row with the given UID only if its TStamp string still matches, following
        /// the same version check as xEditMaintenanceNote.
        /// </summary>
        public bool xDeleteMaintenanceNote(Guid UID, string TStamp)
        {
            DbCommand _cmd = null;
            List<MaintenanceHistory> MaintenanceHistoryList = new List<MaintenanceHistory>();

            try
            {
                string _query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase) == true)
                {
                    // A stale or mistyped TStamp deletes nothing, so a row changed since the
                    // caller read it is kept.
                    _query = "DELETE FROM [VehicleMaintenanceHistory] WHERE [UID] = @UID AND CAST(CAST([TStamp] AS BIGINT) AS nvarchar(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase) == true)
                {
                    _query = "DELETE FROM VehicleMaintenanceHistory WHERE UID = @UID AND CAST(UNIX_TIMESTAMP(TStamp) AS CHAR(10)) = @TStamp;";
                }

                Database _db = DxUtil.GetCoreDatabase();
                _cmd = _db.GetSqlStringCommand(_query);
               
                _db.AddInParameter(_cmd, "@UID", DbType.Guid, UID);
                _db.AddInParameter(_cmd, "@TStamp", DbType.String, TStamp);

                int _affectedRows = _db.ExecuteNonQuery(_cmd);

                // False covers both an unknown UID and a stale TStamp; the two cases are not told
                // apart.
                return (_affectedRows > 0) ? true : false;
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
            finally
            {
                if (_cmd != null)
                {
                    try
                    {
                        _cmd.Connection.Close();
                        _cmd.Connection.Dispose();
                    }
                    catch { ;}
                }
                _cmd = null;
            }
        }

        /// <summary>
        /// Runs the command as a reader and turns every row into a MaintenanceHistory, in the order
        /// the query returns them.
        /// </summary>
        private MaintenanceHistory[] FetchFromReader(Database db, DbCommand cmd)
        {
            List<MaintenanceHistory> MaintenanceHistoryList = new List<MaintenanceHistory>();

            IDataReader dr = null;
            try
            {
                // A null database or command skips the query and yields an empty array rather than
                // null.
                if (db != null)
                {
                    if (cmd != null)
                    {
                        // The reader is closed in the finally block; closing the connection is
                        // left to the calling x-method.
                        dr = db.ExecuteReader(cmd);

                        if (dr != null)
                        {
                            // Reads until the reader has no more rows; a query with no matches
                            // leaves the list empty.
                            while (dr.Read() == true)
                            {
                                // The constructor takes its values by position, so this order has
                                // to match its parameter list; the same mapping is repeated in
                                // FetchSingleFromReader and both must change together.
                                MaintenanceHistory _his = new MaintenanceHistory(
                                    Convert.ToDateTime(dr["MaintenanceTime"]),
                                    Convert.ToString(dr["BranchID"]),
                                    Convert.ToInt64(dr["VehicleID"]),
                                    Convert.ToString(dr["RegNo"]),
                                    Convert.ToString(dr["OldSimNo"]),
                                    Convert.ToString(dr["NewSimNo"]),
                                    Convert.ToString(dr["Mechanic"]),
                                    Convert.ToString(dr["CoordinatedBy"]),
                                    Convert.ToBoolean(dr["Indoor"]),
                                    Convert.ToString(dr["Location"]),
                                    Convert.ToInt64(dr["Odometer"]),
                                    Convert.ToString(dr["WorkPerformed"]),
                                    Convert.ToDecimal(dr["WorkCost"]),
                                    Convert.ToString(dr["Note"]),
                                    ((Guid)dr["UID"]).ToString(),
                                    Convert.ToString(dr["TStamp"])
                                );

                                MaintenanceHistoryList.Add(_his);
                            }
                        }
                    }
                }
                // Always a new array, which is empty when nothing matched.
                return MaintenanceHistoryList.ToArray();
            }
            catch (Exception Exp) { throw Exp; }
            finally
            {
                // Closes the reader only if it is still open, and ignores errors from closing so
                // they can't hide the result or an earlier exception.
                if (dr != null)
                {
                    if (dr.IsClosed == false)
                    {
                        try { dr.Close(); }
                        catch { ;}
                    }
                }
            }
        }

        /// <summary>
        /// Same mapping as FetchFromReader, but reads at most one row and ignores any further rows.
        /// </summary>
        private MaintenanceHistory FetchSingleFromReader(Database db, DbCommand cmd)
        {
            MaintenanceHistory _his = null;
            IDataReader dr = null;
            try
            {
                if (db != null)
                {
                    if (cmd != null)
                    {
                        dr = db.ExecuteReader(cmd);

                        if (dr != null)
                        {
                            // A query with no rows leaves _his null.
                            if (dr.Read() == true)
                            {
                                _his = new MaintenanceHistory(
                                    Convert.ToDateTime(dr["MaintenanceTime"]),
                                    Convert.ToString(dr["BranchID"]),
                                    Convert.ToInt64(dr["VehicleID"]),
                                    Convert.ToString(dr["RegNo"]),
                                    Convert.ToString(dr["OldSimNo"]),
                                    Convert.ToString(dr["NewSimNo"]),
                                    Convert.ToString(dr["Mechanic"]),
                                    Convert.ToString(dr["CoordinatedBy"]),
                                    Convert.ToBoolean(dr["Indoor"]),
                                    Convert.ToString(dr["Location"]),
                                    Convert.ToInt64(dr["Odometer"]),
                                    Convert.ToString(dr["WorkPerformed"]),
                                    Convert.ToDecimal(dr["WorkCost"]),
                                    Convert.ToString(dr["Note"]),
                                    ((Guid)dr["UID"]).ToString(),
                                    Convert.ToString(dr["TStamp"])
                                );
                            }
                        }
                    }
                }
                // Null means no row was found or the database or command was null; callers must
                // check for it.
                return _his;
            }
            catch (Exception Exp) { throw Exp; }
            finally
            {
                if (dr != null)
                {
                    if (dr.IsClosed == false)
                    {
                        try { dr.Close(); }
                        catch { ;}
                    }
                }
            }
        }

        /// <summary>
        /// Starts xGetMaintenanceNote on another thread; pair with xEndGetMaintenanceNote.
        /// </summary>
        public IAsyncResult xBeginGetMaintenanceNote(Guid uid, AsyncCallback cb)
        {
            try
            {
                dlg_GetMaintenanceNote dlg = new dlg_GetMaintenanceNote(this.xGetMaintenanceNote);
                return dlg.BeginInvoke(uid, cb, dlg);
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
        }

        /// <summary>
        /// Waits for the lookup if needed and returns the row, or null when the UID is not found.
        /// </summary>
        public MaintenanceHistory xEndGetMaintenanceNote(IAsyncResult iResult)
        {
            try
            {
                dlg_GetMaintenanceNote dlg = (dlg_GetMaintenanceNote)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
        }

        /// <summary>
        /// Blocking single-row lookup by UID behind the "maintenance" role check.
        /// </summary>
        public MaintenanceHistory GetMaintenanceNote(Guid uid)
        {
            try
            {
                bool authorized = false;
                if (DxUtil.EnableSecurity == true)
                {
                    if (Thread.CurrentPrincipal.IsInRole("maintenance"))
                    {
                        authorized = true;
                    }
                }
                else
                {
                    authorized = true;
                }

                if (authorized == true)
                {
                    IAsyncResult result = this.xBeginGetMaintenanceNote(uid, null);
                    while (result.IsCompleted == false)
                    { Thread.Sleep(5); }
                    return this.xEndGetMaintenanceNote(result);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
        }

        /// <summary>
        /// Looks up one history row by UID together with the vehicle's RegNo, and closes the
        /// command's connection afterwards.
        /// </summary>
        public MaintenanceHistory xGetMaintenanceNote(Guid uid)
        {
            DbCommand _cmd = null;
            List<MaintenanceHistory> MaintenanceHistoryList = new List<MaintenanceHistory>();

            try
            {
                string _query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase) == true)
                {
                    // The LEFT OUTER JOIN keeps a history row even if its vehicle is missing from
                    // Vehicles; the TStamp expression is the same one that edit and delete compare
                    // against.
                    _query = "SELECT [MaintenanceTime], [VehicleMaintenanceHistory].[BranchID], [VehicleMaintenanceHistory].[VehicleID], [RegNo], [OldSimNo], [NewSimNo], [Mechanic], [CoordinatedBy], [Indoor], [Location], [Odometer], [WorkPerformed], [WorkCost], [Note], [VehicleMaintenanceHistory].[UID], CAST(CAST([VehicleMaintenanceHistory].[TStamp] AS BIGINT) AS nvarchar(20)) AS TStamp FROM [VehicleMaintenanceHistory] LEFT OUTER JOIN [Vehicles] ON ([Vehicles].[VehicleID] = [VehicleMaintenanceHistory].[VehicleID]) WHERE [VehicleMaintenanceHistory].[UID] = @UID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase) == true)
                {
                    _query = "SELECT MaintenanceTime, VehicleMaintenanceHistory.BranchID, VehicleMaintenanceHistory.VehicleID, RegNo, OldSimNo, NewSimNo, Mechanic, CoordinatedBy, Indoor, Location, Odometer, WorkPerformed, WorkCost, Note, VehicleMaintenanceHistory.UID, CAST(UNIX_TIMESTAMP(VehicleMaintenanceHistory.TStamp) AS CHAR(10)) AS TStamp FROM VehicleMaintenanceHistory LEFT OUTER JOIN Vehicles ON (Vehicles.VehicleID = VehicleMaintenanceHistory.VehicleID) WHERE VehicleMaintenanceHistory.UID = @UID;";
                }

                Database _db = DxUtil.GetCoreDatabase();
                _cmd = _db.GetSqlStringCommand(_query);
               
                _db.AddInParameter(_cmd, "@UID", DbType.Guid, uid);

                // Reading is delegated to FetchSingleFromReader; the finally block below runs only
                // after it has finished and closed its reader.
                return this.FetchSingleFromReader(_db, _cmd);
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
            finally
            {
                if (_cmd != null)
                {
                    try
                    {
                        _cmd.Connection.Close();
                        _cmd.Connection.Dispose();
                    }
                    catch { ;}
                }
                _cmd = null;
            }
        }

        /// <summary>
        /// Starts xGetMaintenanceHistory on another thread; pair with xEndGetMaintenanceHistory.
        /// </summary>
        public IAsyncResult xBeginGetMaintenanceHistory(DateTime startTime, DateTime endTime, AsyncCallback cb)
        {
            try
            {
                dlg_GetMaintenanceHistory dlg = new dlg_GetMaintenanceHistory(this.xGetMaintenanceHistory);
                return dlg.BeginInvoke(startTime, endTime, cb, dlg);
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
        }

        /// <summary>
        /// Waits for the query if needed and returns the matching rows.
        /// </summary>
        public MaintenanceHistory[] xEndGetMaintenanceHistory(IAsyncResult iResult) 
        {
            try
            {
                dlg_GetMaintenanceHistory dlg = (dlg_GetMaintenanceHistory)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
        }

        /// <summary>
        /// Blocking date-range query across all branches and vehicles, behind the role check.
        /// </summary>
        public MaintenanceHistory[] GetMaintenanceHistory(DateTime startTime, DateTime endTime)
        {
            try
            {
                bool authorized = false;
                if (DxUtil.EnableSecurity == true)
                {
                    if (Thread.CurrentPrincipal.IsInRole("maintenance"))
                    {
                        authorized = true;
                    }
                }
                else
                {
                    authorized = true;
                }

                if (authorized == true)
                {
                    IAsyncResult result = this.xBeginGetMaintenanceHistory(startTime, endTime, null);
                    while (result.IsCompleted == false)
                    { Thread.Sleep(5); }
                    return this.xEndGetMaintenanceHistory(result);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
        }

        /// <summary>
        /// Returns every history row whose MaintenanceTime lies in the range, oldest first.
        /// </summary>
        public MaintenanceHistory[] xGetMaintenanceHistory(DateTime startTime, DateTime endTime)
        {
            DbCommand _cmd = null;
            List<MaintenanceHistory> MaintenanceHistoryList = new List<MaintenanceHistory>();

            try
            {
                string _query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase) == true)
                {
                    // Both bounds are inclusive: with bounds of 08:00 and 10:00 UTC, a row stamped
                    // exactly 10:00 is returned; a start later than the end returns nothing.
                    _query = "SELECT [MaintenanceTime], [VehicleMaintenanceHistory].[BranchID], [VehicleMaintenanceHistory].[VehicleID], [RegNo], [OldSimNo], [NewSimNo], [Mechanic], [CoordinatedBy], [Indoor], [Location], [Odometer], [WorkPerformed], [WorkCost], [Note], [VehicleMaintenanceHistory].[UID], CAST(CAST([VehicleMaintenanceHistory].[TStamp] AS BIGINT) AS nvarchar(20)) AS TStamp FROM [VehicleMaintenanceHistory] LEFT OUTER JOIN [Vehicles] ON ([Vehicles].[VehicleID] = [VehicleMaintenanceHistory].[VehicleID]) WHERE [MaintenanceTime] >= @StartTime AND [MaintenanceTime] <= @EndTime ORDER BY [MaintenanceTime];";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase) == true)
                {
                    _query = "SELECT MaintenanceTime, VehicleMaintenanceHistory.BranchID, VehicleMaintenanceHistory.VehicleID, RegNo, OldSimNo, NewSimNo, Mechanic, CoordinatedBy, Indoor, Location, Odometer, WorkPerformed, WorkCost, Note, VehicleMaintenanceHistory.UID, CAST(UNIX_TIMESTAMP(VehicleMaintenanceHistory.TStamp) AS CHAR(10)) AS TStamp FROM VehicleMaintenanceHistory LEFT OUTER JOIN Vehicles ON (Vehicles.VehicleID = VehicleMaintenanceHistory.VehicleID) WHERE MaintenanceTime >= @StartTime AND MaintenanceTime <= @EndTime ORDER BY MaintenanceTime;";
                }

                Database _db = DxUtil.GetCoreDatabase();
                _cmd = _db.GetSqlStringCommand(_query);

                // Bounds are passed as given; since inserts store UTC, local-time bounds would
                // shift the window by the local offset.
                _db.AddInParameter(_cmd, "@StartTime", DbType.DateTime, startTime);
                _db.AddInParameter(_cmd, "@EndTime", DbType.DateTime, endTime);

                // An empty range yields an empty array, not null.
                return this.FetchFromReader(_db, _cmd);
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
            finally
            {
                if (_cmd != null)
                {
                    try
                    {
                        _cmd.Connection.Close();
                        _cmd.Connection.Dispose();
                    }
                    catch { ;}
                }
                _cmd = null;
            }
        }

        /// <summary>
        /// Starts xGetVehicleMaintenanceHistory on another thread; pair with
        /// xEndGetVehicleMaintenanceHistory.
        /// </summary>
        public IAsyncResult xBeginGetVehicleMaintenanceHistory(long vehicleID, DateTime startTime, DateTime endTime, AsyncCallback cb)
        {
            try
            {
                dlg_GetVehicleMaintenanceHistory dlg = new dlg_GetVehicleMaintenanceHistory(this.xGetVehicleMaintenanceHistory);
                return dlg.BeginInvoke(vehicleID, startTime, endTime, cb, dlg);
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
        }

        /// <summary>
        /// Waits for the query if needed and returns the vehicle's rows.
        /// </summary>
        public MaintenanceHistory[] xEndGetVehicleMaintenanceHistory(IAsyncResult iResult)
        {
            try
            {
                dlg_GetVehicleMaintenanceHistory dlg = (dlg_GetVehicleMaintenanceHistory)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
        }

        /// <summary>
        /// Blocking per-vehicle date-range query behind the role check.
        /// </summary>
        public MaintenanceHistory[] GetVehicleMaintenanceHistory(long vehicleID, DateTime startTime, DateTime endTime)
        {
            try
            {
                bool authorized = false;
                if (DxUtil.EnableSecurity == true)
                {
                    if (Thread.CurrentPrincipal.IsInRole("maintenance"))
                    {
                        authorized = true;
                    }
                }
                else
                {
                    authorized = true;
                }

                if (authorized == true)
                {
                    IAsyncResult result = this.xBeginGetVehicleMaintenanceHistory(vehicleID, startTime, endTime, null);
                    while (result.IsCompleted == false)
                    { Thread.Sleep(5); }
                    return this.xEndGetVehicleMaintenanceHistory(result);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
        }

        /// <summary>
        /// Same as xGetMaintenanceHistory, but restricted to one VehicleID.
        /// </summary>
        public MaintenanceHistory[] xGetVehicleMaintenanceHistory(long vehicleID, DateTime startTime, DateTime endTime)
        {
            DbCommand _cmd = null;
            List<MaintenanceHistory> MaintenanceHistoryList = new List<MaintenanceHistory>();

            try
            {
                string _query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase) == true)
                {
                    // The filter uses the history table's own VehicleID, so rows for a vehicle
                    // missing from Vehicles are still returned, with empty RegNo.
                    _query = "SELECT [MaintenanceTime], [VehicleMaintenanceHistory].[BranchID], [VehicleMaintenanceHistory].[VehicleID], [RegNo], [OldSimNo], [NewSimNo], [Mechanic], [CoordinatedBy], [Indoor], [Location], [Odometer], [WorkPerformed], [WorkCost], [Note], [VehicleMaintenanceHistory].[UID], CAST(CAST([VehicleMaintenanceHistory].[TStamp] AS BIGINT) AS nvarchar(20)) AS TStamp FROM [VehicleMaintenanceHistory] LEFT OUTER JOIN [Vehicles] ON ([Vehicles].[VehicleID] = [VehicleMaintenanceHistory].[VehicleID]) WHERE [VehicleMaintenanceHistory].[VehicleID] = @VehicleID AND [MaintenanceTime] >= @StartTime AND [MaintenanceTime] <= @EndTime ORDER BY [MaintenanceTime];";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase) == true)
                {
                    _query = "SELECT MaintenanceTime, VehicleMaintenanceHistory.BranchID, VehicleMaintenanceHistory.VehicleID, RegNo, OldSimNo, NewSimNo, Mechanic, CoordinatedBy, Indoor, Location, Odometer, WorkPerformed, WorkCost, Note, VehicleMaintenanceHistory.UID, CAST(UNIX_TIMESTAMP(VehicleMaintenanceHistory.TStamp) AS CHAR(10)) AS TStamp FROM VehicleMaintenanceHistory LEFT OUTER JOIN Vehicles ON (Vehicles.VehicleID = VehicleMaintenanceHistory.VehicleID) WHERE VehicleMaintenanceHistory.VehicleID = @VehicleID AND MaintenanceTime >= @StartTime AND MaintenanceTime <= @EndTime ORDER BY MaintenanceTime;";
                }

                Database _db = DxUtil.GetCoreDatabase();
                _cmd = _db.GetSqlStringCommand(_query);

                // Bound as Int64 to match the long VehicleID written on insert.
                _db.AddInParameter(_cmd, "@VehicleID", DbType.Int64, vehicleID);

                _db.AddInParameter(_cmd, "@StartTime", DbType.DateTime, startTime);
                _db.AddInParameter(_cmd, "@EndTime", DbType.DateTime, endTime);

                return this.FetchFromReader(_db, _cmd);
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
            finally
            {
                if (_cmd != null)
                {
                    try
                    {
                        _cmd.Connection.Close();
                        _cmd.Connection.Dispose();
                    }
                    catch { ;}
                }
                _cmd = null;
            }
        }

        /// <summary>
        /// Starts xGetBranchMaintenanceHistory on another thread; pair with
        /// xEndGetBranchMaintenanceHistory.
        /// </summary>
        public IAsyncResult xBeginGetBranchMaintenanceHistory(string branchID, DateTime startTime, DateTime endTime, AsyncCallback cb)
        {
            try
            {
                dlg_GetBranchMaintenanceHistory dlg = new dlg_GetBranchMaintenanceHistory(this.xGetBranchMaintenanceHistory);
                return dlg.BeginInvoke(branchID, startTime, endTime, cb, dlg);
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
        }

        /// <summary>
        /// Waits for the query if needed and returns the branch's rows.
        /// </summary>
        public MaintenanceHistory[] xEndGetBranchMaintenanceHistory(IAsyncResult iResult)
        {
            try
            {
                dlg_GetBranchMaintenanceHistory dlg = (dlg_GetBranchMaintenanceHistory)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
        }

        /// <summary>
        /// Blocking per-branch date-range query behind the role check.
        /// </summary>
        public MaintenanceHistory[] GetBranchMaintenanceHistory(string branchID, DateTime startTime, DateTime endTime)
        {
            try
            {
                bool authorized = false;
                if (DxUtil.EnableSecurity == true)
                {
                    if (Thread.CurrentPrincipal.IsInRole("maintenance"))
                    {
                        authorized = true;
                    }
                }
                else
                {
                    authorized = true;
                }

                if (authorized == true)
                {
                    IAsyncResult result = this.xBeginGetBranchMaintenanceHistory(branchID, startTime, endTime, null);
                    while (result.IsCompleted == false)
                    { Thread.Sleep(5); }
                    return this.xEndGetBranchMaintenanceHistory(result);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
        }

        /// <summary>
        /// Same as xGetMaintenanceHistory, but restricted to one BranchID.
        /// </summary>
        public MaintenanceHistory[] xGetBranchMaintenanceHistory(string branchID, DateTime startTime, DateTime endTime)
        {
            DbCommand _cmd = null;
            List<MaintenanceHistory> MaintenanceHistoryList = new List<MaintenanceHistory>();

            try
            {
                string _query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase) == true)
                {
                    // Filters on the BranchID stored with each history row at insert time, not on
                    // any branch held in Vehicles.
                    _query = "SELECT [MaintenanceTime], [VehicleMaintenanceHistory].[BranchID], [VehicleMaintenanceHistory].[VehicleID], [RegNo], [OldSimNo], [NewSimNo], [Mechanic], [CoordinatedBy], [Indoor], [Location], [Odometer], [WorkPerformed], [WorkCost], [Note], [VehicleMaintenanceHistory].[UID], CAST(CAST([VehicleMaintenanceHistory].[TStamp] AS BIGINT) AS nvarchar(20)) AS TStamp FROM [VehicleMaintenanceHistory] LEFT OUTER JOIN [Vehicles] ON ([Vehicles].[VehicleID] = [VehicleMaintenanceHistory].[VehicleID]) WHERE [VehicleMaintenanceHistory].[BranchID] = @BranchID AND [MaintenanceTime] >= @StartTime AND [MaintenanceTime] <= @EndTime ORDER BY [MaintenanceTime];";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase) == true)
                {
                    _query = "SELECT MaintenanceTime, VehicleMaintenanceHistory.BranchID, VehicleMaintenanceHistory.VehicleID, RegNo, OldSimNo, NewSimNo, Mechanic, CoordinatedBy, Indoor, Location, Odometer, WorkPerformed, WorkCost, Note, VehicleMaintenanceHistory.UID, CAST(UNIX_TIMESTAMP(VehicleMaintenanceHistory.TStamp) AS CHAR(10)) AS TStamp FROM VehicleMaintenanceHistory LEFT OUTER JOIN Vehicles ON (Vehicles.VehicleID = VehicleMaintenanceHistory.VehicleID) WHERE VehicleMaintenanceHistory.BranchID = @BranchID AND MaintenanceTime >= @StartTime AND MaintenanceTime <= @EndTime ORDER BY MaintenanceTime;";
                }

                Database _db = DxUtil.GetCoreDatabase();
                _cmd = _db.GetSqlStringCommand(_query);

                // BranchID is compared as a string, so the value must equal the one given when the
                // row was logged.
                _db.AddInParameter(_cmd, "@BranchID", DbType.String, branchID);

                _db.AddInParameter(_cmd, "@StartTime", DbType.DateTime, startTime);
                _db.AddInParameter(_cmd, "@EndTime", DbType.DateTime, endTime);

                return this.FetchFromReader(_db, _cmd);
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
            finally
            {
                if (_cmd != null)
                {
                    try
                    {
                        _cmd.Connection.Close();
                        _cmd.Connection.Dispose();
                    }
                    catch { ;}
                }
                _cmd = null;
            }
        }
    }
}
