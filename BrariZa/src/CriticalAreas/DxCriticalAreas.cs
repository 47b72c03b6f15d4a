/*
 * Creates, reads, updates and deletes "critical area" rows (latitude and longitude as strings, a
 * radius, a name and a group) in the CriticalAreas table of the core database obtained from
 * DxUtil. Each operation has three layers: a public entry method that checks the caller's role, an
 * xBegin/xEnd pair that runs the worker through a delegate's BeginInvoke and EndInvoke, and an
 * x-prefixed worker that builds the SQL, runs it and closes the connection. The entry method polls
 * the IAsyncResult until it completes, so the caller is blocked for the whole operation. After a
 * write changes exactly one row, the worker records the change through DxUtil.ActionsHistory.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Runtime.CompilerServices;
using DaldaTra.CriticalAreas;

namespace BrariZa.CriticalAreas
{
    /// <summary>
    /// Has no instance fields, only the static ones below. The x-prefixed workers and xBegin/xEnd
    /// methods are public and do no role check of their own, so only the entry methods enforce the
    /// "critical-areas" role.
    /// </summary>
    public class DxCriticalAreas : ICriticalAreas
    {
        /// <summary>
        /// Public static and writable, so any code may change these values for every user of the
        /// class.
        /// </summary>
        public static double xRadiusOfEarthInKm = 6378.8;
        public static double xRadiusOfEarthInMiles = 3963;
        /// <summary>
        /// 57.29577951308232 is 180 divided by pi, so multiplying radians by it gives degrees; for
        /// example, pi/2 radians times this value is 90 degrees.
        /// </summary>
        public static double xDegreesInOneRadian = 57.29577951308232;

        #region ICriticalAreas Members
        #region AddCriticalArea implementations
        /// <summary>
        /// Wraps xAddCriticalArea in a delegate and starts it on a thread-pool thread. The delegate
        /// itself is passed as the state object so that xEndAddCriticalArea can get it back from
        /// AsyncState; cb may be null.
        /// </summary>
        public IAsyncResult xBeginAddCriticalArea(string Latitude, string Longitude, float Radius, string Name, string GroupID, string RegisteredBy, AsyncCallback cb)
        {
            try
            {
                dlg_AddCriticalArea dx = new dlg_AddCriticalArea(this.xAddCriticalArea);
                return dx.BeginInvoke(Latitude, Longitude, Radius, Name, GroupID, RegisteredBy, cb, dx);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Must be given the IAsyncResult returned by xBeginAddCriticalArea, because AsyncState is
        /// cast to dlg_AddCriticalArea and any other state object throws InvalidCastException.
        /// EndInvoke waits for the worker and rethrows any exception the worker threw.
        /// </summary>
        public bool xEndAddCriticalArea(IAsyncResult iResult)
        {
            try
            {
                dlg_AddCriticalArea dx = (dlg_AddCriticalArea)iResult.AsyncState;
                return dx.EndInvoke(iResult);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// With DxUtil.EnableSecurity off, every caller is let through. With it on,
        /// Thread.CurrentPrincipal must be in the role "critical-areas", or else a plain Exception
        /// "Access is denied." is thrown, caught below and rethrown.
        /// </summary>
        public bool AddCriticalArea(string Latitude, string Longitude, float Radius, string Name, string GroupID, string RegisteredBy)
        {
            try
            {
                bool gotClearance = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("critical-areas"))
                        gotClearance = true;
                }
                else
                    gotClearance = true;
                if (gotClearance)
                {
                    // Passes no callback, because completion is detected by polling IsCompleted
                    // below rather than by being notified.
                    IAsyncResult ar = this.xBeginAddCriticalArea(Latitude, Longitude, Radius, Name, GroupID, RegisteredBy, null);
                    // Sleeps 5 ms between checks, so each unfinished check adds at least that
                    // wait; the result is the worker's own bool, returned through
                    // xEndAddCriticalArea.
                    while (!ar.IsCompleted)
                        System.Threading.Thread.Sleep(5);
                    return this.xEndAddCriticalArea(ar);
                }
                else
                    throw new Exception("Access is denied.");
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Inserts one row under a newly generated GUID and returns true only when the database
        /// reports exactly one affected row. No role is checked here.
        /// </summary>
        public bool xAddCriticalArea(string Latitude, string Longitude, float Radius, string Name, string GroupID, string RegisteredBy)
        {
            DbCommand cmd = null;
            try
            {
                string sql = String.Empty;
                // The server type is compared without regard to case, so "MSSQL" also selects the
                // T-SQL insert; for "mysql" or any other value, the command text stays empty.
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                    sql = "INSERT INTO CriticalAreas (UID,Latitude,Longitude,Radius,Name,GroupID) VALUES (@UID,@Latitude,@Longitude,@Radius,@Name,@GroupID);";
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                    sql = "";
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(sql);

                // The key is made here, not supplied by the caller; it becomes the UID used later
                // by delete, update and get, and it is written into the history entry.
                Guid g = Guid.NewGuid();
                db.AddInParameter(cmd, "@UID", DbType.Guid, g);
                db.AddInParameter(cmd, "@Latitude", DbType.String, Latitude);
                db.AddInParameter(cmd, "@Longitude", DbType.String, Longitude);
                // The float radius is widened to double, which can show extra digits: 0.1f is
                // stored as 0.100000001490116.
                db.AddInParameter(cmd, "@Radius", DbType.Double, Radius);
                db.AddInParameter(cmd, "@Name", DbType.String, Name);
                db.AddInParameter(cmd, "@GroupID", DbType.String, GroupID);

                int count = db.ExecuteNonQuery(cmd);
                // History is written only when exactly one row changed; a count of 0 skips the
                // logging and makes the method return false.
                if (count == 1)
                {
                    String logentry = String.Format("UID={0}, Lat={1}, Lon={2}, Radius={3}, Name={4}, Group={5}", g, Latitude, Longitude, Radius, Name, GroupID);
                    try
                    {
                        // The returned IAsyncResult is discarded. Only exceptions thrown while
                        // starting the log call reach the catch below, which writes them to the
                        // Enterprise Library logger, so the insert still reports success.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("CriticalAreas", null, g.ToString(), logentry, "i", RegisteredBy, null, null);
                    }
                    catch (Exception e)
                    {
                        // The entry holds local time, the change description and the exception
                        // message, joined by " - ".
                        Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(String.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), logentry, e.Message));
                    }
                }
                return count == 1;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Runs whether ExecuteNonQuery succeeded or threw, so the connection is released
                // either way. cmd is still null if GetCoreDatabase or GetSqlStringCommand threw,
                // hence the check. Any error from closing, including a null Connection, is
                // swallowed so that it cannot replace the result or the original exception.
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

        #region DeleteCriticalArea implementations
        /// <summary>
        /// Same delegate pattern as xBeginAddCriticalArea; the delegate is passed as the state for
        /// xEndDeleteCriticalArea.
        /// </summary>
        public IAsyncResult xBeginDeleteCriticalArea(string uid, string DeletedBy, AsyncCallback cb)
        {
            try
            {
                dlg_DeleteCriticalArea dx = new dlg_DeleteCriticalArea(this.xDeleteCriticalArea);
                return dx.BeginInvoke(uid, DeletedBy, cb, dx);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// The IAsyncResult must come from xBeginDeleteCriticalArea, or the cast of AsyncState
        /// fails.
        /// </summary>
        public bool xEndDeleteCriticalArea(IAsyncResult iRes)
        {
            try
            {
                dlg_DeleteCriticalArea dx = (dlg_DeleteCriticalArea)iRes.AsyncState;
                return dx.EndInvoke(iRes);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Uses the same role check and 5 ms polling loop as AddCriticalArea.
        /// </summary>
        public bool DeleteCriticalArea(string uid, string DeletedBy)
        {
            try
            {
                bool gotClearance = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("critical-areas"))
                        gotClearance = true;
                }
                else
                    gotClearance = true;

                if (gotClearance)
                {
                    IAsyncResult ar = this.xBeginDeleteCriticalArea(uid, DeletedBy, null);
                    while (!ar.IsCompleted)
                        System.Threading.Thread.Sleep(5);
                    return this.xEndDeleteCriticalArea(ar);
                }
                else
                    throw new Exception("Access is denied.");
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Deletes the row whose UID matches and returns true only when exactly one row was
        /// removed.
        /// </summary>
        public bool xDeleteCriticalArea(string uid, string DeletedBy)
        {
            DbCommand cmd = null;
            try
            {
                string sql = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                    sql = "DELETE FROM CriticalAreas WHERE UID=@UID;";
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                    sql = "";

                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(sql);
                // uid is parsed into a Guid before the command runs. A null uid throws
                // ArgumentNullException and a malformed one throws FormatException; the finally
                // block still closes the connection of the command already created.
                db.AddInParameter(cmd, "@UID", DbType.Guid, Guid.Parse(uid));

                int count = db.ExecuteNonQuery(cmd);
                // A UID that matches no row gives a count of 0, so the method returns false and
                // writes no history.
                if (count == 1)
                {
                    String logentry = String.Format("UID={0}", uid);
                    try
                    {
                        // The history entry uses uid exactly as the caller passed it, not the
                        // parsed Guid's format.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("CriticalAreas", null, uid, logentry, "d", DeletedBy, null, null);
                    }
                    catch (Exception e)
                    {
                        Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(String.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), logentry, e.Message));
                    }
                }

                return count == 1;
            }
            catch (Exception e)
            {
                throw e;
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
        #endregion

        #region UpdateCriticalArea implementations
        /// <summary>
        /// Arguments are forwarded to BeginInvoke in dlg_UpdateCriticalArea's order, with UID after
        /// ModifiedBy, so the two string positions must not be swapped.
        /// </summary>
        public IAsyncResult xBeginUpdateCriticalArea(string Latitude, string Longitude, float Radius, string Name, string GroupID, string ModifiedBy, string UID, 
            AsyncCallback cb)
        {
            try
            {
                dlg_UpdateCriticalArea dx = new dlg_UpdateCriticalArea(this.xUpdateCriticalArea);
                return dx.BeginInvoke(Latitude, Longitude, Radius, Name, GroupID, ModifiedBy, UID, cb, dx);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// The IAsyncResult must come from xBeginUpdateCriticalArea, because AsyncState is cast to
        /// dlg_UpdateCriticalArea.
        /// </summary>
        public bool xEndUpdateCriticalArea(IAsyncResult iResult)
        {
            try
            {
                dlg_UpdateCriticalArea dx = (dlg_UpdateCriticalArea)iResult.AsyncState;
                return dx.EndInvoke(iResult);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Uses the same role check and polling as the other entry methods, then returns whether
        /// exactly one row was updated.
        /// </summary>
        public bool UpdateCriticalArea(string Latitude, string Longitude, float Radius, string Name, string GroupID, string ModifiedBy, string UID)
        {
            try
            {
                bool gotClearance = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("critical-areas"))
                        gotClearance = true;
                }
                else
                    gotClearance = true;

                if (gotClearance)
                {
                    IAsyncResult ar = this.xBeginUpdateCriticalArea(Latitude, Longitude, Radius, Name, GroupID, ModifiedBy, UID, null);
                    while (!ar.IsCompleted)
                        System.Threading.Thread.Sleep(5);
                    return this.xEndUpdateCriticalArea(ar);
                }
                else
                    throw new Exception("Access is denied.");
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Overwrites all five columns of the row whose UID matches; a field the caller leaves null
        /// or empty is written as given.
        /// </summary>
        public bool xUpdateCriticalArea(string Latitude, string Longitude, float Radius, string Name, string GroupID, string ModifiedBy, string UID)
        {
            DbCommand cmd = null;
            try
            {
                string sql = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                    sql = "UPDATE CriticalAreas SET Latitude=@Latitude,Longitude=@Longitude,Radius=@Radius,Name=@Name,GroupID=@GroupID WHERE UID=@UID;";
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                    sql = "";

                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(sql);

                db.AddInParameter(cmd, "@Latitude", DbType.String, Latitude);
                db.AddInParameter(cmd, "@Longitude", DbType.String, Longitude);
                db.AddInParameter(cmd, "@Radius", DbType.Double, Radius);
                db.AddInParameter(cmd, "@Name", DbType.String, Name);
                db.AddInParameter(cmd, "@GroupID", DbType.String, GroupID);
                // Here the UID string goes straight into a DbType.Guid parameter, leaving the
                // conversion to the data provider, whereas xDeleteCriticalArea parses it with
                // Guid.Parse first.
                db.AddInParameter(cmd, "@UID", DbType.Guid, UID);

                int count = db.ExecuteNonQuery(cmd);
                // An unmatched UID gives 0 affected rows, so the method returns false and logs no
                // history.
                if (count == 1)
                {
                    String logentry = String.Format("UID={0}, Lat={1}, Lon={2}, Radius={3}, Name={4}, Group={5}", UID, Latitude, Longitude, Radius, Name, GroupID);
                    try
                    {
                        DxUtil.ActionsHistory.xBeginLogActionHistory("CriticalAreas", null, UID, logentry, "u", ModifiedBy, null, null);
                    }
                    catch (Exception e)
                    {
                        Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(String.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), logentry, e.Message));
                    }
                }
                return count == 1;
            }
            catch (Exception e)
            {
                throw e;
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
        #endregion
        #region GetCriticalArea implementation
        /// <summary>
        /// Starts xGetCriticalArea through the delegate, and xEndGetCriticalArea recovers it from
        /// AsyncState.
        /// </summary>
        public IAsyncResult xBeginGetCriticalArea(string uid, AsyncCallback cb)
        {
            try
            {
                dlg_GetCriticalArea dx = new dlg_GetCriticalArea(this.xGetCriticalArea);
                return dx.BeginInvoke(uid, cb, dx);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public DaldaTra.CriticalAreas.CriticalArea xEndGetCriticalArea(IAsyncResult iResult)
        {
            try
            {
                dlg_GetCriticalArea dx = (dlg_GetCriticalArea)iResult.AsyncState;
                return dx.EndInvoke(iResult);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns whatever xGetCriticalArea produced, which may be null, after the same role check
        /// and polling.
        /// </summary>
        public DaldaTra.CriticalAreas.CriticalArea GetCriticalArea(string uid)
        {
            try
            {
                bool gotClearance = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("critical-areas"))
                        gotClearance = true;
                }
                else
                    gotClearance = true;
                if (gotClearance)
                {
                    IAsyncResult ar = this.xBeginGetCriticalArea(uid, null);
                    while (!ar.IsCompleted)
                        System.Threading.Thread.Sleep(5);
                    return this.xEndGetCriticalArea(ar);
                }
                else
                    throw new Exception("Access is denied.");
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns null when no row has the given UID; otherwise it returns an object built from
        /// the first row read.
        /// </summary>
        public CriticalArea xGetCriticalArea(string uid)
        {
            DbCommand cmd = null;
            IDataReader dr = null;
            DaldaTra.CriticalAreas.CriticalArea ca = null;
            try
            {
                string sql = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                    sql = "SELECT UID,Latitude,Longitude,Radius,Name,GroupID FROM CriticalAreas WHERE UID=@UID;";
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                    sql = "";

                Database db = null;
                db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(sql);
                // The UID string is handed to a DbType.Guid parameter, and the provider converts
                // it.
                db.AddInParameter(cmd, "@UID", DbType.Guid, uid);

                dr = db.ExecuteReader(cmd);
                // Only one Read is done, so if several rows matched, only the first would be
                // returned.
                if (dr.Read())
                {
                    ca = new CriticalArea(Convert.ToString(dr["UID"]), Convert.ToString(dr["Latitude"]), Convert.ToString(dr["Longitude"]), Convert.ToDouble(dr["Radius"]),
                        Convert.ToString(dr["Name"]), Convert.ToString(dr["GroupID"]));
                }
                return ca;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // The reader is closed before the connection, and errors while closing it are
                // ignored.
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
                // There is no null check on cmd here; if cmd or its Connection is null, the
                // NullReferenceException is swallowed by the empty catch.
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

        #region GetCriticalAreas implementations
        /// <summary>
        /// Unlike the other xBegin methods, this one has no try/catch; exceptions propagate
        /// unchanged.
        /// </summary>
        public IAsyncResult xBeginGetCriticalAreas(string memberid, AsyncCallback cb)
        {
            dlg_GetCriticalAreas dx = new dlg_GetCriticalAreas(this.xGetCriticalAreas);
            return dx.BeginInvoke(memberid, cb, dx);
        }

        /// <summary>
        /// The IAsyncResult must come from xBeginGetCriticalAreas so that the cast to
        /// dlg_GetCriticalAreas succeeds.
        /// </summary>
        public DaldaTra.CriticalAreas.CriticalArea[] xEndGetCriticalAreas(IAsyncResult iResult)
        {
            try
            {
                dlg_GetCriticalAreas dx = (dlg_GetCriticalAreas)iResult.AsyncState;
                return dx.EndInvoke(iResult);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Gets the areas visible to one member, going through the same role check and polling as
        /// the other entry methods.
        /// </summary>
        public DaldaTra.CriticalAreas.CriticalArea[] GetCriticalAreasBetween(string memberid)
        {
            try
            {
                bool gotClearance = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("critical-areas"))
                        gotClearance = true;
                }
                else
                    gotClearance = true;
                if (gotClearance)
                {
                    IAsyncResult ar = this.xBeginGetCriticalAreas(memberid, null);
                    while (!ar.IsCompleted)
                        System.Threading.Thread.Sleep(5);
                    return this.xEndGetCriticalAreas(ar);
                }
                else
                    throw new Exception("Access is denied.");
            }
            catch (Exception f)
            {
                throw f;
            }
        }

        /// <summary>
        /// The DataObjectMethod attribute marks this method as the Select method for design-time
        /// data binding such as ObjectDataSource.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public DaldaTra.CriticalAreas.CriticalArea[] xGetCriticalAreas(string memberid)
        {
            DbCommand cmd = null;
            IDataReader dr = null;
            try
            {
                string sql = String.Empty;
                // Picks areas whose GroupID is among the member's groups in MemberGroups, sorted
                // by Name. For example, a member in groups A and B gets the areas of both, in name
                // order, and a member in no group gets none.
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                    sql = "SELECT UID,Latitude,Longitude,Radius,Name,GroupID FROM CriticalAreas WHERE GroupID IN (SELECT GroupID FROM MemberGroups WHERE MemberID=@MemberID) ORDER BY Name;";
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                    sql = "";

                // The list is converted to an array at the end, so no matching rows gives an empty
                // array rather than null.
                List<CriticalArea> cals = new List<CriticalArea>();
                Database db = null;
                db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(sql);
                // MemberID is passed as a string parameter; a member id with no MemberGroups rows
                // simply yields no results.
                db.AddInParameter(cmd, "@MemberID", DbType.String, memberid);

                dr = db.ExecuteReader(cmd);
                while (dr.Read())
                {
                    // The row conversion matches xGetCriticalArea, so a DBNull Radius throws here
                    // as well.
                    cals.Add(new CriticalArea(Convert.ToString(dr["UID"]), Convert.ToString(dr["Latitude"]), Convert.ToString(dr["Longitude"]), Convert.ToDouble(dr["Radius"]),
                        Convert.ToString(dr["Name"]), Convert.ToString(dr["GroupID"])));
                }
                return cals.ToArray();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Cleanup matches xGetCriticalArea: the reader is closed first, then the
                // connection, and all errors are swallowed.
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
        #endregion
    }
}
