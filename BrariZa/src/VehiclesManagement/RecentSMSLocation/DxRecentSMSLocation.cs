/*
 * Stores and reads the most recent SMS-reported position of each vehicle in the core database's
 * RecentSMSLocation table. Writes start in xBeginUpdateRecentSMSLocation, which runs
 * xUpdateRecentSMSLocation on a thread-pool thread through a delegate. The completion callback
 * xEndUpdateRecentSMSLocation finishes the call and reports failures through evtException instead
 * of throwing them. Reads go through GetRecentSMSLocation, which checks roles, starts
 * xBeginGetRecentSMSLocation, polls until it completes and then calls xEndGetRecentSMSLocation.
 * The SQL text is chosen from DxUtil.CoreDBServerType on every call.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Security.Principal;
using System.Threading;

using Microsoft.Practices.EnterpriseLibrary.Data;
using DaldaTra;
using DaldaTra.VehiclesManagement.RecentSMSLocation;
using BrariZa;

namespace BrariZa.VehiclesManagement.RecentSMSLocation
{
    /// <summary>
    /// Apart from the event, the only state kept between calls is the two query-text fields.
    /// </summary>
    public class DxRecentSMSLocation : IRecentSMSLocation
    {
        /// <summary>
        /// Raised only from the update completion callback, so handlers run on that callback's
        /// thread. The message is prefixed with the vehicle ID.
        /// </summary>
        public event dlg_Exception evtException;

        /// <summary>
        /// When no handler is subscribed, nothing happens and the failure goes unreported.
        /// </summary>
        private void xFireExceptionEvent(string message, Exception ex)
        {
            // fire event
            if (evtException != null)
                evtException(message, ex);
        }

        /// <summary>
        /// Returns as soon as the update is queued. Callers need not call End themselves, because
        /// the callback passed here does it. The sync state carries the delegate, which EndInvoke
        /// needs, and the vehicle ID, which the error message needs.
        /// </summary>
        public IAsyncResult xBeginUpdateRecentSMSLocation(long VehicleID, DateTime GPSTime, double X, double Y, string Location, string Status)
        {
            try
            {
                dlg_UpdateSMSLocation d = new dlg_UpdateSMSLocation(this.xUpdateRecentSMSLocation);

                // create internal provate sync state
                RecentLocationSyncState ss = new RecentLocationSyncState(d, VehicleID);

                // begin invoke delegate
                return d.BeginInvoke(VehicleID, GPSTime, X, Y, Location, Status, // params
                    new AsyncCallback(this.xEndUpdateRecentSMSLocation), ss);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The cast sits outside the try, so AsyncState must be a RecentLocationSyncState.
        /// EndInvoke must run on the same delegate instance that began the call. It rethrows any
        /// exception from xUpdateRecentSMSLocation, which is then passed to the event here.
        /// </summary>
        public void xEndUpdateRecentSMSLocation(IAsyncResult iResult)
        {
            // set sync state
            RecentLocationSyncState ss = (RecentLocationSyncState)iResult.AsyncState;

            try
            {
                // invoke delegate
                ss.m_Delegate.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                xFireExceptionEvent(String.Format("{0} :: failed to update recent SMS location.", ss.m_VehicleID), ex);
            }
        }

        string m_insertQRY = String.Empty;

        /// <summary>
        /// The text is reselected on every read. When the server type matches neither branch, the
        /// field keeps the value it already held.
        /// </summary>
        private string InsertQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // NEWID creates the UID on the server, so callers never supply it.
                    // xGetRecentSMSLocation reads it back as a Guid.
                    m_insertQRY = "INSERT INTO [RecentSMSLocation] ([VehicleID], [ServerTime], [GPSTime], [X], [Y], [Location], [Status], [UID]) VALUES (@VehicleID, @ServerTime, @GPSTime, @X, @Y, @Location, @Status,NEWID());";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = "";
                }
                return m_insertQRY;
            }
        }

        string m_updateQRY = String.Empty;

        private string UpdateQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Matches on VehicleID alone. The affected-row count is what the upsert in
                    // xUpdateRecentSMSLocation uses to decide whether to insert.
                    m_updateQRY = "UPDATE [RecentSMSLocation] SET [ServerTime] = @ServerTime, [GPSTime] = @GPSTime, [X] = @X, [Y] = @Y, [Location] = @Location, [Status] = @Status WHERE [VehicleID] = @VehicleID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_updateQRY = "";
                }
                return m_updateQRY;
            }
        }

        /// <summary>
        /// Upsert: the update runs first, and the insert runs only when the update touched no rows.
        /// For example, the first report for vehicle 42 updates 0 rows, so the insert creates the
        /// row. Later reports update 1 row, and the insert command is built but never executed.
        /// GPSTime is stored as given, while ServerTime is the current UTC time.
        /// </summary>
        public void xUpdateRecentSMSLocation(long VehicleID, DateTime GPSTime, double X, double Y, string Location,
            string Status)
        {
            DbCommand dbCommandInsert = null;
            DbCommand dbCommandUpdate = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                dbCommandInsert = db.GetSqlStringCommand(InsertQRY);
                dbCommandUpdate = db.GetSqlStringCommand(UpdateQRY);

                // prepare qry update parameters
                db.AddInParameter(dbCommandUpdate, "@ServerTime", DbType.DateTime, DateTime.Now.ToUniversalTime());
                db.AddInParameter(dbCommandUpdate, "@GPSTime", DbType.DateTime, GPSTime);
                db.AddInParameter(dbCommandUpdate, "@X", DbType.Double, X);
                db.AddInParameter(dbCommandUpdate, "@Y", DbType.Double, Y);
                db.AddInParameter(dbCommandUpdate, "@Location", DbType.String, Location);
                db.AddInParameter(dbCommandUpdate, "@Status", DbType.String, Status);
                db.AddInParameter(dbCommandUpdate, "@VehicleID", DbType.Int64, VehicleID);

                // execute update
                int result = db.ExecuteNonQuery(dbCommandUpdate);

                // upsert: insert if object does not exist
                if (result == 0)
                {
                    // prepare qry insert parameters
                    db.AddInParameter(dbCommandInsert, "@VehicleID", DbType.Int64, VehicleID);
                    // The clock is read again here, so the inserted ServerTime can differ slightly
                    // from the one bound to the update.
                    db.AddInParameter(dbCommandInsert, "@ServerTime", DbType.DateTime, DateTime.Now.ToUniversalTime());
                    db.AddInParameter(dbCommandInsert, "@GPSTime", DbType.DateTime, GPSTime);
                    db.AddInParameter(dbCommandInsert, "@X", DbType.Double, X);
                    db.AddInParameter(dbCommandInsert, "@Y", DbType.Double, Y);
                    db.AddInParameter(dbCommandInsert, "@Location", DbType.String, Location);
                    db.AddInParameter(dbCommandInsert, "@Status", DbType.String, Status);
                    result = db.ExecuteNonQuery(dbCommandInsert);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Each command's connection is closed inside its own empty catch, so a cleanup
                // error cannot replace an exception already being thrown from the try.
                if (dbCommandInsert != null)
                {
                    try
                    {
                        if (dbCommandInsert.Connection != null)
                        {
                            dbCommandInsert.Connection.Close();
                            dbCommandInsert.Connection.Dispose();
                        }
                    }
                    catch { }
                }
                dbCommandInsert = null;

                if (dbCommandUpdate != null)
                {
                    try
                    {
                        if (dbCommandUpdate.Connection != null)
                        {
                            dbCommandUpdate.Connection.Close();
                            dbCommandUpdate.Connection.Dispose();
                        }
                    }
                    catch { }
                }
                dbCommandUpdate = null;
            }
        }

        /// <summary>
        /// Pairs the delegate with the vehicle ID, so a single async-state object lets the callback
        /// both end the call and name the vehicle.
        /// </summary>
        class RecentLocationSyncState
        {
            public dlg_UpdateSMSLocation m_Delegate = null;
            public long m_VehicleID;
            public RecentLocationSyncState(dlg_UpdateSMSLocation dlg, long vehiID)
            {
                m_Delegate = dlg;
                m_VehicleID = vehiID;
            }
        }


        /// <summary>
        /// When DxUtil.EnableSecurity is false, everyone is allowed. Otherwise the current
        /// principal must be in either the track-vehicles or the nr-vehicles role, or an "Access is
        /// denied." exception is thrown. No callback is given, so the calling thread blocks,
        /// checking IsCompleted every 5 ms. Returns null when the vehicle has no row.
        /// </summary>
        public DaldaTra.VehiclesManagement.RecentSMSLocation.RecentSMSLocation GetRecentSMSLocation(long VehicleID)
        {
            try
            {
                bool access = false;
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("track-vehicles"))
                        access = true;
                    else if (Thread.CurrentPrincipal.IsInRole("nr-vehicles"))
                        access = true;
                }
                else access = true;

                if (access)
                {
                    IAsyncResult iar = this.xBeginGetRecentSMSLocation(VehicleID, null);
                    while (!iar.IsCompleted)
                        Thread.Sleep(5);
                    return this.xEndGetRecentSMSLocation(iar);
                }
                else throw new Exception("Access is denied.");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IAsyncResult xBeginGetRecentSMSLocation(long VehicleID, AsyncCallback cb)
        {
            try
            {
                dlg_GetSMSLocation dlg = new dlg_GetSMSLocation(this.xGetRecentSMSLocation);

                // The delegate itself is the async state. xEndGetRecentSMSLocation casts the state
                // back to this delegate type, so any other state object would make that cast fail.
                return dlg.BeginInvoke(VehicleID, cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DaldaTra.VehiclesManagement.RecentSMSLocation.RecentSMSLocation xEndGetRecentSMSLocation(IAsyncResult iResult)
        {
            try
            {
                // set IAsyncResult
                dlg_GetSMSLocation dlg = (dlg_GetSMSLocation)iResult.AsyncState;

                // Any exception thrown inside xGetRecentSMSLocation surfaces here on the caller's
                // thread.
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads the matching rows into the typed DsRecentSMSLocation and builds a result from the
        /// first row only. The result's VehicleID comes from the parameter, not from the row.
        /// </summary>
        public DaldaTra.VehiclesManagement.RecentSMSLocation.RecentSMSLocation xGetRecentSMSLocation(long VehicleID)
        {
            DbCommand dbCommand = null;
            try
            {
                string qry = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // TStamp is cast to bigint and then to nvarchar, so it arrives as a decimal
                    // string rather than binary.
                    qry = "SELECT VehicleID, ServerTime, GPSTime, X, Y, Location, Status, CAST(CAST([TStamp] AS bigint) AS nvarchar(20)) AS TStamp, UID FROM RecentSMSLocation WHERE (VehicleID = @VehicleID);";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }

                // declare dataset
                DsRecentSMSLocation dataSet = new DsRecentSMSLocation();

                Database db = DxUtil.GetCoreDatabase();
                dbCommand = db.GetSqlStringCommand(qry);

                db.AddInParameter(dbCommand, "@VehicleID", DbType.Int64, VehicleID);

                db.LoadDataSet(dbCommand, dataSet, "RecentSMSLocation");

                DaldaTra.VehiclesManagement.RecentSMSLocation.RecentSMSLocation lastLocation = null;

                if (dataSet.RecentSMSLocation.Rows.Count > 0)
                {
                    lastLocation = new DaldaTra.VehiclesManagement.RecentSMSLocation.RecentSMSLocation(
                        VehicleID,
                        Convert.ToDateTime(dataSet.RecentSMSLocation[0]["ServerTime"]),
                        Convert.ToDateTime(dataSet.RecentSMSLocation[0]["GPSTime"]),
                        Convert.ToDouble(dataSet.RecentSMSLocation[0]["X"]),
                        Convert.ToDouble(dataSet.RecentSMSLocation[0]["Y"]),
                        Convert.ToString(dataSet.RecentSMSLocation[0]["Location"]),
                        Convert.ToString(dataSet.RecentSMSLocation[0]["Status"]),
                        Convert.ToString(dataSet.RecentSMSLocation[0]["TStamp"]),
                        new Guid(Convert.ToString(dataSet.RecentSMSLocation[0]["UID"]))
                        );
                }
                return lastLocation;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Unlike the update cleanup, Connection is not checked for null here. A null
                // Connection throws inside the try and the empty catch swallows it.
                if (dbCommand != null)
                {
                    try
                    {
                        dbCommand.Connection.Close();
                        dbCommand.Connection.Dispose();
                    }
                    catch { }
                }
                dbCommand = null;
            }
        }
    }
}
