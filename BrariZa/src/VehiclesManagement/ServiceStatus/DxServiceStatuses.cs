/*
 * Reads and writes service status records in the core database, exposed both as a per-call WCF
 * service and as a data-object source. Insert, update, delete, a full read and a whole-dataset
 * save each run synchronously. Each also has a Begin/End pair that runs the same method on a
 * delegate and gets that delegate back from AsyncState to collect the result. SQL text is picked
 * on every use from DxUtil.CoreDBServerType. Update and delete also match the row's TStamp as a
 * string, so callers must pass back the TStamp value that xGetServiceStatuses produced.
 * Whole-dataset saves also record an audit entry for each changed row.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.ServiceModel;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;

using DaldaTra;
using DaldaTra.Interfaces;
using DaldaTra.VehiclesManagement.ServiceStatus;

namespace BrariZa.VehiclesManagement.ServiceStatus
{
    /// <summary>
    /// PerCall makes WCF create a new instance for every call, so the cached query fields below are
    /// never shared between requests.
    /// </summary>
    [DataObjectAttribute]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class DxServiceStatuses : IServiceStatus, IEntityDataAccess
    {
        /// <summary>
        /// Starts xDefineNewServiceStatus on a delegate and returns at once; cb runs when the
        /// insert finishes.
        /// </summary>
        public IAsyncResult xBeginDefineNewServiceStatus(string ServiceStatusID, string Name, string comments, AsyncCallback cb)
        {
            try
            {
                dlg_DefineNewServiceStatus dlg = new dlg_DefineNewServiceStatus(xDefineNewServiceStatus);
                // The delegate is passed as the async state so xEndDefineNewServiceStatus can
                // recover it; the result must go to that matching End method.
                return dlg.BeginInvoke(ServiceStatusID, Name, comments, cb, dlg);
            }
            catch (Exception xError)
            {
                throw xError;
            }
        }

        /// <summary>
        /// Blocks until the insert started by xBeginDefineNewServiceStatus finishes, then returns
        /// its result; an exception from the insert surfaces here.
        /// </summary>
        public bool xEndDefineNewServiceStatus(IAsyncResult iResult)
        {
            try
            {
                // AsyncState holds the delegate supplied in the Begin call, so an IAsyncResult
                // from any other Begin method fails this cast.
                dlg_DefineNewServiceStatus dlg = (dlg_DefineNewServiceStatus)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception xError)
            {
                throw xError;
            }
        }

        private string m_insertQRY = string.Empty;

        /// <summary>
        /// Rebuilds the insert text on every read for the current server type. For SQL Server the
        /// UID column is filled with NEWID() by the database, so only ID, name and comments are
        /// parameters.
        /// </summary>
        private string InsertQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = "INSERT INTO [ServiceStatus] ([ServiceStatusID], [Name], [Comments], [UID]) VALUES " +
                        "(@ServiceStatusID, @Name, @Comments, NEWID());";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = "";
                }

                return m_insertQRY;
            }
        }

        /// <summary>
        /// Inserts one service status and returns true only when exactly one row was written.
        /// </summary>
        public bool xDefineNewServiceStatus(string ServiceStatusID, string Name, string comments)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                // The parameter names added below must match the @ placeholders in InsertQRY.
                cmd = db.GetSqlStringCommand(InsertQRY);
                db.AddInParameter(cmd, "@ServiceStatusID", DbType.String, ServiceStatusID);
                db.AddInParameter(cmd, "@Name", DbType.String, Name);
                db.AddInParameter(cmd, "@Comments", DbType.String, comments);

                Int32 rowsAffected = db.ExecuteNonQuery(cmd);
                return (rowsAffected == 1);
            }
            catch (Exception xError)
            {
                throw xError;
            }
            finally
            {
                // Closing and disposing the connection runs whether the command succeeded or
                // threw; any error during cleanup is ignored so it cannot replace the original
                // exception.
                if (cmd != null)
                {
                    try
                    {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    }
                    catch
                    {

                    }
                }
                cmd = null;
            }
        }

        /// <summary>
        /// Same delegate pattern as the insert; the argument order here (name, comments, ID, stamp)
        /// must match xUpdateServiceStatus.
        /// </summary>
        public IAsyncResult xBeginUpdateServiceStatus(string Name, string comments, string ServiceStatusID, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_UpdateServiceStatus dlg = new dlg_UpdateServiceStatus(xUpdateServiceStatus);
                return dlg.BeginInvoke(Name, comments, ServiceStatusID, TStamp, cb, dlg);
            }
            catch (Exception xError)
            {
                throw xError;
            }
        }

        /// <summary>
        /// Returns the true/false result of the update started by xBeginUpdateServiceStatus.
        /// </summary>
        public bool xEndUpdateServiceStatus(IAsyncResult iResult)
        {
            try
            {
                dlg_UpdateServiceStatus dlg = (dlg_UpdateServiceStatus)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception xError)
            {
                throw xError;
            }
        }

        private string m_updateQRY = string.Empty;

        /// <summary>
        /// The update only matches when both the ID and the row's TStamp, cast to BIGINT and then
        /// to text, equal the supplied values. A stale stamp therefore updates no row.
        /// </summary>
        private string UpdateQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    m_updateQRY = "UPDATE [ServiceStatus] SET [Name] = @Name, [Comments] = @Comments WHERE [ServiceStatusID] = @ServiceStatusID AND " +
                        "CAST(CAST(TStamp AS BIGINT) AS nvarchar(20))=@TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_updateQRY = "";
                }

                return m_updateQRY;
            }
        }

        /// <summary>
        /// Returns false when the stamp no longer matches. For example, if another caller changed
        /// the row after it was read, ExecuteNonQuery returns 0 and the result is false.
        /// </summary>
        public bool xUpdateServiceStatus(string Name, string comments, string ServiceStatusID, string TStamp)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(UpdateQRY);
                db.AddInParameter(cmd, "@Name", DbType.String, Name);
                db.AddInParameter(cmd, "@Comments", DbType.String, comments);
                db.AddInParameter(cmd, "@ServiceStatusID", DbType.String, ServiceStatusID);
                // TStamp is sent as a string because the query compares it against the stamp's
                // text form, the same form the select returns.
                db.AddInParameter(cmd, "@TStamp", DbType.String, TStamp);

                Int32 rowsAffected = db.ExecuteNonQuery(cmd);
                return (rowsAffected == 1);
            }
            catch (Exception xError)
            {
                throw xError;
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
                    catch
                    {

                    }
                }
                cmd = null;
            }
        }

        /// <summary>
        /// Same delegate pattern as the insert, wrapping xDeleteServiceStatus.
        /// </summary>
        public IAsyncResult xBeginDeleteServiceStatus(string ServiceStatusID, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_DeleteServiceStatus dlg = new dlg_DeleteServiceStatus(xDeleteServiceStatus);
                return dlg.BeginInvoke(ServiceStatusID, TStamp, cb, dlg);
            }
            catch (Exception xError)
            {
                throw xError;
            }
        }

        /// <summary>
        /// Returns the true/false result of the delete started by xBeginDeleteServiceStatus.
        /// </summary>
        public bool xEndDeleteServiceStatus(IAsyncResult iResult)
        {
            try
            {
                dlg_DeleteServiceStatus dlg = (dlg_DeleteServiceStatus)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception xError)
            {
                throw xError;
            }
        }

        private string m_deleteQRY = string.Empty;

        /// <summary>
        /// Deletes only when both the ID and the text form of TStamp match, so a row changed since
        /// it was read is left in place.
        /// </summary>
        private string DeleteQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    m_deleteQRY = "DELETE FROM [ServiceStatus] WHERE [ServiceStatusID] = @ServiceStatusID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_deleteQRY = "";
                }

                return m_deleteQRY;
            }
        }

        /// <summary>
        /// Returns true only when exactly one row was removed; a wrong ID or a stale TStamp gives
        /// false.
        /// </summary>
        public bool xDeleteServiceStatus(string ServiceStatusID, string TStamp)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(DeleteQRY);
                db.AddInParameter(cmd, "@ServiceStatusID", DbType.String, ServiceStatusID);
                db.AddInParameter(cmd, "@TStamp", DbType.String, TStamp);

                Int32 rowsAffected = db.ExecuteNonQuery(cmd);
                return (rowsAffected == 1);
            }
            catch (Exception xError)
            {
                throw xError;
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
                    catch
                    {

                    }
                }
                cmd = null;
            }
        }

        /// <summary>
        /// Starts building the ID/name list on a delegate; includeSelectItem is passed through
        /// unchanged.
        /// </summary>
        public IAsyncResult xBeginGetServiceStatusesList(bool includeSelectItem, AsyncCallback cb)
        {
            try
            {
                dlg_GetServiceStatusesList dlg = new dlg_GetServiceStatusesList(xGetServiceStatusesList);
                return dlg.BeginInvoke(includeSelectItem, cb, dlg);
            }
            catch (Exception xError)
            {
                throw xError;
            }
        }

        /// <summary>
        /// Returns the ArrayList of ClsListObject items built by xGetServiceStatusesList.
        /// </summary>
        public ArrayList xEndGetServiceStatusesList(IAsyncResult iResult)
        {
            try
            {
                dlg_GetServiceStatusesList dlg = (dlg_GetServiceStatusesList)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception xError)
            {
                throw xError;
            }
        }

        /// <summary>
        /// Synchronous typed version of the list: it starts the async call, polls IsCompleted every
        /// 5 ms, then copies the ArrayList into a ClsListObject array.
        /// </summary>
        public ClsListObject[] GetServiceStatusesList(bool includeSelectItem)
        {
            try
            {
                IAsyncResult iResult = xBeginGetServiceStatusesList(includeSelectItem, null);
                while (!iResult.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }
                // ToArray(typeof(ClsListObject)) needs every element to be a ClsListObject, which
                // xGetServiceStatusesList guarantees.
                return (ClsListObject[])xEndGetServiceStatusesList(iResult).ToArray(typeof(ClsListObject));
            }
            catch (Exception xError)
            {
                throw xError;
            }
        }

        /// <summary>
        /// Marked as the non-default Select method so data-bound controls can use it as a list
        /// source.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public ArrayList xGetServiceStatusesList(bool includeSelectItem)
        {
            // With includeSelectItem set, the list starts with the placeholder ("NA", "Select
            // Status"), so a table with two statuses yields three items.
            ArrayList xList = new ArrayList();
            if (includeSelectItem)
            {
                xList.Add(new ClsListObject("NA", "Select Status"));
            }

            try
            {
                // Reads the table through the async pair and waits by polling, then maps each row
                // to an ID/name pair. Rows keep the query's ordering by Name.
                IAsyncResult iResult = xBeginGetServiceStatuses(null);
                while (!iResult.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }
                DsServiceStatuses.ServiceStatusDataTable dtable = xEndGetServiceStatuses(iResult);
                foreach (DataRow drow in dtable.Rows)
                {
                    xList.Add(new ClsListObject(Convert.ToString(drow["ServiceStatusID"]), Convert.ToString(drow["Name"])));
                }
            }
            catch (Exception xError)
            {
                throw xError;
            }

            return xList;
        }

        /// <summary>
        /// Starts xGetServiceStatuses on a delegate; xBeginGetAllRecords uses it too.
        /// </summary>
        public IAsyncResult xBeginGetServiceStatuses(AsyncCallback cb)
        {
            try
            {
                dlg_GetServiceStatuses dlg = new dlg_GetServiceStatuses(xGetServiceStatuses);
                return dlg.BeginInvoke(cb, dlg);
            }
            catch (Exception xError)
            {
                throw xError;
            }
        }

        /// <summary>
        /// Returns the table loaded by the read started in xBeginGetServiceStatuses.
        /// </summary>
        public DsServiceStatuses.ServiceStatusDataTable xEndGetServiceStatuses(IAsyncResult iResult)
        {
            try
            {
                dlg_GetServiceStatuses dlg = (dlg_GetServiceStatuses)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception xError)
            {
                throw xError;
            }
        }

        /// <summary>
        /// Loads every service status, ordered by name, into a new typed dataset and returns its
        /// ServiceStatus table.
        /// </summary>
        public DsServiceStatuses.ServiceStatusDataTable xGetServiceStatuses()
        {
            DbCommand cmd = null;
            try
            {
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // TStamp is returned as the decimal text of the row version cast to BIGINT.
                    // That is the exact form the update and delete queries compare against.
                    qry = "SELECT ServiceStatusID, Name, Comments, UID, CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp " +
                        "FROM ServiceStatus ORDER BY Name;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }

                DsServiceStatuses ds = new DsServiceStatuses();
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(qry);
                // Fills the typed dataset's "ServiceStatus" table; the returned table stays tied
                // to the new dataset instance.
                db.LoadDataSet(cmd, ds, "ServiceStatus");
                return ds.ServiceStatus;
            }
            catch (Exception xError)
            {
                throw xError;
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
                    catch
                    {

                    }
                }
                cmd = null;
            }
        }

        /// <summary>
        /// Starts xSaveServiceStatuses on a delegate; the dataset is shared with that background
        /// call, so callers should not change it until the End call returns.
        /// </summary>
        public IAsyncResult xBeginSaveServiceStatuses(DsServiceStatuses ds, AsyncCallback cb)
        {
            try
            {
                dlg_SaveServiceStatuses dlg = new dlg_SaveServiceStatuses(xSaveServiceStatuses);
                return dlg.BeginInvoke(ds, cb, dlg);
            }
            catch (Exception xError)
            {
                throw xError;
            }
        }

        /// <summary>
        /// Returns the row count reported by the save started in xBeginSaveServiceStatuses.
        /// </summary>
        public int xEndSaveServiceStatuses(IAsyncResult iResult)
        {
            try
            {
                dlg_SaveServiceStatuses dlg = (dlg_SaveServiceStatuses)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception xError)
            {
                throw xError;
            }
        }

        /// <summary>
        /// Pushes all pending inserts, updates and deletes in ds to the database, then writes one
        /// audit history entry per changed row. Returns the number of rows affected.
        /// </summary>
        public int xSaveServiceStatuses(DsServiceStatuses ds)
        {
            DbCommand iCmd = null;
            DbCommand uCmd = null;
            DbCommand dCmd = null;
            try
            {
                DsServiceStatuses CloneDsServiceStatuses = (DsServiceStatuses)ds.Clone();
                // GetChanges takes a snapshot of the changed rows before UpdateDataSet runs. A
                // successful update accepts the changes and resets row states, and the audit loop
                // below needs the original Added, Modified and Deleted states.
                CloneDsServiceStatuses = (DsServiceStatuses)ds.GetChanges();
                Database db = DxUtil.GetCoreDatabase();

                //Add the Insert Command
                iCmd = db.GetSqlStringCommand(InsertQRY);
                // Here the parameters are bound to source columns instead of values, so the
                // adapter fills them from each row as it processes that row.
                db.AddInParameter(iCmd, "@ServiceStatusID", DbType.String, "ServiceStatusID", DataRowVersion.Current);
                db.AddInParameter(iCmd, "@Name", DbType.String, "Name", DataRowVersion.Current);
                db.AddInParameter(iCmd, "@Comments", DbType.String, "Comments", DataRowVersion.Current);

                //Add the Update Command
                uCmd = db.GetSqlStringCommand(UpdateQRY);
                db.AddInParameter(uCmd, "@Name", DbType.String, "Name", DataRowVersion.Current);
                db.AddInParameter(uCmd, "@Comments", DbType.String, "Comments", DataRowVersion.Current);
                db.AddInParameter(uCmd, "@ServiceStatusID", DbType.String, "ServiceStatusID", DataRowVersion.Current);
                db.AddInParameter(uCmd, "@TStamp", DbType.String, "TStamp", DataRowVersion.Current);

                //Add the delete Command
                dCmd = db.GetSqlStringCommand(DeleteQRY);
                db.AddInParameter(dCmd, "@ServiceStatusID", DbType.String, "ServiceStatusID", DataRowVersion.Current);
                db.AddInParameter(dCmd, "@TStamp", DbType.String, "TStamp", DataRowVersion.Current);

                //Update dataset
                Int32 rowsAffected = db.UpdateDataSet(ds, "ServiceStatus", iCmd, uCmd, dCmd, UpdateBehavior.Standard);

                // Audit entries are written only when the database reported at least one affected
                // row.
                if (rowsAffected > 0)
                {
                    string keyFieldName = "ServiceStatusID";
                    string keyData = string.Empty;
                    Int32 i = 0;
                    string format = string.Empty;
                    // Builds one composite format string over every column except TStamp. If the
                    // columns are ServiceStatusID, Name, Comments, UID and TStamp, the format
                    // becomes "ServiceStatusID={0}, Name={1}, Comments={2}, UID={3}" and i ends at
                    // 4.
                    foreach (DataColumn col in CloneDsServiceStatuses.ServiceStatus.Columns)
                    {
                        if (!col.ColumnName.Equals("TStamp"))
                        {
                            if (i == 0)
                            {
                                // The triple braces emit a literal placeholder, so column index 1
                                // yields "Name={1}".
                                format = string.Format("{0}={{{1}}}", col.ColumnName, i);
                            }
                            else
                            {
                                format = format + string.Format(", {0}={{{1}}}", col.ColumnName, i);
                            }

                            i++;
                        }
                    }

                    foreach (DataRow dr in CloneDsServiceStatuses.ServiceStatus.Rows)
                    {
                        // The values array is sized from i, the column count from the loop above.
                        // i is then reset and reused as the index into that array.
                        object[] values = new object[i];
                        i = 0;
                        keyData = string.Empty;
                        foreach (DataColumn col in CloneDsServiceStatuses.ServiceStatus.Columns)
                        {
                            if (!col.ColumnName.Equals("TStamp"))
                            {
                                if (col.ColumnName.Equals(keyFieldName))
                                {
                                    // The key is read from the current version for added or
                                    // modified rows. Deleted rows keep only their original
                                    // version, so it is read from there.
                                    if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                                    {
                                        keyData = Convert.ToString(dr[col.ColumnName, DataRowVersion.Current]);
                                    }
                                    else if (dr.RowState == DataRowState.Deleted)
                                    {
                                        keyData = Convert.ToString(dr[col.ColumnName, DataRowVersion.Original]);
                                    }
                                }

                                if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                                {
                                    values[i] = Convert.ToString(dr[col.ColumnName, DataRowVersion.Current]);
                                }
                                else if (dr.RowState == DataRowState.Deleted)
                                {
                                    values[i] = Convert.ToString(dr[col.ColumnName, DataRowVersion.Original]);
                                }
                                i++;
                            }
                        }

                        // Fills the format with this row's values, for example
                        // "ServiceStatusID=S1, Name=Open, Comments=, UID=..." for one row.
                        string valuesToLog = string.Format(format, values);
                        try
                        {
                            // The action code records the row state: "i" for added, "d" for
                            // deleted and "m" for modified.
                            if (dr.RowState == DataRowState.Added)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("ServiceStatus", null, keyData, valuesToLog,
                                    "i", DxUtil.CoreUser, null, null);
                            }
                            else if (dr.RowState == DataRowState.Deleted)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("ServiceStatus", null, keyData, valuesToLog,
                                    "d", DxUtil.CoreUser, null, null);
                            }
                            else if (dr.RowState == DataRowState.Modified)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("ServiceStatus", null, keyData, valuesToLog,
                                    "m", DxUtil.CoreUser, null, null);
                            }
                        }
                        catch (Exception xError1)
                        {
                            // A failed audit call is only written to the log with a timestamp, the
                            // values and the error message. It does not fail the save, whose
                            // database changes have already been applied.
                            Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), valuesToLog, xError1.Message));
                        }
                    }
                }

                return rowsAffected;
            }
            catch (Exception xError)
            {
                throw xError;
            }
            finally
            {
                // Each command's connection is closed in its own try block, so a failure on one
                // does not stop the others from being closed.
                try
                {
                    iCmd.Connection.Close();
                    iCmd.Connection.Dispose();
                }
                catch { }
                try
                {
                    uCmd.Connection.Close();
                    uCmd.Connection.Dispose();
                }
                catch { }
                try
                {
                    dCmd.Connection.Close();
                    dCmd.Connection.Dispose();
                }
                catch { }
                iCmd = null;
                uCmd = null;
                dCmd = null;
            }
        }

        /// <summary>
        /// The methods below adapt this class to IEntityDataAccess by forwarding to the service
        /// status methods.
        /// </summary>
        public DataTable xGetAllRecords()
        {
            return xGetServiceStatuses();
        }

        public IAsyncResult xBeginGetAllRecords(AsyncCallback cb)
        {
            return xBeginGetServiceStatuses(cb);
        }

        public DataTable xEndGetAllRecords(IAsyncResult iResult)
        {
            return xEndGetServiceStatuses(iResult);
        }

        public int xSaveRecords(DataSet ds)
        {
            // The cast throws InvalidCastException if ds is not a DsServiceStatuses.
            return xSaveServiceStatuses((DsServiceStatuses)ds);
        }

        public IAsyncResult xBeginSaveRecords(DataSet ds, AsyncCallback cb)
        {
            // Same cast as xSaveRecords; the save then runs asynchronously through
            // xBeginSaveServiceStatuses.
            return xBeginSaveServiceStatuses((DsServiceStatuses)ds, cb);
        }

        /// <summary>
        /// Must receive the IAsyncResult from xBeginSaveRecords, because the delegate is recovered
        /// from its AsyncState.
        /// </summary>
        public int xEndSaveRecords(IAsyncResult iResult)
        {
            return xEndSaveServiceStatuses(iResult);
        }
    }
}
