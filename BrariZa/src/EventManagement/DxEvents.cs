using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DaldaTra.EventManagement;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace BrariZa.EventManagement
{
    /// <summary>
    /// Implements IEvents with four methods per operation: an x-prefixed worker that does the
    /// database work, an xBegin/xEnd pair that runs the worker asynchronously, and a plain-named
    /// method that checks access and blocks until the worker is done. With no instance state,
    /// concurrent calls on one instance share only the static settings read from DxUtil.
    /// </summary>
    public class DxEvents : IEvents
    {
        #region RegisterEvent
        /// <summary>
        /// Binds a dlg_RegisterEvent to xRegisterEvent and starts it with BeginInvoke; cb may be
        /// null, and the returned IAsyncResult must later be handed to xEndRegisterEvent to collect
        /// the result.
        /// </summary>
        public IAsyncResult xBeginRegisterEvent(Guid? RefEventUID, bool ismoving, long? vehicleid, string Latitude, string Longitude, int RadialArea, string Location, string Area, string City, string Road, string State, string Country, string Title, string OpeningNote, string EventType, string EventSource, string createdby, AsyncCallback cb)
        {
            try
            {                
                dlg_RegisterEvent dx = new dlg_RegisterEvent(this.xRegisterEvent);
                // The trailing dx becomes IAsyncResult.AsyncState, which is how xEndRegisterEvent
                // gets the same delegate back for EndInvoke; passing any other state object would
                // make that cast fail.
                return dx.BeginInvoke(RefEventUID, ismoving, vehicleid, Latitude, Longitude, RadialArea, Location, Area, City, Road, State, Country, Title, OpeningNote, EventType, EventSource, createdby, cb, dx);
            }
            catch (Exception x)
            {
                // A failure while creating or starting the delegate goes straight back to the
                // caller; failures inside the worker only appear later, at EndInvoke.
                throw x;
            }
        }

        /// <summary>
        /// Casts AsyncState back to the delegate and calls EndInvoke, which blocks until
        /// xRegisterEvent returns and yields its string (new event UID or null), or raises on this
        /// thread the exception the worker threw.
        /// </summary>
        public string xEndRegisterEvent(IAsyncResult iResult)
        {
            try
            {
                dlg_RegisterEvent dx = (dlg_RegisterEvent)iResult.AsyncState;
                return dx.EndInvoke(iResult);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Synchronous entry for creating an event: checks access, runs xRegisterEvent through the
        /// Begin/End pair and returns the new event UID as a string, or null when the insert did
        /// not report exactly one row.
        /// </summary>
        public string RegisterEvent(Guid? RefEventUID, bool ismoving, long? vehicleid, string Latitude, string Longitude, int RadialArea, string Location, string Area, string City, string Road, string State, string Country, string Title, string OpeningNote, string EventType, string EventSource, string createdby)
        {
            try
            {
                bool doaccess = false;
                // With security off every caller is let through; with it on, only a principal in
                // the "track-events" role. The role test uses the principal of the calling thread,
                // before any work is handed to the delegate.
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-events"))
                    {
                        doaccess = true;
                    }
                }
                else
                {
                    doaccess = true;
                }

                if (doaccess)
                {
                    // No callback is given, so completion is found by polling IsCompleted rather
                    // than by notification.
                    IAsyncResult iar = this.xBeginRegisterEvent(RefEventUID, ismoving, vehicleid, Latitude, Longitude, RadialArea, Location, Area, City, Road, State, Country, Title, OpeningNote, EventType, EventSource, createdby, null);
                    // Sleeps in 5 ms steps until the worker completes, so the calling thread stays
                    // blocked for the whole insert and the method behaves synchronously.
                    while (!iar.IsCompleted) { System.Threading.Thread.Sleep(5); }
                    return this.xEndRegisterEvent(iar);
                }
                else
                {
                    // Denial is reported as a plain Exception carrying only this message; the
                    // catch below passes it on unchanged in type.
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception x)
            {
                // Passes on access denial as well as any exception from starting the delegate or
                // from EndInvoke, which includes database errors raised inside xRegisterEvent.
                throw x;
            }
        }

        /// <summary>
        /// Inserts one Events row and returns its generated UID as text, or null when the row count
        /// is not 1. There is no role check here, so a direct call runs without the access test
        /// done by RegisterEvent.
        /// </summary>
        public string xRegisterEvent(Guid? RefEventUID, bool ismoving, long? vehicleid, string Latitude, string Longitude, int RadialArea, string Location, string Area, string City, string Road, string State, string Country, string Title, string OpeningNote, string EventType, string EventSource, string createdby)
        {
            DbCommand cmd = null;
            try
            {
                string query = string.Empty;
                // The SQL dialect is chosen by CoreDBServerType, as the command runs against
                // DxUtil.GetCoreDatabase().
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // New rows get the literal status 'ongoing', which is what
                    // xGetOngoingEventsList and the sync statements select on; EventStopTime is
                    // left out of the column list and is set later by xCloseEvent.
                    query = "INSERT INTO Events(UID,RefEventUID,EventStartTime,IsMovingTarget,TargetVehicleID,Latitude,Longitude,RadialArea,Location,Area,City,Road,State,Country,Title,OpeningNote,EventTypeID,EventSourceID,Status,CreatedBy) VALUES(@UID,@RefEventUID,@EventStartTime,@IsMovingTarget,@TargetVehicleID,@Latitude,@Longitude,@RadialArea,@Location,@Area,@City,@Road,@State,@Country,@Title,@OpeningNote,@EventType,@EventSource,'ongoing',@CreatedBy)";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }

                Database adb = null;
                // The Database object is fetched on every call, so each insert runs on its own
                // command and connection.
                adb = DxUtil.GetCoreDatabase();
                // From here on cmd is non-null, so the finally block will close and dispose its
                // connection whatever happens next.
                cmd = adb.GetSqlStringCommand(query);

                // The key is generated in code rather than by the database, so it can be returned
                // and written to the history log without reading the row back.
                Guid evt_UID = Guid.NewGuid();
                adb.AddInParameter(cmd, "@UID", DbType.Guid, evt_UID);

                // A Guid? with no value is bound as DBNull.Value so the RefEventUID column is
                // stored as NULL instead of a default Guid.
                if (RefEventUID.HasValue == false)
                {
                    adb.AddInParameter(cmd, "@RefEventUID", DbType.Guid, DBNull.Value);
                }
                else
                {
                    adb.AddInParameter(cmd, "@RefEventUID", DbType.Guid, RefEventUID);
                }

                // Captured once in UTC and reused in the history string below, so the logged
                // EventStartTime equals the stored one.
                DateTime eventStartDate = DateTime.UtcNow;

                adb.AddInParameter(cmd, "@EventStartTime", DbType.DateTime, eventStartDate);
                adb.AddInParameter(cmd, "@IsMovingTarget", DbType.Boolean, ismoving);
                // Same rule as RefEventUID: no vehicle id means a NULL TargetVehicleID, which the
                // LEFT OUTER JOIN in the read queries tolerates.
                if (!vehicleid.HasValue)
                {
                    adb.AddInParameter(cmd, "@TargetVehicleID", DbType.Int64, DBNull.Value);
                }
                else
                {
                    adb.AddInParameter(cmd, "@TargetVehicleID", DbType.Int64, vehicleid);
                }
                // Coordinates are bound as the strings the caller passed, with no parsing or range
                // check in this method; the scan query later casts them to FLOAT.
                adb.AddInParameter(cmd, "@Latitude", DbType.String, Latitude);
                adb.AddInParameter(cmd, "@Longitude", DbType.String, Longitude);
                adb.AddInParameter(cmd, "@RadialArea", DbType.Int32, RadialArea);
                adb.AddInParameter(cmd, "@Location", DbType.String, Location);
                adb.AddInParameter(cmd, "@Area", DbType.String, Area);
                adb.AddInParameter(cmd, "@City", DbType.String, City);
                adb.AddInParameter(cmd, "@Road", DbType.String, Road);
                adb.AddInParameter(cmd, "@State", DbType.String, State);
                adb.AddInParameter(cmd, "@Country", DbType.String, Country);
                adb.AddInParameter(cmd, "@Title", DbType.String, Title);
                adb.AddInParameter(cmd, "@OpeningNote", DbType.String, OpeningNote);
                // The type and source names are bound as strings into the EventTypeID and
                // EventSourceID columns; the read methods return those columns as strings too.
                adb.AddInParameter(cmd, "@EventType", DbType.String, EventType);
                adb.AddInParameter(cmd, "@EventSource", DbType.String, EventSource);
                adb.AddInParameter(cmd, "@CreatedBy", DbType.String, createdby);


                // ExecuteNonQuery returns the number of affected rows; a successful single-row
                // insert yields 1.
                int result = adb.ExecuteNonQuery(cmd);
                // Only a count of exactly 1 is treated as success; any other count returns null
                // and writes no history entry.
                if (result == 1)
                {
                    // Builds the history text as comma-separated key=value pairs; a null
                    // RefEventUID formats as empty text, giving for example
                    // "RefEventUID=,EventStartTime=..." at the start of the string.
                    string dta = string.Format("RefEventUID={0},EventStartTime={1},Latitude={2},Longitude={3},Location={4},Area={5},City={6},Road={7},State={8},Country={9},Title={10},OpeningNote={11},EventType={12},EventSource={13},Status={14},CreatedBy={15},RadialArea={16}", RefEventUID, eventStartDate, Latitude, Longitude, Location, Area, City, Road, State, Country, Title, OpeningNote, EventType, EventSource, "ongoing", createdby, RadialArea);
                    try
                    {
                        // Records the insert against the "Events" table keyed by the new UID, with
                        // action code "i" and the creating user; the two trailing nulls are passed
                        // as no callback and no state.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("Events", null, evt_UID.ToString(), dta, "i", createdby, null, null);
                    }
                    catch (Exception lex)
                    {
                        //ignore the log error
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), dta, lex.Message));
                    }
                    // Guid.ToString() gives the default 36-character hyphenated form, the same
                    // text used as the history key above.
                    return evt_UID.ToString();
                }
                else
                {
                    // Reached when the insert affected a count other than 1; callers must treat
                    // null as "not created".
                    return null;
                }
            }
            catch (Exception gx)
            {
                throw gx;
            }
            finally
            {
                // cmd stays null if the failure happened before GetSqlStringCommand, in which case
                // there is no connection to release.
                if (cmd != null)
                {
                    try
                    {
                        // Close and Dispose errors are swallowed by the empty catch so they can
                        // neither replace the returned UID nor hide an exception already
                        // propagating.
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    }
                    catch { }
                }
                cmd = null;
            }

        }
        #endregion
        #region "UpdateEvent"
        /// <summary>
        /// Starts xUpdateEvent through a dlg_UpdateEvent, passing the delegate as AsyncState for
        /// xEndUpdateEvent.
        /// </summary>
        public IAsyncResult xBeginUpdateEvent(int RadialArea, string Location, string Area, string City, string Road, string State, string Country, string Title, string OpeningNote, string EventType, string EventSource, string Status, string ModifiedBy, Guid UID, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_UpdateEvent dx = new dlg_UpdateEvent(this.xUpdateEvent);
                return dx.BeginInvoke(RadialArea, Location, Area, City, Road, State, Country, Title,OpeningNote, EventType, EventSource, Status, ModifiedBy, UID, TStamp, cb, dx);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Blocks in EndInvoke until xUpdateEvent finishes and returns its bool, or rethrows the
        /// worker's exception on this thread.
        /// </summary>
        public bool xEndUpdateEvent(IAsyncResult iResult)
        {
            try
            {
                dlg_UpdateEvent dx = (dlg_UpdateEvent)iResult.AsyncState;
                return dx.EndInvoke(iResult);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Synchronous update after the same role gate as RegisterEvent; returns true only when
        /// exactly one row matched both UID and TStamp, so false means either an unknown UID or a
        /// row whose TStamp no longer matches.
        /// </summary>
        public bool UpdateEvent(int RadialArea, string Location, string Area, string City, string Road, string State, string Country, string Title, string OpeningNote, string EventType, string EventSource, string Status, string ModifiedBy, Guid UID, string TStamp)
        {
            try
            {
                bool doaccess = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-events"))
                    {
                        doaccess = true;
                    }
                }
                else
                {
                    doaccess = true;
                }

                if (doaccess)
                {
                    // Null callback again; the loop below waits for completion.
                    IAsyncResult iar = this.xBeginUpdateEvent(RadialArea, Location, Area, City, Road, State, Country, Title, OpeningNote, EventType, EventSource, Status, ModifiedBy, UID, TStamp, null);
                    // Polls every 5 ms, keeping the caller blocked until the update has run.
                    while (!iar.IsCompleted) { System.Threading.Thread.Sleep(5); }
                    return this.xEndUpdateEvent(iar);
                }
                else
                {
                    // Same plain Exception as the other wrappers when the principal lacks
                    // "track-events".
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Overwrites every descriptive field, the status and the modification stamp of one event;
        /// coordinates, moving flag, target vehicle and start time are not part of this statement.
        /// </summary>
        public bool xUpdateEvent(int RadialArea, string Location, string Area, string City, string Road, string State, string Country, string Title, string OpeningNote, string EventType, string EventSource, string Status, string ModifiedBy, Guid UID, string TStamp)
        {
            DbCommand cmd = null;
            try
            {
                string query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The WHERE clause compares the stored TStamp, cast to BIGINT and then to
                    // nvarchar(20), with the caller's text. The read queries produce TStamp with
                    // the same casts, so a value such as "84213" read earlier matches only while
                    // the stored TStamp is unchanged; any difference, including leading zeros or
                    // spaces in the passed text, matches no row.
                    query = "UPDATE Events SET RadialArea=@RadialArea, Location=@Location, Road=@Road, Area=@Area, City=@City, State=@State, Country=@Country, Title=@Title, OpeningNote=@OpeningNote, EventTypeID=@EventType, EventSourceID=@EventSource, Status=@Status, ModifiedBy=@ModifiedBy, ModifiedTime=@ModifiedTime  WHERE UID=@UID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20))=@TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }

                Database adb = null;
                adb = DxUtil.GetCoreDatabase();

                // Each update builds its own command; nothing is shared with other calls.
                cmd = adb.GetSqlStringCommand(query);

                // RadialArea is an int here, so no NULL can be written through this method even
                // though the read queries default a NULL RadialArea to 500.
                adb.AddInParameter(cmd, "@RadialArea", DbType.Int32, RadialArea);
                adb.AddInParameter(cmd, "@Location", DbType.String, Location);
                adb.AddInParameter(cmd, "@Area", DbType.String, Area);
                adb.AddInParameter(cmd, "@City", DbType.String, City);
                adb.AddInParameter(cmd, "@Road", DbType.String, Road);
                adb.AddInParameter(cmd, "@State", DbType.String, State);
                adb.AddInParameter(cmd, "@Country", DbType.String, Country);
                adb.AddInParameter(cmd, "@Title", DbType.String, Title);
                adb.AddInParameter(cmd, "@OpeningNote", DbType.String, OpeningNote); 
                adb.AddInParameter(cmd, "@EventType", DbType.String, EventType);
                adb.AddInParameter(cmd, "@EventSource", DbType.String, EventSource);
                // Status is taken as given; this method can set any status text, including the
                // 'closed' or 'ongoing' values other methods filter on.
                adb.AddInParameter(cmd, "@Status", DbType.String, Status);
                adb.AddInParameter(cmd, "@ModifiedBy", DbType.String, ModifiedBy);
                // One UtcNow value serves both the stored ModifiedTime and the history text, so
                // they agree.
                DateTime modifiedTime = DateTime.UtcNow;
                adb.AddInParameter(cmd, "@ModifiedTime", DbType.DateTime, modifiedTime);
                // Bound as a string because the SQL compares it with the text form of the stored
                // TStamp, not with the raw column.
                adb.AddInParameter(cmd, "@TStamp", DbType.String, TStamp);
                adb.AddInParameter(cmd, "@UID", DbType.Guid, UID);

                int result = adb.ExecuteNonQuery(cmd);
                // History is written only for a one-row change; a stale TStamp yields 0 rows and
                // therefore no entry.
                if (result == 1)
                {
                    // Logs the new field values plus ModifiedTime and UID as key=value pairs in
                    // the same style as the insert.
                    string dta = string.Format("Location={0},Area={1},City={2},Road={3},State={4},Country={5},Title={6},OpeningNote={7},EventType={8},EventSource={9},Status={10},ModifiedBy={11},ModifiedTime={12},UID={13},RadialArea={14}", Location, Area, City, Road, State, Country, Title, OpeningNote, EventType, EventSource, Status, ModifiedBy, modifiedTime, UID.ToString(), RadialArea);
                    try
                    {
                        // Uses action code "u", the same code xCloseEvent uses, keyed by the event
                        // UID and attributed to ModifiedBy.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("Events", null, UID.ToString(), dta, "u", ModifiedBy, null, null);
                    }
                    catch (Exception lex)
                    {
                        //ignore the log error
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), dta, lex.Message));
                    }
                }
                // A miss (0 rows) comes back as false rather than an exception, so callers must
                // check the result to detect a concurrency conflict or a missing event.
                return (result == 1);
            }
            catch (Exception gx)
            {
                throw gx;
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
        #region "CloseEvent"
        /// <summary>
        /// Starts xCloseEvent through a dlg_CloseEvent, with the delegate as AsyncState for
        /// xEndCloseEvent.
        /// </summary>
        public IAsyncResult xBeginCloseEvent(string ModifiedBy, Guid UID, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_CloseEvent dx = new dlg_CloseEvent(this.xCloseEvent);
                return dx.BeginInvoke(ModifiedBy, UID, TStamp, cb, dx);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Recovers the delegate and returns xCloseEvent's bool through EndInvoke, rethrowing any
        /// worker exception.
        /// </summary>
        public bool xEndCloseEvent(IAsyncResult iResult)
        {
            try
            {
                dlg_CloseEvent dx = (dlg_CloseEvent)iResult.AsyncState;
                return dx.EndInvoke(iResult);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Synchronous close behind the "track-events" gate; true means the event was found with a
        /// matching TStamp and marked closed.
        /// </summary>
        public bool CloseEvent(string ModifiedBy, Guid UID, string TStamp)
        {
            try
            {
                bool doaccess = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-events"))
                    {
                        doaccess = true;
                    }
                }
                else
                {
                    doaccess = true;
                }

                if (doaccess)
                {
                    // Only the user, UID and TStamp are needed; the worker supplies the status and
                    // times itself.
                    IAsyncResult iar = this.xBeginCloseEvent(ModifiedBy, UID, TStamp, null);
                    // Blocks in 5 ms polling steps until the close has finished.
                    while (!iar.IsCompleted) { System.Threading.Thread.Sleep(5); }
                    return this.xEndCloseEvent(iar);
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
        /// Marks one event closed and sets its stop time, guarded by the same UID plus TStamp match
        /// as xUpdateEvent.
        /// </summary>
        public bool xCloseEvent(string ModifiedBy, Guid UID, string TStamp)
        {
            DbCommand cmd = null;
            try
            {
                string query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Writes the literal 'closed' status and EventStopTime; other fields are
                    // untouched. Once closed, the event drops out of xGetOngoingEventsList and out
                    // of both sync updates, which select Status = 'ongoing'.
                    query = "UPDATE Events SET Status='closed', EventStopTime=@EventStopTime, ModifiedBy=@ModifiedBy, ModifiedTime=@ModifiedTime  WHERE UID=@UID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20))=@TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }

                Database adb = null;
                adb = DxUtil.GetCoreDatabase();

                cmd = adb.GetSqlStringCommand(query);
                // The single UTC timestamp is used for both EventStopTime and ModifiedTime, so a
                // closed event carries identical values in the two columns.
                DateTime modifiedTime = DateTime.UtcNow;

                adb.AddInParameter(cmd, "@EventStopTime", DbType.DateTime, modifiedTime);
                // Text compared against the cast stored TStamp, exactly as in xUpdateEvent.
                adb.AddInParameter(cmd, "@TStamp", DbType.String, TStamp);
                adb.AddInParameter(cmd, "@ModifiedBy", DbType.String, ModifiedBy);
                adb.AddInParameter(cmd, "@ModifiedTime", DbType.DateTime, modifiedTime);
                adb.AddInParameter(cmd, "@UID", DbType.Guid, UID);


                // ExecuteNonQuery returns 1 when the close applied, 0 when UID or TStamp did not
                // match.
                int result = adb.ExecuteNonQuery(cmd);
                if (result == 1)
                {
                    // The history text lists the same time twice, once as EventStopTime and once
                    // as ModifiedTime, matching what was stored.
                    string dta = string.Format("Status={0},EventStopTime={1},ModifiedBy={2},ModifiedTime={3},UID={4}", "closed", modifiedTime, ModifiedBy, modifiedTime, UID.ToString());
                    try
                    {
                        // Logged as an "u" action, so in the history a close is distinguished from
                        // an edit only by its data string.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("Events", null, UID.ToString(), dta, "u", ModifiedBy, null, null);
                    }
                    catch (Exception lex)
                    {
                        //ignore the log error
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), dta, lex.Message));
                    }
                }
                // False for a stale TStamp or unknown UID; no exception is raised in that case.
                return (result == 1);
            }
            catch (Exception gx)
            {
                throw gx;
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
        #region "DeleteEvent"
        /// <summary>
        /// Starts xDeleteEvent through a dlg_DeleteEvent, with the delegate as AsyncState for
        /// xEndDeleteEvent.
        /// </summary>
        public IAsyncResult xBeginDeleteEvent(string Deletedby, Guid UID, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_DeleteEvent dx = new dlg_DeleteEvent(this.xDeleteEvent);
                return dx.BeginInvoke(Deletedby, UID, TStamp, cb, dx);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Recovers the delegate and returns xDeleteEvent's bool, rethrowing any worker exception.
        /// </summary>
        public bool xEndDeleteEvent(IAsyncResult iResult)
        {
            try
            {
                dlg_DeleteEvent dx = (dlg_DeleteEvent)iResult.AsyncState;
                return dx.EndInvoke(iResult);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Synchronous delete behind the "track-events" gate; true only when exactly one row with
        /// matching UID and TStamp was removed.
        /// </summary>
        public bool DeleteEvent(string Deletedby, Guid UID, string TStamp)
        {
            try
            {
                bool doaccess = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-events"))
                    {
                        doaccess = true;
                    }
                }
                else
                {
                    doaccess = true;
                }

                if (doaccess)
                {
                    // Deletedby is passed on only for the history entry; the SQL itself does not
                    // use it.
                    IAsyncResult iar = this.xBeginDeleteEvent(Deletedby, UID, TStamp, null);
                    // Blocks in 5 ms polling steps until the delete has run.
                    while (!iar.IsCompleted) { System.Threading.Thread.Sleep(5); }
                    return this.xEndDeleteEvent(iar);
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
        /// Removes one Events row, guarded by the UID plus TStamp match used by update and close.
        /// </summary>
        public bool xDeleteEvent(string Deletedby, Guid UID, string TStamp)
        {
            DbCommand cmd = null;
            try
            {
                string query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // A hard delete of the Events row only; this statement does not touch
                    // EventUnits rows that refer to the event.
                    query = "DELETE FROM Events WHERE UID=@UID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20))=@TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }

                Database adb = null;
                adb = DxUtil.GetCoreDatabase();

                cmd = adb.GetSqlStringCommand(query);
                // This time is not sent to the database; it only dates the history entry below.
                DateTime modifiedTime = DateTime.UtcNow;
                // Only UID and TStamp are bound, the two values the WHERE clause needs.
                adb.AddInParameter(cmd, "@UID", DbType.Guid, UID);
                adb.AddInParameter(cmd, "@TStamp", DbType.String, TStamp);


                // 1 when the row was deleted, 0 when it was already gone or its TStamp differed.
                int result = adb.ExecuteNonQuery(cmd);
                if (result == 1)
                {
                    // The history text records only the deletion time and the UID, since the row's
                    // fields no longer exist.
                    string dta = string.Format("DeletionTime={0},UID={1}", modifiedTime, UID.ToString());
                    try
                    {
                        // Action code "d", attributed to Deletedby and keyed by the removed UID.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("Events", null, UID.ToString(), dta, "d", Deletedby, null, null);
                    }
                    catch (Exception lex)
                    {
                        //ignore the log error
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), dta, lex.Message));
                    }
                }
                // A repeated delete of the same UID returns false because the row no longer exists
                // to match.
                return (result == 1);
            }
            catch (Exception gx)
            {
                throw gx;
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
        #region "GetEventByID"

        /// <summary>
        /// Starts xGetEventByID through a dlg_GetEvent, with the delegate as AsyncState for
        /// xEndGetEventByID.
        /// </summary>
        public IAsyncResult xBeginGetEventByID(Guid UID, AsyncCallback cb)
        {
            try
            {
                dlg_GetEvent dx = new dlg_GetEvent(this.xGetEventByID);
                return dx.BeginInvoke(UID, cb, dx);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Returns the Event built by xGetEventByID, which may be null, or rethrows the worker's
        /// exception.
        /// </summary>
        public DaldaTra.EventManagement.Event xEndGetEventByID(IAsyncResult iResult)
        {
            try
            {
                dlg_GetEvent dx = (dlg_GetEvent)iResult.AsyncState;
                return dx.EndInvoke(iResult);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Synchronous lookup of one event behind the "track-events" gate; returns null when no row
        /// has that UID.
        /// </summary>
        public DaldaTra.EventManagement.Event GetEventByID(Guid UID)
        {
            try
            {
                bool doaccess = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-events"))
                    {
                        doaccess = true;
                    }
                }
                else
                {
                    doaccess = true;
                }

                if (doaccess)
                {
                    // Single-argument start; the result is collected after polling.
                    IAsyncResult iar = this.xBeginGetEventByID(UID, null);
                    // Blocks in 5 ms steps until the lookup completes.
                    while (!iar.IsCompleted) { System.Threading.Thread.Sleep(5); }
                    return this.xEndGetEventByID(iar);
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
        /// The DataObjectMethod attribute marks this worker as a Select method (not the default
        /// one) for component-model data-source designers.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public DaldaTra.EventManagement.Event xGetEventByID(Guid UID)
        {
            DbCommand cmd = null;
            try
            {
                // Stays null unless the reader yields a row, which is how "not found" reaches the
                // caller.
                DaldaTra.EventManagement.Event evt = null;
                // Declared outside the inner try so its finally can close it even when
                // ExecuteReader or row mapping fails.
                IDataReader dr = null;
                try
                {
                    string query = string.Empty;
                    if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                    {
                        // The LEFT OUTER JOIN keeps events that have no target vehicle, with RegNo
                        // then NULL. ISNULL supplies false for a missing IsMovingTarget and 500
                        // for a missing RadialArea, and TStamp is returned in the same text form
                        // the update, close and delete statements compare against.
                        query = "SELECT Events.UID,RefEventUID,EventStartTime,ISNULL(IsMovingTarget,0) AS IsMovingTarget,TargetVehicleID,Vehicles.RegNo,Latitude,Longitude,ISNULL(RadialArea,500) AS RadialArea,Location,Road,Area,City,State,Country,Title,OpeningNote,EventTypeID,EventSourceID,Status,EventStopTime,CreatedBy,Events.ModifiedBy,ModifiedTime,CAST(CAST(Events.TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM Events LEFT OUTER JOIN Vehicles ON (Events.TargetVehicleID=Vehicles.VehicleID) WHERE Events.UID=@EventUID;";
                    }
                    else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                    {
                        query = "";
                    }

                    Database adb = DxUtil.GetCoreDatabase();
                    cmd = adb.GetSqlStringCommand(query);
                    // The UID is bound as a Guid parameter named @EventUID to match the WHERE
                    // clause.
                    adb.AddInParameter(cmd, "@EventUID", DbType.Guid, UID);
                    dr = adb.ExecuteReader(cmd);
                    // Only the first row is read; any further rows the reader could return are
                    // ignored.
                    if (dr.Read())
                    {
                        // UID goes through a string and Guid.Parse; the nullable columns
                        // RefEventUID, TargetVehicleID, EventStopTime and ModifiedTime go through
                        // DxUtil helpers, and the rest through Convert. Convert.ToString turns a
                        // DBNull into an empty string, so an event with no vehicle gets RegNo "".
                        evt = new DaldaTra.EventManagement.Event(Guid.Parse(Convert.ToString(dr["UID"])), DxUtil.ConvertToGuid(dr["RefEventUID"]), Convert.ToDateTime(dr["EventStartTime"]), Convert.ToBoolean(dr["IsMovingTarget"]), DxUtil.ConvertToInt64(dr["TargetVehicleID"]), Convert.ToString(dr["RegNo"]), Convert.ToString(dr["Latitude"]), Convert.ToString(dr["Longitude"]), Convert.ToInt32(dr["RadialArea"]), Convert.ToString(dr["Location"]), Convert.ToString(dr["Road"]), Convert.ToString(dr["Area"]), Convert.ToString(dr["City"]), Convert.ToString(dr["State"]), Convert.ToString(dr["Country"]), Convert.ToString(dr["Title"]), Convert.ToString(dr["OpeningNote"]), Convert.ToString(dr["EventTypeID"]), Convert.ToString(dr["EventSourceID"]), Convert.ToString(dr["Status"]), DxUtil.ConvertToDateTime(dr["EventStopTime"]), Convert.ToString(dr["CreatedBy"]), Convert.ToString(dr["ModifiedBy"]), DxUtil.ConvertToDateTime(dr["ModifiedTime"]), Convert.ToString(dr["TStamp"]));
                    }
                    // A missing UID returns null here rather than throwing.
                    return evt;
                }
                catch (Exception x)
                {
                    throw x;
                }
                finally
                {
                    // The inner finally closes the reader before the outer finally closes the
                    // connection, so the reader is never left open on a closed connection.
                    if (dr != null)
                    {
                        if (!dr.IsClosed)
                        {
                            dr.Close();
                        }
                    }
                }

            }
            catch (Exception x)
            {
                throw x;
            }
            finally
            {
                // Runs after the reader is closed; releases the connection the command used and
                // swallows any error doing so.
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
        #region "GetEventsByTime"
        /// <summary>
        /// Starts xGetEventsByTime through a dlg_GetEventsByTime, with the delegate as AsyncState.
        /// </summary>
        public IAsyncResult xBeginGetEventsByTime(DateTime EventStartTime, DateTime EventStopTime, AsyncCallback cb)
        {
            try
            {
                dlg_GetEventsByTime dx = new dlg_GetEventsByTime(this.xGetEventsByTime);
                return dx.BeginInvoke(EventStartTime, EventStopTime, cb, dx);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Returns the Event array from xGetEventsByTime or rethrows its exception.
        /// </summary>
        public DaldaTra.EventManagement.Event[] xEndGetEventsByTime(IAsyncResult iResult)
        {
            try
            {
                dlg_GetEventsByTime dx = (dlg_GetEventsByTime)iResult.AsyncState;
                return dx.EndInvoke(iResult);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Synchronous time-window query behind the "track-events" gate; returns full Event objects
        /// ordered by start time.
        /// </summary>
        public DaldaTra.EventManagement.Event[] GetEventsByTime(DateTime EventStartTime, DateTime EventStopTime)
        {
            try
            {
                bool doaccess = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-events"))
                    {
                        doaccess = true;
                    }
                }
                else
                {
                    doaccess = true;
                }

                if (doaccess)
                {
                    // Both bounds are passed through unchanged to the worker.
                    IAsyncResult iar = this.xBeginGetEventsByTime(EventStartTime, EventStopTime, null);
                    // Blocks in 5 ms polling steps until the query completes.
                    while (!iar.IsCompleted) { System.Threading.Thread.Sleep(5); }
                    return this.xEndGetEventsByTime(iar);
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
        /// Marked as a non-default Select method for data-source designers, like xGetEventByID.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public DaldaTra.EventManagement.Event[] xGetEventsByTime(DateTime EventStartTime, DateTime EventStopTime)
        {
            DbCommand cmd = null;
            try
            {
                // Results accumulate here and are copied to an array at the end, so the caller
                // never sees a partly filled list.
                System.Collections.Generic.List<DaldaTra.EventManagement.Event> evx = new System.Collections.Generic.List<DaldaTra.EventManagement.Event>();
                IDataReader dr = null;
                try
                {
                    string query = string.Empty;
                    if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                    {
                        // Both bounds are inclusive, and an event must both start and stop inside
                        // the window. Example: with 08:00–18:00, an event 09:00–17:00 matches, one
                        // 07:00–10:00 does not, and an event with a NULL EventStopTime never
                        // matches because the comparison with NULL is not true, so ongoing events
                        // are left out.
                        query = "SELECT Events.UID,RefEventUID,EventStartTime,ISNULL(IsMovingTarget,0) AS IsMovingTarget,TargetVehicleID,Vehicles.RegNo,Latitude,Longitude,ISNULL(RadialArea,500) AS RadialArea,Location,Road,Area,City,State,Country,Title,OpeningNote,EventTypeID,EventSourceID,Status,EventStopTime,CreatedBy,Events.ModifiedBy,ModifiedTime,CAST(CAST(Events.TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM Events LEFT OUTER JOIN Vehicles ON (Events.TargetVehicleID=Vehicles.VehicleID) WHERE EventStartTime>=@EventStartTime AND EventStopTime<=@EventStopTime ORDER BY EventStartTime;";
                    }
                    else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                    {
                        query = "";
                    }

                    Database adb = DxUtil.GetCoreDatabase();
                    cmd = adb.GetSqlStringCommand(query);
                    // Bounds are bound as given; times written by this class come from
                    // DateTime.UtcNow, so bounds must be in UTC to line up with them.
                    adb.AddInParameter(cmd, "@EventStartTime", DbType.DateTime, EventStartTime);
                    adb.AddInParameter(cmd, "@EventStopTime", DbType.DateTime, EventStopTime);
                    dr = adb.ExecuteReader(cmd);
                    // Maps every row, in the ORDER BY EventStartTime order, into a full Event.
                    while (dr.Read())
                    {
                        // Builds the same Event shape and field order as xGetEventByID, with
                        // EventStopTime and ModifiedTime read through Convert.ToDateTime.
                        evx.Add(new DaldaTra.EventManagement.Event(Guid.Parse(Convert.ToString(dr["UID"])), DxUtil.ConvertToGuid(dr["RefEventUID"]), Convert.ToDateTime(dr["EventStartTime"]), Convert.ToBoolean(dr["IsMovingTarget"]), DxUtil.ConvertToInt64(dr["TargetVehicleID"]), Convert.ToString(dr["RegNo"]), Convert.ToString(dr["Latitude"]), Convert.ToString(dr["Longitude"]), Convert.ToInt32(dr["RadialArea"]), Convert.ToString(dr["Location"]), Convert.ToString(dr["Road"]), Convert.ToString(dr["Area"]), Convert.ToString(dr["City"]), Convert.ToString(dr["State"]), Convert.ToString(dr["Country"]), Convert.ToString(dr["Title"]), Convert.ToString(dr["OpeningNote"]), Convert.ToString(dr["EventTypeID"]), Convert.ToString(dr["EventSourceID"]), Convert.ToString(dr["Status"]), Convert.ToDateTime(dr["EventStopTime"]), Convert.ToString(dr["CreatedBy"]), Convert.ToString(dr["ModifiedBy"]), Convert.ToDateTime(dr["ModifiedTime"]), Convert.ToString(dr["TStamp"])));
                    }
                    // An empty window yields an empty array, not null.
                    return evx.ToArray();
                }
                catch (Exception x)
                {
                    throw x;
                }
                finally
                {
                    if (dr != null)
                    {
                        if (!dr.IsClosed)
                        {
                            dr.Close();
                        }
                    }
                }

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
        #endregion
        #region "GetEventsListByTime"
        /// <summary>
        /// Starts xGetEventsListByTime through a dlg_GetEventsListByTime, with the delegate as
        /// AsyncState.
        /// </summary>
        public IAsyncResult xBeginGetEventsListByTime(DateTime EventStartTime, DateTime EventStopTime, string Keyword, AsyncCallback cb)
        {
            try
            {
                dlg_GetEventsListByTime dx = new dlg_GetEventsListByTime(this.xGetEventsListByTime);
                return dx.BeginInvoke(EventStartTime, EventStopTime, Keyword, cb, dx);
            }
            catch (Exception x)
            {
                throw x;
            }
        }
        /// <summary>
        /// Returns the EventNodeTag array from xGetEventsListByTime or rethrows its exception.
        /// </summary>
        public DaldaTra.EventManagement.EventNodeTag[] xEndGetEventsListByTime(IAsyncResult iResult)
        {
            try
            {
                dlg_GetEventsListByTime dx = (dlg_GetEventsListByTime)iResult.AsyncState;
                return dx.EndInvoke(iResult);
            }
            catch (Exception x)
            {
                throw x;
            }
        }
        /// <summary>
        /// Synchronous, lighter listing for a time window with an optional title keyword, behind
        /// the "track-events" gate; returns summary tags rather than full events.
        /// </summary>
        public DaldaTra.EventManagement.EventNodeTag[] GetEventsListByTime(DateTime EventStartTime, DateTime EventStopTime, string Keyword)
        {
            try
            {
                bool doaccess = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-events"))
                    {
                        doaccess = true;
                    }
                }
                else
                {
                    doaccess = true;
                }

                if (doaccess)
                {
                    // The keyword is passed raw; turning it into a LIKE pattern happens in the
                    // worker.
                    IAsyncResult iar = this.xBeginGetEventsListByTime(EventStartTime, EventStopTime, Keyword, null);
                    // Blocks in 5 ms polling steps until the listing completes.
                    while (!iar.IsCompleted) { System.Threading.Thread.Sleep(5); }
                    return this.xEndGetEventsListByTime(iar);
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
        /// Marked as a non-default Select method for data-source designers.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public DaldaTra.EventManagement.EventNodeTag[] xGetEventsListByTime(DateTime EventStartTime, DateTime EventStopTime, string Keyword)
        {
            DbCommand cmd = null;
            try
            {
                // Turns the keyword into a LIKE pattern for @Title. Null becomes "%", which
                // matches every non-NULL title.
                if (Keyword == null)
                {
                    Keyword = "%";
                }
                else if (Keyword.Trim().Length == 0)
                {
                    Keyword = "%";
                }
                else if (Keyword.Contains("%"))
                {
                    Keyword = Keyword.Replace("%", "%%");
                    Keyword = "%" + Keyword + "%";
                }
                else
                {
                    // Any other keyword is wrapped as a contains-match without trimming, e.g.
                    // "Fire" becomes "%Fire%" and " Fire" becomes "% Fire%".
                    Keyword = "%" + Keyword + "%";
                }

                // Summary tags for each row are collected here and returned as an array.
                System.Collections.Generic.List<DaldaTra.EventManagement.EventNodeTag> evx = new System.Collections.Generic.List<DaldaTra.EventManagement.EventNodeTag>();
                IDataReader dr = null;
                try
                {
                    string query = string.Empty;
                    if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                    {
                        // Keeps events that start at or after the window start and either start no
                        // later than its end or have no EventStopTime yet. Example with
                        // 08:00–18:00: an event starting 09:00 matches; one starting at 20:00 with
                        // no stop time still matches; one starting 07:00 does not. VCount counts
                        // the EventUnits rows of each event, and RadialArea defaults to 500.
                        query = "SELECT UID,EventStartTime,Title,Latitude,Longitude,ISNULL(RadialArea,500) AS RadialArea,VCount = (SELECT COUNT(0) FROM EventUnits WHERE Events.UID=EventUnits.EventUID),Status,CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM Events WHERE EventStartTime>=@EventStartTime AND (EventStartTime<=@EventStopTime OR EventStopTime IS NULL) AND Title LIKE @Title ORDER BY EventStartTime;";
                    }
                    else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                    {
                        query = "";
                    }

                    Database adb = DxUtil.GetCoreDatabase();
                    cmd = adb.GetSqlStringCommand(query);
                    adb.AddInParameter(cmd, "@EventStartTime", DbType.DateTime, EventStartTime);
                    adb.AddInParameter(cmd, "@EventStopTime", DbType.DateTime, EventStopTime);
                    // The pattern is bound as a parameter, so the keyword text is matched by LIKE
                    // and never becomes part of the SQL statement itself.
                    adb.AddInParameter(cmd, "@Title", DbType.String, Keyword);

                    dr = adb.ExecuteReader(cmd);
                    while (dr.Read())
                    {
                        // VCount and RadialArea are read as Int32 and TStamp as the text form used
                        // for later writes.
                        evx.Add(new DaldaTra.EventManagement.EventNodeTag(Guid.Parse(Convert.ToString(dr["UID"])), Convert.ToDateTime(dr["EventStartTime"]), Convert.ToString(dr["Title"]), Convert.ToString(dr["Latitude"]), Convert.ToString(dr["Longitude"]), Convert.ToInt32(dr["RadialArea"]), Convert.ToInt32(dr["VCount"]), Convert.ToString(dr["Status"]), Convert.ToString(dr["TStamp"])));
                    }
                    // No match yields an empty array.
                    return evx.ToArray();
                }
                catch (Exception x)
                {
                    throw x;
                }
                finally
                {
                    if (dr != null)
                    {
                        if (!dr.IsClosed)
                        {
                            dr.Close();
                        }
                    }
                }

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
        #endregion
        #region "GetOngoingEventsList"
        /// <summary>
        /// Starts xGetOngoingEventsList through a dlg_GetOngoingEventsList; only the delegate
        /// itself is passed as state.
        /// </summary>
        public IAsyncResult xBeginGetOngoingEventsList(AsyncCallback cb)
        {
            try
            {
                dlg_GetOngoingEventsList dx = new dlg_GetOngoingEventsList(this.xGetOngoingEventsList);
                return dx.BeginInvoke(cb, dx);
            }
            catch (Exception x)
            {
                throw x;
            }
        }
        /// <summary>
        /// Returns the EventNodeTag array from xGetOngoingEventsList or rethrows its exception.
        /// </summary>
        public DaldaTra.EventManagement.EventNodeTag[] xEndGetOngoingEventsList(IAsyncResult iResult)
        {
            try
            {
                dlg_GetOngoingEventsList dx = (dlg_GetOngoingEventsList)iResult.AsyncState;
                return dx.EndInvoke(iResult);
            }
            catch (Exception x)
            {
                throw x;
            }
        }
        /// <summary>
        /// Synchronous listing of every event still in the 'ongoing' status, behind the
        /// "track-events" gate.
        /// </summary>
        public DaldaTra.EventManagement.EventNodeTag[] GetOngoingEventsList()
        {
            try
            {
                bool doaccess = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-events"))
                    {
                        doaccess = true;
                    }
                }
                else
                {
                    doaccess = true;
                }

                if (doaccess)
                {
                    // No arguments besides the null callback, since the worker takes no filter.
                    IAsyncResult iar = this.xBeginGetOngoingEventsList(null);
                    // Blocks in 5 ms polling steps until the listing completes.
                    while (!iar.IsCompleted) { System.Threading.Thread.Sleep(5); }
                    return this.xEndGetOngoingEventsList(iar);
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
        /// Marked as a non-default Select method for data-source designers.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public DaldaTra.EventManagement.EventNodeTag[] xGetOngoingEventsList()
        {
            DbCommand cmd = null;
            try
            {
                System.Collections.Generic.List<DaldaTra.EventManagement.EventNodeTag> evx = new System.Collections.Generic.List<DaldaTra.EventManagement.EventNodeTag>();
                IDataReader dr = null;
                try
                {
                    string query = string.Empty;
                    if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                    {
                        // Same projection as xGetEventsListByTime, filtered only on Status =
                        // 'ongoing': rows created by xRegisterEvent that xCloseEvent has not yet
                        // set to 'closed' and that were not given another status by xUpdateEvent.
                        // There is no time limit, ordering is by start time.
                        query = "SELECT UID,EventStartTime,Title,Latitude,Longitude,ISNULL(RadialArea,500) AS RadialArea,VCount = (SELECT COUNT(0) FROM EventUnits WHERE Events.UID=EventUnits.EventUID),Status,CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM Events WHERE Events.Status = 'ongoing' ORDER BY EventStartTime;";
                    }
                    else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                    {
                        query = "";
                    }

                    Database adb = DxUtil.GetCoreDatabase();
                    // The statement has no parameters, so none are added before execution.
                    cmd = adb.GetSqlStringCommand(query);

                    dr = adb.ExecuteReader(cmd);
                    while (dr.Read())
                    {
                        // Each row maps to an EventNodeTag, with VCount giving the number of
                        // attached units.
                        evx.Add(new DaldaTra.EventManagement.EventNodeTag(Guid.Parse(Convert.ToString(dr["UID"])), Convert.ToDateTime(dr["EventStartTime"]), Convert.ToString(dr["Title"]), Convert.ToString(dr["Latitude"]), Convert.ToString(dr["Longitude"]), Convert.ToInt32(dr["RadialArea"]), Convert.ToInt32(dr["VCount"]), Convert.ToString(dr["Status"]), Convert.ToString(dr["TStamp"])));
                    }
                    // No ongoing events yields an empty array.
                    return evx.ToArray();
                }
                catch (Exception x)
                {
                    throw x;
                }
                finally
                {
                    if (dr != null)
                    {
                        if (!dr.IsClosed)
                        {
                            dr.Close();
                        }
                    }
                }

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
        #endregion
        #region "GetEventSummary"
        /// <summary>
        /// Starts xGetEventSummary through a dlg_GetEventSummary, with the delegate as AsyncState.
        /// </summary>
        public IAsyncResult xBeginGetEventSummary(Guid evenUID, AsyncCallback cb)
        {
            try
            {
                dlg_GetEventSummary dx = new dlg_GetEventSummary(this.xGetEventSummary);
                return dx.BeginInvoke(evenUID, cb, dx);
            }
            catch (Exception x)
            {
                throw x;
            }
        }
        /// <summary>
        /// Returns the EventNodeTag array from xGetEventSummary or rethrows its exception.
        /// </summary>
        public DaldaTra.EventManagement.EventNodeTag[] xEndGetEventSummary(IAsyncResult iResult)
        {
            try
            {
                dlg_GetEventSummary dx = (dlg_GetEventSummary)iResult.AsyncState;
                return dx.EndInvoke(iResult);
            }
            catch (Exception x)
            {
                throw x;
            }
        }
        /// <summary>
        /// Synchronous summary of one event by UID behind the "track-events" gate, returned in the
        /// same tag form as the list methods.
        /// </summary>
        public DaldaTra.EventManagement.EventNodeTag[] GetEventSummary(Guid evenUID)
        {
            try
            {
                bool doaccess = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-events"))
                    {
                        doaccess = true;
                    }
                }
                else
                {
                    doaccess = true;
                }

                if (doaccess)
                {
                    // The UID is passed straight through to the worker.
                    IAsyncResult iar = this.xBeginGetEventSummary(evenUID, null);
                    // Blocks in 5 ms polling steps until the summary query completes.
                    while (!iar.IsCompleted) { System.Threading.Thread.Sleep(5); }
                    return this.xEndGetEventSummary(iar);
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
        /// Marked as a non-default Select method for data-source designers.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public DaldaTra.EventManagement.EventNodeTag[] xGetEventSummary(Guid evenUID)
        {
            DbCommand cmd = null;
            try
            {
                System.Collections.Generic.List<DaldaTra.EventManagement.EventNodeTag> evx = new System.Collections.Generic.List<DaldaTra.EventManagement.EventNodeTag>();
                IDataReader dr = null;
                try
                {
                    string query = string.Empty;
                    if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                    {
                        // Same columns as the list queries, including the VCount of attached
                        // units, but filtered by UID; the ORDER BY does not affect a single-event
                        // result.
                        query = "SELECT UID,EventStartTime,Title,Latitude,Longitude,ISNULL(RadialArea,500) AS RadialArea,VCount = (SELECT COUNT(0) FROM EventUnits WHERE Events.UID=EventUnits.EventUID),Status,CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM Events WHERE Events.UID = @EventUID ORDER BY EventStartTime;";
                    }
                    else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                    {
                        query = "";
                    }

                    Database adb = DxUtil.GetCoreDatabase();
                    cmd = adb.GetSqlStringCommand(query);
                    // Bound as a Guid parameter named @EventUID to match the WHERE clause.
                    adb.AddInParameter(cmd, "@EventUID", DbType.Guid, evenUID);

                    dr = adb.ExecuteReader(cmd);
                    while (dr.Read())
                    {
                        // Each returned row maps to one EventNodeTag in the same field order as
                        // the list methods.
                        evx.Add(new DaldaTra.EventManagement.EventNodeTag(Guid.Parse(Convert.ToString(dr["UID"])), Convert.ToDateTime(dr["EventStartTime"]), Convert.ToString(dr["Title"]), Convert.ToString(dr["Latitude"]), Convert.ToString(dr["Longitude"]), Convert.ToInt32(dr["RadialArea"]), Convert.ToInt32(dr["VCount"]), Convert.ToString(dr["Status"]), Convert.ToString(dr["TStamp"])));
                    }
                    // An unknown UID gives an empty array, whereas xGetEventByID reports the same
                    // case as null.
                    return evx.ToArray();
                }
                catch (Exception x)
                {
                    throw x;
                }
                finally
                {
                    if (dr != null)
                    {
                        if (!dr.IsClosed)
                        {
                            dr.Close();
                        }
                    }
                }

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
        #endregion
        #region"GetEventVehicle"
        /// <summary>
        /// Starts xGetEventVehicles through a dlg_GetEventVehicles, with the delegate as
        /// AsyncState.
        /// </summary>
        public IAsyncResult xBeginGetEventVehicles(Guid EventUID, AsyncCallback cb)
        {
            try
            {
                dlg_GetEventVehicles dx = new dlg_GetEventVehicles(this.xGetEventVehicles);
                return dx.BeginInvoke(EventUID, cb, dx);
            }
            catch (Exception x)
            {
                throw x;
            }
        }
        /// <summary>
        /// Returns the EventVehicleNodeTag array from xGetEventVehicles or rethrows its exception.
        /// </summary>
        public DaldaTra.EventManagement.EventVehicleNodeTag[] xEndGetEventVehicles(IAsyncResult iResult)
        {
            try
            {
                dlg_GetEventVehicles dx = (dlg_GetEventVehicles)iResult.AsyncState;
                return dx.EndInvoke(iResult);
            }
            catch (Exception x)
            {
                throw x;
            }
        }
        /// <summary>
        /// Synchronous listing of the vehicles attached to one event behind the "track-events"
        /// gate, with their latest history values.
        /// </summary>
        public DaldaTra.EventManagement.EventVehicleNodeTag[] GetEventVehicles(Guid EventUID)
        {
            try
            {
                bool doaccess = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-events"))
                    {
                        doaccess = true;
                    }
                }
                else
                {
                    doaccess = true;
                }

                if (doaccess)
                {
                    // The event UID is passed straight through to the worker.
                    IAsyncResult iar = this.xBeginGetEventVehicles(EventUID, null);
                    // Blocks in 5 ms polling steps until the vehicle query completes.
                    while (!iar.IsCompleted) { System.Threading.Thread.Sleep(5); }
                    return this.xEndGetEventVehicles(iar);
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
        /// Marked as a non-default Select method for data-source designers.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public DaldaTra.EventManagement.EventVehicleNodeTag[] xGetEventVehicles(Guid EventUID)
        {
            DbCommand cmd = null;
            try
            {
                System.Collections.Generic.List<DaldaTra.EventManagement.EventVehicleNodeTag> evx = new System.Collections.Generic.List<DaldaTra.EventManagement.EventVehicleNodeTag>();
                IDataReader dr = null;
                try
                {
                    string query = string.Empty;
                    if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                    {
                        // Starts from EventUnits rows of the event and left-joins vehicle and
                        // history data. Missing coordinates, ignition (DINP1) and speed default to
                        // 0. Alert ORs several flag columns bitwise; since a NULL in any flag
                        // makes the OR NULL, ISNULL then gives 0, so Alert is nonzero only when
                        // all flags are present and at least one is set. TStamp here is the
                        // EventUnits row's, not the event's.
                        query = "SELECT Vehicles.VehicleID, Vehicles.RegNo, ServiceStatusID, LocationStatus, ISNULL(VehicleHistory.Latitude,0.0) AS Latitude, ISNULL(VehicleHistory.Longitude,0.0) AS Longitude, ISNULL(VehicleHistory.DINP1,0) AS Ignition, ISNULL(VehicleHistory.Speed,0.0) AS Speed, ISNULL(Geofence | LowBattery | PowerRemoved | OverSpeed | Idle | SOS | Jammer,0) AS Alert, CAST(CAST(EventUnits.TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM EventUnits LEFT OUTER JOIN Vehicles ON (EventUnits.VehicleID=Vehicles.VehicleID) LEFT OUTER JOIN VehicleHistory ON (EventUnits.VehicleID = VehicleHistory.VehicleID) WHERE EventUID=@EventUID ORDER BY Vehicles.RegNo;";
                    }
                    else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                    {
                        query = "";
                    }

                    Database adb = DxUtil.GetCoreDatabase();
                    cmd = adb.GetSqlStringCommand(query);
                    // The event UID is bound as a Guid parameter.
                    adb.AddInParameter(cmd, "@EventUID", DbType.Guid, EventUID);

                    dr = adb.ExecuteReader(cmd);
                    while (dr.Read())
                    {
                        // Ignition and Alert become true for any nonzero value via
                        // Convert.ToBoolean, and Speed is narrowed from double to float.
                        evx.Add(new DaldaTra.EventManagement.EventVehicleNodeTag(Convert.ToInt64(dr["VehicleID"]), Convert.ToString(dr["RegNo"]), Convert.ToString(dr["ServiceStatusID"]), Convert.ToString(dr["LocationStatus"]), Convert.ToDouble(dr["Latitude"]), Convert.ToDouble(dr["Longitude"]), Convert.ToBoolean(dr["Ignition"]), (float)Convert.ToDouble(dr["Speed"]), Convert.ToBoolean(dr["Alert"]), Convert.ToString(dr["TStamp"])));
                    }
                    // An event with no units yields an empty array; rows are ordered by RegNo.
                    return evx.ToArray();
                }
                catch (Exception x)
                {
                    throw x;
                }
                finally
                {
                    if (dr != null)
                    {
                        if (!dr.IsClosed)
                        {
                            dr.Close();
                        }
                    }
                }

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
        #endregion
        #region "ScanEventVehicles"
        /// <summary>
        /// Starts xScanEventVehicles through a dlg_ScanEventVehicles, with the delegate as
        /// AsyncState.
        /// </summary>
        public IAsyncResult xBeginScanEventVehicles(Guid EventUID, string MemberID, int topCount, AsyncCallback cb)
        {
            try
            {
                dlg_ScanEventVehicles dx = new dlg_ScanEventVehicles(this.xScanEventVehicles);
                return dx.BeginInvoke(EventUID, MemberID, topCount,cb, dx);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Returns the ScannedVehicle array from xScanEventVehicles or rethrows its exception.
        /// </summary>
        public DaldaTra.EventManagement.ScannedVehicle[] xEndScanEventVehicles(IAsyncResult iResult)
        {
            try
            {
                dlg_ScanEventVehicles dx = (dlg_ScanEventVehicles)iResult.AsyncState;
                return dx.EndInvoke(iResult);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Synchronous nearest-vehicle search around an event for one member, behind the
        /// "track-events" gate; topCount caps the number of results.
        /// </summary>
        public DaldaTra.EventManagement.ScannedVehicle[] ScanEventVehicles(System.Guid EventUID, string MemberID, int topCount)
        {
            try
            {
                bool doaccess = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-events"))
                    {
                        doaccess = true;
                    }
                }
                else
                {
                    doaccess = true;
                }

                if (doaccess)
                {
                    // Event, member and result limit are passed through unchanged.
                    IAsyncResult iar = this.xBeginScanEventVehicles(EventUID, MemberID, topCount, null);
                    // Blocks in 5 ms polling steps until the scan completes.
                    while (!iar.IsCompleted) { System.Threading.Thread.Sleep(5); }
                    return this.xEndScanEventVehicles(iar);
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
        /// Marked as a non-default Select method for data-source designers.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public DaldaTra.EventManagement.ScannedVehicle[] xScanEventVehicles(System.Guid EventUID, string MemberID, int topCount)
        {
            DbCommand cmd = null;
            try
            {
                // Collects one ScannedVehicle per returned row, already in distance order.
                System.Collections.Generic.List<DaldaTra.EventManagement.ScannedVehicle> svx = new System.Collections.Generic.List<DaldaTra.EventManagement.ScannedVehicle>();
                IDataReader dr = null;
                try
                {
                    string query = string.Empty;
                    if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                    {
                        // topCount is an int, so only a number is concatenated into TOP; 0 returns
                        // no rows and a negative value makes SQL Server reject the statement.
                        // Distance is an ACOS-based great-circle formula between each vehicle's
                        // recent Y/X and the event's Latitude/Longitude, cast from stored text to
                        // FLOAT. The CASE caps the cosine term at 1 because rounding can push it
                        // just above 1 when a vehicle sits on the event point, and ACOS of such a
                        // value raises an error. Only 'Normal' vehicles in the member's groups are
                        // kept, and any vehicle already in an EventUnits row of an ongoing event
                        // is excluded.
                        query = "SELECT TOP " + topCount + " Src.VehicleID, Vehs.RegNo, Brnds.IconType As Icon, Src.X, Src.Y, (3963.0 * ACOS(CASE WHEN SIN(CAST(Src.Y AS FLOAT) /57.2958) * SIN(CAST(Evts.Latitude AS FLOAT)/57.2958) + COS(CAST(Src.Y AS FLOAT)/57.2958) * COS(CAST(Evts.Latitude AS FLOAT)/57.2958) *  COS(CAST(Evts.Longitude AS FLOAT)/57.2958 - Src.X/57.2958) > 1 THEN 1 ELSE SIN(CAST(Src.Y AS FLOAT) /57.2958) * SIN(CAST(Evts.Latitude AS FLOAT)/57.2958) + COS(CAST(Src.Y AS FLOAT)/57.2958) * COS(CAST(Evts.Latitude AS FLOAT)/57.2958) *  COS(CAST(Evts.Longitude AS FLOAT)/57.2958 - Src.X/57.2958) END)) AS Distance, Src.GPSTime, Vehs.LocationStatus FROM RecentValidLocation Src, Vehicles Vehs, VehicleBrands Brnds, Events Evts WHERE Src.VehicleID = Vehs.VehicleID AND Vehs.BrandID = Brnds.BrandID AND Vehs.LocationStatus = 'Normal' AND Evts.UID=@EventUID AND Vehs.GroupID IN (SELECT GroupID FROM MemberGroups WHERE MemberID=@MemberID) AND  Src.VehicleID NOT IN (SELECT evtUnits.VehicleID FROM EventUnits evtUnits, Events euEvents WHERE evtUnits.EventUID=euEvents.UID AND euEvents.Status='ongoing' ) ORDER BY Distance;";
                    }
                    else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                    {
                        query = "";
                    }

                    Database adb = DxUtil.GetCoreDatabase();
                    cmd = adb.GetSqlStringCommand(query);
                    // If no event has this UID, the join with Events yields no rows and the scan
                    // returns an empty array.
                    adb.AddInParameter(cmd, "@EventUID", DbType.Guid, EventUID);
                    // MemberID limits the candidates to vehicles whose GroupID appears in that
                    // member's MemberGroups rows.
                    adb.AddInParameter(cmd, "@MemberID", DbType.String, MemberID);

                    dr = adb.ExecuteReader(cmd);
                    while (dr.Read())
                    {
                        // Each result carries the scanned event's UID; Y is passed before X, and
                        // Distance is the formula's value without further scaling.
                        svx.Add(new DaldaTra.EventManagement.ScannedVehicle(EventUID, Convert.ToInt64(dr["VehicleID"]), Convert.ToString(dr["RegNo"]), Convert.ToString(dr["Icon"]), Convert.ToDouble(dr["Y"]), Convert.ToDouble(dr["X"]), Convert.ToDouble(dr["Distance"]), Convert.ToString(dr["LocationStatus"]), Convert.ToDateTime(dr["GPSTime"])));
                    }
                    // The array keeps the nearest-first order given by ORDER BY Distance.
                    return svx.ToArray();
                }
                catch (Exception x)
                {
                    throw x;
                }
                finally
                {
                    if (dr != null)
                    {
                        if (!dr.IsClosed)
                        {
                            dr.Close();
                        }
                    }
                }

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
        #endregion

        #region "ScanVehiclesByCoordinates"
        /// <summary>
        /// Starts xScanVehiclesByCoordinates through a dlg_ScanVehiclesByCoordinates, with the
        /// delegate as AsyncState.
        /// </summary>
        public IAsyncResult xBeginScanVehiclesByCoordinates(string MemberID, double Latitude, double Longitude, int topCount, AsyncCallback cb)
        {
            try
            {
                dlg_ScanVehiclesByCoordinates dx = new dlg_ScanVehiclesByCoordinates(this.xScanVehiclesByCoordinates);
                return dx.BeginInvoke(MemberID, Latitude, Longitude, topCount, cb, dx);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Returns the ScannedVehicle array from xScanVehiclesByCoordinates or rethrows its
        /// exception.
        /// </summary>
        public DaldaTra.EventManagement.ScannedVehicle[] xEndScanVehiclesByCoordinates(IAsyncResult iResult)
        {
            try
            {
                dlg_ScanVehiclesByCoordinates dx = (dlg_ScanVehiclesByCoordinates)iResult.AsyncState;
                return dx.EndInvoke(iResult);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Synchronous nearest-vehicle search around a given point for one member, behind the
        /// "track-events" gate; topCount caps the number of results.
        /// </summary>
        public DaldaTra.EventManagement.ScannedVehicle[] ScanVehiclesByCoordinates(string MemberID, double Latitude, double Longitude, int topCount)
        {
            try
            {
                bool doaccess = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-events"))
                    {
                        doaccess = true;
                    }
                }
                else
                {
                    doaccess = true;
                }

                if (doaccess)
                {
                    // Coordinates and result limit are passed through unchanged.
                    IAsyncResult iar = this.xBeginScanVehiclesByCoordinates(MemberID, Latitude, Longitude, topCount, null);
                    // Blocks in 5 ms polling steps until the scan completes.
                    while (!iar.IsCompleted) { System.Threading.Thread.Sleep(5); }
                    return this.xEndScanVehiclesByCoordinates(iar);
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
        /// Marked as a non-default Select method for data-source designers.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public DaldaTra.EventManagement.ScannedVehicle[] xScanVehiclesByCoordinates(string MemberID, double Latitude, double Longitude, int topCount)
        {
            DbCommand cmd = null;
            try
            {
                System.Collections.Generic.List<DaldaTra.EventManagement.ScannedVehicle> svx = new System.Collections.Generic.List<DaldaTra.EventManagement.ScannedVehicle>();
                IDataReader dr = null;
                try
                {
                    string query = string.Empty;
                    if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                    {
                        // Same distance formula, capping and member-group filter as
                        // xScanEventVehicles, but measured from @Latitude/@Longitude instead of an
                        // event row, and without excluding vehicles already attached to ongoing
                        // events. As there, topCount is concatenated into TOP and the result is
                        // ordered nearest first.
                        query = "SELECT TOP " + topCount + " Src.VehicleID, Vehs.RegNo, Brnds.IconType As Icon, Src.X, Src.Y, (3963.0 * ACOS(CASE WHEN SIN(Src.Y/57.2958) * SIN(@Latitude/57.2958) + COS(Src.Y/57.2958) * COS(@Latitude/57.2958) *  COS(@Longitude/57.2958 - Src.X/57.2958) > 1 THEN 1 ELSE SIN(Src.Y/57.2958) * SIN(@Latitude/57.2958) + COS(Src.Y/57.2958) * COS(@Latitude/57.2958) *  COS(@Longitude/57.2958 - Src.X/57.2958) END)) AS Distance, Src.GPSTime, Vehs.LocationStatus FROM RecentValidLocation Src, Vehicles Vehs, VehicleBrands Brnds WHERE Src.VehicleID = Vehs.VehicleID AND Vehs.BrandID = Brnds.BrandID AND Vehs.LocationStatus = 'Normal' AND Vehs.GroupID IN (SELECT GroupID From MemberGroups Where MemberID=@MemberID) ORDER BY Distance;";
                    }
                    else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                    {
                        query = "";
                    }

                    Database adb = DxUtil.GetCoreDatabase();
                    cmd = adb.GetSqlStringCommand(query);
                    // Bound as Double, so the point enters the trigonometry as a float without the
                    // CAST the event-based scan needs for text columns.
                    adb.AddInParameter(cmd, "@Latitude", DbType.Double, Latitude);
                    adb.AddInParameter(cmd, "@Longitude", DbType.Double, Longitude);
                    // MemberID again restricts candidates to the member's groups through
                    // MemberGroups.
                    adb.AddInParameter(cmd, "@MemberID", DbType.String, MemberID);

                    dr = adb.ExecuteReader(cmd);
                    while (dr.Read())
                    {
                        // The search coordinates are carried on each result, followed by the
                        // vehicle fields. The vehicle latitude and longitude are read from the
                        // columns "Y" and "X" of the reader.
                        svx.Add(new DaldaTra.EventManagement.ScannedVehicle(Latitude, Longitude, Convert.ToInt64(dr["VehicleID"]), Convert.ToString(dr["RegNo"]), Convert.ToString(dr["Icon"]), Convert.ToDouble(dr["Y"]), Convert.ToDouble(dr["X"]), Convert.ToDouble(dr["Distance"]), Convert.ToString(dr["LocationStatus"]), Convert.ToDateTime(dr["GPSTime"])));
                    }
                    // An empty array when the member has no qualifying vehicles or topCount is 0.
                    return svx.ToArray();
                }
                catch (Exception x)
                {
                    throw x;
                }
                finally
                {
                    if (dr != null)
                    {
                        if (!dr.IsClosed)
                        {
                            dr.Close();
                        }
                    }
                }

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

        #endregion
        
        #region "SyncEventandTarget""

        /// <summary>
        /// Starts xSyncEventandTarget through a dlg_SyncEventandTarget; only the delegate is passed
        /// as state.
        /// </summary>
        public IAsyncResult xBeginSyncEventandTarget(AsyncCallback cb)
        {
            try
            {
                dlg_SyncEventandTarget dx = new dlg_SyncEventandTarget(this.xSyncEventandTarget);
                return dx.BeginInvoke(cb, dx);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Returns the affected-row count from xSyncEventandTarget or rethrows its exception.
        /// </summary>
        public int xEndSyncEventandTarget(IAsyncResult iResult)
        {
            try
            {
                dlg_SyncEventandTarget dx = (dlg_SyncEventandTarget)iResult.AsyncState;
                return dx.EndInvoke(iResult);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Synchronous bulk refresh of moving-target event positions behind the "track-events"
        /// gate; returns how many events were updated.
        /// </summary>
        public int SyncEventandTarget()
        {
            try
            {
                bool doaccess = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-events"))
                    {
                        doaccess = true;
                    }
                }
                else
                {
                    doaccess = true;
                }

                if (doaccess)
                {
                    // No arguments besides the null callback, since the worker updates every
                    // qualifying event at once.
                    IAsyncResult iar = this.xBeginSyncEventandTarget(null);
                    // Blocks in 5 ms polling steps until the update completes.
                    while (!iar.IsCompleted) { System.Threading.Thread.Sleep(5); }
                    return this.xEndSyncEventandTarget(iar);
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
        /// Copies the recent position of each target vehicle onto its event in one statement; no
        /// history entry is written for these updates.
        /// </summary>
        public int xSyncEventandTarget()
        {
            DbCommand cmd = null;
            try
            {
                string query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Touches only events that are 'ongoing', marked as moving (IsMovingTarget =
                    // 1) and have a TargetVehicleID with a RecentValidLocation row; Latitude takes
                    // the vehicle's Y and Longitude its X. TStamp is not part of the WHERE clause,
                    // so this update applies regardless of the caller's concurrency token.
                    query = "UPDATE Events SET Latitude = RecentValidLocation.Y ,Longitude = RecentValidLocation.X FROM Events INNER JOIN RecentValidLocation ON (Events.TargetVehicleID = RecentValidLocation.VehicleID) WHERE Events.TargetVehicleID IS NOT NULL AND Events.IsMovingTarget IS NOT NULL AND Events.IsMovingTarget = 1 AND Events.Status = 'ongoing';";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }

                Database adb = null;
                adb = DxUtil.GetCoreDatabase();

                // The statement has no parameters, so it runs as built.
                cmd = adb.GetSqlStringCommand(query);

                int result = adb.ExecuteNonQuery(cmd);
                // The count of updated events; 0 when no ongoing moving event has a known vehicle
                // position.
                return result;
            }
            catch (Exception gx)
            {
                throw gx;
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
        #region "SyncEventwithVehicle""

        /// <summary>
        /// Starts xSyncEventwithVehicle through a dlg_SyncEventwithVehicle, with the delegate as
        /// AsyncState.
        /// </summary>
        public IAsyncResult xBeginSyncEventwithVehicle(double latitude, double longitude, long vehicleID, AsyncCallback cb)
        {
            try
            {
                dlg_SyncEventwithVehicle dx = new dlg_SyncEventwithVehicle(this.xSyncEventwithVehicle);
                return dx.BeginInvoke(latitude, longitude, vehicleID, cb, dx);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Returns the affected-row count from xSyncEventwithVehicle or rethrows its exception.
        /// </summary>
        public int xEndSyncEventwithVehicle(IAsyncResult iResult)
        {
            try
            {
                dlg_SyncEventwithVehicle dx = (dlg_SyncEventwithVehicle)iResult.AsyncState;
                return dx.EndInvoke(iResult);
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Synchronous position push for one vehicle behind the "track-events" gate; returns how
        /// many of its events were moved.
        /// </summary>
        public int SyncEventwithVehicle(double latitude, double longitude, long vehicleID)
        {
            try
            {
                bool doaccess = false;
                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-events"))
                    {
                        doaccess = true;
                    }
                }
                else
                {
                    doaccess = true;
                }

                if (doaccess)
                {
                    // Coordinates and vehicle id are passed through unchanged.
                    IAsyncResult iar = this.xBeginSyncEventwithVehicle(latitude, longitude, vehicleID, null);
                    // Blocks in 5 ms polling steps until the update completes.
                    while (!iar.IsCompleted) { System.Threading.Thread.Sleep(5); }
                    return this.xEndSyncEventwithVehicle(iar);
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
        /// Sets the given coordinates on every ongoing moving event that targets this vehicle, the
        /// single-vehicle counterpart of xSyncEventandTarget; no history entry is written.
        /// </summary>
        public int xSyncEventwithVehicle(double latitude, double longitude, long vehicleID)
        {
            DbCommand cmd = null;
            try
            {
                string query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // More than one event can target the same vehicle, and all ongoing moving ones
                    // get the same coordinates; events not marked moving or not 'ongoing' keep
                    // their stored position.
                    query = "UPDATE Events SET Latitude = @Latitude, Longitude = @Longitude FROM Events WHERE Events.TargetVehicleID = @TargetVehicleID AND Events.IsMovingTarget = 1 AND Events.Status = 'ongoing';";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    query = "";
                }

                Database adb = null;
                adb = DxUtil.GetCoreDatabase();

                cmd = adb.GetSqlStringCommand(query);
                adb.AddInParameter(cmd, "@Latitude", DbType.Double, latitude);
                adb.AddInParameter(cmd, "@Longitude", DbType.Double, longitude);
                // The vehicle id is bound as Int64, the same type xRegisterEvent uses for
                // TargetVehicleID.
                adb.AddInParameter(cmd, "@TargetVehicleID", DbType.Int64, vehicleID);


                int result = adb.ExecuteNonQuery(cmd);
              // Returns the number of events updated; 0 when the vehicle is the target of no
              // ongoing moving event.
              return result;
            }
            catch (Exception gx)
            {
                throw gx;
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
    }
}
