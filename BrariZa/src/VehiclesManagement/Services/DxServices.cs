/*
 * Reads and writes rows of the Services table in the core database through the Enterprise Library
 * Database helper. It offers single-row define, update and delete calls, a full read into a typed
 * table, a list of ID/name pairs, and a batch save of a changed dataset. Each operation has a
 * synchronous method plus a Begin/End pair that runs it through a delegate's BeginInvoke, passing
 * the delegate itself as the async state so the End method can cast it back and call EndInvoke.
 * SQL text is picked on every call from DxUtil.CoreDBServerType. The IEntityDataAccess members
 * forward to the Services methods.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;

using DaldaTra;
using DaldaTra.Interfaces;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BrariZa.VehiclesManagement.Services
{
    /// <summary>
    /// Its only state is the three query fields, which their getters overwrite on every read, so
    /// instances share nothing across calls beyond those strings.
    /// </summary>
    public class DxServices : IEntityDataAccess
    {
        #region Define new Service
        /// <summary>
        /// BeginInvoke queues xDefineNewService on a thread-pool thread and returns at once; cb, if
        /// given, runs when it finishes, and the delegate is stored as AsyncState for
        /// xEndDefineNewService.
        /// </summary>
        public IAsyncResult xBeginDefineNewService(String ServiceID, string Name, string Description, AsyncCallback cb)
        {
            try
            {
                dlg_DefineNewService dlgDefineNewService = new dlg_DefineNewService(xDefineNewService);
                return dlgDefineNewService.BeginInvoke(ServiceID, Name, Description, cb, dlgDefineNewService);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The IAsyncResult must come from xBeginDefineNewService, or the cast of AsyncState fails;
        /// EndInvoke blocks until the insert finishes and rethrows any exception it raised.
        /// </summary>
        public bool xEndDefineNewService(IAsyncResult iResult)
        {
            try
            {
                dlg_DefineNewService dlgDefineNewService = (dlg_DefineNewService)iResult.AsyncState;
                return dlgDefineNewService.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        string m_insertQRY = String.Empty;
        /// <summary>
        /// The text is rebuilt on each read from the current server type; when the type matches
        /// neither branch, the field keeps whatever it held before.
        /// </summary>
        private String InsertQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // UID is generated by the server with NEWID() and TStamp is not supplied, so
                    // callers pass only the three text values.
                    m_insertQRY = "INSERT INTO [Services] ([ServiceID], [Name], [Description], [UID]) VALUES (@ServiceID, @Name, @Description, NEWID());";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = "";
                }
                return m_insertQRY;
            }
        }
        /// <summary>
        /// Returns true only when ExecuteNonQuery reports exactly one affected row; errors from the
        /// insert propagate, while errors from closing the connection in finally are swallowed.
        /// </summary>
        public bool xDefineNewService(String ServiceID, string Name, string Description)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(InsertQRY);
                db.AddInParameter(cmd, "@ServiceID", DbType.String, ServiceID);
                db.AddInParameter(cmd, "@Name", DbType.String, Name);
                db.AddInParameter(cmd, "@Description", DbType.String, Description);
                int result = db.ExecuteNonQuery(cmd);
                return (result == 1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally { if (cmd != null) { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } } cmd = null; }
        }
        #endregion
        #region Update Service
        public IAsyncResult xBeginUpdateService(string Name, string Description, String ServiceID, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_UpdateService dlgUpdateService = new dlg_UpdateService(xUpdateService);
                // The delegate's parameter order is Name, Description, ServiceID, TStamp, unlike
                // the define call, so arguments must follow this order.
                return dlgUpdateService.BeginInvoke(Name, Description, ServiceID, TStamp, cb, dlgUpdateService);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public bool xEndUpdateService(IAsyncResult iResult)
        {
            try
            {
                // Same pairing rule as the other End methods: the result must come from
                // xBeginUpdateService.
                dlg_UpdateService dlgUpdateService = (dlg_UpdateService)iResult.AsyncState;
                return dlgUpdateService.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        string m_updateQRY = String.Empty;
        private String UpdateQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // TStamp is cast to BIGINT and then to text so it can be compared with the
                    // string form xGetServices returns; for example, a stamp read as 2001 must be
                    // passed back as "2001", and any other value matches no row.
                    m_updateQRY = "UPDATE [Services] SET [Name] = @Name, [Description] = @Description WHERE [ServiceID] = @ServiceID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20))=@TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_updateQRY = "";
                }
                return m_updateQRY;
            }
        }
        /// <summary>
        /// Returns false when no row matches, which happens both when the ServiceID is unknown and
        /// when the row's TStamp has changed since the caller read it.
        /// </summary>
        public bool xUpdateService(string Name, string Description, String ServiceID, string TStamp)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(UpdateQRY);
                db.AddInParameter(cmd, "@Name", DbType.String, Name);
                db.AddInParameter(cmd, "@Description", DbType.String, Description);
                db.AddInParameter(cmd, "@ServiceID", DbType.String, ServiceID);
                db.AddInParameter(cmd, "@TStamp", DbType.String, TStamp);
                int result = db.ExecuteNonQuery(cmd);
                return (result == 1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally { if (cmd != null) { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } } cmd = null; }
        }
        #endregion
        #region Delete Service
        public IAsyncResult xBeginDeleteService(string ServiceID, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_DeleteService dlgDeleteService = new dlg_DeleteService(xDeleteService);
                return dlgDeleteService.BeginInvoke(ServiceID, TStamp, cb, dlgDeleteService);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public bool xEndDeleteService(IAsyncResult iResult)
        {
            try
            {
                dlg_DeleteService dlgDeleteService = (dlg_DeleteService)iResult.AsyncState;
                return dlgDeleteService.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        string m_deleteQRY = String.Empty;
        private String DeleteQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Uses the same ID-plus-stamp match as the update, so deleting a row that was
                    // changed after it was read removes nothing.
                    m_deleteQRY = "DELETE FROM [Services] WHERE [ServiceID] = @ServiceID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_deleteQRY = "";
                }
                return m_deleteQRY;
            }
        }
        /// <summary>
        /// True only for exactly one deleted row; a stale TStamp yields false rather than an
        /// exception.
        /// </summary>
        public bool xDeleteService(string ServiceID, string TStamp)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(DeleteQRY);
                db.AddInParameter(cmd, "@ServiceID", DbType.String, ServiceID);
                db.AddInParameter(cmd, "@TStamp", DbType.String, TStamp);
                int result = db.ExecuteNonQuery(cmd);
                return (result == 1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally { if (cmd != null) { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } } cmd = null; }
        }
        #endregion
        #region GetServicesList
        public IAsyncResult xBeginGetServicesList(bool includeSelectItem, AsyncCallback cb)
        {
            try
            {
                dlg_GetServicesList dlgGetServicesList = new dlg_GetServicesList(xGetServicesList);
                return dlgGetServicesList.BeginInvoke(includeSelectItem, cb, dlgGetServicesList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public ArrayList xEndGetServicesList(IAsyncResult iResult)
        {
            try
            {
                dlg_GetServicesList dlgGetServicesList = (dlg_GetServicesList)iResult.AsyncState;
                return dlgGetServicesList.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The result holds ClsListObject entries of (ServiceID, Name); with includeSelectItem the
        /// placeholder ("NA", "Select Service") comes first.
        /// </summary>
        public ArrayList xGetServicesList(bool includeSelectItem)
        {
            ArrayList aL = new ArrayList();
            if (includeSelectItem)
            {
                aL.Add(new ClsListObject("NA", "Select Service"));
            }
            try
            {
                // Starts the async read with no callback and then polls IsCompleted every 5 ms, so
                // this method blocks its caller just as a direct call would.
                IAsyncResult iResult = xBeginGetServices(null);

                while (!iResult.IsCompleted) { System.Threading.Thread.Sleep(5); }
                // EndInvoke rethrows any database error from xGetServices here, where the catch
                // passes it on.
                DsServices.ServicesDataTable tP = xEndGetServices(iResult);
                foreach (DataRow row in tP.Rows)
                {
                    // Rows arrive already sorted by Name from the query, so the list keeps that
                    // order after the placeholder.
                    aL.Add(new ClsListObject(Convert.ToString(row["ServiceID"]), Convert.ToString(row["Name"])));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return aL;
        }
        #endregion
        #region GetServices
        public IAsyncResult xBeginGetServices(AsyncCallback cb)
        {
            try
            {
                dlg_GetServices dlgGetServices = new dlg_GetServices(xGetServices);
                return dlgGetServices.BeginInvoke(cb, dlgGetServices);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public DsServices.ServicesDataTable xEndGetServices(IAsyncResult iResult)
        {
            try
            {
                dlg_GetServices dlgGetServices = (dlg_GetServices)iResult.AsyncState;
                return dlgGetServices.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public DsServices.ServicesDataTable xGetServices()
        {
            DbCommand cmd = null;
            try
            {
                String Qry = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // TStamp is selected as decimal text, the exact form the update and delete
                    // queries compare against.
                    Qry = "SELECT ServiceID, Name, Description, UID, CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM Services ORDER BY Name;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Qry = "";
                }

                DsServices dsServices = new DsServices();
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(Qry);
                // LoadDataSet fills the typed Services table; only that table is returned, not the
                // whole DsServices.
                db.LoadDataSet(cmd, dsServices, "Services");

                return dsServices.Services;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally { if (cmd != null) { try { cmd.Connection.Close(); cmd.Connection.Dispose(); } catch { } } cmd = null; }
        }
        #endregion
        #region SaveServices
        public IAsyncResult xBeginSaveServices(DsServices ds, AsyncCallback cb)
        {
            try
            {
                dlg_SaveServices dlgSaveServices = new dlg_SaveServices(xSaveServices);
                return dlgSaveServices.BeginInvoke(ds, cb, dlgSaveServices);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public int xEndSaveServices(IAsyncResult iResult)
        {
            try
            {
                dlg_SaveServices dlgSaveServices = (dlg_SaveServices)iResult.AsyncState;
                return dlgSaveServices.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Applies the inserts, updates and deletes pending in ds in one UpdateDataSet call, then
        /// writes one action-history entry per changed row, and returns the number of rows
        /// affected.
        /// </summary>
        public int xSaveServices(DsServices ds)
        {
            DbCommand cmdI = null;
            DbCommand cmdU = null;
            DbCommand cmdD = null;
            try
            {
                DsServices dsChangedRows = (DsServices)ds.Clone();
                // The snapshot of changed rows must be taken before UpdateDataSet, because the
                // adapter accepts changes on ds as rows succeed, after which their Added, Modified
                // or Deleted states are gone and deleted rows are removed; GetChanges gives null
                // when nothing changed.
                dsChangedRows = (DsServices)ds.GetChanges();

                Database db = DxUtil.GetCoreDatabase();
                cmdI = db.GetSqlStringCommand(InsertQRY);
                // These overloads bind each parameter to a source column, so the adapter fills it
                // from every row's Current value as it processes that row.
                db.AddInParameter(cmdI, "@ServiceID", DbType.String, "ServiceID", DataRowVersion.Current);
                db.AddInParameter(cmdI, "@Name", DbType.String, "Name", DataRowVersion.Current);
                db.AddInParameter(cmdI, "@Description", DbType.String, "Description", DataRowVersion.Current);

                cmdU = db.GetSqlStringCommand(UpdateQRY);
                db.AddInParameter(cmdU, "@Name", DbType.String, "Name", DataRowVersion.Current);
                db.AddInParameter(cmdU, "@Description", DbType.String, "Description", DataRowVersion.Current);
                db.AddInParameter(cmdU, "@ServiceID", DbType.String, "ServiceID", DataRowVersion.Current);
                db.AddInParameter(cmdU, "@TStamp", DbType.String, "TStamp", DataRowVersion.Current);

                cmdD = db.GetSqlStringCommand(DeleteQRY);
                db.AddInParameter(cmdD, "@ServiceID", DbType.String, "ServiceID", DataRowVersion.Current);
                db.AddInParameter(cmdD, "@TStamp", DbType.String, "TStamp", DataRowVersion.Current);

                // The adapter sends each row to the insert, update or delete command by its row
                // state; an update or delete that affects no row because of a stale TStamp raises
                // a concurrency exception, which reaches the outer catch.
                int result = db.UpdateDataSet(ds, "Services", cmdI, cmdU, cmdD, UpdateBehavior.Standard);

                #region Cath Trasactions
                // Logging runs only when at least one row was written.
                if (result > 0)
                {
                    string KeyField = "ServiceID";
                    string KeyValue = string.Empty;
                    int i = 0;
                    string MessageFormat = string.Empty;

                    // Builds one format string over every column except TStamp; for columns
                    // ServiceID, Name, Description and UID it yields "ServiceID={0}, Name={1},
                    // Description={2}, UID={3}", and i ends as 4.
                    foreach (DataColumn C in dsChangedRows.Services.Columns)
                    {
                        if (!C.ColumnName.Equals("TStamp"))
                        {
                            if (i == 0)
                                MessageFormat = string.Format("{0}={{{1}}}", C.ColumnName, i);
                            else
                                MessageFormat += string.Format(", {0}={{{1}}}", C.ColumnName, i);
                            i++;
                        }
                    }
                    foreach (DataRow R in dsChangedRows.Services.Rows)
                    {
                        // The array is sized from the column count left in i by the loop above,
                        // before i is reset for reuse as the index into it.
                        object[] O = new object[i];
                        i = 0;
                        KeyValue = string.Empty;
                        foreach (DataColumn C in dsChangedRows.Services.Columns)
                        {
                            if (!C.ColumnName.Equals("TStamp"))
                            {
                                if (C.ColumnName.Equals(KeyField))
                                {
                                    // Deleted rows have no Current version, so their key and
                                    // values are read from Original, while added and modified rows
                                    // use Current.
                                    if (R.RowState == DataRowState.Added || R.RowState == DataRowState.Modified)
                                        KeyValue = Convert.ToString(R[C.ColumnName, DataRowVersion.Current]);
                                    else if (R.RowState == DataRowState.Deleted)
                                        KeyValue = Convert.ToString(R[C.ColumnName, DataRowVersion.Original]);
                                }
                                if (R.RowState == DataRowState.Added || R.RowState == DataRowState.Modified)
                                    O[i] = Convert.ToString(R[C.ColumnName, DataRowVersion.Current]);
                                else if (R.RowState == DataRowState.Deleted)
                                    O[i] = Convert.ToString(R[C.ColumnName, DataRowVersion.Original]);
                                i++;
                            }
                        }
                        // newValues renders the row's values into the shared format, such as
                        // "ServiceID=S1, Name=Wash, ...".
                        string newValues = string.Format(MessageFormat, O);
                        try
                        {
                            // The action code is "i", "d" or "m" by row state; the Begin call is
                            // not awaited and no End is called, so the save does not wait for the
                            // history write.
                            if (R.RowState == DataRowState.Added)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("Services", null, KeyValue, newValues, "i", DxUtil.CoreUser, null, null);
                            }
                            else if (R.RowState == DataRowState.Deleted)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("Services", null, KeyValue, newValues, "d", DxUtil.CoreUser, null, null);
                            }
                            else if (R.RowState == DataRowState.Modified)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("Services", null, KeyValue, newValues, "m", DxUtil.CoreUser, null, null);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure to start the history write is logged with the local time
                            // and the row's values, and does not stop the remaining rows or change
                            // the result.
                            Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), newValues, ex.Message));
                        }
                    }
                }
                #endregion

                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally 
            { 
                // Each close sits in its own try so that a failure on one command still lets the
                // other two be closed.
                try { cmdI.Connection.Close(); cmdI.Connection.Dispose();} catch { } 
                try { cmdU.Connection.Close(); cmdU.Connection.Dispose();} catch { } 
                try { cmdD.Connection.Close(); cmdD.Connection.Dispose();} catch { } 
                cmdI = null;cmdU = null;cmdD = null;
            }
        }
        #endregion

        #region IEntityDataAccess Members
        /// <summary>
        /// Returns the typed Services table as a plain DataTable.
        /// </summary>
        public DataTable xGetAllRecords()
        {
            return xGetServices();
        }

        public IAsyncResult xBeginGetAllRecords(AsyncCallback cb)
        {
            return xBeginGetServices(cb);
        }

        public DataTable xEndGetAllRecords(IAsyncResult iResult)
        {
            return xEndGetServices(iResult);
        }

        public int xSaveRecords(DataSet ds)
        {
            // The double cast through object succeeds only when ds is a DsServices; any other
            // DataSet raises InvalidCastException.
            return xSaveServices((DsServices)(object)ds);
        }

        public IAsyncResult xBeginSaveRecords(DataSet ds, AsyncCallback cb)
        {
            // The same cast applies here, and it happens before BeginInvoke, so a wrong type fails
            // in the caller's thread rather than inside the async call.
            return xBeginSaveServices((DsServices)(object)ds, cb);
        }

        public int xEndSaveRecords(IAsyncResult iResult)
        {
            // Returns the affected-row count from the save started by xBeginSaveRecords or
            // xBeginSaveServices.
            return xEndSaveServices(iResult);
        }
        #endregion
    }
}
