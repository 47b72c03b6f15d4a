/*
 * Adds, updates, deletes and reads geographic zone rows in the core database, with each database
 * call run on a delegate worker and wrapped by a synchronous public method. Public methods such as
 * AddGeoZone first check the caller's role when DxUtil.EnableSecurity is on. They then start the
 * matching xBegin method, poll until it completes, and collect the result or exception through the
 * matching xEnd method. The x-prefixed worker methods pick SQL text by DxUtil.CoreDBServerType,
 * bind every value as a string and run it through an Enterprise Library Database. Update and
 * delete match on both ZoneID and the row's TStamp text, so a stale TStamp changes nothing and
 * yields false. Successful writes are recorded through DxUtil.ActionsHistory.
 */
namespace BrariZa.GeoZones
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Threading;
    using DaldaTra.GeoZones;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using System.Collections.Generic;

    /// <summary>
    /// Implements IGeoZones over the GeoZones table, and reads VehicleZones to find the zones
    /// linked to a vehicle.
    /// </summary>
    public class DxGeoZones : IGeoZones
    {
        #region Fields

        /// <summary>
        /// Hold the last SQL text built by the InsertQRY, DeleteQRY and UpdateQRY getters, which
        /// rewrite them on every read.
        /// </summary>
        private string m_updateQRY = string.Empty;
        private string m_deleteQRY = string.Empty;
        private string m_insertQRY = string.Empty;

        #endregion Fields 

        #region Methods

        /// <summary>
        /// Queues xAddGeoZone on a worker through the dlg_AddZone delegate and returns at once with
        /// the pending IAsyncResult.
        /// </summary>
        public IAsyncResult xBeginAddGeoZone(string ZoneID, string Name, string CenterPoint, string Cx, string Cy, string Radius, string X1, string X1D, string Y1, string Y1D, string X2, string X2D, string Y2, string Y2D, string PGonPath, string RegisteredBy, AsyncCallback cb)
        {
            try
            {
                dlg_AddZone dlg = new dlg_AddZone(this.xAddGeoZone);
                // The delegate itself is passed as the async state so that xEndAddGeoZone can
                // recover it from AsyncState and call EndInvoke on the same instance.
                return dlg.BeginInvoke(ZoneID, Name, CenterPoint, Cx, Cy, Radius, X1, X1D, Y1, Y1D, X2, X2D, Y2, Y2D, PGonPath, RegisteredBy, cb, dlg);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Completes a call started by xBeginAddGeoZone, so it must receive that call's
        /// IAsyncResult, whose AsyncState is a dlg_AddZone.
        /// </summary>
        public bool xEndAddGeoZone(IAsyncResult iResult)
        {
            try
            {
                dlg_AddZone dlg = (dlg_AddZone)iResult.AsyncState;
                // EndInvoke blocks until the worker finishes, then returns its bool or raises any
                // exception the worker threw.
                return dlg.EndInvoke(iResult);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Adds a new geographic zone.
        /// </summary>
        /// <param name="ZoneID">The geographic zone ID value.</param>
        /// <param name="Name">The name of the geographic zone.</param>
        /// <param name="X1">The X1 value.</param>
        /// <param name="Y1">The Y1 value.</param>
        /// <param name="X2">The X2 value.</param>
        /// <param name="Y2">The Y2 value.</param>
        /// <param name="X1D">The X1 Distance value.</param>
        /// <param name="Y1D">The Y1 Distance value.</param>
        /// <param name="X2D">The X2 Distance value.</param>
        /// <param name="Y2D">The Y2 Distance value.</param>
        /// <param name="PGonPath">The polygon path for the polygon zone.</param>
        /// <param name="RegisteredBy">Administrator who adds the new geographic zone.</param>
        /// <returns>True if the geographic zone was added successfull; otherwise False.</returns>
        public bool AddGeoZone(string ZoneID, string Name, string CenterPoint, string Cx, string Cy, string Radius, string X1, string X1D, string Y1, string Y1D, string X2, string X2D, string Y2, string Y2D, string PGonPath, string RegisteredBy)
        {
            try
            {
                // Permission is granted either when security is off, or when security is on and
                // the current principal holds the "geo-zones" role; every other case ends in
                // "Access is denied."
                bool permission = false;
                if (DxUtil.EnableSecurity)
                {
                    // The role is read from the calling thread's principal before any work is
                    // queued, so the check runs under the caller's identity.
                    if (Thread.CurrentPrincipal.IsInRole("geo-zones"))
                    {
                        permission = true;
                    }
                }
                else
                {
                    permission = true;
                }

                if (permission)
                {
                    // No callback is supplied; completion is found by polling IsCompleted instead.
                    IAsyncResult iResult = this.xBeginAddGeoZone(ZoneID, Name, CenterPoint, Cx, Cy, Radius, X1, X1D, Y1, Y1D, X2, X2D, Y2, Y2D, PGonPath, RegisteredBy, null);
                    while (!iResult.IsCompleted)
                    {
                        // Sleeps 5 ms between checks, so the calling thread stays blocked until
                        // the insert finishes.
                        Thread.Sleep(5);
                    }

                    // Returns true only when the insert touched exactly one row; any exception
                    // from the worker is raised again here.
                    return this.xEndAddGeoZone(iResult);
                }
                else
                {
                    // Raised inside the try block, so the outer catch throws it again to the
                    // caller unchanged.
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Builds the insert statement for the configured server type on each read and stores it in
        /// m_insertQRY.
        /// </summary>
        private string InsertQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The UID column is filled by NEWID() on the server, and TStamp is not
                    // supplied. RegisteredBy has no column and is used only for the history entry.
                    m_insertQRY = "INSERT INTO [GeoZones] ([ZoneID], [Name], [CenterPoint], [Cx], [Cy], [Radius], [X1], [X1D], [Y1], [Y1D], [X2], [X2D], [Y2], [Y2D], [PolyZone], [UID]) " +
                    "VALUES (@ZoneID, @Name, @CenterPoint, @Cx, @Cy, @Radius, @X1, @X1D, @Y1, @Y1D, @X2, @X2D, @Y2, @Y2D, @PolyZone, NEWID());";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = "";
                }

                return m_insertQRY;
            }
        }

        /// <summary>
        /// Adds a new geographic zone.
        /// </summary>
        /// <param name="ZoneID">The geographic zone ID value.</param>
        /// <param name="Name">The name of the geographic zone.</param>
        /// <param name="X1">The X1 value.</param>
        /// <param name="Y1">The Y1 value.</param>
        /// <param name="X2">The X2 value.</param>
        /// <param name="Y2">The Y2 value.</param>
        /// <param name="X1D">The X1 Distance value.</param>
        /// <param name="Y1D">The Y1 Distance value.</param>
        /// <param name="X2D">The X2 Distance value.</param>
        /// <param name="Y2D">The Y2 Distance value.</param>
        /// <param name="PGonPath">The polygon path for the polygon zone.</param>
        /// <param name="RegisteredBy">Administrator who adds the new geographic zone.</param>
        /// <returns>True if the geographic zone was added successfull; otherwise False.</returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public bool xAddGeoZone(string ZoneID, string Name, string CenterPoint, string Cx, string Cy, string Radius, string X1, string X1D, string Y1, string Y1D, string X2, string X2D, string Y2, string Y2D, string PGonPath, string RegisteredBy)
        {
            DbCommand cmd = null;
            try
            {
                // Each call obtains its own Database and command, and the finally block closes
                // that command's connection.
                Database db = DxUtil.GetCoreDatabase();
                    
                // Reads InsertQRY at this point, so the SQL follows the server type configured at
                // call time.
                cmd = db.GetSqlStringCommand(this.InsertQRY);
                // Every value, coordinates and radius included, is bound as DbType.String, and any
                // conversion is left to the database.
                db.AddInParameter(cmd, "@ZoneID", DbType.String, ZoneID);
                db.AddInParameter(cmd, "@Name", DbType.String, Name);
                db.AddInParameter(cmd, "@CenterPoint", DbType.String, CenterPoint);
                db.AddInParameter(cmd, "@Cx", DbType.String, Cx);
                db.AddInParameter(cmd, "@Cy", DbType.String, Cy);
                db.AddInParameter(cmd, "@Radius", DbType.String, Radius);
                db.AddInParameter(cmd, "@X1", DbType.String, X1);
                db.AddInParameter(cmd, "@X1D", DbType.String, X1D);
                db.AddInParameter(cmd, "@Y1", DbType.String, Y1);
                db.AddInParameter(cmd, "@Y1D", DbType.String, Y1D);
                db.AddInParameter(cmd, "@X2", DbType.String, X2);
                db.AddInParameter(cmd, "@X2D", DbType.String, X2D);
                db.AddInParameter(cmd, "@Y2", DbType.String, Y2);
                db.AddInParameter(cmd, "@Y2D", DbType.String, Y2D);
                db.AddInParameter(cmd, "@PolyZone", DbType.String, PGonPath);

                // ExecuteNonQuery returns the number of rows the statement changed.
                int rowsAffected = db.ExecuteNonQuery(cmd);
                // History is written only for a single-row insert; any other count skips it and
                // makes the method return false.
                if (rowsAffected == 1)
                {
                    // The history text lists the ID, name and the corner and distance values.
                    // CenterPoint, Cx, Cy, Radius and the polygon path are left out.
                    string dsc = string.Format("ZoneID={0}, Name={1}, X1={2}, Y1={3}, X2={4}, Y2={5}, X1D={6}, Y1D={7}, X2D={8}, Y2D={9}",
                        ZoneID, Name, X1, Y1, X2, Y2, X1D, Y1D, X2D, Y2D);
                    try
                    {
                        // Recorded with table "GeoZones", action code "i" and RegisteredBy as the
                        // actor; the second argument is null here, where delete and update pass
                        // ZoneID.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("GeoZones", null, ZoneID, dsc, "i", RegisteredBy, null, null);
                    }
                    catch (Exception x)
                    {
                        // A failure while recording history is only written to the Enterprise
                        // Library log and does not change the method's result.
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), dsc, x.Message));
                    }
                }

                // Returns true for exactly one affected row.
                return (rowsAffected == 1);
            }
            catch (Exception x)
            {
                throw x;
            }
            finally
            {
                // Runs on success and on failure, so the connection the command used is closed in
                // both cases.
                if (cmd != null)
                {
                    try
                    {
                        // Close and Dispose sit in an empty catch so that a failure here cannot
                        // hide the result or the exception already on its way out.
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    }
                    catch { }
                }

                cmd = null;
            }
        }

        /// <summary>
        /// Queues xDeleteGeoZone on a worker and passes the dlg_DelGeoZone delegate as state for
        /// xEndDeleteGeoZone.
        /// </summary>
        public IAsyncResult xBeginDeleteGeoZone(string ZoneID, string TStamp, string DeletedBy, AsyncCallback cb)
        {
            try
            {
                dlg_DelGeoZone dlg = new dlg_DelGeoZone(this.xDeleteGeoZone);
                return dlg.BeginInvoke(ZoneID, TStamp, DeletedBy, cb, dlg);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Recovers the delete delegate from AsyncState and waits for its bool result or exception.
        /// </summary>
        public bool xEndDeleteGeoZone(IAsyncResult iResult)
        {
            try
            {
                dlg_DelGeoZone dlg = (dlg_DelGeoZone)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Deletes geographic zone.
        /// </summary>
        /// <param name="ZoneID">The ID value of the geographic zone to be deleted.</param>
        /// <param name="TStamp">The original TStamp value.</param>
        /// <returns>True if the geographic zone was deleted successfull; otherwise False.</returns>
        public bool DeleteGeoZone(string ZoneID, string TStamp, string DeletedBy)
        {
            try
            {
                // Uses the same rule as AddGeoZone: the role is required only when
                // DxUtil.EnableSecurity is true.
                bool permission = false;
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("geo-zones"))
                    {
                        permission = true;
                    }
                }
                else
                {
                    permission = true;
                }

                if (permission)
                {
                    // DeletedBy is passed through only to the history entry; the SQL matches on
                    // ZoneID and TStamp alone.
                    IAsyncResult iResult = this.xBeginDeleteGeoZone(ZoneID, TStamp, DeletedBy, null);
                    while (!iResult.IsCompleted)
                    {
                        Thread.Sleep(5);
                    }

                    return this.xEndDeleteGeoZone(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Builds the delete statement for the configured server type and stores it in m_deleteQRY.
        /// </summary>
        private string DeleteQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // TStamp is cast to bigint and then to text, so the caller must pass its
                    // decimal form. For example, a stored value of 2005 matches only "2005", not
                    // "02005".
                    m_deleteQRY = "DELETE FROM GeoZones WHERE (ZoneID = @ZoneID) AND CAST(CAST([TStamp] AS bigint) AS nvarchar(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_deleteQRY = "";
                }

                return m_deleteQRY;
            }
        }

        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public bool xDeleteGeoZone(string ZoneID, string TStamp, string DeletedBy)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                    
                cmd = db.GetSqlStringCommand(this.DeleteQRY);
                db.AddInParameter(cmd, "@ZoneID", DbType.String, ZoneID);
                // The TStamp the caller read earlier; if the row's TStamp has changed since then,
                // the WHERE clause matches nothing.
                db.AddInParameter(cmd, "@TStamp", DbType.String, TStamp);
                
                // Zero rows means the zone is missing or its TStamp differs; either way the method
                // returns false and writes no history.
                int rowsAffected = db.ExecuteNonQuery(cmd);
                if (rowsAffected == 1)
                {
                    string dsc = string.Format("ZoneID={0}, TStamp={1}", ZoneID, TStamp);
                    try
                    {
                        // Logged with action code "d", ZoneID in both the second and third
                        // arguments, and DeletedBy as the actor.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("GeoZones", ZoneID, ZoneID, dsc, "d", DeletedBy, null, null);
                    }
                    catch (Exception x)
                    {
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), dsc, x.Message));
                    }
                }

                return (rowsAffected==1);
            }
            catch (Exception x)
            {
                throw x;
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
        /// The parameter order differs from the add methods: ZoneID comes after PGonPath, followed
        /// by TStamp and ModifiedBy.
        /// </summary>
        public IAsyncResult xBeginUpdateGeoZone(string Name, string CenterPoint, string Cx, string Cy, string Radius, string X1, string X1D, string Y1, string Y1D, string X2, string X2D, string Y2, string Y2D, string PGonPath, string ZoneID, string TStamp, string ModifiedBy, AsyncCallback cb)
        {
            try
            {
                dlg_UpdateGeoZone dlg = new dlg_UpdateGeoZone(this.xUpdateGeoZone);
                return dlg.BeginInvoke(Name, CenterPoint, Cx, Cy, Radius, X1, X1D, Y1, Y1D, X2, X2D, Y2, Y2D, PGonPath, ZoneID, TStamp, ModifiedBy, cb, dlg);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Recovers the dlg_UpdateGeoZone delegate from AsyncState and returns the worker's bool or
        /// raises its exception.
        /// </summary>
        public bool xEndUpdateGeoZone(IAsyncResult iResult)
        {
            try
            {
                dlg_UpdateGeoZone dlg = (dlg_UpdateGeoZone)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Updates geographic zone.
        /// </summary>
        /// <param name="Name">The name of the geographic zone.</param>
        /// <param name="X1">The X1 value.</param>
        /// <param name="Y1">The Y1 value.</param>
        /// <param name="X2">The X2 value.</param>
        /// <param name="Y2">The Y2 value.</param>
        /// <param name="X1D">The X1 Distance value.</param>
        /// <param name="Y1D">The Y1 Distance value.</param>
        /// <param name="X2D">The X2 Distance value.</param>
        /// <param name="Y2D">The Y2 Distance value.</param>
        /// <param name="PGonPath">The polygon path for the polygon zone.</param>
        /// <param name="ZoneID">The geographic zone ID value.</param>
        /// <param name="TStamp">The original TStamp value.</param>
        /// <param name="ModifiedBy">Administrator who updates the geographic zone.</param>
        /// <returns>True if the geographic zone was updatyed successfull; otherwise False.</returns>
        public bool UpdateGeoZone(string Name, string CenterPoint, string Cx, string Cy, string Radius, string X1, string X1D, string Y1, string Y1D, string X2, string X2D, string Y2, string Y2D, string PGonPath, string ZoneID, string TStamp, string ModifiedBy)
        {
            try
            {
                // Same role rule as the other write wrappers.
                bool permission = false;
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("geo-zones"))
                    {
                        permission = true;
                    }
                }
                else
                {
                    permission = true;
                }

                if (permission)
                {
                    // Blocks by polling every 5 ms; the result is true only when exactly one row
                    // matched both ZoneID and TStamp.
                    IAsyncResult iResult = this.xBeginUpdateGeoZone(Name, CenterPoint, Cx, Cy, Radius, X1, X1D, Y1, Y1D, X2, X2D, Y2, Y2D, PGonPath, ZoneID, TStamp, ModifiedBy, null);
                    while (!iResult.IsCompleted)
                    {
                        Thread.Sleep(5);
                    }

                    return this.xEndUpdateGeoZone(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Builds the update statement for the configured server type and stores it in m_updateQRY.
        /// </summary>
        private string UpdateQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The WHERE clause makes the update conditional on an unchanged TStamp, so two
                    // editors holding the same TStamp cannot both succeed when the row's TStamp
                    // changes on update.
                    m_updateQRY = "UPDATE GeoZones SET [Name] = @Name, [CenterPoint]=@CenterPoint, [Cx]=@Cx, [Cy]=@Cy, [Radius]=@Radius, [X1] = @X1, [X1D] = @X1D, [Y1] = @Y1, [Y1D] = @Y1D, [X2] = @X2, [X2D] = @X2D, [Y2] = @Y2, [Y2D] = @Y2D, [Polyzone] = @Polyzone " +
                    "WHERE (ZoneID = @ZoneID) AND CAST(CAST([TStamp] AS bigint) AS nvarchar(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_updateQRY = "";
                }

                return m_updateQRY;
            }
        }

        /// <summary>
        /// Updates geographic zone.
        /// </summary>
        /// <param name="Name">The name of the geographic zone.</param>
        /// <param name="X1">The X1 value.</param>
        /// <param name="Y1">The Y1 value.</param>
        /// <param name="X2">The X2 value.</param>
        /// <param name="Y2">The Y2 value.</param>
        /// <param name="X1D">The X1 Distance value.</param>
        /// <param name="Y1D">The Y1 Distance value.</param>
        /// <param name="X2D">The X2 Distance value.</param>
        /// <param name="Y2D">The Y2 Distance value.</param>
        /// <param name="PGonPath">The polygon path for the polygon zone.</param>
        /// <param name="ZoneID">The geographic zone ID value.</param>
        /// <param name="TStamp">The original TStamp value.</param>
        /// <param name="ModifiedBy">Administrator who updates the geographic zone.</param>
        /// <returns>True if the geographic zone was updated successfull; otherwise False.</returns>
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public bool xUpdateGeoZone(string Name, string CenterPoint, string Cx, string Cy, string Radius, string X1, string X1D, string Y1, string Y1D, string X2, string X2D, string Y2, string Y2D, string PGonPath, string ZoneID, string TStamp, string ModifiedBy)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();                    

                // Reads UpdateQRY at call time, so the SQL follows the current server type.
                cmd = db.GetSqlStringCommand(this.UpdateQRY);
                db.AddInParameter(cmd, "@Name", DbType.String, Name);
                db.AddInParameter(cmd, "@CenterPoint", DbType.String, CenterPoint);
                db.AddInParameter(cmd, "@Cx", DbType.String, Cx);
                db.AddInParameter(cmd, "@Cy", DbType.String, Cy);
                db.AddInParameter(cmd, "@Radius", DbType.String, Radius);
                db.AddInParameter(cmd, "@X1", DbType.String, X1);
                db.AddInParameter(cmd, "@X1D", DbType.String, X1D);
                db.AddInParameter(cmd, "@Y1", DbType.String, Y1);
                db.AddInParameter(cmd, "@Y1D", DbType.String, Y1D);
                db.AddInParameter(cmd, "@X2", DbType.String, X2);
                db.AddInParameter(cmd, "@X2D", DbType.String, X2D);
                db.AddInParameter(cmd, "@Y2", DbType.String, Y2);
                db.AddInParameter(cmd, "@Y2D", DbType.String, Y2D);
                db.AddInParameter(cmd, "@PolyZone", DbType.String, PGonPath);
                // ZoneID and TStamp feed only the WHERE clause; the zone's ID itself is never
                // changed by this statement.
                db.AddInParameter(cmd, "@ZoneID", DbType.String, ZoneID);
                db.AddInParameter(cmd, "@TStamp", DbType.String, TStamp);
                
                // Zero rows covers both a missing zone and a stale TStamp, and the two cases
                // cannot be told apart.
                int rowsAffected = db.ExecuteNonQuery(cmd);
                if (rowsAffected == 1)
                {
                    // The history text holds the name, ID, the caller's TStamp and the corner
                    // values, but not the centre, radius or polygon.
                    string dsc = string.Format("Name={0}, X1={1}, Y1={2}, X2={3}, Y2={4}, ZoneID={5}, TStamp={6}, X1D={7},Y1D={8},X2D={9},Y2D={10}", 
                        Name, X1, Y1, X2, Y2, ZoneID, TStamp, X1D, Y1D, X2D, Y2D);
                    try
                    {
                        // Logged with action code "u" and ModifiedBy as the actor; a failure to
                        // log is only written to the log.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("GeoZones", ZoneID, ZoneID, dsc, "u", ModifiedBy, null, null);
                    }
                    catch (Exception x)
                    {
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), dsc, x.Message));
                    }
                }

                return (rowsAffected == 1);
            }
            catch (Exception x)
            {
                throw x;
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
        /// Queues xGetGeoZones on a worker, with the dlg_GetGeoZones delegate as the state that
        /// xEndGetGeoZones needs.
        /// </summary>
        public IAsyncResult xBeginGetGeoZones(string Name, AsyncCallback cb)
        {
            try
            {
                dlg_GetGeoZones dlg = new dlg_GetGeoZones(this.xGetGeoZones);
                return dlg.BeginInvoke(Name, cb, dlg);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Returns the typed GeoZones table filled by the worker, or raises its exception.
        /// </summary>
        public DaldaTra.GeoZones.DsGeoZones.GeoZonesDataTable xEndGetGeoZones(IAsyncResult iResult)
        {
            try
            {
                dlg_GetGeoZones dlg = (dlg_GetGeoZones)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Gets geographic zones from geographic zone.
        /// </summary>
        /// <param name="Name">The name of the geographic zone.</param>
        /// <returns>Geographic Zones object.</returns>
        public GeoZone[] GetGeoZones(string Name)
        {
            try
            {
                // Reads are guarded by the same "geo-zones" role as writes when security is on.
                bool permission = false;
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("geo-zones"))
                    {
                        permission = true;
                    }
                }
                else
                {
                    permission = true;
                }

                if (permission)
                {
                    // The name pattern goes through unchanged; blank handling happens in
                    // xGetGeoZones.
                    IAsyncResult iResult = this.xBeginGetGeoZones(Name, null);
                    while (!iResult.IsCompleted)
                    {
                        Thread.Sleep(5);
                    }

                    // Receives the typed table that xGetGeoZones filled.
                    DaldaTra.GeoZones.DsGeoZones.GeoZonesDataTable pDataTable = this.xEndGetGeoZones(iResult);
                    // A null table or an empty one falls through to the final return null, so
                    // callers get null rather than an empty array when nothing matches.
                    if (pDataTable != null)
                    {
                        if (pDataTable.Rows.Count > 0)
                        {
                            List<GeoZone> pGeoZones = new List<GeoZone>();
                            foreach (DataRow dr in pDataTable.Rows)
                            {
                                // ZoneNumber is passed as 0 because this query does not select it.
                                // A NULL UID becomes an empty string, which the Guid constructor
                                // rejects with a FormatException.
                                GeoZone pGeoZone = new GeoZone(
                                    Convert.ToString(dr["ZoneID"]),
                                    0,
                                    Convert.ToString(dr["Name"]),
                                    Convert.ToString(dr["CenterPoint"]),
                                    Convert.ToString(dr["Cx"]),
                                    Convert.ToString(dr["Cy"]),
                                    Convert.ToString(dr["Radius"]),
                                    Convert.ToString(dr["X1"]),
                                    Convert.ToString(dr["X1D"]),
                                    Convert.ToString(dr["Y1"]),
                                    Convert.ToString(dr["Y1D"]),
                                    Convert.ToString(dr["X2"]),
                                    Convert.ToString(dr["X2D"]),
                                    Convert.ToString(dr["Y2"]),
                                    Convert.ToString(dr["Y2D"]),
                                    Convert.ToString(dr["PolyZone"]),
                                    new Guid(Convert.ToString(dr["UID"])),
                                    Convert.ToString(dr["TStamp"])
                                    );

                                pGeoZones.Add(pGeoZone);
                            }

                            // The array keeps the rows in the order the query returned them, which
                            // is by name.
                            return pGeoZones.ToArray();
                        }
                    }
                }
                else
                {
                    // Thrown only when permission is false, since the allowed path either returns
                    // an array or reaches the return below.
                    throw new Exception("Access is denied.");
                }

                // Reached when the table is null or has no rows.
                return null;
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public DaldaTra.GeoZones.DsGeoZones.GeoZonesDataTable xGetGeoZones(string Name)
        {
            DbCommand cmd = null;
            try
            {
                // Stays empty unless the server type matches one of the two names checked below.
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // STAsText returns the polygon as well-known text. LIKE on @Name lets the
                    // caller's wildcards select several zones, and ORDER BY Name fixes the output
                    // order.
                    qry = "SELECT ZoneID, Name, CenterPoint, Cx, Cy, Radius, X1, X1D, Y1, Y1D, X2, X2D, Y2, Y2D, PolyZone.STAsText() AS PolyZone, UID, CAST(CAST([TStamp] AS bigint) AS nvarchar(20)) AS TStamp FROM GeoZones WHERE (Name LIKE @Name) ORDER BY Name;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }

                // A fresh typed dataset on each call, so no rows carry over between calls.
                DaldaTra.GeoZones.DsGeoZones pData = new DaldaTra.GeoZones.DsGeoZones();
                    
                Database db = DxUtil.GetCoreDatabase();
                    
                cmd = db.GetSqlStringCommand(qry);

                // A null or whitespace-only name is replaced by "%", which LIKE treats as matching
                // every name.
                if (Name == null)
                {
                    db.AddInParameter(cmd, "@Name", DbType.String, "%");
                }
                else
                {
                    if (Name.Trim() == string.Empty)
                    {
                        db.AddInParameter(cmd, "@Name", DbType.String, "%");
                    }
                    else
                    {
                        // Any other value is used as is, so the caller supplies its own wildcards.
                        // For example, "North%" matches names beginning with North, while plain
                        // "North" matches only a name equal to North.
                        db.AddInParameter(cmd, "@Name", DbType.String, Name);
                    }
                }

                // Fills the dataset's GeoZones table using the columns aliased in the query,
                // including the text forms of PolyZone and TStamp.
                db.LoadDataSet(cmd, pData, "GeoZones");

                // Returns only the table; the dataset that holds it is not returned.
                return pData.GeoZones;
            }
            catch (Exception x)
            {
                throw x;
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
        /// Synchronous lookup of a single zone. Unlike the other wrappers, it starts the delegate
        /// itself instead of going through xBegin and xEnd methods.
        /// </summary>
        public GeoZone GetGeoZoneByID(string zoneID)
        {
            try
            {
                bool permission = false;
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("geo-zones"))
                    {
                        permission = true;
                    }
                }
                else
                {
                    permission = true;
                }

                if (permission)
                {
                    // Passes null for both the callback and the state, which is possible because
                    // the same dlg instance is kept in scope for EndInvoke.
                    dlg_GetGeoZoneByID dlg = new dlg_GetGeoZoneByID(this.xGetGeoZoneByID);
                    IAsyncResult iResult = dlg.BeginInvoke(zoneID, null, null);
                    while (!iResult.IsCompleted)
                    {
                        Thread.Sleep(5);
                    }

                    // Returns the zone, null when nothing matched, or raises the worker's
                    // exception.
                    return dlg.EndInvoke(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Reads a zone by ID; when more than one row comes back, only the first is used.
        /// </summary>
        public GeoZone xGetGeoZoneByID(string zoneID)
        {
            DbCommand cmd = null;
            try
            {
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Same columns as xGetGeoZones, matched by exact ZoneID instead of LIKE.
                    qry = "SELECT ZoneID, Name, CenterPoint, Cx, Cy, Radius, X1, X1D, Y1, Y1D, X2, X2D, Y2, Y2D, PolyZone.STAsText() AS PolyZone, UID, CAST(CAST([TStamp] AS bigint) AS nvarchar(20)) AS TStamp FROM GeoZones WHERE ZoneID = @ZoneID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }

                DaldaTra.GeoZones.DsGeoZones pData = new DaldaTra.GeoZones.DsGeoZones();
                
                Database db = DxUtil.GetCoreDatabase();

                cmd = db.GetSqlStringCommand(qry);

                // Bound as given; a null zoneID is not replaced here as Name is in xGetGeoZones.
                db.AddInParameter(cmd, "@ZoneID", DbType.String, zoneID);

                // Loads the rows into the dataset's GeoZones table.
                db.LoadDataSet(cmd, pData, "GeoZones");

                if (pData != null)
                {
                    // With no rows, the method returns null instead of a GeoZone.
                    if (pData.GeoZones.Rows.Count > 0)
                    {
                        // Built from row 0 only, with ZoneNumber fixed at 0 because this query
                        // does not select it; UID must be valid GUID text or the Guid constructor
                        // throws.
                        GeoZone pGeoZone = new GeoZone(
                            Convert.ToString(pData.GeoZones.Rows[0]["ZoneID"]),
                            0,
                            Convert.ToString(pData.GeoZones.Rows[0]["Name"]),
                            Convert.ToString(pData.GeoZones.Rows[0]["CenterPoint"]),
                            Convert.ToString(pData.GeoZones.Rows[0]["Cx"]),
                            Convert.ToString(pData.GeoZones.Rows[0]["Cy"]),
                            Convert.ToString(pData.GeoZones.Rows[0]["Radius"]),
                            Convert.ToString(pData.GeoZones.Rows[0]["X1"]),
                            Convert.ToString(pData.GeoZones.Rows[0]["X1D"]),
                            Convert.ToString(pData.GeoZones.Rows[0]["Y1"]),
                            Convert.ToString(pData.GeoZones.Rows[0]["Y1D"]),
                            Convert.ToString(pData.GeoZones.Rows[0]["X2"]),
                            Convert.ToString(pData.GeoZones.Rows[0]["X2D"]),
                            Convert.ToString(pData.GeoZones.Rows[0]["Y2"]),
                            Convert.ToString(pData.GeoZones.Rows[0]["Y2D"]),
                            Convert.ToString(pData.GeoZones.Rows[0]["PolyZone"]),
                            new Guid(Convert.ToString(pData.GeoZones.Rows[0]["UID"])),
                            Convert.ToString(pData.GeoZones.Rows[0]["TStamp"])
                            );

                        return pGeoZone;
                    }
                }

                // Returned when no row matches the ID.
                return null;
            }
            catch (Exception x)
            {
                throw x;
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
        /// Queues xGetGeoZonesByVehicleID on a worker, with the dlg_GetGeoZonesByVehicleID delegate
        /// as the state.
        /// </summary>
        public IAsyncResult xBeginGetGeoZonesByVehicleID(long VehicleID, AsyncCallback cb)
        {
            try
            {
                dlg_GetGeoZonesByVehicleID dlg = new dlg_GetGeoZonesByVehicleID(this.xGetGeoZonesByVehicleID);
                return dlg.BeginInvoke(VehicleID, cb, dlg);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Recovers the delegate from AsyncState and returns the worker's array or raises its
        /// exception.
        /// </summary>
        public GeoZone[] xEndGetGeoZonesByVehicleID(IAsyncResult iResult)
        {
            try
            {
                dlg_GetGeoZonesByVehicleID dlg = (dlg_GetGeoZonesByVehicleID)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Gets geographic zones from vehicle id.
        /// </summary>
        /// <param name="VehicleID">The vehicle id.</param>
        /// <returns>Geographic Zones object.</returns>
        public GeoZone[] GetGeoZonesByVehicleID(long VehicleID)
        {
            try
            {
                // Calls the worker without consulting DxUtil.EnableSecurity or the caller's roles,
                // then polls every 5 ms until it completes.
                IAsyncResult iResult = this.xBeginGetGeoZonesByVehicleID(VehicleID, null);
                while (!iResult.IsCompleted)
                {
                    Thread.Sleep(5);
                }

                return this.xEndGetGeoZonesByVehicleID(iResult);
            }
            catch (Exception x)
            {
                throw x;
            }
        }


        /// <summary>
        /// Lists the zones linked to one vehicle through VehicleZones. It always returns an array,
        /// empty when there are no links.
        /// </summary>
        public GeoZone[] xGetGeoZonesByVehicleID(long VehicleID)
        {
            DbCommand cmd = null;
            try
            {
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The inner join produces one row per VehicleZones link, so a zone linked
                    // twice to the same vehicle appears twice. ZoneNumber is selected here, unlike
                    // the other reads.
                    qry = "SELECT GeoZones.ZoneID, ZoneNumber, Name, CenterPoint, Cx, Cy, Radius, X1, X1D, Y1, Y1D, X2, X2D, Y2, Y2D, PolyZone.STAsText() AS PolyZone, GeoZones.UID, CAST(CAST(GeoZones.[TStamp] AS bigint) AS nvarchar(20)) AS TStamp " +
                      "FROM GeoZones INNER JOIN VehicleZones ON (VehicleZones.ZoneID=GeoZones.ZoneID) " +
                      "WHERE VehicleZones.VehicleID = @VehicleID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }

                // Created before the query runs, so the method returns an empty array rather than
                // null when no rows match.
                List<GeoZone> pGeoZones = new List<GeoZone>();

                DaldaTra.GeoZones.DsGeoZones pDataSet = new DaldaTra.GeoZones.DsGeoZones();
                
                Database db = DxUtil.GetCoreDatabase();
                    
                cmd = db.GetSqlStringCommand(qry);

                // The long VehicleID is bound as DbType.String, leaving the comparison with
                // VehicleZones.VehicleID to the database.
                db.AddInParameter(cmd, "@VehicleID", DbType.String, VehicleID);

                // Fills the typed GeoZones table, which therefore needs a ZoneNumber column to
                // receive that field.
                db.LoadDataSet(cmd, pDataSet, "GeoZones");

                if (pDataSet != null)
                {
                    if (pDataSet.GeoZones.Rows.Count > 0)
                    {
                        foreach (DataRow dr in pDataSet.GeoZones.Rows)
                        {
                            // ZoneNumber is converted with Convert.ToInt32, so a NULL or
                            // out-of-range value in that column throws and fails the whole call.
                            GeoZone pGeoZone = new GeoZone(
                                Convert.ToString(dr["ZoneID"]),
                                Convert.ToInt32(dr["ZoneNumber"]),
                                Convert.ToString(dr["Name"]),
                                Convert.ToString(dr["CenterPoint"]),
                                Convert.ToString(dr["Cx"]),
                                Convert.ToString(dr["Cy"]),
                                Convert.ToString(dr["Radius"]),
                                Convert.ToString(dr["X1"]),
                                Convert.ToString(dr["X1D"]),
                                Convert.ToString(dr["Y1"]),
                                Convert.ToString(dr["Y1D"]),
                                Convert.ToString(dr["X2"]),
                                Convert.ToString(dr["X2D"]),
                                Convert.ToString(dr["Y2"]),
                                Convert.ToString(dr["Y2D"]),
                                Convert.ToString(dr["PolyZone"]),
                                new Guid(Convert.ToString(dr["UID"])),
                                Convert.ToString(dr["TStamp"])
                                );

                            pGeoZones.Add(pGeoZone);
                        }
                    }
                }

                // Rows keep the order the database returned them in, since this query has no ORDER
                // BY.
                return pGeoZones.ToArray();
            }
            catch (Exception x)
            {
                throw x;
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
        /// Queues xGetGeoZonesList with the caller's first item values, using the
        /// dlg_GetGeoZoneList delegate as the state.
        /// </summary>
        public IAsyncResult xBeginGetGeoZonesList(string firstItemKeyValue, string firstItemDisplayValue, AsyncCallback cb)
        {
            try
            {
                dlg_GetGeoZoneList dlg = new dlg_GetGeoZoneList(this.xGetGeoZonesList);
                return dlg.BeginInvoke(firstItemKeyValue, firstItemDisplayValue, cb, dlg);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Recovers the delegate from AsyncState and returns the list or raises the worker's
        /// exception.
        /// </summary>
        public DaldaTra.ClsListObject[] xEndGetGeoZonesList(IAsyncResult iResult)
        {
            try
            {
                dlg_GetGeoZoneList dlg = (dlg_GetGeoZoneList)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Gets List of geo zones.
        /// </summary>
        /// <param name="firstItemKeyValue">The first item key value.</param>
        /// <param name="firstItemDisplayValue">The first item display value.</param>
        /// <returns>An array of ClsListObject.</returns>
        public DaldaTra.ClsListObject[] GetGeoZonesList(string firstItemKeyValue, string firstItemDisplayValue)
        {
            try
            {
                // No role check is made here; the call blocks by polling every 5 ms until the list
                // is ready.
                IAsyncResult iResult = this.xBeginGetGeoZonesList(firstItemKeyValue, firstItemDisplayValue, null);
                while (!iResult.IsCompleted)
                {
                    Thread.Sleep(5);
                }

                return this.xEndGetGeoZonesList(iResult);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Builds key/display pairs for a list control, with the caller's own item first and then
        /// one item per zone, sorted by name.
        /// </summary>
        public DaldaTra.ClsListObject[] xGetGeoZonesList(string firstItemKeyValue, string firstItemDisplayValue)
        {
            DbCommand cmd = null;
            System.Collections.ArrayList lst = new System.Collections.ArrayList();
            IDataReader rd = null;

            string key = string.Empty;
            string display = string.Empty;

            // Added before any database work, so the caller's pair is always at index 0. For
            // example, with two zones the result has three items.
            lst.Add(new DaldaTra.ClsListObject(firstItemKeyValue, firstItemDisplayValue));

            try
            {
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Reads only the ID and name, ordered by name, so the list follows
                    // alphabetical order after the first item.
                    qry = "SELECT ZoneID, Name FROM GeoZones ORDER BY Name;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }

                Database db = DxUtil.GetCoreDatabase();

                cmd = db.GetSqlStringCommand(qry);
                // The reader stays open on the command's connection until the finally block closes
                // both.
                rd = db.ExecuteReader(cmd);

                // Each row becomes one list item, with ZoneID as the key and Name as the display
                // text.
                while (rd.Read())
                {
                    key = Convert.ToString(rd["ZoneID"]);
                    display = Convert.ToString(rd["Name"]);

                    lst.Add(new DaldaTra.ClsListObject(key, display));
                }

                // Converts the untyped ArrayList into a typed array of list objects.
                return (DaldaTra.ClsListObject[])lst.ToArray(typeof(DaldaTra.ClsListObject));
            }
            catch (Exception x)
            {
                throw x;
            }
            finally
            {
                // Closes the reader first, if it exists and is still open, before its connection
                // is closed below.
                if (rd != null)
                {
                    if (rd.IsClosed == false)
                    {
                        try
                        {
                            rd.Close();
                        }
                        catch { }
                    }
                }
                // The empty catch also absorbs the error raised when cmd was never created because
                // GetCoreDatabase or GetSqlStringCommand threw.
                try
                {
                    cmd.Connection.Close();
                    cmd.Connection.Dispose();
                }
                catch { }
            }
        }

        #endregion Methods 
    }
}
