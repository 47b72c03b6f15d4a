/*
 * Reads and writes rows of the CommandsSent table, which holds commands queued for vehicles along
 * with their delivery status and who acted on them. Most operations have three parts. A public
 * synchronous method checks the "vehicle-commands" role when DxUtil.EnableSecurity is on. It then
 * starts a worker through a delegate's BeginInvoke, polls until the worker completes and collects
 * the result with EndInvoke. Each worker runs one SQL statement, chosen by
 * DxUtil.CoreDBServerType, against DxUtil.GetCoreDatabase. Queries build Command objects through
 * one of two private row mappers. Writes pass a text summary of their change to
 * DxUtil.ActionsHistory when their row count meets that method's test. An exception from starting
 * that summary is written to the Enterprise Library Logger instead of failing the call. The three
 * count methods run directly on the calling thread.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.ServiceModel;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using DaldaTra.CommandLogs;

namespace BrariZa.CommandLogs
{
    /// <summary>
    /// Holds no fields: every worker gets its database from DxUtil and builds its own command on
    /// each call. One instance can therefore serve the concurrent calls that delegate BeginInvoke
    /// runs on thread-pool threads.
    /// </summary>
    public class DxCommandsSent : ICommandsSent
    {
        #region ICommandsSent Members

        #region QueueCommand

        /// <summary>
        /// Starts xQueueCommand asynchronously through a dlg_QueueCommand delegate. The delegate
        /// itself is passed as the state object, so xEndQueueCommand can read it back from
        /// AsyncState. It then calls EndInvoke on that same delegate instance, as delegate
        /// asynchronous calls require. When cb is not null, it is invoked once the insert has
        /// finished.
        /// </summary>
        public IAsyncResult xBeginQueueCommand(
             string cellNo,
             string Command,
             Int64 vehicleID,
             string regNo,
             string priority,
             string medium,
             string sentBy,
             Guid? logUID,
            AsyncCallback cb)
        {
            try
            {
                dlg_QueueCommand DelegateFunction = new dlg_QueueCommand(this.xQueueCommand);

                // Passing DelegateFunction as the last argument makes it IAsyncResult.AsyncState,
                // and xEndQueueCommand relies on finding exactly this delegate there.
                return DelegateFunction.BeginInvoke(cellNo, Command, vehicleID, regNo, priority, medium, sentBy, logUID, cb, DelegateFunction);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Completes a call begun by xBeginQueueCommand. EndInvoke blocks if the worker is still
        /// running. It also rethrows any exception the worker raised, so database errors surface
        /// here rather than in xBeginQueueCommand.
        /// </summary>
        public bool xEndQueueCommand(IAsyncResult iResult)
        {
            try
            {
                // The cast throws InvalidCastException when iResult's state is not a
                // dlg_QueueCommand, for example when the IAsyncResult came from an unrelated
                // xBegin method.
                dlg_QueueCommand DelegateFunction = (dlg_QueueCommand)iResult.AsyncState;
                bool QueueCommandValue = DelegateFunction.EndInvoke(iResult);

                return QueueCommandValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Synchronous entry point for adding a command to the queue. It returns true when the
        /// insert wrote exactly one row. When security is on and the caller lacks the role, it
        /// throws "Access is denied.". Database exceptions from the worker propagate to the caller.
        /// </summary>
        public bool QueueCommand(
            string cellNo,
            string command,
            Int64 vehicleID,
            string regNo,
            string priority,
            string medium,
            string sentBy,
            Guid? logUID)
        {
            try
            {
                // Access starts denied and is granted in exactly two cases: security is disabled,
                // or the current principal reports membership of the "vehicle-commands" role.
                bool AllowCommand = false;

                if (DxUtil.EnableSecurity)
                {
                    // Thread.CurrentPrincipal is read on the calling thread before any worker
                    // starts, so the check sees the principal attached to the caller's thread
                    // rather than one on a pool thread.
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("vehicle-commands"))
                    {
                        AllowCommand = true;
                    }
                }
                else
                {
                    AllowCommand = true;
                }

                if (AllowCommand)
                {
                    // The callback is null, so the polling loop below is the only way completion
                    // is detected.
                    IAsyncResult tResult = this.xBeginQueueCommand(
                        cellNo,
                        command,
                        vehicleID,
                        regNo,
                        priority,
                        medium,
                        sentBy,
                        logUID,
                        null);

                    // Waits in 5 ms sleeps until the worker reports completion. The calling thread
                    // is held for the whole insert, so the call behaves synchronously even though
                    // the insert runs on another thread.
                    while (!tResult.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(5);
                    }

                    // EndInvoke rethrows any worker exception here, and the outer catch passes it
                    // on to the caller.
                    bool QueueCommandValue = this.xEndQueueCommand(tResult);
                    return QueueCommandValue;
                }
                else
                {
                    // Because this is thrown inside the try, it passes through the catch below and
                    // reaches the caller as a plain Exception with this message.
                    throw new Exception("Access is denied.");
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Worker for QueueCommand. It inserts one row with status QUEUED and a server-generated
        /// UID, then starts an insert entry in the action history. It returns true when the
        /// database reports exactly one affected row.
        /// </summary>
        public bool xQueueCommand(
             string cellNo,
             string Command,
             Int64 vehicleID,
             string regNo,
             string Priority,
             string medium,
             string sentBy,
             Guid? logUID)
        {
            // Declared outside the try so the finally block can reach the command's connection
            // whether or not the statement succeeded.
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();

                string sqlCommand = string.Empty;
                // The server type is compared without regard to case, so "MSSQL" and "mssql"
                // select the same statement.
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Status is the literal 'QUEUED' and UID comes from NEWID() on the server, so
                    // the caller supplies neither. The new UID is not returned. Calls that later
                    // need it, such as xMarkSentCommand or xDQueueCommand, must obtain it from one
                    // of the query methods, which select UID.
                    sqlCommand = "INSERT INTO CommandsSent (CommandTime, CellNo, Command, VehicleID, RegNo, Status, Priority, Medium, SentBy, LogUID, UID) " +
                                        "VALUES(@CommandTime,@CellNo,@Command,@VehicleID,@RegNo, 'QUEUED', @Priority, @Medium, @SentBy, @LogUID,NEWID())";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sqlCommand = "";
                }
                cmd = db.GetSqlStringCommand(sqlCommand);

                // The stored CommandTime is UTC. The same value is written into the history text,
                // so the row and its history entry agree.
                DateTime currentTime = DateTime.Now.ToUniversalTime();

                db.AddInParameter(cmd, "@CommandTime", DbType.DateTime, currentTime);
                db.AddInParameter(cmd, "@CellNo", DbType.String, cellNo);
                db.AddInParameter(cmd, "@Command", DbType.String, Command);
                db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);
                db.AddInParameter(cmd, "@RegNo", DbType.String, regNo);
                db.AddInParameter(cmd, "@Priority", DbType.String, Priority);
                db.AddInParameter(cmd, "@Medium", DbType.String, medium);
                db.AddInParameter(cmd, "@SentBy", DbType.String, sentBy);

                // A missing logUID is bound as DBNull, so the LogUID column is written as SQL
                // NULL. A present value is passed as the nullable Guid.
                if (!logUID.HasValue)
                {
                    db.AddInParameter(cmd, "@LogUID", DbType.Guid, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(cmd, "@LogUID", DbType.Guid, logUID);
                }

                // ExecuteNonQuery returns the affected-row count, which for this single-row INSERT
                // is 1 on success.
                int execValue = db.ExecuteNonQuery(cmd);

                // History is written only for a successful insert. The content writes the status
                // in lower case and lists the fields in a different order from the INSERT, so
                // anything reading it should match on the key names rather than on position.
                if (execValue == 1)
                {
                    string content = string.Format("CommandTime={0}, CellNo={1}, Command={2}, VehicleID={3}, RegNo={4}, Priority={5}, Status={6}, SentBy={7}, loguid={8}, medium={9}",
                        currentTime, cellNo, Command, vehicleID, regNo, Priority, "queued", sentBy, logUID, medium);
                    try
                    {
                        // Starts a history entry with action code "i", the table name
                        // "CommandsSent" and null record keys, since the server-generated UID is
                        // not known here. The returned IAsyncResult is discarded and nothing waits
                        // on it, so this method returns without learning the outcome of that
                        // entry.
                        DxUtil.ActionsHistory.xBeginLogActionHistory(
                                            "CommandsSent",
                                            null,
                                            null,
                                            content,
                                            "i",
                                            sentBy,
                                            null,
                                            null);
                    }
                    catch (Exception th_ex)
                    {
                        // Only an exception thrown while starting the history call lands here. It
                        // is logged with the local time, the content and the message, and the
                        // insert is still reported as done.
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), content, th_ex.Message));
                    }
                }

                // Any count other than 1, including 0, gives false.
                return (execValue == 1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closes and disposes the command's connection. Errors such as a null Connection
                // are ignored, so cleanup cannot replace the method's result or its exception.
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

        #region MarkSentCommand

        /// <summary>
        /// Starts xMarkSentCommand on a dlg_MarkSentCommand delegate, which is stored as the async
        /// state for xEndMarkSentCommand. TStamp is carried through the call, but in the worker it
        /// only reaches the history text.
        /// </summary>
        public IAsyncResult xBeginMarkSentCommand(string status,
            string sessionid, string messageid, string markedBy,
            string uid, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_MarkSentCommand DelegateFunction = new dlg_MarkSentCommand(this.xMarkSentCommand);

                return DelegateFunction.BeginInvoke(status, sessionid, messageid, markedBy, uid, TStamp, cb, DelegateFunction);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Finishes an xBeginMarkSentCommand call, blocking if needed. A FormatException from a
        /// malformed uid, or any database error raised in the worker, is rethrown from EndInvoke
        /// here.
        /// </summary>
        public bool xEndMarkSentCommand(IAsyncResult iResult)
        {
            try
            {
                dlg_MarkSentCommand DelegateFunction = (dlg_MarkSentCommand)iResult.AsyncState;
                bool MarkSentCommandValue = DelegateFunction.EndInvoke(iResult);

                return MarkSentCommandValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Role-checked synchronous wrapper that records a delivery outcome for one command
        /// identified by uid. It returns true when exactly one row was updated.
        /// </summary>
        public bool MarkSentCommand(string status,
            string sessionid, string messageid, string markedBy,
            string uid, string TStamp)
        {
            try
            {
                // Same gate as QueueCommand: the role is demanded only while DxUtil.EnableSecurity
                // is true.
                bool AllowCommand = false;

                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("vehicle-commands"))
                    {
                        AllowCommand = true;
                    }
                }
                else
                {
                    AllowCommand = true;
                }

                if (AllowCommand)
                {
                    // No callback is passed, so the loop below is the only completion check.
                    IAsyncResult tResult = this.xBeginMarkSentCommand(
                        status,
                        sessionid,
                        messageid,
                        markedBy,
                        uid,
                        TStamp,
                        null);

                    // Polls every 5 ms on the calling thread until the update completes.
                    while (!tResult.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(5);
                    }

                    // Rethrows any worker exception, which the outer catch then passes on.
                    bool MarkSentCommandValue = this.xEndMarkSentCommand(tResult);
                    return MarkSentCommandValue;
                }
                else
                {
                    throw new Exception("Access is denied.");
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Worker for MarkSentCommand. It sets Status, SessionID and MessageID on the command with
        /// the given UID and copies the vehicle's BaseSimNo into Gateway. tStamp does not take part
        /// in selecting the row, so the update applies whatever status the row currently has.
        /// </summary>
        public bool xMarkSentCommand(string status,
            string sessionid, string messageid, string markedBy,
            string uid, string tStamp)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();

                string sqlCommand = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The UPDATE ... FROM join with VehicleConfiguration supplies BaseSimNo for
                    // the Gateway column. If the command's vehicle has no VehicleConfiguration
                    // row, the join yields nothing and no row changes. The method then returns
                    // false even though the UID exists. Example: a CommandsSent row for VehicleID
                    // 42 with no configuration row for 42 gives execValue 0.
                    sqlCommand = "UPDATE cmdSent "
                         + "SET Status=@Status, "
                         + "Gateway = BaseSimNo, "
                         + "SessionID=@SessionID, "
                         + "MessageID=@MessageID "
                         + "FROM CommandsSent cmdSent, VehicleConfiguration vehConf "
                         + "WHERE cmdSent.VehicleID = vehConf.VehicleID AND cmdSent.UID=@UID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sqlCommand = "";
                }
                cmd = db.GetSqlStringCommand(sqlCommand);

                db.AddInParameter(cmd, "@Status", DbType.String, status);
                // A null session id or message id is bound as DBNull, which sets that column to
                // SQL NULL. An empty string is stored as an empty string.
                if (sessionid == null)
                {
                    db.AddInParameter(cmd, "@SessionID", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(cmd, "@SessionID", DbType.String, sessionid);
                }
                if (messageid == null)
                {
                    db.AddInParameter(cmd, "@MessageID", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(cmd, "@MessageID", DbType.String, messageid);
                }
                // new Guid(uid) runs before the statement executes. A null uid throws
                // ArgumentNullException and a malformed one throws FormatException, both without
                // contacting the database.
                db.AddInParameter(cmd, "@UID", DbType.Guid, new Guid(uid));

                int execValue = db.ExecuteNonQuery(cmd);

                // Exactly one updated row triggers an update entry (action code "u") keyed by uid.
                // The content carries tStamp, which is the only place this method uses it.
                if (execValue == 1)
                {
                    string content = string.Format("Status={0}, UID={1}, TStamp={2}, SessionId={3}, MessageID={4}",
                        status, uid, tStamp, sessionid, messageid);
                    try
                    {
                        // uid fills both key positions of the history call. markedBy takes the
                        // position that sentBy fills in xQueueCommand. The returned IAsyncResult
                        // is discarded.
                        DxUtil.ActionsHistory.xBeginLogActionHistory(
                                            "CommandsSent",
                                            uid,
                                            uid,
                                            content,
                                            "u",
                                            markedBy,
                                            null,
                                            null);
                    }
                    catch (Exception th_ex)
                    {
                        // A failure to start the history entry is logged and otherwise ignored;
                        // the update has already run.
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), content, th_ex.Message));
                    }
                }

                // false covers both an unknown uid and a vehicle without a configuration row.
                return (execValue == 1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Same connection cleanup as the other workers, with errors ignored.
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

        #region DQueueCommand

        /// <summary>
        /// Starts xDQueueCommand using the dlg_DeleteSentCommand delegate type, which
        /// xBeginDeleteSentCommand also uses. The two differ only in the target method bound here.
        /// </summary>
        public IAsyncResult xBeginDQueueCommand(string deletedBy,
            string uid, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_DeleteSentCommand DelegateFunction = new dlg_DeleteSentCommand(this.xDQueueCommand);

                return DelegateFunction.BeginInvoke(deletedBy, uid, TStamp, cb, DelegateFunction);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Completes an xBeginDQueueCommand call. Because the state is a dlg_DeleteSentCommand in
        /// both cases, an IAsyncResult from xBeginDeleteSentCommand is also accepted here and
        /// returns that call's result.
        /// </summary>
        public bool xEndDQueueCommand(IAsyncResult iResult)
        {
            try
            {
                dlg_DeleteSentCommand DelegateFunction = (dlg_DeleteSentCommand)iResult.AsyncState;
                bool DeleteSentCommandValue = DelegateFunction.EndInvoke(iResult);

                return DeleteSentCommandValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Role-checked synchronous removal of one queued command. The caller passes the uid and
        /// the TStamp string exactly as returned by the query methods. The result is true only when
        /// that one queued row was deleted.
        /// </summary>
        public bool DQueueCommand(string deletedBy,
            string uid, string TStamp)
        {
            try
            {
                bool AllowCommand = false;

                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("vehicle-commands"))
                    {
                        AllowCommand = true;
                    }
                }
                else
                {
                    AllowCommand = true;
                }

                if (AllowCommand)
                {
                    // Null callback: completion is detected only by polling.
                    IAsyncResult tResult = this.xBeginDQueueCommand(
                        deletedBy,
                        uid,
                        TStamp,
                        null);

                    // Polls in 5 ms steps on the calling thread until the delete finishes.
                    while (!tResult.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(5);
                    }

                    return this.xEndDQueueCommand(tResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Worker that deletes a single command, but only while it is still QUEUED and its stamp
        /// still matches. A row that has already been given another status, or whose stamp text
        /// differs, is left in place and the method returns false.
        /// </summary>
        public bool xDQueueCommand(string deletedBy,
            string uid, string TStamp)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();

                string sqlCommand = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The stored stamp is converted to BIGINT and then to NVARCHAR(20), the same
                    // conversion the SELECTs use, so a value read from any query method compares
                    // equal. Example: a stamp whose BIGINT value is 2001 compares as "2001", and
                    // "02001" would match nothing. NVARCHAR(20) fits every BIGINT, whose longest
                    // text form is 20 characters including the minus sign.
                    sqlCommand = "DELETE FROM CommandsSent WHERE UID=@UID AND CAST(CAST(TStamp AS BIGINT) AS NVARCHAR(20))=@TStamp AND Status='QUEUED';";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sqlCommand = "";
                }
                cmd = db.GetSqlStringCommand(sqlCommand);

                // uid is parsed on the client, so null or malformed input throws before the
                // database is contacted.
                db.AddInParameter(cmd, "@UID", DbType.Guid, new Guid(uid));
                // The stamp is bound as a string, so the comparison is text against the converted
                // text.
                db.AddInParameter(cmd, "@TStamp", DbType.String, TStamp);

                int execValue = db.ExecuteNonQuery(cmd);

                // Only a single deleted row is logged, with action code "d" and uid in both key
                // positions.
                if (execValue == 1)
                {
                    string content = string.Format("UID={0}, TStamp={1}", uid, TStamp);
                    try
                    {
                        DxUtil.ActionsHistory.xBeginLogActionHistory(
                                            "CommandsSent",
                                            uid,
                                            uid,
                                            content,
                                            "d",
                                            deletedBy,
                                            null,
                                            null);
                    }
                    catch (Exception th_ex)
                    {
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), content, th_ex.Message));
                    }
                }

                // Zero rows means a wrong uid, a wrong stamp or a command that is no longer
                // queued; each gives false.
                return (execValue == 1);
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

        #endregion

        #region CancelCommands

        /// <summary>
        /// Starts xCancelCommands on a dlg_CancelCommands delegate, which is stored as the async
        /// state for xEndCancelCommands.
        /// </summary>
        public IAsyncResult xBeginCancelCommands(string markedBy, AsyncCallback cb)
        {
            try
            {
                dlg_CancelCommands DelegateFunction = new dlg_CancelCommands(this.xCancelCommands);

                return DelegateFunction.BeginInvoke(markedBy, cb, DelegateFunction);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the worker's deleted-row count, blocking until it is available and rethrowing
        /// any worker exception.
        /// </summary>
        public Int64 xEndCancelCommands(IAsyncResult iResult)
        {
            try
            {
                dlg_CancelCommands DelegateFunction = (dlg_CancelCommands)iResult.AsyncState;
                return DelegateFunction.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Role-checked synchronous cancel of every queued command.
        /// </summary>
        public Int64 CancelCommands(string markedBy)
        {
            try
            {
                bool AllowCommand = false;

                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("vehicle-commands"))
                    {
                        AllowCommand = true;
                    }
                }
                else
                {
                    AllowCommand = true;
                }

                if (AllowCommand)
                {
                    // The returned count is the number of rows deleted, and 0 when nothing was
                    // queued.
                    IAsyncResult tResult = this.xBeginCancelCommands(markedBy, null);

                    // Polls in 5 ms steps until the delete finishes.
                    while (!tResult.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(5);
                    }

                    return this.xEndCancelCommands(tResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes every command still in the queue, as DQueueCommand does for one, and returns
        /// how many went.
        /// </summary>
        public Int64 xCancelCommands(string markedBy)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();

                string sqlCommand = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Matches rows of all vehicles by Status alone, with no UID or stamp
                    // condition, unlike xDQueueCommand. The comparison uses = rather than LIKE, so
                    // its case sensitivity follows the column's collation.
                    sqlCommand = "DELETE FROM CommandsSent WHERE Status=@Status;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sqlCommand = "";
                }
                cmd = db.GetSqlStringCommand(sqlCommand);

                // The status value is a fixed parameter, so this method can only ever remove
                // QUEUED rows.
                db.AddInParameter(cmd, "@Status", DbType.String, "QUEUED");

                // ExecuteNonQuery's int count is widened to Int64 to match the return type, which
                // cannot overflow.
                Int64 execValue = db.ExecuteNonQuery(cmd);

                // Any positive count is logged once, as a single "d" entry with null keys and the
                // count in the content. An empty queue logs nothing. Example: three queued rows
                // give "Count=3" in the content and a return value of 3.
                if (execValue > 0)
                {
                    string content = string.Format("Status=QUEUED, Count={0}, MarkedBy={1}", execValue, markedBy);
                    try
                    {
                        DxUtil.ActionsHistory.xBeginLogActionHistory(
                                            "CommandsSent",
                                            null,
                                            null,
                                            content,
                                            "d",
                                            markedBy,
                                            null,
                                            null);
                    }
                    catch (Exception th_ex)
                    {
                        // The logging failure is written out and swallowed; the rows are already
                        // gone.
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), content, th_ex.Message));
                    }
                }

                return execValue;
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

        #endregion

        #region DeleteSentCommand

        /// <summary>
        /// Starts xDeleteSentCommand through the shared dlg_DeleteSentCommand delegate type. Its
        /// result is read by xEndDeleteSentCommand.
        /// </summary>
        public IAsyncResult xBeginDeleteSentCommand(string deletedBy,
            string uid, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_DeleteSentCommand DelegateFunction = new dlg_DeleteSentCommand(this.xDeleteSentCommand);

                return DelegateFunction.BeginInvoke(deletedBy, uid, TStamp, cb, DelegateFunction);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Finishes an xBeginDeleteSentCommand call and returns true when one row was deleted.
        /// </summary>
        public bool xEndDeleteSentCommand(IAsyncResult iResult)
        {
            try
            {
                dlg_DeleteSentCommand DelegateFunction = (dlg_DeleteSentCommand)iResult.AsyncState;
                bool DeleteSentCommandValue = DelegateFunction.EndInvoke(iResult);

                return DeleteSentCommandValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes one command by uid and stamp whatever its Status. It can therefore remove
        /// commands that xMarkSentCommand has already moved out of QUEUED, which xDQueueCommand
        /// leaves alone.
        /// </summary>
        public bool xDeleteSentCommand(string deletedBy,
            string uid, string TStamp)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();

                string sqlCommand = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Same stamp conversion and comparison as xDQueueCommand, without the Status
                    // condition.
                    sqlCommand = "DELETE FROM CommandsSent WHERE UID=@UID AND CAST(CAST(TStamp AS BIGINT) AS NVARCHAR(20))=@TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sqlCommand = "";
                }
                cmd = db.GetSqlStringCommand(sqlCommand);

                // Unlike xDQueueCommand, uid is not parsed on the client. It is sent as a string,
                // and SQL Server converts it to compare with the UID column, so a malformed value
                // is rejected by the server rather than before the call.
                db.AddInParameter(cmd, "@UID", DbType.String, uid);
                db.AddInParameter(cmd, "@TStamp", DbType.String, TStamp);

                int execValue = db.ExecuteNonQuery(cmd);

                // One deleted row produces a "d" history entry keyed by uid; zero rows log
                // nothing.
                if (execValue == 1)
                {
                    string content = string.Format("UID={0}, TStamp={1}", uid, TStamp);
                    try
                    {
                        DxUtil.ActionsHistory.xBeginLogActionHistory(
                                            "CommandsSent",
                                            uid,
                                            uid,
                                            content,
                                            "d",
                                            deletedBy,
                                            null,
                                            null);
                    }
                    catch (Exception th_ex)
                    {
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), content, th_ex.Message));
                    }
                }

                return (execValue == 1);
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

        #endregion

        #region DeleteSentCommandToVehicle

        /// <summary>
        /// Starts xDeleteSentCommandToVehicle(string, Int64) asynchronously. The delegate binds to
        /// that overload because its parameters match dlg_DeleteSentCommandToVehicle.
        /// </summary>
        public IAsyncResult xBeginDeleteSentCommandToVehicle(string deletedBy,
            Int64 vehicleID, AsyncCallback cb)
        {
            try
            {
                dlg_DeleteSentCommandToVehicle DelegateFunction = new dlg_DeleteSentCommandToVehicle(this.xDeleteSentCommandToVehicle);

                return DelegateFunction.BeginInvoke(deletedBy, vehicleID, cb, DelegateFunction);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Despite sharing its name with the worker below, this overload is the End half of the
        /// pair. Given the IAsyncResult from xBeginDeleteSentCommandToVehicle, it returns the
        /// number of rows deleted. C# tells the two overloads apart by their parameter types alone.
        /// </summary>
        public Int64 xDeleteSentCommandToVehicle(IAsyncResult iResult)
        {
            try
            {
                dlg_DeleteSentCommandToVehicle DelegateFunction = (dlg_DeleteSentCommandToVehicle)iResult.AsyncState;
                Int64 DeleteSentCommandValue = DelegateFunction.EndInvoke(iResult);

                return DeleteSentCommandValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes every command row for one vehicle, regardless of status or time, and returns how
        /// many were removed. A return of 0 means the vehicle had no rows.
        /// </summary>
        public Int64 xDeleteSentCommandToVehicle(string deletedBy,
            Int64 vehicleID)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();

                string sqlCommand = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // There is no Status filter, so queued and already-marked commands for the
                    // vehicle are removed together.
                    sqlCommand = "DELETE FROM CommandsSent WHERE VehicleID=@VehicleID";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sqlCommand = "";
                }
                cmd = db.GetSqlStringCommand(sqlCommand);

                db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);

                Int64 execValue = db.ExecuteNonQuery(cmd);

                if (execValue > 1)
                {
                    // The vehicle id, converted to text, fills both key positions of the history
                    // entry.
                    string content = string.Format("VehicleID={0}, DeletedBy={1}", vehicleID, deletedBy);
                    try
                    {
                        DxUtil.ActionsHistory.xBeginLogActionHistory(
                                            "CommandsSent",
                                            vehicleID.ToString(),
                                            vehicleID.ToString(),
                                            content,
                                            "d",
                                            deletedBy,
                                            null,
                                            null);
                    }
                    catch (Exception th_ex)
                    {
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), content, th_ex.Message));
                    }
                }

                // The count is returned whether or not a history entry was started.
                return execValue;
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

        #endregion

        #region FetchFromReader & FetchFromReaderWithTag

        /// <summary>
        /// Executes cmd on db and turns each row into a Command, leaving the fifth constructor
        /// argument as an empty string. A null db or cmd yields an empty array rather than an
        /// exception. The reader is closed in finally, and the calling worker's own finally closes
        /// the command's connection afterwards.
        /// </summary>
        private Command[] FetchFromReader(Database db, DbCommand cmd)
        {
            List<Command> vt = new List<Command>();

            IDataReader rdr = null;
            try
            {
                if (db != null)
                {
                    if (cmd != null)
                    {
                        rdr = db.ExecuteReader(cmd);

                        if (rdr != null)
                        {
                            while (rdr.Read())
                            {
                                // Columns are read by name, so any query using this mapper must
                                // return CommandTime, CellNo, Command, VehicleID, RegNo, Priority,
                                // Status, Medium, Gateway, SessionID, MessageID, SentBy, UID and
                                // TStamp. Convert.ToString turns a NULL column into an empty
                                // string. A NULL CommandTime or UID throws instead, since
                                // Convert.ToDateTime rejects DBNull and the Guid cast needs an
                                // actual Guid.
                                Command temp = new Command(
                                    Convert.ToDateTime(rdr["CommandTime"]),
                                    Convert.ToString(rdr["CellNo"]),
                                    Convert.ToString(rdr["Command"]),
                                    DxUtil.ConvertToInt64(rdr["VehicleID"]),
                                    "",
                                    Convert.ToString(rdr["RegNo"]),
                                    Convert.ToString(rdr["Priority"]),
                                    Convert.ToString(rdr["Status"]),
                                    Convert.ToString(rdr["Medium"]),
                                    Convert.ToString(rdr["Gateway"]),
                                    Convert.ToString(rdr["SessionID"]),
                                    Convert.ToString(rdr["MessageID"]),
                                    Convert.ToString(rdr["SentBy"]),
                                    (Guid)rdr["UID"],
                                    Convert.ToString(rdr["TStamp"]));
                                vt.Add(temp);
                            }
                        }
                    }
                }
                // An empty result set gives a zero-length array, never null.
                return vt.ToArray();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Close is attempted only on a reader that is still open. Any error it raises is
                // ignored, so it cannot mask the method's own outcome.
                if (rdr != null)
                {
                    if (!rdr.IsClosed)
                    {
                        try
                        {
                            rdr.Close();
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Same as FetchFromReader, except that the fifth Command argument comes from a GprsTag
        /// column. Queries using this mapper must therefore also select GprsTag.
        /// </summary>
        private Command[] FetchFromReaderWithTag(Database db, DbCommand cmd)
        {
            List<Command> vt = new List<Command>();

            IDataReader rdr = null;
            try
            {
                if (db != null)
                {
                    if (cmd != null)
                    {
                        rdr = db.ExecuteReader(cmd);

                        if (rdr != null)
                        {
                            while (rdr.Read())
                            {
                                // A NULL GprsTag becomes an empty string through Convert.ToString.
                                Command temp = new Command(
                                    Convert.ToDateTime(rdr["CommandTime"]),
                                    Convert.ToString(rdr["CellNo"]),
                                    Convert.ToString(rdr["Command"]),
                                    DxUtil.ConvertToInt64(rdr["VehicleID"]),
                                    Convert.ToString(rdr["GprsTag"]),
                                    Convert.ToString(rdr["RegNo"]),
                                    Convert.ToString(rdr["Priority"]),
                                    Convert.ToString(rdr["Status"]),
                                    Convert.ToString(rdr["Medium"]),
                                    Convert.ToString(rdr["Gateway"]),
                                    Convert.ToString(rdr["SessionID"]),
                                    Convert.ToString(rdr["MessageID"]),
                                    Convert.ToString(rdr["SentBy"]),
                                    (Guid)rdr["UID"],
                                    Convert.ToString(rdr["TStamp"]));
                                vt.Add(temp);
                            }
                        }
                    }
                }
                return vt.ToArray();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (rdr != null)
                {
                    if (!rdr.IsClosed)
                    {
                        try
                        {
                            rdr.Close();
                        }
                        catch { }
                    }
                }
            }
        }

        #endregion

        #region GetCommandsAsDataTable

        /// <summary>
        /// Starts xGetCommandsAsDataTable asynchronously. The result read by
        /// xEndGetCommandsAsDataTable is a Command array built by FetchFromReader.
        /// </summary>
        public IAsyncResult xBeginGetCommandsAsDataTable(string priority,
            string status, string medium, string gateway, AsyncCallback cb)
        {
            try
            {
                dlg_GetCommandsAsDataTable DelegateFunction = new dlg_GetCommandsAsDataTable(this.xGetCommandsAsDataTable);

                return DelegateFunction.BeginInvoke(priority, status, medium, gateway, cb, DelegateFunction);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Blocks until the query finishes, then returns its rows or rethrows the worker's
        /// exception.
        /// </summary>
        public Command[] xEndGetCommandsAsDataTable(IAsyncResult iResult)
        {
            try
            {
                dlg_GetCommandsAsDataTable DelegateFunction = (dlg_GetCommandsAsDataTable)iResult.AsyncState;
                Command[] data = DelegateFunction.EndInvoke(iResult);

                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists commands filtered by four LIKE patterns, oldest first. Callers widen a filter with
        /// SQL wildcards: "%" matches any non-NULL value, and "A%" matches values starting with A.
        /// A row whose column is NULL fails even a "%" pattern.
        /// </summary>
        public Command[] xGetCommandsAsDataTable(string priority,
            string status, string medium, string gateway)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();

                string sqlCommand = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The LEFT OUTER JOIN supplies GprsTag and BaseSimNo. When no configuration
                    // row exists, BaseSimNo is NULL and the test BaseSimNo LIKE @Gateway is never
                    // true. Commands for such vehicles are therefore excluded, even with a "%"
                    // gateway. The Gateway column in the result is the vehicle's current
                    // BaseSimNo, not the Gateway stored on the command row.
                    sqlCommand = "SELECT CommandTime, CellNo, Command, CommandsSent.VehicleID, " +
                        "VehicleConfiguration.GprsTag, RegNo, Priority, Status, Medium, VehicleConfiguration.BaseSimNo AS Gateway, " +
                        "SessionID, MessageID, SentBy, CommandsSent.UID, CAST(CAST(CommandsSent.TStamp AS BIGINT) AS nvarchar(20)) AS TStamp " +
                        "FROM CommandsSent " +
                        "LEFT OUTER JOIN VehicleConfiguration " +
                                    "ON (CommandsSent.VehicleID = VehicleConfiguration.VehicleID) " +
                        "WHERE Priority LIKE @Priority AND Status LIKE @Status AND Medium LIKE @Medium " +
                        "AND VehicleConfiguration.BaseSimNo LIKE @Gateway " +
                        "ORDER BY CommandTime;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sqlCommand = "";
                }
                cmd = db.GetSqlStringCommand(sqlCommand);

                db.AddInParameter(cmd, "@Priority", DbType.String, priority);
                db.AddInParameter(cmd, "@Status", DbType.String, status);
                db.AddInParameter(cmd, "@Medium", DbType.String, medium);
                db.AddInParameter(cmd, "@Gateway", DbType.String, gateway);

                // FetchFromReader does not read GprsTag, so the tag selected above does not reach
                // the results. xGetCommands pairs the same query shape with
                // FetchFromReaderWithTag.
                return this.FetchFromReader(db, cmd);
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

        #endregion

        #region GetCommands
        /// <summary>
        /// Starts xGetCommands on a dlg_GetCommands delegate, which is stored as the async state
        /// for xEndGetCommands.
        /// </summary>
        public IAsyncResult xBeginGetCommands(string priority,
            string status, string medium, string gateway, AsyncCallback cb)
        {
            try
            {
                dlg_GetCommands DelegateFunction = new dlg_GetCommands(this.xGetCommands);

                return DelegateFunction.BeginInvoke(priority, status, medium, gateway, cb, DelegateFunction);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Command[] xEndGetCommands(IAsyncResult iResult)
        {
            try
            {
                dlg_GetCommands DelegateFunction = (dlg_GetCommands)iResult.AsyncState;
                Command[] data = DelegateFunction.EndInvoke(iResult);

                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Role-checked synchronous query by priority, status, medium and gateway patterns. It
        /// returns Command objects that include each vehicle's GprsTag.
        /// </summary>
        public Command[] GetCommands(string priority, string status, string medium,
            string gateway)
        {
            try
            {
                bool AllowCommand = false;

                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("vehicle-commands"))
                    {
                        AllowCommand = true;
                    }
                }
                else
                {
                    AllowCommand = true;
                }

                if (AllowCommand)
                {
                    // No callback is passed; the loop below waits in 5 ms steps.
                    IAsyncResult tResult = this.xBeginGetCommands(priority, status, medium, gateway, null);

                    while (!tResult.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(5);
                    }

                    return this.xEndGetCommands(tResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Worker for GetCommands. Its statement matches the one in xGetCommandsAsDataTable; the
        /// difference is the mapper, which here carries GprsTag into each Command.
        /// </summary>
        public Command[] xGetCommands(string priority,
            string status, string medium, string gateway)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();

                string sqlCommand = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Rows are ordered by CommandTime ascending, so the oldest command comes
                    // first. As in xGetCommandsAsDataTable, a NULL BaseSimNo fails the gateway
                    // LIKE test and drops the row.
                    sqlCommand = "SELECT CommandTime, CellNo, Command, CommandsSent.VehicleID, " +
                        "VehicleConfiguration.GprsTag, RegNo, Priority, Status, Medium, " +
                        "VehicleConfiguration.BaseSimNo AS Gateway, SessionID, MessageID, SentBy, CommandsSent.UID, CAST(CAST(CommandsSent.TStamp AS BIGINT) AS nvarchar(20)) AS TStamp " +
                        "FROM CommandsSent " +
                        "LEFT OUTER JOIN VehicleConfiguration " +
                                "ON (CommandsSent.VehicleID = VehicleConfiguration.VehicleID) " +
                        "WHERE Priority LIKE @Priority AND " +
                        "Status LIKE @Status AND " +
                        "Medium LIKE @Medium AND " +
                        "VehicleConfiguration.BaseSimNo LIKE @Gateway " +
                        "ORDER BY CommandTime;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sqlCommand = "";
                }
                cmd = db.GetSqlStringCommand(sqlCommand);

                // Each filter is a pattern; pass "%" to leave a filter open to any non-NULL value.
                db.AddInParameter(cmd, "@Priority", DbType.String, priority);
                db.AddInParameter(cmd, "@Status", DbType.String, status);
                db.AddInParameter(cmd, "@Medium", DbType.String, medium);
                db.AddInParameter(cmd, "@Gateway", DbType.String, gateway);

                return this.FetchFromReaderWithTag(db, cmd);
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

        #endregion

        #region GetSentCommands

        /// <summary>
        /// Starts xGetSentCommands asynchronously for a time window and a member. The delegate is
        /// stored as the async state for xEndGetSentCommands.
        /// </summary>
        public IAsyncResult xBeginGetSentCommands(
            DateTime startTime, DateTime endTime,
            string memberID,
            AsyncCallback cb)
        {
            try
            {
                dlg_GetSentCommands DelegateFunction = new dlg_GetSentCommands(this.xGetSentCommands);

                return DelegateFunction.BeginInvoke(startTime, endTime, memberID, cb, DelegateFunction);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Command[] xEndGetSentCommands(IAsyncResult iResult)
        {
            try
            {
                dlg_GetSentCommands DelegateFunction = (dlg_GetSentCommands)iResult.AsyncState;
                Command[] data = DelegateFunction.EndInvoke(iResult);

                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Role-checked synchronous listing of a member's commands within a time window, newest
        /// first.
        /// </summary>
        public Command[] GetSentCommands(
            DateTime startTime, DateTime endTime,
            string memberID)
        {
            try
            {
                bool AllowCommand = false;

                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("vehicle-commands"))
                    {
                        AllowCommand = true;
                    }
                }
                else
                {
                    AllowCommand = true;
                }

                if (AllowCommand)
                {
                    // Builds its own delegate and ends it directly instead of going through
                    // xBeginGetSentCommands and xEndGetSentCommands. The effect is the same.
                    dlg_GetSentCommands DelegateFunction = new dlg_GetSentCommands(this.xGetSentCommands);

                    IAsyncResult tResult = DelegateFunction.BeginInvoke(startTime, endTime, memberID, null, DelegateFunction);

                    // Polls every 5 ms. EndInvoke on the same local delegate then returns the rows
                    // or rethrows the worker's exception.
                    while (!tResult.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(5);
                    }

                    return DelegateFunction.EndInvoke(tResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Worker that selects commands for vehicles in any group the member belongs to, within
        /// inclusive CommandTime bounds, newest first.
        /// </summary>
        public Command[] xGetSentCommands(
            DateTime startTime, DateTime endTime,
            string memberID)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();

                string sqlCommand = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Membership is resolved through two nested IN subqueries: MemberGroups gives
                    // the member's GroupIDs, and Vehicles gives the vehicles in those groups. A
                    // member with no groups, or whose groups contain no vehicles, gets an empty
                    // result. Gateway here is the column stored on the command row by
                    // xMarkSentCommand, not the current BaseSimNo.
                    sqlCommand = "SELECT CommandTime, CellNo, Command, CommandsSent.VehicleID, " +
                        "CommandsSent.RegNo, Priority, CommandsSent.Status, Medium, Gateway, " +
                        "SessionID, MessageID, SentBy, UID, CAST(CAST(CommandsSent.TStamp AS BIGINT) AS nvarchar(20)) AS TStamp " +
                        "FROM CommandsSent " +
                        "WHERE CommandTime>=@StartTime AND " +
                        "CommandTime<=@EndTime AND " +
                        "CommandsSent.VehicleID IN " +
                            "(" +
                            "SELECT Vehicles.VehicleID FROM Vehicles WHERE Vehicles.GroupID IN " +
                            "(SELECT MemberGroups.GroupID FROM MemberGroups WHERE MemberID=@MemberID)" +
                            ") " +
                        "ORDER BY CommandTime DESC;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sqlCommand = "";
                }
                cmd = db.GetSqlStringCommand(sqlCommand);

                // Both bounds are inclusive. xQueueCommand stores CommandTime in UTC, so the
                // bounds need to be UTC to compare like with like. Example: a window from 10:00 to
                // 11:00 includes a command stamped exactly 11:00.
                db.AddInParameter(cmd, "@StartTime", DbType.DateTime, startTime);
                db.AddInParameter(cmd, "@EndTime", DbType.DateTime, endTime);
                db.AddInParameter(cmd, "@MemberID", DbType.String, memberID);

                return this.FetchFromReader(db, cmd);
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
        /// Starts xGetSentCommandsByPage asynchronously with a page number and page size.
        /// </summary>
        public IAsyncResult xBeginGetSentCommandsByPage(
            DateTime startTime, DateTime endTime,
            string memberID, int pagenum, int pagesize,
            AsyncCallback cb)
        {
            try
            {
                dlg_GetSentCommandsByPage DelegateFunction = new dlg_GetSentCommandsByPage(this.xGetSentCommandsByPage);

                return DelegateFunction.BeginInvoke(startTime, endTime, memberID, pagenum, pagesize, cb, DelegateFunction);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Command[] xEndGetSentCommandsByPage(IAsyncResult iResult)
        {
            try
            {
                dlg_GetSentCommandsByPage DelegateFunction = (dlg_GetSentCommandsByPage)iResult.AsyncState;
                Command[] data = DelegateFunction.EndInvoke(iResult);

                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Role-checked synchronous fetch of one page of a member's commands.
        /// </summary>
        public Command[] GetSentCommandsByPage(
            DateTime startTime, DateTime endTime,
            string memberID, int pagenum, int pagesize)
        {
            try
            {
                bool AllowCommand = false;

                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("vehicle-commands"))
                    {
                        AllowCommand = true;
                    }
                }
                else
                {
                    AllowCommand = true;
                }

                if (AllowCommand)
                {
                    IAsyncResult tResult = this.xBeginGetSentCommandsByPage(startTime, endTime, memberID, pagenum, pagesize, null);

                    while (!tResult.IsCompleted)
                    {
                        // Thread.Sleep(0) gives up the rest of the time slice only when another
                        // thread is ready to run. This loop therefore keeps checking almost
                        // continuously, unlike the 5 ms sleeps in the unpaged wrappers.
                        System.Threading.Thread.Sleep(0);
                    }

                    return this.xEndGetSentCommandsByPage(tResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Numbers the matching rows by CommandTime ascending and keeps those in the requested
        /// page. Pages start at 1. Example: pagenum 3 with pagesize 20 keeps row numbers 41 through
        /// 60. A pagenum of 0 gives the range -19 to 0, and a pagesize of 0 gives 1 to 0, so both
        /// return an empty array.
        /// </summary>
        public Command[] xGetSentCommandsByPage(
            DateTime startTime, DateTime endTime,
            string memberID, int pagenum, int pagesize)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();

                string sqlCommand = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // ROW_NUMBER() is applied inside the derived table after the time and member
                    // filters, so numbering starts at 1 for each call. Pages run oldest first,
                    // while the unpaged xGetSentCommands returns newest first. Rows with equal
                    // CommandTime can be numbered in either order, so such ties may fall on either
                    // side of a page boundary.
                    sqlCommand = "SELECT CommandTime, CellNo, Command, VehicleID, " +
                        "RegNo, Priority, Status, Medium, Gateway, " +
                        "SessionID, MessageID, SentBy, UID, TStamp " +
                        "FROM " +
                        "(SELECT ROW_NUMBER() OVER (ORDER BY CommandTime) AS RNUMBER, CommandTime, CellNo, Command, " +
                        "CommandsSent.VehicleID, CommandsSent.RegNo, Priority, " +
                        "CommandsSent.Status, Medium, Gateway, " +
                        "SessionID, MessageID, SentBy, UID, CAST(CAST(CommandsSent.TStamp AS BIGINT) AS nvarchar(20)) AS TStamp " +
                        "FROM CommandsSent WHERE CommandTime>=@StartTime AND " +
                        "CommandTime<=@EndTime AND " +
                        "CommandsSent.VehicleID IN " +
                            "(" +
                            "SELECT Vehicles.VehicleID FROM Vehicles " +
                            "WHERE Vehicles.GroupID IN " +
                                "(" +
                                "SELECT MemberGroups.GroupID FROM MemberGroups WHERE MemberID=@MemberID" +
                                ")" +
                            ")" +
                        ") AS TBL10 " +
                        "WHERE RNUMBER BETWEEN (((@PageNumber - 1) * @PageSize)+1) AND (@PageNumber * @PageSize) " +
                        "ORDER BY CommandTime;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sqlCommand = "";
                }
                cmd = db.GetSqlStringCommand(sqlCommand);

                db.AddInParameter(cmd, "@StartTime", DbType.DateTime, startTime);
                db.AddInParameter(cmd, "@EndTime", DbType.DateTime, endTime);
                db.AddInParameter(cmd, "@MemberID", DbType.String, memberID);
                // The page arithmetic is done in SQL on int parameters, so a pagenum * pagesize
                // product beyond the int range raises an arithmetic overflow error at the server.
                db.AddInParameter(cmd, "@PageNumber", DbType.Int32, pagenum);
                db.AddInParameter(cmd, "@PageSize", DbType.Int32, pagesize);

                return this.FetchFromReader(db, cmd);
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
        /// Counts the rows xGetSentCommands would return for the same member and window, running
        /// directly on the calling thread. With page size s there are count / s pages, rounded up.
        /// Example: 45 rows with size 20 make 3 pages, the last holding 5.
        /// </summary>
        public Int32 GetSentCommandsCount(DateTime startTime, DateTime endTime, string memberID)
        {
            DbCommand cmd = null;

            try
            {
                Database db = DxUtil.GetCoreDatabase();

                string sqlCommand = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // COUNT(0) counts every matching row. The filters repeat those of the paged
                    // and unpaged queries, so the totals agree for the same arguments.
                    sqlCommand = "SELECT COUNT(0) FROM CommandsSent " +
                        "WHERE CommandTime>=@StartTime AND " +
                        "CommandTime<=@EndTime AND " +
                        "CommandsSent.VehicleID IN " +
                        "(SELECT Vehicles.VehicleID FROM Vehicles " +
                            "WHERE Vehicles.GroupID IN " +
                                "(SELECT MemberGroups.GroupID FROM MemberGroups WHERE MemberID=@MemberID)" +
                            ");";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sqlCommand = "";
                }
                cmd = db.GetSqlStringCommand(sqlCommand);

                db.AddInParameter(cmd, "@StartTime", DbType.DateTime, startTime);
                db.AddInParameter(cmd, "@EndTime", DbType.DateTime, endTime);
                db.AddInParameter(cmd, "@MemberID", DbType.String, memberID);

                Int32 retval = 0;
                // SQL Server's COUNT returns an int, which is the type the unboxing cast to Int32
                // requires. A null from ExecuteScalar gives 0.
                Object val = db.ExecuteScalar(cmd);
                retval = val == null ? 0 : (Int32)val;

                return retval;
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

        #endregion

        #region GetAllSentCommandsToVehicle

        /// <summary>
        /// Starts xGetAllSentCommandsToVehicle asynchronously for one vehicle, with no time limit.
        /// </summary>
        public IAsyncResult xBeginGetAllSentCommandsToVehicle(
            Int64 vehicleID,
            AsyncCallback cb)
        {
            try
            {
                dlg_GetAllSentCommandsToVehicle DelegateFunction = new dlg_GetAllSentCommandsToVehicle(this.xGetAllSentCommandsToVehicle);

                return DelegateFunction.BeginInvoke(vehicleID, cb, DelegateFunction);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Command[] xEndGetAllSentCommandsToVehicle(IAsyncResult iResult)
        {
            try
            {
                dlg_GetAllSentCommandsToVehicle DelegateFunction = (dlg_GetAllSentCommandsToVehicle)iResult.AsyncState;
                Command[] data = DelegateFunction.EndInvoke(iResult);

                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Role-checked synchronous listing of every stored command for one vehicle, newest first.
        /// Like GetSentCommands, it drives its own delegate rather than the xBegin/xEnd pair.
        /// </summary>
        public Command[] GetAllSentCommandsToVehicle(Int64 vehicleID)
        {
            try
            {
                bool AllowCommand = false;

                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("vehicle-commands"))
                    {
                        AllowCommand = true;
                    }
                }
                else
                {
                    AllowCommand = true;
                }

                if (AllowCommand)
                {
                    dlg_GetAllSentCommandsToVehicle DelegateFunction = new dlg_GetAllSentCommandsToVehicle(this.xGetAllSentCommandsToVehicle);

                    IAsyncResult tResult = DelegateFunction.BeginInvoke(vehicleID, null, DelegateFunction);

                    // Polls in 5 ms steps until the delegate completes.
                    while (!tResult.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(5);
                    }

                    return DelegateFunction.EndInvoke(tResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Worker that reads all CommandsSent rows for one vehicle, ordered by CommandTime
        /// descending, with no member filter.
        /// </summary>
        public Command[] xGetAllSentCommandsToVehicle(
            Int64 vehicleID)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();

                string sqlCommand = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Reads only CommandsSent, so Gateway is the value stored by xMarkSentCommand.
                    // It comes back as an empty string while that column is still NULL.
                    sqlCommand = "SELECT CommandTime, CellNo, Command, VehicleID, " +
                        "RegNo, Priority, Status, Medium, Gateway, " +
                        "SessionID, MessageID, SentBy, UID, CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp " +
                        "FROM " +
                        "CommandsSent WHERE VehicleID=@VehicleID ORDER BY CommandTime DESC;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sqlCommand = "";
                }
                cmd = db.GetSqlStringCommand(sqlCommand);

                db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);

                return this.FetchFromReader(db, cmd);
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
        /// Starts the paged variant for one vehicle asynchronously.
        /// </summary>
        public IAsyncResult xBeginGetAllSentCommandsToVehicleByPage(
            Int64 vehicleID, int pagenum, int pagesize,
            AsyncCallback cb)
        {
            try
            {
                dlg_GetAllSentCommandsToVehicleByPage DelegateFunction = new dlg_GetAllSentCommandsToVehicleByPage(this.xGetAllSentCommandsToVehicleByPage);

                return DelegateFunction.BeginInvoke(vehicleID, pagenum, pagesize, cb, DelegateFunction);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Command[] xEndGetAllSentCommandsToVehicleByPage(IAsyncResult iResult)
        {
            try
            {
                dlg_GetAllSentCommandsToVehicleByPage DelegateFunction = (dlg_GetAllSentCommandsToVehicleByPage)iResult.AsyncState;
                Command[] data = DelegateFunction.EndInvoke(iResult);

                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Role-checked synchronous fetch of one page of a vehicle's commands, polling with
        /// Sleep(0) like the other paged wrappers.
        /// </summary>
        public Command[] GetAllSentCommandsToVehicleByPage(
            Int64 vehicleID, int pagenum, int pagesize)
        {
            try
            {
                bool AllowCommand = false;

                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("vehicle-commands"))
                    {
                        AllowCommand = true;
                    }
                }
                else
                {
                    AllowCommand = true;
                }

                if (AllowCommand)
                {
                    IAsyncResult tResult = this.xBeginGetAllSentCommandsToVehicleByPage(vehicleID, pagenum, pagesize, null);

                    while (!tResult.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(0);
                    }

                    return this.xEndGetAllSentCommandsToVehicleByPage(tResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same 1-based page arithmetic as xGetSentCommandsByPage over one vehicle's rows,
        /// oldest first. Example: pagenum 2 with pagesize 50 keeps rows 51 through 100.
        /// </summary>
        public Command[] xGetAllSentCommandsToVehicleByPage(
            Int64 vehicleID, int pagenum, int pagesize)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();

                string sqlCommand = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // TStamp is converted to its decimal text inside the derived table and
                    // selected by that alias outside. The mapper therefore receives the same
                    // string form as in the unpaged queries, which xDQueueCommand and
                    // xDeleteSentCommand accept.
                    sqlCommand = "SELECT CommandTime, CellNo, Command, VehicleID, " +
                        "RegNo, Priority, Status, Medium, Gateway, " +
                        "SessionID, MessageID, SentBy, UID, TStamp " +
                        "FROM " +
                        "(SELECT ROW_NUMBER() OVER (ORDER BY CommandTime) AS RNUMBER, CommandTime, CellNo, Command, VehicleID, " +
                        "RegNo, Priority, Status, Medium, Gateway, " +
                        "SessionID, MessageID, SentBy, UID, CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp " +
                        "FROM CommandsSent WHERE " +
                        "VehicleID=@VehicleID" +
                        ") AS TBL11 " +
                        "WHERE RNUMBER BETWEEN (((@PageNumber - 1) * @PageSize)+1) AND (@PageNumber * @PageSize) " +
                        "ORDER BY CommandTime;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sqlCommand = "";
                }
                cmd = db.GetSqlStringCommand(sqlCommand);

                db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);
                db.AddInParameter(cmd, "@PageNumber", DbType.Int32, pagenum);
                db.AddInParameter(cmd, "@PageSize", DbType.Int32, pagesize);

                return this.FetchFromReader(db, cmd);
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
        /// Counts all rows for one vehicle, matching what xGetAllSentCommandsToVehicle returns, and
        /// runs on the calling thread. Example: 120 rows with pagesize 50 make 3 pages, the last
        /// holding 20.
        /// </summary>
        public Int32 GetAllSentCommandsToVehicleCount(Int64 vehicleID)
        {
            DbCommand cmd = null;

            try
            {
                Database db = DxUtil.GetCoreDatabase();

                string sqlCommand = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    sqlCommand = "SELECT COUNT(0) FROM CommandsSent WHERE VehicleID=@VehicleID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sqlCommand = "";
                }
                cmd = db.GetSqlStringCommand(sqlCommand);

                db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);

                Int32 retval = 0;
                Object val = db.ExecuteScalar(cmd);
                // As in the other count methods, the boxed int from COUNT unboxes to Int32, and a
                // null scalar becomes 0.
                retval = val == null ? 0 : (Int32)val;

                return retval;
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

        #endregion

        #region GetSentCommandsToVehicle

        /// <summary>
        /// Starts xGetSentCommandsToVehicle asynchronously for one vehicle and a time window.
        /// </summary>
        public IAsyncResult xBeginGetSentCommandsToVehicle(
            Int64 vehicleID,
            DateTime startTime, DateTime endTime,
            AsyncCallback cb)
        {
            try
            {
                dlg_GetSentCommandsToVehicle DelegateFunction = new dlg_GetSentCommandsToVehicle(this.xGetSentCommandsToVehicle);

                return DelegateFunction.BeginInvoke(vehicleID, startTime, endTime, cb, DelegateFunction);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Command[] xEndGetSentCommandsToVehicle(IAsyncResult iResult)
        {
            try
            {
                dlg_GetSentCommandsToVehicle DelegateFunction = (dlg_GetSentCommandsToVehicle)iResult.AsyncState;
                Command[] data = DelegateFunction.EndInvoke(iResult);

                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Role-checked synchronous listing of one vehicle's commands within a window, newest
        /// first, driving its own delegate.
        /// </summary>
        public Command[] GetSentCommandsToVehicle(
            Int64 vehicleID,
            DateTime startTime, DateTime endTime)
        {
            try
            {
                bool AllowCommand = false;

                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("vehicle-commands"))
                    {
                        AllowCommand = true;
                    }
                }
                else
                {
                    AllowCommand = true;
                }

                if (AllowCommand)
                {
                    dlg_GetSentCommandsToVehicle DelegateFunction = new dlg_GetSentCommandsToVehicle(this.xGetSentCommandsToVehicle);

                    IAsyncResult tResult = DelegateFunction.BeginInvoke(vehicleID, startTime, endTime, null, DelegateFunction);

                    while (!tResult.IsCompleted)
                    {
                        // Polls in 5 ms steps on the calling thread.
                        System.Threading.Thread.Sleep(5);
                    }

                    return DelegateFunction.EndInvoke(tResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Worker for one vehicle with inclusive CommandTime bounds, newest first, and no member
        /// filter.
        /// </summary>
        public Command[] xGetSentCommandsToVehicle(
            Int64 vehicleID,
            DateTime startTime, DateTime endTime)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();

                string sqlCommand = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // When startTime is after endTime, no row can satisfy both bounds, so the
                    // result is an empty array.
                    sqlCommand = "SELECT CommandTime, CellNo, Command, VehicleID, " +
                        "RegNo, Priority, Status, Medium, Gateway, " +
                        "SessionID, MessageID, SentBy, UID, CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp " +
                        "FROM " +
                        "CommandsSent WHERE " +
                        "CommandTime>=@StartTime AND " +
                        "CommandTime<=@EndTime AND " +
                        "VehicleID=@VehicleID ORDER BY CommandTime DESC;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sqlCommand = "";
                }
                cmd = db.GetSqlStringCommand(sqlCommand);

                db.AddInParameter(cmd, "@StartTime", DbType.DateTime, startTime);
                db.AddInParameter(cmd, "@EndTime", DbType.DateTime, endTime);
                db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);

                return this.FetchFromReader(db, cmd);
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
        /// Starts the paged, windowed query for one vehicle asynchronously.
        /// </summary>
        public IAsyncResult xBeginGetSentCommandsToVehicleByPage(
            Int64 vehicleID,
            DateTime startTime, DateTime endTime,
            int pagenum, int pagesize,
            AsyncCallback cb)
        {
            try
            {
                dlg_GetSentCommandsToVehicleByPage DelegateFunction = new dlg_GetSentCommandsToVehicleByPage(this.xGetSentCommandsToVehicleByPage);

                return DelegateFunction.BeginInvoke(vehicleID, startTime, endTime, pagenum, pagesize, cb, DelegateFunction);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Command[] xEndGetSentCommandsToVehicleByPage(IAsyncResult iResult)
        {
            try
            {
                dlg_GetSentCommandsToVehicleByPage DelegateFunction = (dlg_GetSentCommandsToVehicleByPage)iResult.AsyncState;
                Command[] data = DelegateFunction.EndInvoke(iResult);

                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Role-checked synchronous page fetch for one vehicle and window, polling with Sleep(0).
        /// </summary>
        public Command[] GetSentCommandsToVehicleByPage(
            Int64 vehicleID,
            DateTime startTime, DateTime endTime,
            int pagenum, int pagesize)
        {
            try
            {
                bool AllowCommand = false;

                if (DxUtil.EnableSecurity)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("vehicle-commands"))
                    {
                        AllowCommand = true;
                    }
                }
                else
                {
                    AllowCommand = true;
                }

                if (AllowCommand)
                {
                    IAsyncResult tResult = this.xBeginGetSentCommandsToVehicleByPage(vehicleID, startTime, endTime, pagenum, pagesize, null);

                    while (!tResult.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(0);
                    }

                    return this.xEndGetSentCommandsToVehicleByPage(tResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Pages one vehicle's commands within a time window, oldest first, numbering them after
        /// both filters are applied. Example: pagenum 1 with pagesize 10 keeps rows 1 through 10 of
        /// that window.
        /// </summary>
        public Command[] xGetSentCommandsToVehicleByPage(
            Int64 vehicleID,
            DateTime startTime, DateTime endTime,
            int pagenum, int pagesize)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();

                string sqlCommand = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The derived table is filtered before numbering, so row 1 is the earliest
                    // command inside the window, not the vehicle's earliest overall.
                    sqlCommand = "SELECT CommandTime, CellNo, Command, VehicleID, " +
                        "RegNo, Priority, Status, Medium, Gateway, " +
                        "SessionID, MessageID, SentBy, UID, TStamp " +
                        "FROM " +
                        "(SELECT ROW_NUMBER() OVER (ORDER BY CommandTime) AS RNUMBER, CommandTime, CellNo, Command, VehicleID, " +
                        "RegNo, Priority, Status, Medium, Gateway, " +
                        "SessionID, MessageID, SentBy, UID, CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp " +
                        "FROM CommandsSent WHERE " +
                        "CommandTime>=@StartTime AND " +
                        "CommandTime<=@EndTime AND " +
                        "VehicleID=@VehicleID" +
                        ") AS TBL12 " +
                        "WHERE RNUMBER BETWEEN (((@PageNumber - 1) * @PageSize)+1) AND (@PageNumber * @PageSize) " +
                        "ORDER BY CommandTime;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sqlCommand = "";
                }
                cmd = db.GetSqlStringCommand(sqlCommand);

                db.AddInParameter(cmd, "@StartTime", DbType.DateTime, startTime);
                db.AddInParameter(cmd, "@EndTime", DbType.DateTime, endTime);
                db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);
                db.AddInParameter(cmd, "@PageNumber", DbType.Int32, pagenum);
                db.AddInParameter(cmd, "@PageSize", DbType.Int32, pagesize);

                return this.FetchFromReader(db, cmd);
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
        /// Counts one vehicle's rows inside the inclusive window, using the same filters as
        /// xGetSentCommandsToVehicle and its paged form. It runs on the calling thread.
        /// </summary>
        public Int32 GetSentCommandsToVehicleCount(Int64 vehicleID,
            DateTime startTime, DateTime endTime)
        {
            DbCommand cmd = null;

            try
            {
                Database db = DxUtil.GetCoreDatabase();

                string sqlCommand = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    sqlCommand = "SELECT COUNT(0) FROM CommandsSent WHERE " +
                        "CommandTime>=@StartTime AND " +
                        "CommandTime<=@EndTime AND " +
                        "VehicleID=@VehicleID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sqlCommand = "";
                }
                cmd = db.GetSqlStringCommand(sqlCommand);

                db.AddInParameter(cmd, "@StartTime", DbType.DateTime, startTime);
                db.AddInParameter(cmd, "@EndTime", DbType.DateTime, endTime);
                db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);

                Int32 retval = 0;
                Object val = db.ExecuteScalar(cmd);
                // The boxed int from COUNT unboxes to Int32, and a null scalar becomes 0.
                retval = val == null ? 0 : (Int32)val;

                return retval;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Same connection cleanup as every other worker, with errors ignored.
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

        #endregion
    }
}
