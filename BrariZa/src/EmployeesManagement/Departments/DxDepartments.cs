/*
 * Reads and writes the Departments table through an Enterprise Library Database obtained from
 * DxUtil.GetCoreDatabase, choosing SQL text by DxUtil.CoreDBServerType. Each synchronous x-method
 * builds a command, binds parameters and runs it. Each Begin/End pair wraps one of these methods
 * in a delegate's BeginInvoke/EndInvoke, passing the delegate as the state object so the End call
 * can recover it. Update and delete only match a row whose TStamp, cast to BIGINT and then to
 * text, equals the string the caller passes, so callers must send back the TStamp that
 * xGetDepartments returned. xSaveDepartments pushes a whole DsDepartments change set in one call
 * and then records each changed row in the action history.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Data.Common;
using System.Security;
using WS = BrariZa;
using System.ComponentModel;
using System.Threading;

using DaldaTra;
using DaldaTra.Interfaces;
using DaldaTra.EmployeesManagement.Departments;


namespace BrariZa.EmployeesManagement.Departments
{
    /// <summary>
    /// The DataObject attribute lets design-time data source controls list this class, and
    /// GetDepartmentsList is flagged as its select method.
    /// </summary>
    [DataObject()]
    public class DxDepartments : IEntityDataAccess , IDepartments
    {
        #region -- Asynchronous define new department --
        /// <summary>
        /// Runs xDefineNewDepartment on a thread-pool thread; the delegate itself is passed as the
        /// state argument, which xEndDefineNewDepartment depends on.
        /// </summary>
        public IAsyncResult xBeginDefineNewDepartment(string DepartmentID, string title, string comments, AsyncCallback cb)
        {
            try
            {
                dlg_DefineNewDepartment dl = new dlg_DefineNewDepartment(this.xDefineNewDepartment);
                return dl.BeginInvoke(DepartmentID, title, comments, cb, dl);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Blocks until the worker finishes and returns its result, rethrowing any exception it
        /// raised. iResult must come from xBeginDefineNewDepartment, or the AsyncState cast throws
        /// InvalidCastException.
        /// </summary>
        public bool xEndDefineNewDepartment(IAsyncResult iResult)
        {
            try
            {
                dlg_DefineNewDepartment dl = (dlg_DefineNewDepartment)iResult.AsyncState;
                return dl.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region -- Asynchronous update department --
        /// <summary>
        /// Argument order (title, comments, DepartmentID, TStamp) mirrors xUpdateDepartment, not
        /// the define method.
        /// </summary>
        public IAsyncResult xBeginUpdateDepartment(string title, string comments, string DepartmentID, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_UpdateDepartment dl = new dlg_UpdateDepartment(this.xUpdateDepartment);
                return dl.BeginInvoke(title, comments, DepartmentID, TStamp, cb, dl);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns false when no row matched the ID and TStamp pair, as xUpdateDepartment does.
        /// </summary>
        public bool xEndUpdateDepartment(IAsyncResult iResult)
        {
            try
            {
                dlg_UpdateDepartment dl = (dlg_UpdateDepartment)iResult.AsyncState;
                return dl.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region -- Asynchronous delete department --
        /// <summary>
        /// Same delegate-as-state pattern as the other Begin methods, wrapping xDeleteDepartment.
        /// </summary>
        public IAsyncResult xBeginDeleteDepartment(string DepartmentID, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_DeleteDepartment dl = new dlg_DeleteDepartment(this.xDeleteDepartment);
                return dl.BeginInvoke(DepartmentID, TStamp, cb, dl);
            }
            catch (Exception ex) { throw ex; }
        }

        public bool xEndDeleteDepartment(IAsyncResult iResult)
        {
            try
            {
                dlg_DeleteDepartment dl = (dlg_DeleteDepartment)iResult.AsyncState;
                return dl.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region -- Asynchronous get department list --
        /// <summary>
        /// Wraps GetDepartmentsList, which itself starts xBeginGetDepartments and polls it, so this
        /// path runs two asynchronous hops.
        /// </summary>
        public IAsyncResult xBeginGetDepartmentsList(bool includeSelectItem, AsyncCallback cb)
        {
            try
            {
                dlg_GetDepartmentsList dl = new dlg_GetDepartmentsList(this.GetDepartmentsList);
                return dl.BeginInvoke(includeSelectItem, cb, dl);
            }
            catch (Exception ex) { throw ex; }
        }

        public ClsListObject[] xEndGetDepartmentsList(IAsyncResult iResult)
        {
            try
            {
                dlg_GetDepartmentsList dl = (dlg_GetDepartmentsList)iResult.AsyncState;
                return dl.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region -- Asynchronous get departments --
        /// <summary>
        /// Starts xGetDepartments on a worker; the table comes back through xEndGetDepartments.
        /// </summary>
        public IAsyncResult xBeginGetDepartments(AsyncCallback cb)
        {
            try
            {
                dlg_GetDepartments dl = new dlg_GetDepartments(this.xGetDepartments);
                return dl.BeginInvoke(cb, dl);
            }
            catch (Exception ex) { throw ex; }
        }

        public DsDepartments.DepartmentsDataTable xEndGetDepartments(IAsyncResult iResult)
        {
            try
            {
                dlg_GetDepartments dl = (dlg_GetDepartments)iResult.AsyncState;
                return dl.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion
        #region -- Asynchronous save departments --
        /// <summary>
        /// The worker receives the same DsDepartments instance the caller passed, not a copy, so it
        /// runs against that object's current row states.
        /// </summary>
        public IAsyncResult xBeginSaveDepartments(DsDepartments ds, AsyncCallback cb)
        {
            try
            {
                dlg_SaveDepartments dl = new dlg_SaveDepartments(this.xSaveDepartments);
                return dl.BeginInvoke(ds, cb, dl);
            }
            catch (Exception ex) { throw ex; }
        }

        public int xEndSaveDepartments(IAsyncResult iResult)
        {
            try
            {
                dlg_SaveDepartments dl = (dlg_SaveDepartments)iResult.AsyncState;
                return dl.EndInvoke(iResult);
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region -- *** Queries *** --
        /// <summary>
        /// Backing field is overwritten on every read of InsertQRY, so a change to CoreDBServerType
        /// affects the next command built.
        /// </summary>
        string m_insertQRY = string.Empty;
        string InsertQRY
        {
            get
            {
                if(DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // UID is generated by the server with NEWID(), so callers supply only the ID,
                    // title and comments.
                    m_insertQRY = "INSERT INTO [Departments] ([DepartmentID], [Title], [Comments], [UID]) VALUES (@DepartmentID, @Title, @Comments, NEWID());";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = "";
                }
                return m_insertQRY;
            }
        }

        string m_updateQRY = string.Empty;
        string UpdateQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The TStamp check makes this an optimistic-concurrency update: if another
                    // writer changed the row since it was read, its rowversion differs, zero rows
                    // match and the caller sees false. For example, a rowversion of
                    // 0x00000000000007D1 compares as the string "2001".
                    m_updateQRY = "UPDATE Departments SET Title = @Title, Comments = @Comments WHERE DepartmentID = @DepartmentID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20))=@TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_updateQRY = "";
                }
                return m_updateQRY;
            }
        }


        string m_deleteQRY = string.Empty;
        string DeleteQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Same TStamp match as the update, so a delete of a row edited by someone else
                    // affects zero rows.
                    m_deleteQRY = "DELETE FROM [Departments] WHERE [DepartmentID] = @DepartmentID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_deleteQRY = "";
                }
                return m_deleteQRY;
            }
        }
        #endregion

        #region -- DxDepartment methods --

        /// <summary>
        /// Returns true only when exactly one row was inserted.
        /// </summary>
        public bool xDefineNewDepartment(string DepartmentID, string title, string comments)
        {
            DbCommand cmd = null;

            try
            {
                Database db = DxUtil.GetCoreDatabase();
                // InsertQRY is read here, so the SQL text reflects the server type at call time.
                cmd = db.GetSqlStringCommand(InsertQRY);
                db.AddInParameter(cmd, "@DepartmentID", DbType.String, DepartmentID);
                db.AddInParameter(cmd, "@Title", DbType.String, title);
                db.AddInParameter(cmd, "@Comments", DbType.String, comments);
                int iRes = db.ExecuteNonQuery(cmd);

                return (iRes == 1);
            }
            catch (Exception ex) { throw ex; }
            finally
            {
                // cmd is still null if GetCoreDatabase or GetSqlStringCommand threw, so there is
                // no connection to close. Errors while closing are swallowed so they cannot
                // replace the method's own result or exception.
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
        /// Needs the TStamp string exactly as xGetDepartments produced it; a stale or missing stamp
        /// yields false rather than an exception.
        /// </summary>
        public bool xUpdateDepartment(string title, string comments, string DepartmentID, string TStamp)
        {
            DbCommand cmd = null;

            try
            {
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(UpdateQRY);
                db.AddInParameter(cmd, "@Title", DbType.String, title);
                db.AddInParameter(cmd, "@Comments", DbType.String, comments);
                db.AddInParameter(cmd, "@DepartmentID", DbType.String, DepartmentID);
                db.AddInParameter(cmd, "@TStamp", DbType.String, TStamp);
                int iRes = db.ExecuteNonQuery(cmd);

                return (iRes == 1);
            }
            catch (Exception ex) { throw ex; }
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
        /// Returns false when the ID does not exist or the TStamp no longer matches.
        /// </summary>
        public bool xDeleteDepartment(string DepartmentID, string TStamp)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(DeleteQRY);
                db.AddInParameter(cmd, "@DepartmentID", DbType.String, DepartmentID);
                db.AddInParameter(cmd, "@TStamp", DbType.String, TStamp);
                int iRes = db.ExecuteNonQuery(cmd);

                return (iRes == 1);
            }
            catch (Exception ex) { throw ex; }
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
        /// Builds an ID/title list for selection controls, optionally starting with an "NA"/"Select
        /// Department" placeholder. The departments follow in title order, since xGetDepartments
        /// sorts by Title.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public ClsListObject[] GetDepartmentsList(bool includeSelectItem)
        {
            List<ClsListObject> itemsList = new List<ClsListObject>();
            if (includeSelectItem)
            {
                itemsList.Add(new ClsListObject("NA", "Select Department"));
            }

            try
            {
                // No callback is given, so the calling thread polls IsCompleted every 5 ms and
                // blocks until the query finishes; any database error surfaces at
                // xEndGetDepartments.
                IAsyncResult ar = this.xBeginGetDepartments(null);
                while (!ar.IsCompleted)
                {
                    Thread.Sleep(5);
                }

                DsDepartments.DepartmentsDataTable dt = this.xEndGetDepartments(ar);
                foreach (DataRow rw in dt.Rows)
                {
                    // Pairs each DepartmentID with its Title, converting DBNull values to empty
                    // strings through Convert.ToString.
                    itemsList.Add(new ClsListObject(Convert.ToString(rw["DepartmentID"]), Convert.ToString(rw["Title"])));
                }
            }
            catch (Exception ex) { throw ex; }
            return itemsList.ToArray();
        }

        /// <summary>
        /// Loads every department into a new DsDepartments and returns its Departments table, which
        /// stays attached to that dataset.
        /// </summary>
        public DsDepartments.DepartmentsDataTable xGetDepartments()
        {
            string SQLQry = string.Empty;

            DbCommand cmd = null;

            try
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // TStamp is returned as text of its BIGINT value, the same form UpdateQRY and
                    // DeleteQRY compare against, so rows read here can be saved back by
                    // xSaveDepartments.
                    SQLQry = "SELECT DepartmentID, Title, Comments, UID, CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM Departments ORDER BY Title;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    SQLQry = "";
                }

                DsDepartments ds = new DsDepartments();
                Database db = DxUtil.GetCoreDatabase();

                cmd = db.GetSqlStringCommand(SQLQry);
                db.LoadDataSet(cmd, ds, "Departments");
                return ds.Departments;
            }
            catch (Exception ex) { throw ex; }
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
        /// Returns the row count reported by UpdateDataSet and, when it is positive, writes one
        /// action-history entry per changed row.
        /// </summary>
        public int xSaveDepartments(DsDepartments ds)
        {
            DbCommand aCMD = null, uCMD = null, dCMD = null;


            try
            {
                // *** Local variables *** //
                DsDepartments changes = (DsDepartments)ds.Clone();

                // The change snapshot is taken before UpdateDataSet runs, because logging later
                // needs each row's RowState and the Original values of deleted rows. If ds has no
                // changes, GetChanges returns null, but the logging block only runs when iRes is
                // above zero.
                changes = (DsDepartments)ds.GetChanges();

                // *** Main Code *** //
                Database db = DxUtil.GetCoreDatabase();

                #region -- aCMD --
                aCMD = db.GetSqlStringCommand(InsertQRY);
                // Parameters are bound by source column, so the adapter fills them from each row
                // in turn instead of from fixed values.
                db.AddInParameter(aCMD, "@DepartmentID", DbType.String, "DepartmentID", DataRowVersion.Current);
                db.AddInParameter(aCMD, "@Title", DbType.String, "Title", DataRowVersion.Current);
                db.AddInParameter(aCMD, "@Comments", DbType.String, "Comments", DataRowVersion.Current);
                #endregion
                #region -- uCMD --
                uCMD = db.GetSqlStringCommand(UpdateQRY);
                db.AddInParameter(uCMD, "@Title", DbType.String, "Title", DataRowVersion.Current);
                db.AddInParameter(uCMD, "@Comments", DbType.String, "Comments", DataRowVersion.Current);
                db.AddInParameter(uCMD, "@DepartmentID", DbType.String, "DepartmentID", DataRowVersion.Current);
                db.AddInParameter(uCMD, "@TStamp", DbType.String, "TStamp", DataRowVersion.Current);
                #endregion
                #region -- dCMD --
                dCMD = db.GetSqlStringCommand(DeleteQRY);
                db.AddInParameter(dCMD, "@DepartmentID", DbType.String, "DepartmentID", DataRowVersion.Current);
                db.AddInParameter(dCMD, "@TStamp", DbType.String, "TStamp", DataRowVersion.Current);
                #endregion

                // A single call applies the insert, update or delete command to each changed row
                // of the Departments table according to its RowState.
                int iRes = db.UpdateDataSet(ds, "Departments", aCMD, uCMD, dCMD, UpdateBehavior.Standard);

                #region -- write to action log --
                if (iRes > 0)
                {
                    // Builds a format template of column=placeholder pairs, skipping TStamp. For
                    // columns DepartmentID, Title, Comments and UID, this gives "DepartmentID={0},
                    // Title={1}, Comments={2}, UID={3}".
                    string keyField = "DepartmentID";
                    string keyValue = string.Empty;
                    int fieldCount = 0;
                    string sqlStmt = string.Empty;
                    foreach (DataColumn col in changes.Departments.Columns)
                    {
                        if (!col.ColumnName.Equals("TStamp"))
                        {
                            if (fieldCount == 0)
                            {
                                // In the format string, "{{" and "}}" yield literal braces around
                                // the index, so Title at index 1 becomes "Title={1}".
                                sqlStmt = string.Format("{0}={{{1}}}", col.ColumnName, fieldCount);
                            }
                            else
                            {
                                sqlStmt += string.Format(", {0}={{{1}}}", col.ColumnName, fieldCount);
                            }
                            fieldCount++;
                        }
                    }

                    foreach (DataRow chgRw in changes.Departments.Rows)
                    {
                        // fieldCount first sizes the array to the number of placeholders, then is
                        // reset and reused as the running index into it.
                        object[] itemArray = new object[fieldCount];
                        fieldCount = 0;
                        keyValue = string.Empty;
                        foreach (DataColumn col in changes.Departments.Columns)
                        {
                            if (!col.ColumnName.Equals("TStamp"))
                            {
                                if (col.ColumnName.Equals(keyField))
                                {
                                    // Deleted rows have no Current version, so their key and
                                    // values are read from the Original version.
                                    if (chgRw.RowState == DataRowState.Added || chgRw.RowState == DataRowState.Modified)
                                    {
                                        keyValue = Convert.ToString(chgRw[col.ColumnName, DataRowVersion.Current]);
                                    }
                                    else if (chgRw.RowState == DataRowState.Deleted)
                                    {
                                        keyValue = Convert.ToString(chgRw[col.ColumnName, DataRowVersion.Original]);
                                    }
                                }
                                if (chgRw.RowState == DataRowState.Added || chgRw.RowState == DataRowState.Modified)
                                {
                                    itemArray[fieldCount] = Convert.ToString(chgRw[col.ColumnName, DataRowVersion.Current]);
                                }
                                else if (chgRw.RowState == DataRowState.Deleted)
                                {
                                    itemArray[fieldCount] = Convert.ToString(chgRw[col.ColumnName, DataRowVersion.Original]);
                                }

                                fieldCount++;
                            }
                        }

                        // Fills the template with this row's values, for example
                        // "DepartmentID=D01, Title=Sales, Comments=, UID=...".
                        string sqlQry = string.Format(sqlStmt, itemArray);
                        try
                        {
                            // The rows in changes keep their RowState, so each one is logged as
                            // "i", "d" or "m" for added, deleted or modified.
                            if (chgRw.RowState == DataRowState.Added)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("Departments", null, keyValue, sqlQry, "i", DxUtil.CoreUser, null, null);
                            }
                            else if (chgRw.RowState == DataRowState.Deleted)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("Departments", null, keyValue, sqlQry, "d", DxUtil.CoreUser, null, null);
                            }
                            else if (chgRw.RowState == DataRowState.Modified)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("Departments", null, keyValue, sqlQry, "m", DxUtil.CoreUser, null, null);
                            }
                        }
                        catch (Exception logEx)
                        {
                            // A logging failure is written through Logger and swallowed, so rows
                            // already saved still return their count.
                            Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), sqlQry, logEx.Message));
                        }
                    }
                }
                #endregion

                return iRes;
            }
            catch (Exception ex) { throw ex; }
            finally
            {
                // Each connection is closed in its own try block, so a null command, left that way
                // when setup failed earlier, throws and is ignored without skipping the others.
                try
                {
                    aCMD.Connection.Close(); aCMD.Connection.Dispose();
                }
                catch { }
                try
                {
                    uCMD.Connection.Close(); uCMD.Connection.Dispose();
                }
                catch { }
                try
                {
                    dCMD.Connection.Close(); dCMD.Connection.Dispose();
                }
                catch { }

                aCMD = null; uCMD = null; dCMD = null;
            }
        }
        #endregion

        #region -- IEntityDataAccess interface implementation --
        /// <summary>
        /// The generic IEntityDataAccess members forward to the department-specific methods,
        /// exposing the typed DepartmentsDataTable as a plain DataTable.
        /// </summary>
        public DataTable xGetAllRecords()
        {
            return this.xGetDepartments();
        }

        public IAsyncResult xBeginGetAllRecords(AsyncCallback cb)
        {
            return this.xBeginGetDepartments(cb);
        }

        public DataTable xEndGetAllRecords(IAsyncResult iResult)
        {
            return this.xEndGetDepartments(iResult);
        }

        public int xSaveRecords(DataSet ds)
        {
            // ds must actually be a DsDepartments, or the cast throws InvalidCastException before
            // anything is saved.
            return this.xSaveDepartments((DsDepartments)ds);
        }

        public IAsyncResult xBeginSaveRecords(DataSet ds, AsyncCallback cb)
        {
            // The same DsDepartments cast applies here, and it happens on the caller's thread
            // before the work is queued.
            return this.xBeginSaveDepartments((DsDepartments)ds, cb);
        }

        public int xEndSaveRecords(IAsyncResult iResult)
        {
            return this.xEndSaveDepartments(iResult);
        }
        #endregion
    }
}
