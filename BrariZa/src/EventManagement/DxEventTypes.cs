/*
 * Reads and changes the EventTypes table of the core database in two ways: one row at a time
 * (define, update, delete) or by pushing every pending change of a DsEventTypes dataset in one
 * call. As with the notes, each worker method runs its SQL, and a Begin/End pair runs that worker
 * through a delegate's asynchronous call, keeping the delegate as the async state.
 * GetEventTypesList polls every 5 ms for its result. The three statement properties choose SQL by
 * DxUtil.CoreDBServerType and are shared by the single-row methods and the dataset save. Update
 * and delete match both ID and TStamp, so they only touch a row whose TStamp still equals the
 * value read. The last six methods map the generic IEntityDataAccess record calls onto the event
 * type methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using DaldaTra;
using DaldaTra.Interfaces;
using DaldaTra.EventManagement;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BrariZa.EventManagement
{
    public partial class DxEventTypes: IEntityDataAccess, IEventTypes
    {

        #region Declarations

        /// <summary>
        /// Each signature matches a worker method so it can run through BeginInvoke. The delegate
        /// instance is handed back as the async state for the End method.
        /// </summary>
        private delegate bool dlg_DefineNewEventType(string eventTypeID, string title, string description);
        private delegate bool dlg_UpdateEventType(string title, string description,string eventTypeID,string TStamp);
        private delegate bool dlg_DeleteEventType(string eventTypeID,string TStamp);
        private delegate DaldaTra.ClsListObject[] dlg_GetEventTypesList(bool includeSelectItem);
        private delegate DsEventTypes.EventTypesDataTable dlg_GetEventTypes();
        private delegate int dlg_SaveEventTypes(DsEventTypes ds);

        /// <summary>
        /// These hold the last SQL text built by the matching property. Every read of a property
        /// rebuilds its text. A server type other than mssql or mysql leaves the previous text in
        /// place, which starts out empty.
        /// </summary>
        private string m_insertQRY = string.Empty;
        private string m_updateQRY = string.Empty;
        private string m_deleteQRY = string.Empty;

        #endregion


        #region Internal

        #region Methods

        #region DB Operations

        /// <summary>
        /// Starts xDefineNewEventType on another thread. The returned IAsyncResult must be passed
        /// to xEndDefineNewEventType.
        /// </summary>
        public IAsyncResult xBeginDefineNewEventType(string eventTypeID, string title, string description, AsyncCallback cb)
        {
            try
            {
                dlg_DefineNewEventType aDelegate = new dlg_DefineNewEventType(xDefineNewEventType);
                
                return aDelegate.BeginInvoke(eventTypeID, title, description, cb, aDelegate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Casts AsyncState back to the define delegate and waits for the result, rethrowing any
        /// exception from the worker.
        /// </summary>
        public bool xEndDefineNewEventType(IAsyncResult iResult)
        {
            try
            {
                dlg_DefineNewEventType aDelegate = (dlg_DefineNewEventType)iResult.AsyncState;

                return aDelegate.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the insert statement. The caller supplies ID, Title and Description, and the
        /// server fills UID with NEWID(), so UID is never a parameter. The single-row insert and
        /// the dataset save both read this property.
        /// </summary>
        private string InsertQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = "INSERT INTO [EventTypes] ([ID], [Title], [Description], [UID]) " +
                        "VALUES (@EventTypeID, @Title, @Description, NEWID());";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = "";
                }
                return m_insertQRY;
            }
        }

        /// <summary>
        /// Inserts one event type and returns true when exactly one row was added. Database errors
        /// are rethrown to the caller.
        /// </summary>
        public bool xDefineNewEventType(string eventTypeID, string title, string description)
        {
            DbCommand aCommand = null;
            try
            {
                Database aDB = DxUtil.GetCoreDatabase();
                aCommand = aDB.GetSqlStringCommand(InsertQRY);
                aDB.AddInParameter(aCommand, "@EventTypeID", DbType.String, eventTypeID);
                aDB.AddInParameter(aCommand, "@Title", DbType.String, title);
                aDB.AddInParameter(aCommand, "@Description", DbType.String, description);
                int records = aDB.ExecuteNonQuery(aCommand);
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
        /// Starts xUpdateEventType on another thread. The argument order is title, description, ID
        /// and then TStamp, the same as the worker.
        /// </summary>
        public IAsyncResult xBeginUpdateEventType(string title, string description, string eventTypeID,string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_UpdateEventType aDelegate = new dlg_UpdateEventType(xUpdateEventType);

                return aDelegate.BeginInvoke(title, description, eventTypeID,TStamp, cb, aDelegate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Casts AsyncState back to the update delegate and waits for the result.
        /// </summary>
        public bool xEndUpdateEventType(IAsyncResult iResult)
        {
            try
            {
                dlg_UpdateEventType aDelegate = (dlg_UpdateEventType)iResult.AsyncState;

                return aDelegate.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private string UpdateQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    m_updateQRY = "UPDATE [EventTypes] SET [Title] = @Title, [Description] = @Description " +
                        "WHERE [ID] = @EventTypeID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20))=@TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_updateQRY = "";
                }
                return m_updateQRY;
            }
        }

        /// <summary>
        /// Returns true only when exactly one row matched. False means either the ID is unknown or
        /// the TStamp no longer matches; the two cases are not told apart.
        /// </summary>
        public bool xUpdateEventType(string title, string description, string eventTypeID,string TStamp)
        {
            DbCommand aCommand = null;
            try
            {
                Database aDB = DxUtil.GetCoreDatabase();
                aCommand = aDB.GetSqlStringCommand(UpdateQRY);
                aDB.AddInParameter(aCommand, "@Title", DbType.String, title);
                aDB.AddInParameter(aCommand, "@Description", DbType.String, description);
                aDB.AddInParameter(aCommand, "@EventTypeID", DbType.String, eventTypeID);
                aDB.AddInParameter(aCommand, "@TStamp", DbType.String, TStamp);
                int records = aDB.ExecuteNonQuery(aCommand);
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
        /// Starts xDeleteEventType on another thread. The returned IAsyncResult must be passed to
        /// xEndDeleteEventType.
        /// </summary>
        public IAsyncResult xBeginDeleteEventType(string eventTypeID,string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_DeleteEventType aDelegate = new dlg_DeleteEventType(xDeleteEventType);

                return aDelegate.BeginInvoke(eventTypeID,TStamp, cb, aDelegate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Casts AsyncState back to the delete delegate and waits for the result.
        /// </summary>
        public bool xEndDeleteEventType(IAsyncResult iResult)
        {
            try
            {
                dlg_DeleteEventType aDelegate = (dlg_DeleteEventType)iResult.AsyncState;

                return aDelegate.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the delete statement, which matches ID and TStamp the same way as the update. The
        /// single-row delete and the dataset save both use it.
        /// </summary>
        private string DeleteQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    m_deleteQRY = "DELETE FROM [EventTypes] WHERE [ID] = @EventTypeID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_deleteQRY = "";
                }
                return m_deleteQRY;
            }
        }

        /// <summary>
        /// Removes one event type. It returns true when exactly one row matched and false when the
        /// ID is missing or its TStamp changed since it was read.
        /// </summary>
        public bool xDeleteEventType(string eventTypeID,string TStamp)
        {
            DbCommand aCommand = null;
            try
            {
                Database aDB = DxUtil.GetCoreDatabase();
                aCommand = aDB.GetSqlStringCommand(DeleteQRY);
                aDB.AddInParameter(aCommand, "@EventTypeID", DbType.String, eventTypeID);
                aDB.AddInParameter(aCommand, "@TStamp", DbType.String, TStamp);
                int records = aDB.ExecuteNonQuery(aCommand);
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
        /// Starts xGetEventTypesList on another thread. The returned IAsyncResult must be passed to
        /// xEndGetEventTypesList.
        /// </summary>
        public IAsyncResult xBeginGetEventTypesList(bool includeSelectItem, AsyncCallback cb)
        {
            try
            {
                dlg_GetEventTypesList aDelegate = new dlg_GetEventTypesList(xGetEventTypesList);

                return aDelegate.BeginInvoke(includeSelectItem, cb, aDelegate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Casts AsyncState back to the list delegate and waits for the array.
        /// </summary>
        public ClsListObject[] xEndGetEventTypesList(IAsyncResult iResult)
        {
            try
            {
                dlg_GetEventTypesList aDelegate = (dlg_GetEventTypesList)iResult.AsyncState;

                return aDelegate.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the list synchronously by starting the worker on another thread and polling every
        /// 5 ms. Unlike the note methods, it makes no role check.
        /// </summary>
        public ClsListObject[] GetEventTypesList(bool includeSelectItem)
        {
            try
            {
                IAsyncResult asyncResult = xBeginGetEventTypesList(includeSelectItem, null);
                while (!asyncResult.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }
                ClsListObject[] aList = xEndGetEventTypesList(asyncResult);
                return aList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns ID/Title pairs in Title order. When includeSelectItem is true, an NA / Select
        /// Type entry comes first, so an empty table then gives a one-item array. The table itself
        /// is read through another Begin/End pair with polling, so the read runs on yet another
        /// thread while this one sleeps.
        /// </summary>
        public ClsListObject[] xGetEventTypesList(bool includeSelectItem)
        {
            System.Collections.Generic.List<ClsListObject> myList = new List<ClsListObject>();
            if (includeSelectItem) 
            {
                myList.Add(new ClsListObject("NA", "Select Type"));
            }
            try
            {
                IAsyncResult asyncResult = xBeginGetEventTypes(null);
                while (!asyncResult.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }
                DsEventTypes.EventTypesDataTable aTable = xEndGetEventTypes(asyncResult);
                foreach (DataRow aRow in aTable.Rows)
                {
                    myList.Add(new ClsListObject(Convert.ToString(aRow["ID"]), 
                        Convert.ToString(aRow["Title"])));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return myList.ToArray();
        }

        /// <summary>
        /// Starts xGetEventTypes on another thread. The returned IAsyncResult must be passed to
        /// xEndGetEventTypes.
        /// </summary>
        public IAsyncResult xBeginGetEventTypes(AsyncCallback cb) 
        {
            try
            {
                dlg_GetEventTypes aDelegate = new dlg_GetEventTypes(xGetEventTypes);

                return aDelegate.BeginInvoke(cb, aDelegate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Casts AsyncState back to the read delegate and waits for the table.
        /// </summary>
        public DsEventTypes.EventTypesDataTable xEndGetEventTypes(IAsyncResult iResult)
        {
            try
            {
                dlg_GetEventTypes aDelegate = (dlg_GetEventTypes)iResult.AsyncState;

                return aDelegate.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads every event type, ordered by Title, into a new DsEventTypes under the EventTypes
        /// table name and returns that table. TStamp comes back as decimal text, so rows from this
        /// table can feed the update and delete statements directly.
        /// </summary>
        public DsEventTypes.EventTypesDataTable xGetEventTypes()
        {
            DbCommand aCommand = null;
            try
            {
                string aQRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    aQRY = "SELECT ID, Title, Description, UID, CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM EventTypes ORDER BY Title;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    aQRY = "";
                }
                DsEventTypes myDS = new DsEventTypes();
                Database aDB = DxUtil.GetCoreDatabase();
                aCommand = aDB.GetSqlStringCommand(aQRY);
                aDB.LoadDataSet(aCommand, myDS, "EventTypes");

                return myDS.EventTypes;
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
        /// Starts xSaveEventTypes on another thread. The returned IAsyncResult must be passed to
        /// xEndSaveEventTypes.
        /// </summary>
        public IAsyncResult xBeginSaveEventTypes(DsEventTypes ds, System.AsyncCallback cb)
        {
            try
            {
                dlg_SaveEventTypes aDelegate = new dlg_SaveEventTypes(xSaveEventTypes);

                return aDelegate.BeginInvoke(ds, cb, aDelegate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Casts AsyncState back to the save delegate and returns the affected-row count.
        /// </summary>
        public int xEndSaveEventTypes(IAsyncResult iResult)
        {
            try
            {
                dlg_SaveEventTypes aDelegate = (dlg_SaveEventTypes)iResult.AsyncState;

                return aDelegate.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes every added, modified and deleted row of ds through UpdateDataSet, then records
        /// one history entry per changed row under DxUtil.CoreUser. It returns the number of rows
        /// the adapter reports as affected. An update or delete that matches no row, for example
        /// because of a stale TStamp, makes the data adapter raise a concurrency exception, which
        /// is rethrown here.
        /// </summary>
        public int xSaveEventTypes(DsEventTypes ds)
        {
            DbCommand insertCommand = null;
            DbCommand updateCommand = null;
            DbCommand deleteCommand = null;
            try
            {
                // GetChanges copies only the changed rows, keeping their row states, before
                // UpdateDataSet runs. After the update accepts the changes in ds, its rows no
                // longer show Added, Modified or Deleted, so the history pass reads this copy
                // instead. GetChanges gives null when nothing changed, but in that case records is
                // 0 and the copy is never touched.
                DsEventTypes chgDS = (DsEventTypes)ds.Clone();
                chgDS = (DsEventTypes)ds.GetChanges();

                Database aDB = DxUtil.GetCoreDatabase();

                insertCommand = aDB.GetSqlStringCommand(InsertQRY);
                // The parameters are bound to source columns rather than values, so the adapter
                // fills them from each row's Current version whenever it runs the matching
                // command.
                aDB.AddInParameter(insertCommand, "@EventTypeID", DbType.String, "ID", DataRowVersion.Current);
                aDB.AddInParameter(insertCommand, "@Title", DbType.String, "Title", DataRowVersion.Current);
                aDB.AddInParameter(insertCommand, "@Description", DbType.String, "Description", DataRowVersion.Current);

                updateCommand = aDB.GetSqlStringCommand(UpdateQRY);
                aDB.AddInParameter(updateCommand, "@Title", DbType.String, "Title", DataRowVersion.Current);
                aDB.AddInParameter(updateCommand, "@Description", DbType.String, "Description", DataRowVersion.Current);
                aDB.AddInParameter(updateCommand, "@EventTypeID", DbType.String, "ID", DataRowVersion.Current);
                aDB.AddInParameter(updateCommand, "@TStamp", DbType.String, "TStamp", DataRowVersion.Current);

                deleteCommand = aDB.GetSqlStringCommand(DeleteQRY);
                aDB.AddInParameter(deleteCommand, "@EventTypeID", DbType.String, "ID", DataRowVersion.Current);
                aDB.AddInParameter(deleteCommand, "@TStamp", DbType.String, "TStamp", DataRowVersion.Current);

                // Saves ds itself, not the copy, so the rows in ds are the ones the database
                // writes and then accepts.
                int records = aDB.UpdateDataSet(ds, "EventTypes", insertCommand, updateCommand, deleteCommand,
                    UpdateBehavior.Standard);
                if (records > 0) 
                {
                    string valueCOL = "ID";
                    string xValue = string.Empty;
                    int x = 0;
                    string aQry = string.Empty;
                    // Builds one format string that names every column except TStamp together with
                    // its position. For columns ID, Title, Description, UID and TStamp it becomes
                    // ID={0}, Title={1}, Description={2}, UID={3}, and x ends at 4. Each tripled
                    // brace writes one literal brace around the index.
                    foreach (DataColumn aCol in chgDS.EventTypes.Columns)
                    {
                        if (!aCol.ColumnName.Equals("TStamp"))
                        {
                            if (x == 0)
                            {
                                aQry = string.Format("{0}={{{1}}}", aCol.ColumnName, x);
                            }
                            else
                            {
                                aQry += string.Format(", {0}={{{1}}}", aCol.ColumnName, x);
                            }
                            x++;
                        }
                    }
                    
                    foreach (DataRow aRow in chgDS.EventTypes.Rows)
                    {
                        // aVals is sized from the column count still held in x, and then x is
                        // reset to index this row's values. The same columns are skipped, so the
                        // count matches the format string.
                        object[] aVals = new object[x];
                        x = 0;
                        xValue = string.Empty;
                        foreach (DataColumn aCol in chgDS.EventTypes.Columns)
                        {
                            if (!aCol.ColumnName.Equals("TStamp"))
                            {
                                if (aCol.ColumnName.Equals(valueCOL))
                                {
                                    // Deleted rows have no Current version, so their ID and values
                                    // come from Original. Added rows have no Original, so Added
                                    // and Modified rows use Current.
                                    if ((aRow.RowState == DataRowState.Added) || (aRow.RowState == DataRowState.Modified))
                                    {
                                        xValue = Convert.ToString(aRow[aCol.ColumnName, DataRowVersion.Current]);
                                    }
                                    else if (aRow.RowState == DataRowState.Deleted)
                                    {
                                        xValue = Convert.ToString(aRow[aCol.ColumnName, DataRowVersion.Original]);
                                    }
                                }
                                if ((aRow.RowState == DataRowState.Added) || (aRow.RowState == DataRowState.Modified))
                                {
                                    aVals[x] = Convert.ToString(aRow[aCol.ColumnName, DataRowVersion.Current]);
                                }
                                else if (aRow.RowState == DataRowState.Deleted)
                                {
                                    aVals[x] = Convert.ToString(aRow[aCol.ColumnName, DataRowVersion.Original]);
                                }
                                x++;
                            }
                        }

                        // For example, an added row with ID A1, Title Fire, an empty Description
                        // and UID G gives ID=A1, Title=Fire, Description=, UID=G, logged under key
                        // A1.
                        string valueDES = string.Format(aQry, aVals);
                        try
                        {
                            // The action code is i, d or m according to the row's state in the
                            // copy. A logging failure for one row goes to the logger and does not
                            // stop the remaining rows.
                            if (aRow.RowState == DataRowState.Added)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("EventTypes", null, xValue, valueDES,
                                    "i", DxUtil.CoreUser, null, null);
                            }
                            else if (aRow.RowState == DataRowState.Deleted)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("EventTypes", null, xValue, valueDES,
                                    "d", DxUtil.CoreUser, null, null);
                            }
                            else if (aRow.RowState == DataRowState.Modified)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("EventTypes", null, xValue, valueDES,
                                    "m", DxUtil.CoreUser, null, null);
                            }
                        }
                        catch (Exception ex1)
                        {
                            Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}",
                                DateTime.Now.ToLocalTime(), valueDES, ex1.Message));
                        }
                    }
                }
                return records;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Each connection is closed in its own try block, so a command that was never
                // created or is already closed does not keep the other two from being closed.
                try
                {
                    insertCommand.Connection.Close();
                    insertCommand.Connection.Dispose();
                }
                catch
                {
                }
                try
                {
                    updateCommand.Connection.Close();
                    updateCommand.Connection.Dispose();
                }
                catch
                {
                }
                try
                {
                    deleteCommand.Connection.Close();
                    deleteCommand.Connection.Dispose();
                }
                catch
                {
                }
                insertCommand = null;
                updateCommand = null;
                deleteCommand = null;
            }
        }

        /// <summary>
        /// The IEntityDataAccess read members return the event types table through the generic
        /// DataTable type.
        /// </summary>
        public DataTable xGetAllRecords()
        {
            return xGetEventTypes();
        }

        public IAsyncResult xBeginGetAllRecords(System.AsyncCallback cb)
        {
            return xBeginGetEventTypes(cb);
        }

        public DataTable xEndGetAllRecords(System.IAsyncResult iResult)
        {
            return xEndGetEventTypes(iResult);
        }

        /// <summary>
        /// The save members cast the DataSet to DsEventTypes, so any other DataSet type throws an
        /// InvalidCastException before anything is written.
        /// </summary>
        public int xSaveRecords(DataSet ds)
        {
            return xSaveEventTypes((DsEventTypes)ds);
        }

        public IAsyncResult xBeginSaveRecords(DataSet ds, System.AsyncCallback cb)
        {
            return xBeginSaveEventTypes((DsEventTypes)ds, cb);
        }

        public int xEndSaveRecords(System.IAsyncResult iResult)
        {
            return xEndSaveEventTypes(iResult);
        }
        #endregion
        #endregion

        #endregion
    }
}
