/*
 * Keeps one most-recent GPRS position per vehicle in the core database. The code reads it back as
 * a RecentGPRSLocation entity. A write runs as an update-then-insert on a delegate started with
 * BeginInvoke. Its completion callback turns any failure into an evtException event rather than an
 * exception. A read runs either through GetRecentGPRSLocation, which checks roles, starts the
 * asynchronous read and polls until it finishes, or through the xBegin/xEnd read pair. The SQL
 * text is chosen on every call from DxUtil.CoreDBServerType.
 */
using System;

using DaldaTra.VehiclesManagement.RecentGPRSLocation;
using BrariZa;

using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace BrariZa.VehiclesManagement.RecentGPRSLocation
{
    using RecentGPRSLocation = DaldaTra.VehiclesManagement.RecentGPRSLocation.RecentGPRSLocation;

    public class DxRecentGPRSLocation : IRecentGPRSLocation
    {
        /// <summary>
        /// Raised only from the update completion callback, with a message that starts with the
        /// vehicle ID.
        /// </summary>
        public event dlg_Exception evtException;

        /// <summary>
        /// With no subscriber attached, the failure is dropped without any trace.
        /// </summary>
        private void xFireExceptionEvent(string message, Exception ex)
        {
            if (evtException != null)
            {
                evtException(message, ex);
            }
        }

        /// <summary>
        /// The callback already calls EndInvoke on this handle, so callers may wait on it but must
        /// not end it themselves, because a delegate's EndInvoke can be called only once per
        /// handle.
        /// </summary>
        public IAsyncResult xBeginUpdateRecentGPRSLocation(
            long VehicleID, DateTime GPSTime, double X, double Y,
            string Location, string Status)
        {
            try
            {
                dlg_UpdateGPRSLocation dlg = new dlg_UpdateGPRSLocation(xUpdateRecentGPRSLocation);
                // Carries the exact delegate instance that EndInvoke must be called on, plus the
                // vehicle ID used in the error message.
                RecentLocationSyncState _tmpState = new RecentLocationSyncState(dlg, VehicleID);

                return dlg.BeginInvoke(
                    VehicleID, GPSTime, X, Y, Location, Status,
                    new AsyncCallback(xEndUpdateRecentGPRSLocation), _tmpState);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Runs on the worker thread once the upsert has finished. EndInvoke rethrows any exception
        /// from xUpdateRecentGPRSLocation, and the catch routes it to evtException so nothing
        /// escapes the callback.
        /// </summary>
        public void xEndUpdateRecentGPRSLocation(IAsyncResult iResult)
        {
            // The cast sits outside the try, so a handle that did not come from
            // xBeginUpdateRecentGPRSLocation throws InvalidCastException here.
            RecentLocationSyncState _tmpState = (RecentLocationSyncState)(iResult.AsyncState);
            try
            {
                _tmpState.m_Delegate.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                xFireExceptionEvent(
                    string.Format("{0} :: failed to update recent GPRS location.", _tmpState.m_VehicleID),
                    ex);
            }
        }

        private string m_insertQRY = string.Empty;
        /// <summary>
        /// Rebuilt on each access. If the server type matches neither branch, the field keeps
        /// whatever it already held, which starts as an empty string.
        /// </summary>
        private string InsertQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    this.m_insertQRY
                        = "INSERT INTO [RecentGPRSLocation] ([VehicleID], [ServerTime], [GPSTime], [X], [Y], [Location], [Status], [UID]) "
                        + "VALUES (@VehicleID, @ServerTime, @GPSTime, @X, @Y, @Location, @Status,NEWID());";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    this.m_insertQRY = string.Empty;
                }

                return this.m_insertQRY;
            }
        }

        private string m_updateQRY = string.Empty;
        private string UpdateQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    this.m_updateQRY
                        = "UPDATE [RecentGPRSLocation] SET [ServerTime] = @ServerTime, [GPSTime] = @GPSTime, [X] = @X, [Y] = @Y, [Location] = @Location, [Status] = @Status "
                        + "WHERE [VehicleID] = @VehicleID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    this.m_updateQRY = string.Empty;
                }
                return this.m_updateQRY;
            }
        }

        /// <summary>
        /// Updates the vehicle's row first and inserts only when nothing was updated. Example: on
        /// the first report for vehicle 42, the UPDATE affects 0 rows, so the INSERT creates the
        /// row with a fresh UID from NEWID(). Later reports overwrite that row in place and leave
        /// its UID unchanged.
        /// </summary>
        public void xUpdateRecentGPRSLocation(
            long VehicleID,
            DateTime GPSTime, double X, double Y,
            string Location, string Status)
        {
            DbCommand _insComm = null;
            DbCommand _updComm = null;

            try
            {
                #region build command.

                Database _db = DxUtil.GetCoreDatabase();

                // Both commands are created before anything runs, so the finally block can release
                // either one whichever path is taken.
                _insComm = _db.GetSqlStringCommand(this.InsertQRY);
                _updComm = _db.GetSqlStringCommand(this.UpdateQRY);

                // ServerTime is stamped in UTC at call time, while GPSTime is stored exactly as
                // the caller passed it.
                _db.AddInParameter(_updComm, "@ServerTime", System.Data.DbType.DateTime, DateTime.Now.ToUniversalTime());
                _db.AddInParameter(_updComm, "@GPSTime", System.Data.DbType.DateTime, GPSTime);
                _db.AddInParameter(_updComm, "@X", System.Data.DbType.Double, X);
                _db.AddInParameter(_updComm, "@Y", System.Data.DbType.Double, Y);
                _db.AddInParameter(_updComm, "@Location", System.Data.DbType.String, Location);
                _db.AddInParameter(_updComm, "@Status", System.Data.DbType.String, Status);
                _db.AddInParameter(_updComm, "@VehicleID", System.Data.DbType.Int64, VehicleID);

                // ExecuteNonQuery returns the number of affected rows, and 0 means no row exists
                // yet for this vehicle.
                int retCode = _db.ExecuteNonQuery(_updComm);

                if (retCode == 0)
                {
                    _db.AddInParameter(_insComm, "@VehicleID", System.Data.DbType.Int64, VehicleID);
                    // The clock is read again here, so the inserted ServerTime can be slightly
                    // later than the value tried in the update.
                    _db.AddInParameter(_insComm, "@ServerTime", System.Data.DbType.DateTime, DateTime.Now.ToUniversalTime());
                    _db.AddInParameter(_insComm, "@GPSTime", System.Data.DbType.DateTime, GPSTime);
                    _db.AddInParameter(_insComm, "@X", System.Data.DbType.Double, X);
                    _db.AddInParameter(_insComm, "@Y", System.Data.DbType.Double, Y);
                    _db.AddInParameter(_insComm, "@Location", System.Data.DbType.String, Location);
                    _db.AddInParameter(_insComm, "@Status", System.Data.DbType.String, Status);

                    retCode = _db.ExecuteNonQuery(_insComm);
                }
                #endregion
            }
            catch (Exception ex) { throw ex; }
            finally
            {
                #region "release resource."

                // Closes and disposes any connection still attached to either command. Errors
                // during cleanup are swallowed so they cannot replace an exception thrown by the
                // main block.
                if (_insComm != null)
                {
                    try
                    {
                        if (_insComm.Connection != null)
                        {
                            _insComm.Connection.Close();
                            _insComm.Connection.Dispose();
                        }
                    }
                    catch { }
                }
                _insComm = null;

                if (_updComm != null)
                {
                    try
                    {
                        if (_updComm.Connection != null)
                        {
                            _updComm.Connection.Close();
                            _updComm.Connection.Dispose();
                        }
                    }
                    catch { }
                }
                _updComm = null;

                #endregion
            }
        }

        /// <summary>
        /// Synchronous read. When DxUtil.EnableSecurity is on, the current principal needs either
        /// of the two roles. The result is null when the vehicle has no row.
        /// </summary>
        public RecentGPRSLocation GetRecentGPRSLocation(long VehicleID)
        {
            try
            {
                bool _hasAccess = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-vehicles"))
                    {
                        _hasAccess = true;
                    }
                    else if (System.Threading.Thread.CurrentPrincipal.IsInRole("nr-vehicles"))
                    {
                        _hasAccess = true;
                    }
                }
                else { _hasAccess = true; }

                if (_hasAccess)
                {
                    // No callback is passed, so this method ends the call itself. It polls every 5
                    // ms and blocks the calling thread until the read completes.
                    IAsyncResult _vHdl = this.xBeginGetRecentGPRSLocation(VehicleID, null);
                    while (!_vHdl.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    return xEndGetRecentGPRSLocation(_vHdl);
                }
                else
                {
                    // Reached only when security is enabled and the principal has neither role.
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// The delegate itself is passed as AsyncState because xEndGetRecentGPRSLocation casts the
        /// state back to it. Callers therefore cannot attach their own state object.
        /// </summary>
        public IAsyncResult xBeginGetRecentGPRSLocation(long VehicleID, AsyncCallback cb)
        {
            try
            {
                dlg_GetGPRSLocation dlg = new dlg_GetGPRSLocation(xGetRecentGPRSLocation);

                return dlg.BeginInvoke(VehicleID, cb, dlg);
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// Blocks until the read finishes, rethrows any exception raised inside
        /// xGetRecentGPRSLocation, and may be called only once per handle.
        /// </summary>
        public RecentGPRSLocation xEndGetRecentGPRSLocation(IAsyncResult iResult)
        {
            try
            {
                dlg_GetGPRSLocation dlg = (dlg_GetGPRSLocation)iResult.AsyncState;

                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            { throw ex; }
        }

        public RecentGPRSLocation xGetRecentGPRSLocation(long VehicleID)
        {
            DbCommand _selComm = null;

            try
            {
                string _selQry = string.Empty;

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // TStamp is cast to bigint and then to nvarchar, so the row version reaches
                    // the entity as a decimal string.
                    _selQry = "SELECT VehicleID, ServerTime, GPSTime, X, Y, Location, Status, CAST(CAST([TStamp] AS bigint) AS nvarchar(20)) AS TStamp, UID "
                            + "FROM RecentGPRSLocation WHERE (VehicleID = @VehicleID)";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    _selQry = string.Empty;
                }

                // A new typed dataset is created on every call, so no rows are shared between
                // calls.
                DsRecentGPRSLocation _DS = new DsRecentGPRSLocation();

                Database _db = DxUtil.GetCoreDatabase();
                _selComm = _db.GetSqlStringCommand(_selQry);
                _db.AddInParameter(_selComm, "@VehicleID", System.Data.DbType.Int64, VehicleID);

                // Fills the typed table named RecentGPRSLocation, which the row checks below read
                // from.
                _db.LoadDataSet(_selComm, _DS, "RecentGPRSLocation");

                RecentGPRSLocation _resuRecentGPRSLocation = null;
                // Only the first row is used, and zero rows leaves the result as null.
                if (_DS.RecentGPRSLocation.Rows.Count > 0)
                {
                    // The vehicle ID comes from the argument, not from the row. UID goes through
                    // the Guid string constructor, which throws FormatException for text that is
                    // not in GUID form.
                    _resuRecentGPRSLocation = new RecentGPRSLocation(
                                VehicleID,
                                Convert.ToDateTime(_DS.RecentGPRSLocation[0]["ServerTime"]),
                                Convert.ToDateTime(_DS.RecentGPRSLocation[0]["GPSTime"]),
                                Convert.ToDouble(_DS.RecentGPRSLocation[0]["X"]),
                                Convert.ToDouble(_DS.RecentGPRSLocation[0]["Y"]),
                                Convert.ToString(_DS.RecentGPRSLocation[0]["Location"]),
                                Convert.ToString(_DS.RecentGPRSLocation[0]["Status"]),
                                Convert.ToString(_DS.RecentGPRSLocation[0]["TStamp"]),
                                new Guid(Convert.ToString(_DS.RecentGPRSLocation[0]["UID"])));
                }

                return _resuRecentGPRSLocation;
            }
            catch (Exception ex) { throw ex; }
            finally
            {
                #region "release resource."

                if (_selComm != null)
                {
                    try
                    {
                        // The connection is used without a null check, so a null connection throws
                        // inside the try and is swallowed by the empty catch.
                        _selComm.Connection.Close();
                        _selComm.Connection.Dispose();
                    }
                    catch { }
                }
                _selComm = null;

                #endregion
            }
        }

        /// <summary>
        /// Pairs the update delegate with its vehicle ID so that the completion callback can end
        /// the call and label any error.
        /// </summary>
        private class RecentLocationSyncState
        {
            public dlg_UpdateGPRSLocation m_Delegate;
            public long m_VehicleID;

            public RecentLocationSyncState(dlg_UpdateGPRSLocation dlg, long vehiID)
            {
                m_Delegate = dlg;
                m_VehicleID = vehiID;
            }
        }
    }
}
