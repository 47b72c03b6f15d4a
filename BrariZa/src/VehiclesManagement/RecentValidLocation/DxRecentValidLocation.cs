/*
 * Keeps and reads the latest valid position of each vehicle in the RecentValidLocation table of
 * the core database, using Enterprise Library data access. Writes go through an update-then-insert
 * step that runs on a delegate's BeginInvoke, and a failed write is reported through evtException
 * rather than thrown to the caller. Reads come in three layers: public methods that check roles
 * and then poll an async result, Begin/End pairs that pass the delegate itself as AsyncState, and
 * worker methods that run the SQL and map rows to objects. A further query lists vehicles within a
 * given distance of one vehicle. Each call picks its SQL text from DxUtil.CoreDBServerType and
 * gets its own commands from DxUtil.GetCoreDatabase.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data.Common;
using DaldaTra.VehiclesManagement.RecentValidLocation;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Threading;




using System.ServiceModel;



namespace BrariZa.VehiclesManagement.RecentValidLocation
{
    using RecentValidLocation = DaldaTra.VehiclesManagement.RecentValidLocation.RecentValidLocation;

    /// <summary>
    /// Holds no per-vehicle data. The only state shared across calls is the event and the two query
    /// fields, which each read of InsertQRY or UpdateQRY overwrites.
    /// </summary>
    public class DxRecentValidLocation : IRecentValidLocation
    {
        #region declarations
        /// <summary>
        /// Holds the text last built by InsertQRY. It stays empty until that property is read, and
        /// it keeps its previous value when the server type matches neither branch.
        /// </summary>
        private string m_insertQRY = string.Empty;
        private string m_updateQRY = string.Empty;
        #endregion

        #region events
        /// <summary>
        /// Raised only from xEndUpdateRecentValidLocation, so only failures of the async update
        /// arrive here. The read methods throw to their callers instead.
        /// </summary>
        public event dlg_Exception evtException;
        private void xFireExceptionEvent(string message, System.Exception ex)
        {
            // With no subscribers this does nothing, and the failure is not reported anywhere.
            if (evtException != null) evtException(message, ex);
        }
        #endregion

        #region asynchronous + UpdateRecentValidLocation route
        /// <summary>
        /// Passed as AsyncState so the completion callback has both the delegate it must call
        /// EndInvoke on and the vehicle id it puts in the error message.
        /// </summary>
        private class RecentLocationSyncState
        {
            public dlg_UpdateRecentValidLocation m_Delegate;
            public long m_VehicleID;

            public RecentLocationSyncState(dlg_UpdateRecentValidLocation dlg, long vehiID)
            {
                this.m_Delegate = dlg;
                this.m_VehicleID = vehiID;
            }
        }
        /// <summary>
        /// Runs xUpdateRecentValidLocation on a thread-pool thread and returns at once. Completion
        /// always goes to xEndUpdateRecentValidLocation, so callers need no End call of their own
        /// and see failures only through evtException.
        /// </summary>
        public IAsyncResult xBeginUpdateRecentValidLocation(long VehicleID, DateTime GPSTime, double X, double Y, string Location, long vodo, string SRC)
        {
            try
            {
                // Each call gets a new delegate, so every async operation has its own EndInvoke
                // target.
                dlg_UpdateRecentValidLocation dlg = new dlg_UpdateRecentValidLocation(xUpdateRecentValidLocation);
                RecentLocationSyncState syncState = new RecentLocationSyncState(dlg, VehicleID);
                // The last two arguments are the completion callback and the state object. The
                // callback runs on the worker thread once the update has finished or thrown.
                return dlg.BeginInvoke(VehicleID, GPSTime, X, Y, Location, vodo, SRC, new AsyncCallback(xEndUpdateRecentValidLocation), syncState);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// EndInvoke rethrows any exception from the worker, and that exception is turned into an
        /// evtException. For vehicle 42 the message reads "42 :: failed to update recent valid
        /// location.".
        /// </summary>
        public void xEndUpdateRecentValidLocation(IAsyncResult iResult)
        {
            // The cast expects an IAsyncResult from xBeginUpdateRecentValidLocation. Any other
            // IAsyncResult fails here, outside the try, so that exception reaches the caller
            // instead of the event.
            RecentLocationSyncState syncSEL = (RecentLocationSyncState)iResult.AsyncState;
            try
            {
                // Called even though the delegate returns nothing: it completes the async call and
                // surfaces any exception the worker threw.
                syncSEL.m_Delegate.EndInvoke(iResult);
            }
            catch (System.Exception ex)
            {
                xFireExceptionEvent(string.Format("{0} :: failed to update recent valid location.", syncSEL.m_VehicleID), ex);
            }
        }
        #endregion

        #region update recent valid location

        #region InsertQRY
        /// <summary>
        /// Rebuilt on every read from the current server type. NEWID() makes the UID on the server,
        /// so callers never pass one, and the statement sets no TStamp.
        /// </summary>
        private string InsertQRY
        {
            get
            {
                // insert
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = "INSERT INTO [RecentValidLocation] ([VehicleID], [ServerTime], [GPSTime], [X], [Y], [Location], [Vodo], [SRC],[UID]) VALUES (@VehicleID, @ServerTime, @GPSTime, @X, @Y, @Location, @Vodo, @SRC,NEWID());";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = "";
                }
                return m_insertQRY;
            }
        }
        #endregion

        #region UpdateQRY
        /// <summary>
        /// Matches rows on VehicleID alone and leaves UID untouched, so a row keeps the UID it was
        /// given at insert. xUpdateRecentValidLocation treats zero affected rows as "no row yet".
        /// </summary>
        private string UpdateQRY
        {
            get
            {
                // update
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    m_updateQRY = "UPDATE [RecentValidLocation] SET [ServerTime] = @ServerTime, [GPSTime] = @GPSTime, [X] = @X, [Y] = @Y, [Location] = @Location, [Vodo] = @Vodo, [SRC] = @SRC WHERE [VehicleID] = @VehicleID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_updateQRY = "";
                }
                return m_updateQRY;
            }
        }
        #endregion

        /// <summary>
        /// Works as an upsert: it runs the update first and inserts only when no row matched. For
        /// example, the first report for vehicle 7 updates 0 rows and so inserts one, and every
        /// later report updates that row. ServerTime is read from the clock in UTC separately for
        /// each statement, while GPSTime is stored exactly as passed.
        /// </summary>
        public void xUpdateRecentValidLocation(long VehicleID, DateTime GPSTime, double X, double Y, string Location, long vodo, string SRC)
        {
            DbCommand cmdInsert = null;
            DbCommand cmdUpdate = null;
            DbCommand cmdDebug = null;
            try
            {
                Database database = DxUtil.GetCoreDatabase();
                // Both commands are built before the update runs, even if the insert is never
                // needed. Each needs its own parameters, because AddInParameter attaches them to
                // one specific command.
                cmdInsert = database.GetSqlStringCommand(InsertQRY);
                cmdUpdate = database.GetSqlStringCommand(UpdateQRY);
                cmdDebug = database.GetSqlStringCommand(UpdateQRY);

                // fixing vodo issue. if its more than 999,999,999 then its sure the vodometer is the wrong value. so we will make it 0
                if (vodo > 999999999)
                {
                    // For example, a reading of 1,000,000,000 is stored as 0, while 999,999,999
                    // and any negative value are stored unchanged. The same clamped value feeds
                    // both the update and the insert.
                    vodo = 0;
                }


                // update
                database.AddInParameter(cmdUpdate, "@ServerTime", DbType.DateTime, DateTime.Now.ToUniversalTime());
                // SqlClient binds parameters by name, so this order need not follow the SET list.
                // The insert adds its parameters in a different order for the same reason.
                database.AddInParameter(cmdUpdate, "@GPSTime", DbType.DateTime, GPSTime);
                database.AddInParameter(cmdUpdate, "@X", DbType.Double, X);
                database.AddInParameter(cmdUpdate, "@Y", DbType.Double, Y);
                database.AddInParameter(cmdUpdate, "@Location", DbType.String, Location);
                database.AddInParameter(cmdUpdate, "@Vodo", DbType.Int64, vodo);
                database.AddInParameter(cmdUpdate, "@SRC", DbType.String, SRC);
                database.AddInParameter(cmdUpdate, "@VehicleID", DbType.Int64, VehicleID);
                // Returns the number of affected rows. Any value other than 0, including more than
                // 1 if several rows share the VehicleID, skips the insert.
                int returnVal = database.ExecuteNonQuery(cmdUpdate);
                if (returnVal == 0)// not updated so insert
                {
                    // insert
                    database.AddInParameter(cmdInsert, "@VehicleID", DbType.Int64, VehicleID);
                    // The insert takes a fresh UTC server time, which can differ slightly from the
                    // one the update just used.
                    database.AddInParameter(cmdInsert, "@ServerTime", DbType.DateTime, DateTime.Now.ToUniversalTime());
                    database.AddInParameter(cmdInsert, "@GPSTime", DbType.DateTime, GPSTime);
                    database.AddInParameter(cmdInsert, "@X", DbType.Double, X);
                    database.AddInParameter(cmdInsert, "@Y", DbType.Double, Y);
                    database.AddInParameter(cmdInsert, "@Location", DbType.String, Location);
                    database.AddInParameter(cmdInsert, "@Vodo", DbType.Int64, vodo);
                    database.AddInParameter(cmdInsert, "@SRC", DbType.String, SRC);

                    returnVal = database.ExecuteNonQuery(cmdInsert);
                }
            }
            catch (System.Exception ex)
            {
                // Failures reach the caller. When the call came through
                // xBeginUpdateRecentValidLocation, they surface instead at EndInvoke in the
                // callback.
                throw ex;
            }
            finally
            {
                // Connection is checked for null before closing. Errors while closing are
                // swallowed, so cleanup never replaces an exception already in flight.
                if (cmdInsert != null)
                {
                    try
                    {
                        if (cmdInsert.Connection != null)
                        {
                            cmdInsert.Connection.Close();
                            cmdInsert.Connection.Dispose();
                        }
                    }
                    catch { }
                    cmdInsert = null;
                }

                if (cmdUpdate != null)
                {
                    try
                    {
                        if (cmdUpdate.Connection != null)
                        {
                            cmdUpdate.Connection.Close();
                            cmdUpdate.Connection.Dispose();
                        }
                    }
                    catch { }
                    cmdUpdate = null;
                }

                if (cmdDebug != null)
                {
                    try
                    {
                        if (cmdDebug.Connection != null)
                        {
                            cmdDebug.Connection.Close();
                            cmdDebug.Connection.Dispose();
                        }
                    }
                    catch { }
                }
            }
        }
        #endregion

        #region get recent valid location of a vehicle based on VehicleID

        /// <summary>
        /// Lets every caller through when DxUtil.EnableSecurity is false. Otherwise the calling
        /// thread's principal must hold the "track-vehicles" or "nr-vehicles" role. Returns null
        /// when the vehicle has no row.
        /// </summary>
        public RecentValidLocation GetRecentValidLocation(long VehicleID)
        {
            try
            {
                bool allowed = false;
                if (DxUtil.EnableSecurity)
                {
                    // The role check runs on the calling thread, before the work moves to the
                    // async delegate.
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-vehicles"))
                    {
                        allowed = true;
                    }
                    else if (System.Threading.Thread.CurrentPrincipal.IsInRole("nr-vehicles"))
                    {
                        allowed = true;
                    }
                }
                else
                { allowed = true; }
                if (allowed)
                {
                    IAsyncResult iResult = xBeginGetRecentValidLocation(VehicleID, null);
                    // Sleeps in 5 ms steps until the worker finishes, so the calling thread blocks
                    // for the whole read. xEndGetRecentValidLocation then returns the result or
                    // rethrows the worker's exception.
                    while (iResult.IsCompleted != true)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    return xEndGetRecentValidLocation(iResult);
                }
                else
                {
                    // Denial is a plain System.Exception. The outer catch rethrows it to the
                    // caller like any other failure.
                    throw new System.Exception("Access is denied.");
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Passes the delegate as AsyncState so xEndGetRecentValidLocation can get it back for
        /// EndInvoke. cb may be null, as it is in GetRecentValidLocation. This entry point does no
        /// role check of its own.
        /// </summary>
        public IAsyncResult xBeginGetRecentValidLocation(long VehicleID, AsyncCallback cb)
        {
            try
            {
                dlg_GetValidLocation dlg = new dlg_GetValidLocation(xGetRecentValidLocation);
                return dlg.BeginInvoke(VehicleID, cb, dlg);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Expects an IAsyncResult from xBeginGetRecentValidLocation, because AsyncState is cast to
        /// the delegate type. EndInvoke waits if the call has not finished yet and rethrows
        /// whatever the worker threw.
        /// </summary>
        public RecentValidLocation xEndGetRecentValidLocation(IAsyncResult iResult)
        {
            try
            {
                dlg_GetValidLocation dlg = (dlg_GetValidLocation)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Loads every row for the vehicle into the typed DataSet but maps only the first one, and
        /// returns null when there is none.
        /// </summary>
        public RecentValidLocation xGetRecentValidLocation(long VehicleID)
        {
            DbCommand cmdSelect = null;
            try
            {
                string selectQRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // ISNULL(Vodo,0) keeps Convert.ToInt64 from failing on a NULL odometer. TStamp
                    // is cast to bigint and then to text, so it travels as a decimal string; a
                    // value of 2001 arrives as "2001".
                    selectQRY = "SELECT VehicleID, ServerTime, GPSTime, X, Y, Location, ISNULL(Vodo,0) AS Vodo, SRC, CAST(CAST([TStamp] AS bigint) AS nvarchar(20)) AS TStamp, UID FROM RecentValidLocation WHERE (VehicleID = @VehicleID);";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    selectQRY = "";
                }
                DsRecentValidLocation DS = new DsRecentValidLocation();
                Database database = DxUtil.GetCoreDatabase();
                cmdSelect = database.GetSqlStringCommand(selectQRY);
                database.AddInParameter(cmdSelect, "@VehicleID", DbType.Int64, VehicleID);
                // Fills the DataSet table named "RecentValidLocation", which is the table
                // DS.RecentValidLocation read below.
                database.LoadDataSet(cmdSelect, DS, "RecentValidLocation");
                RecentValidLocation RVL = null;
                // With no ORDER BY, if several rows share the VehicleID, which one lands at index
                // 0 is up to the database.
                if (DS.RecentValidLocation.Rows.Count > 0)
                {
                    // A NULL Location or SRC becomes an empty string, because Convert.ToString
                    // returns "" for DBNull. A NULL in the date or coordinate columns makes
                    // Convert throw, and an empty or malformed UID makes the Guid constructor
                    // throw.
                    RVL = new RecentValidLocation(VehicleID, (Convert.ToDateTime(DS.RecentValidLocation[0]["ServerTime"])),
                                                                            (Convert.ToDateTime(DS.RecentValidLocation[0]["GPSTime"])),
                                                                            (Convert.ToDouble(DS.RecentValidLocation[0]["X"])),
                                                                            (Convert.ToDouble(DS.RecentValidLocation[0]["Y"])),
                                                                            Convert.ToString(DS.RecentValidLocation[0]["Location"]),
                                                                            Convert.ToInt64(DS.RecentValidLocation[0]["Vodo"]),
                                                                            Convert.ToString(DS.RecentValidLocation[0]["SRC"]), Convert.ToString(DS.RecentValidLocation[0]["TStamp"]), new Guid(Convert.ToString(DS.RecentValidLocation[0]["UID"])));
                }
                return RVL;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closes the connection with no null check. Any error here, including one from a
                // command that has no connection, is swallowed.
                if (cmdSelect != null)
                {
                    try
                    {
                        cmdSelect.Connection.Close();
                        cmdSelect.Connection.Dispose();
                    }
                    catch { }
                    cmdSelect = null;
                }
            }
        }
        #endregion

        #region get recent valid locations

        /// <summary>
        /// Uses the same role gate and polling as GetRecentValidLocation, but covers all vehicles
        /// in the member's groups. Returns an empty array rather than null when nothing matches.
        /// </summary>
        public RecentValidLocation[] GetRecentValidLocations(string memberid)
        {
            try
            {
                bool allowed = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-vehicles"))
                    {
                        allowed = true;
                    }
                    else if (System.Threading.Thread.CurrentPrincipal.IsInRole("nr-vehicles"))
                    {
                        allowed = true;
                    }
                }
                else
                { allowed = true; }
                if (allowed)
                {
                    // No callback is given; completion is found by polling IsCompleted below.
                    IAsyncResult iResult = xBeginGetRecentValidLocations(memberid, null);
                    while (iResult.IsCompleted != true)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    return xEndGetRecentValidLocations(iResult);
                }
                else
                {
                    throw new System.Exception("Access is denied.");
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Passes the delegate as AsyncState for xEndGetRecentValidLocations, and cb may be null.
        /// Like the single-vehicle Begin method, it does no role check.
        /// </summary>
        public IAsyncResult xBeginGetRecentValidLocations(string memberid, AsyncCallback cb)
        {
            try
            {
                dlg_GetValidLocations dlg = new dlg_GetValidLocations(xGetRecentValidLocations);
                return dlg.BeginInvoke(memberid, cb, dlg);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Expects an IAsyncResult from xBeginGetRecentValidLocations. EndInvoke waits for the
        /// worker if needed and rethrows its exceptions.
        /// </summary>
        public RecentValidLocation[] xEndGetRecentValidLocations(IAsyncResult iResult)
        {
            try
            {
                dlg_GetValidLocations dlg = (dlg_GetValidLocations)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the latest position of each vehicle whose group is linked to the member in
        /// MemberGroups. RegNo comes from Vehicles and the icon from VehicleBrands. Because the
        /// joins are inner joins, a vehicle with no Vehicles row or no brand row is left out.
        /// </summary>
        public RecentValidLocation[] xGetRecentValidLocations(string memberid)
        {
            DbCommand cmdSelect = null;
            List<RecentValidLocation> RVLs = new List<RecentValidLocation>();
            try
            {
                string selectQRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // This query selects no Vodo column, so the objects are built with the
                    // constructor overload that takes RegNo and Icon and no odometer.
                    selectQRY = "SELECT RecentValidLocation.VehicleID, RegNo, IconType AS Icon, ServerTime, GPSTime, X, Y, Location, SRC, CAST(CAST(RecentValidLocation.TStamp AS BIGINT) AS VARCHAR(20)) AS TStamp, RecentValidLocation.UID FROM RecentValidLocation JOIN Vehicles ON (RecentValidLocation.VehicleID = Vehicles.VehicleID) JOIN VehicleBrands ON (Vehicles.BrandID = VehicleBrands.BrandID) WHERE Vehicles.GroupID IN (SELECT MemberGroups.GroupID FROM MemberGroups WHERE MemberGroups.MemberID = @MemberID);";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    selectQRY = "";
                }
                DsRecentValidLocation DS = new DsRecentValidLocation();
                Database database = DxUtil.GetCoreDatabase();
                cmdSelect = database.GetSqlStringCommand(selectQRY);
                // The member id is bound as a string, matching how MemberGroups.MemberID is
                // compared in the subquery.
                database.AddInParameter(cmdSelect, "@MemberID", DbType.String, memberid);
                database.LoadDataSet(cmdSelect, DS, "RecentValidLocation");
                if (DS.RecentValidLocation.Rows.Count > 0)
                {
                    // Builds one object per row, in the order the database returned them. The same
                    // DBNull rules apply as in the single-vehicle read.
                    for (int i = 0; i < DS.RecentValidLocation.Rows.Count; i++)
                    {
                        RecentValidLocation RVL = new RecentValidLocation(Convert.ToInt64(DS.RecentValidLocation[i]["VehicleID"]),
                                                                                        Convert.ToString(DS.RecentValidLocation[i]["RegNo"]),
                                                                                        Convert.ToString(DS.RecentValidLocation[i]["Icon"]),
                                                                                        (Convert.ToDateTime(DS.RecentValidLocation[i]["ServerTime"])),
                                                                                        (Convert.ToDateTime(DS.RecentValidLocation[i]["GPSTime"])),
                                                                                        (Convert.ToDouble(DS.RecentValidLocation[i]["X"])),
                                                                                        (Convert.ToDouble(DS.RecentValidLocation[i]["Y"])),
                                                                                        Convert.ToString(DS.RecentValidLocation[i]["Location"]),
                                                                                        Convert.ToString(DS.RecentValidLocation[i]["SRC"]), Convert.ToString(DS.RecentValidLocation[i]["TStamp"]), new Guid(Convert.ToString(DS.RecentValidLocation[i]["UID"])));
                        RVLs.Add(RVL);
                    }
                }
                // Gives an empty array when no rows came back, so callers never get null from this
                // method.
                return RVLs.ToArray();
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (cmdSelect != null)
                {
                    try
                    {
                        cmdSelect.Connection.Close();
                        cmdSelect.Connection.Dispose();
                    }
                    catch { }
                    cmdSelect = null;
                }
            }
        }
        #endregion

        #region xFindNearbyVehicles
        /// <summary>
        /// Lists vehicles in the member's groups that have LocationStatus 'Normal' and lie strictly
        /// closer than distance miles to the given vehicle. Because distance is an int, the radius
        /// is a whole number of miles: 5 keeps a vehicle at 4.99 miles and drops one at exactly
        /// 5.0. If the target vehicle has no RecentValidLocation row, Trg matches nothing and the
        /// result is empty. No role check is made here.
        /// </summary>
        public NearbyVehicle[] xFindNearbyVehicles(string userid, long vehiceID, int distance)
        {
            IDataReader dr = null;
            DbCommand cmdSelect = null;
            List<NearbyVehicle> objs = new List<NearbyVehicle>();
            try
            {
                string query = string.Empty;
                // The Distance expression appears twice in the query, once in the select list and
                // once in the filter. Any change to it has to be made in both places.
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Distance uses the spherical law of cosines with X as longitude and Y as
                    // latitude in degrees. 57.2958 converts degrees to radians and 3963.0 is the
                    // Earth's radius in miles, so Distance and @Distance are in miles. For
                    // example, two points one degree of latitude apart on the same meridian give
                    // 3963.0 / 57.2958 ≈ 69.2 miles. The target vehicle (Trg) is matched against
                    // every row, so it can appear in its own result at distance 0 if it passes the
                    // group and status filters. Rows come back nearest first. Rounding can push the
                    // ACOS argument just past 1 for the same point, so it is capped at 1.
                    query = "SELECT Src.VehicleID, Vehs.RegNo, Brnds.IconType As Icon, Src.X, Src.Y, (3963.0 * ACOS(CASE WHEN SIN(Src.Y/57.2958) * SIN(Trg.Y/57.2958) + COS(Src.Y/57.2958) * COS(Trg.Y/57.2958) *  COS(Trg.X/57.2958 - Src.X/57.2958) > 1 THEN 1 ELSE SIN(Src.Y/57.2958) * SIN(Trg.Y/57.2958) + COS(Src.Y/57.2958) * COS(Trg.Y/57.2958) *  COS(Trg.X/57.2958 - Src.X/57.2958) END)) AS Distance, Vehs.LocationStatus FROM RecentValidLocation Src, RecentValidLocation Trg, Vehicles Vehs, VehicleBrands Brnds WHERE Trg.VehicleID = @VehicleID AND Src.VehicleID = Vehs.VehicleID AND Vehs.BrandID = Brnds.BrandID AND Vehs.LocationStatus = 'Normal' AND Vehs.GroupID IN (SELECT GroupID From MemberGroups Where MemberID=@MemberID) AND (3963.0 * ACOS(CASE WHEN SIN(Src.Y/57.2958) * sin(Trg.Y/57.2958) + cos(Src.Y/57.2958) * cos(Trg.Y/57.2958) *  cos(Trg.X/57.2958 - Src.X/57.2958) > 1 THEN 1 ELSE SIN(Src.Y/57.2958) * sin(Trg.Y/57.2958) + cos(Src.Y/57.2958) * cos(Trg.Y/57.2958) *  cos(Trg.X/57.2958 - Src.X/57.2958) END)) < @Distance ORDER BY Distance;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }
                Database db = DxUtil.GetCoreDatabase();
                cmdSelect = db.GetSqlStringCommand(query);
                db.AddInParameter(cmdSelect, "@VehicleID", DbType.Int64, vehiceID);
                db.AddInParameter(cmdSelect, "@MemberID", DbType.String, userid);
                // Bound as Int32 to match the int parameter; the comparison in SQL is against a
                // floating-point Distance.
                db.AddInParameter(cmdSelect, "@Distance", DbType.Int32, distance);
                // Reads rows forward-only through a data reader rather than filling a DataSet.
                dr = db.ExecuteReader(cmdSelect);
                while (dr.Read())
                {
                    // Distance keeps the value the query computed, in miles, and rows arrive
                    // nearest first because of the ORDER BY.
                    objs.Add(new NearbyVehicle(Convert.ToInt64(dr["VehicleID"]), Convert.ToString(dr["RegNo"]), Convert.ToString(dr["Icon"]), Convert.ToDouble(dr["X"]), Convert.ToDouble(dr["Y"]), Convert.ToDouble(dr["Distance"]), Convert.ToString(dr["LocationStatus"])));
                }
                return objs.ToArray();
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closes the command's connection, and any error while closing is swallowed.
                if (cmdSelect != null)
                {
                    try
                    {
                        cmdSelect.Connection.Close();
                        cmdSelect.Connection.Dispose();
                    }
                    catch { }
                    cmdSelect = null;
                }
            }
        }
        #endregion
    }
}
