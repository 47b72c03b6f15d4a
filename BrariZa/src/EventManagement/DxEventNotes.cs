/*
 * Adds, deletes and lists the notes attached to an event, stored in the EventNotes table of the
 * core database. Each operation has three layers. A worker method (xRegisterNote, xDeleteNote or
 * xGetEventNotes) runs the SQL. A Begin/End pair runs that worker through a delegate's
 * asynchronous call and gets the result back from the delegate kept as the async state. A public
 * method checks the caller's role, starts the Begin call and polls every 5 ms until it finishes,
 * then calls End. Successful inserts and deletes are also reported to DxUtil.ActionsHistory, and
 * the SQL text is picked by DxUtil.CoreDBServerType on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Threading;
using DaldaTra.EventManagement;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BrariZa.EventManagement
{
    public partial class DxEventNotes : IEventNotes
    {
        #region Declarations

        /// <summary>
        /// These signatures match the worker methods, so BeginInvoke/EndInvoke can run those
        /// workers asynchronously. Each Begin method passes the delegate itself as the async state,
        /// and the matching End method casts it back from there.
        /// </summary>
        private delegate bool dlg_RegisterNote(Guid EventUID, string Note, string RegisteredBy);
        private delegate bool dlg_DeleteNote(Guid NoteUID, string TStamp,string Deletedby);
        private delegate EventNote[] dlg_GetNotes(Guid EventUID);

        #endregion


        #region Internal

        #region Methods

        #region DB Operations

        /// <summary>
        /// Starts xRegisterNote on another thread and returns at once. cb, which may be null, is
        /// called when the insert finishes. The returned IAsyncResult must go to xEndRegisterNote
        /// to get the result.
        /// </summary>
        public IAsyncResult xBeginRegisterNote(Guid EventUID, string Note, string RegisteredBy, AsyncCallback cb)
        {
            try
            {
                dlg_RegisterNote aDelegate = new dlg_RegisterNote(xRegisterNote); 

                return aDelegate.BeginInvoke(EventUID, Note, RegisteredBy, cb, aDelegate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// iResult must come from xBeginRegisterNote, because its AsyncState is cast to that
        /// delegate type. EndInvoke waits for the worker and rethrows any exception it raised.
        /// </summary>
        public bool xEndRegisterNote(IAsyncResult iResult) 
        {
            try
            {
                dlg_RegisterNote aDelegate = (dlg_RegisterNote)iResult.AsyncState;

                return aDelegate.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// With DxUtil.EnableSecurity on, the principal of the calling thread must be in the
        /// track-events role; otherwise an access-denied exception is thrown and nothing is
        /// written. With security off, every caller passes. The check runs here on the caller's
        /// thread, before the work moves to a pool thread.
        /// </summary>
        public bool RegisterNote(Guid EventUID, string Note, string RegisteredBy)
        {
            try
            {
                bool isReady = false;
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("track-events"))
                    {
                        isReady = true;
                    }
                }
                else
                {
                    isReady = true;
                }
                if (isReady)
                {
                    IAsyncResult asyncResult = xBeginRegisterNote(EventUID, Note, RegisteredBy, null);

                    // Polls every 5 ms until the worker completes, so the caller stays blocked for
                    // the whole database round trip, just as with a direct call.
                    while (!asyncResult.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(5);
                    }

                    return xEndRegisterNote(asyncResult);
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
        /// Inserts one note row under a new Guid and the current UTC time. Returns true only when
        /// exactly one row was written. No role check is made here, so a caller that goes straight
        /// to this method or its Begin pair skips it.
        /// </summary>
        public bool xRegisterNote(Guid EventUID, string Note, string RegisteredBy)
        {
            DbCommand aCommand = null;
            try
            {
                string aQRY = string.Empty;
                if(DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    aQRY = "INSERT INTO EventNotes(UID,EventUID,NoteTime,Note,NotedBy) " +
                        "VALUES (@UID,@EventUID,@NoteTime,@Note,@NotedBy);";
                }
                else if(DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    aQRY = "";
                }
                Database aDB = null; 
                aDB = DxUtil.GetCoreDatabase();
                aCommand = aDB.GetSqlStringCommand(aQRY);
                // The same UTC timestamp is stored in NoteTime and written into the history text,
                // so the two agree.
                DateTime aTime = DateTime.UtcNow;
                Guid aUID = Guid.NewGuid();
                aDB.AddInParameter(aCommand, "@UID", DbType.Guid, aUID);
                aDB.AddInParameter(aCommand, "@EventUID", DbType.Guid, EventUID);
                aDB.AddInParameter(aCommand, "@NoteTime", DbType.DateTime, aTime);                
                aDB.AddInParameter(aCommand, "@Note", DbType.String, Note);
                aDB.AddInParameter(aCommand, "@NotedBy", DbType.String, RegisteredBy);
                int records = aDB.ExecuteNonQuery(aCommand);

                // History is written only for a successful insert. If logging fails, the error
                // goes to the Enterprise Library logger instead of being thrown, so the saved note
                // still returns true.
                if (records == 1)
                {
                    // The text reads UID=<new guid>,EventUID=<event
                    // guid>,Note=<text>,NotedBy=<user>,NoteTime=<UTC time>. The note text goes in
                    // as it is, so commas inside it are not escaped.
                    string valueDES = string.Format("UID={0},EventUID={1},Note={2},NotedBy={3},NoteTime={4}", aUID.ToString(), 
                        EventUID.ToString(), Note, RegisteredBy, aTime);
                    try
                    {
                        DxUtil.ActionsHistory.xBeginLogActionHistory("EventNotes", null, aUID.ToString(), valueDES,
                            "i", RegisteredBy, null, null);
                    }
                    catch (Exception ex)
                    {
                        Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}",
                            DateTime.Now.ToLocalTime(), valueDES, ex.Message));
                    }
                }
                
                return (records == 1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closes and disposes the command's connection. Errors here are swallowed so they
                // cannot replace the method's result or the exception already on its way out.
                if (aCommand != null)
                {
                    try
                    {
                        aCommand.Connection.Close();
                        aCommand.Connection.Dispose();
                    }
                    catch
                    {
                    }
                }
                aCommand = null;
            }
        }

        /// <summary>
        /// Starts xDeleteNote on another thread. The returned IAsyncResult must be passed to
        /// xEndDeleteNote.
        /// </summary>
        public IAsyncResult xBeginDeleteNote(Guid NoteUID,string TStamp,string Deletedby, AsyncCallback cb)
        {
            try
            {
                dlg_DeleteNote aDelegate = new dlg_DeleteNote(xDeleteNote);

                return aDelegate.BeginInvoke(NoteUID,TStamp,Deletedby, cb, aDelegate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Casts AsyncState back to the delete delegate and waits. Exceptions from the worker are
        /// rethrown here.
        /// </summary>
        public bool xEndDeleteNote(IAsyncResult iResult)
        {
            try
            {
                dlg_DeleteNote aDelegate = (dlg_DeleteNote)iResult.AsyncState;

                return aDelegate.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Wraps xDeleteNote in the same track-events role check and 5 ms polling as RegisterNote.
        /// </summary>
        public bool DeleteNote(Guid NoteUID,string TStamp ,string Deletedby)
        {
            try
            {
                bool isReady = false;
                if(DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("track-events"))
                    {
                        isReady = true;
                    }
                }
                else
                {
                    isReady = true;
                }
                if (isReady)
                {
                    IAsyncResult asyncResult = xBeginDeleteNote(NoteUID, TStamp, Deletedby, null);

                    while (!asyncResult.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(5);
                    }

                    return xEndDeleteNote(asyncResult);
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
        /// Deletes a note only while its TStamp still equals the given string, which is the decimal
        /// text that xGetEventNotes returned. If the note is gone or its TStamp differs, no row
        /// matches, nothing is logged and the method returns false. The two cases are not told
        /// apart.
        /// </summary>
        public bool xDeleteNote(Guid NoteUID,string TStamp ,string Deletedby)
        {
            DbCommand aCommand = null;
            try
            {
                string aQRY = string.Empty;
                if(DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // TStamp is converted to BIGINT and then to text, giving the same form
                    // xGetEventNotes returns, so the caller passes back exactly the string it
                    // read.
                    aQRY = "DELETE FROM EventNotes WHERE UID=@NoteUID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20))=@TStamp;";
                }
                else if(DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    aQRY = "";
                }
                Database aDB = null;
                aDB = DxUtil.GetCoreDatabase();
                aCommand = aDB.GetSqlStringCommand(aQRY);
                aDB.AddInParameter(aCommand, "@NoteUID", DbType.Guid, NoteUID);
                aDB.AddInParameter(aCommand, "@TStamp", DbType.String, TStamp);
                int records = aDB.ExecuteNonQuery(aCommand);
                
                // The history entry is keyed by the note UID and records the TStamp used. As with
                // inserts, a logging failure only reaches the logger.
                if (records == 1)
                {
                    string valueDES = string.Format("NoteUID={0},TStamp={1}",
                        NoteUID, TStamp);
                    try
                    {
                        DxUtil.ActionsHistory.xBeginLogActionHistory("Events", null, NoteUID.ToString(), valueDES,
                            "d", Deletedby, null, null);
                    }
                    catch (Exception ex1)
                    {
                        Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}",
                            DateTime.Now.ToLocalTime(), valueDES, ex1.Message));
                    }
                }
                
                return (records == 1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (aCommand != null)
                {
                    try
                    {
                        aCommand.Connection.Close();
                        aCommand.Connection.Dispose();
                    }
                    catch
                    {
                    }
                }
                aCommand = null;
            }
        }

        /// <summary>
        /// Starts xGetEventNotes on another thread. The returned IAsyncResult must be passed to
        /// xEndGetEventNotes.
        /// </summary>
        public IAsyncResult xBeginGetEventNotes(Guid EventUID, AsyncCallback cb)
        {
            try
            {
                dlg_GetNotes aDelegate = new dlg_GetNotes(xGetEventNotes);

                return aDelegate.BeginInvoke(EventUID, cb, aDelegate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Waits for the read and returns its array, rethrowing any exception the worker raised.
        /// </summary>
        public EventNote[] xEndGetEventNotes (IAsyncResult iResult)
        {
            try
            {
                dlg_GetNotes aDelegate = (dlg_GetNotes)iResult.AsyncState;

                return aDelegate.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Wraps xGetEventNotes in the same track-events role check and 5 ms polling as
        /// RegisterNote.
        /// </summary>
        public EventNote[] GetEventNotes(Guid EventUID)
        {
            try
            {
                bool isReady = false;
                if(DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("track-events"))
                    {
                        isReady = true;
                    }
                }
                else
                {
                    isReady = true;
                }
                if (isReady)
                {
                    IAsyncResult asyncResult = xBeginGetEventNotes(EventUID, null);

                    while (!asyncResult.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(5);
                    }

                    return xEndGetEventNotes(asyncResult);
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
        /// Returns all notes of one event, oldest first by NoteTime, each with its TStamp as
        /// decimal text for a later DeleteNote. An unknown event or an event with no notes gives an
        /// empty array, not null. The attribute marks this as the select method for data-bound
        /// designers.
        /// </summary>
        [DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
        public EventNote[] xGetEventNotes(Guid EventUID)
        {
            DbCommand aCommand = null;
            try
            {
                System.Collections.Generic.List<EventNote> list = new System.Collections.Generic.List<EventNote>();
                IDataReader aReader = null;
                try
                {
                    string aQRY = string.Empty;
                    if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                    {
                        // Casting TStamp to BIGINT and then to nvarchar(20) turns the column into
                        // plain digits, which the delete statement compares the same way.
                        aQRY = "SELECT UID,EventUID,NoteTime,Note,NotedBy,CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp " +
                             "FROM EventNotes WHERE EventUID=@EventUID ORDER BY NoteTime;";
                    }
                    else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                    {
                        aQRY = "";
                    }
                    Database aDB = DxUtil.GetCoreDatabase();
                    aCommand = aDB.GetSqlStringCommand(aQRY);
                    aDB.AddInParameter(aCommand, "@EventUID", DbType.Guid, EventUID);

                    aReader = aDB.ExecuteReader(aCommand);
                    while (aReader.Read())
                    {
                        // UID and EventUID are read as strings and then parsed. A NULL value
                        // becomes an empty string, and Guid.Parse then throws, which ends the
                        // whole read.
                        list.Add(new EventNote(Guid.Parse(Convert.ToString(aReader["UID"])),Guid.Parse(Convert.ToString(aReader["EventUID"])),
                               Convert.ToDateTime(aReader["NoteTime"]), Convert.ToString(aReader["Note"]), Convert.ToString(aReader["NotedBy"]),
                               Convert.ToString(aReader["TStamp"])));
                    }
                    return list.ToArray();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally 
                {
                    // The reader is closed in this inner finally, before the outer finally closes
                    // the command's connection. This also runs when a row fails to convert.
                    if (aReader != null)
                    {
                        if (!aReader.IsClosed)
                        {
                            aReader.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (aCommand != null)
                {
                    try
                    {
                        aCommand.Connection.Close();
                        aCommand.Connection.Dispose();
                    }
                    catch
                    {
                    }
                }
                aCommand = null;
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
