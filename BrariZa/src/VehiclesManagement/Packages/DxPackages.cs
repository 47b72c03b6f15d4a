/*
 * Reads and writes rows of a Packages table through the Enterprise Library Database API. It
 * supports defining, updating and deleting a single package, listing packages, and saving a whole
 * typed DsPackages DataSet with per-row action logging. Each operation has a synchronous worker
 * method and a Begin/End pair. The Begin method runs the worker through a delegate's BeginInvoke
 * and passes that delegate as the async state, so the matching End method can cast it back and
 * call EndInvoke. SQL text is picked on each call from DxUtil.CoreDBServerType, compared
 * case-insensitively. Update and delete match a row by PackageID and by TStamp rendered as a
 * decimal string, the same form xGetPackages returns.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Threading;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using DaldaTra;
using DaldaTra.Interfaces;
using DaldaTra.VehiclesManagement.Packages;



namespace BrariZa.VehiclesManagement.Packages
{
    /// <summary>
    /// The DataObject attribute lets design-time data source tools find this class; the two
    /// interfaces expose it both as a package store and as a generic entity store.
    /// </summary>
    [System.ComponentModel.DataObject]
    public class DxPackages : IPackages, IEntityDataAccess
    {
        /////////////////////////////////////////////////////////////////
        // Custom Members:
        /////////////////////////////////////////////////////////////////

        #region "Members"

        private string m_insertQRY = string.Empty;
        /// <summary>
        /// Backing fields for the UpdateQRY and DeleteQRY getters, which reassign them on each read
        /// according to the current server type.
        /// </summary>
        private string m_updateQRY = string.Empty;
        private string m_deleteQRY = string.Empty;

        #endregion

        #region "Asynchronous Methods"

        /// <summary>
        /// Starts xDefineNewPackage on a thread-pool thread and returns at once. The caller must
        /// later pass the returned IAsyncResult to xEndDefineNewPackage to get the result or the
        /// worker's exception; cb may be null when the caller polls instead.
        /// </summary>
        public IAsyncResult xBeginDefineNewPackage(string PackageID, string Name, string Description, AsyncCallback cb)
        {
            try
            {
                // Create an instance of the delegate using the local(private) method...
                dlg_DefineNewPackage dlg = new dlg_DefineNewPackage(xDefineNewPackage);
                // The delegate itself is passed as the async state because the End method recovers
                // it from AsyncState to call EndInvoke.
                return dlg.BeginInvoke(PackageID, Name, Description, cb, dlg);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Blocks until the insert finishes. It rethrows any exception raised in the worker and
        /// returns its Boolean, so the IAsyncResult must come from xBeginDefineNewPackage.
        /// </summary>
        public Boolean xEndDefineNewPackage(IAsyncResult iResult)
        {
            try
            {
                // Obtain the return value of the asychronous run...
                dlg_DefineNewPackage dlg = (dlg_DefineNewPackage)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Builds the insert statement; the UID column is filled on the server by NEWID(), so
        /// callers supply only the ID, name and description.
        /// </summary>
        private string InsertQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                    m_insertQRY = @"INSERT INTO [Packages] ([PackageID], [Name], [Description], [UID]) VALUES (@PackageID, @Name, @Description, NEWID());";
                else
                    if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                    m_insertQRY = @"";
                return m_insertQRY;
            }
        }

        /// <summary>
        /// Inserts one package row with the three values bound as string parameters. It returns
        /// true only when exactly one row was affected.
        /// </summary>
        public Boolean xDefineNewPackage(string PackageID, string Name, string Description)
        {
            DbCommand cmd = null;

            try
            {
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(InsertQRY);
                db.AddInParameter(cmd, "@PackageID", DbType.String, PackageID);
                db.AddInParameter(cmd, "@Name", DbType.String, Name);
                db.AddInParameter(cmd, "@Description", DbType.String, Description);
                // Runs the insert; any database error, such as a duplicate key, propagates to the
                // caller through the catch block.
                int nReturn = db.ExecuteNonQuery(cmd);
                // If this method is envoked synchronously, the user interface thread may become frozen.

                return (nReturn == 1 ? true : false);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Closing and disposing the connection sits inside an empty catch, so a cleanup
                // failure cannot replace the result or the original exception.
                if (cmd != null)
                    try
                    {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    }
                    catch { }
                cmd = null;
            }
        }

        /// <summary>
        /// The parameter order (Name, Description, PackageID, TStamp) must match xUpdatePackage,
        /// because BeginInvoke forwards the arguments positionally.
        /// </summary>
        public IAsyncResult xBeginUpdatePackage(string Name, string Description, string PackageID, string TStamp, AsyncCallback cb)
        {
            try
            {
                // Create an instance of the delegate using the local(private) method...
                dlg_UpdatePackage dlg = new dlg_UpdatePackage(xUpdatePackage);
                return dlg.BeginInvoke(Name, Description, PackageID, TStamp, cb, dlg);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Waits for the update started by xBeginUpdatePackage and returns whether exactly one row
        /// changed.
        /// </summary>
        public Boolean xEndUpdatePackage(IAsyncResult iResult)
        {
            try
            {
                // Obtain the return value of the asychronous run...
                dlg_UpdatePackage dlg = (dlg_UpdatePackage)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Optimistic concurrency check: the row is updated only if its TStamp, cast to BIGINT and
        /// then to text, equals the string the caller read earlier. For example, a stamp whose
        /// bigint value is 2001 matches only the argument "2001". If another writer changed the row
        /// in the meantime, its stamp differs and no row matches.
        /// </summary>
        private string UpdateQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                    m_updateQRY = @"UPDATE [Packages] SET [Name] = @Name, [Description] = @Description WHERE [PackageID] = @PackageID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20))=@TStamp;";
                else
                    if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                    m_updateQRY = @"";
                return m_updateQRY;
            }
        }

        /// <summary>
        /// Returns false when no row matched, either because the PackageID is unknown or the TStamp
        /// is stale, and returns true when exactly one row was updated.
        /// </summary>
        public Boolean xUpdatePackage(string Name, string Description, string PackageID, string TStamp)
        {
            DbCommand cmd = null;

            try
            {
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(UpdateQRY);
                db.AddInParameter(cmd, "@Name", DbType.String, Name);
                db.AddInParameter(cmd, "@Description", DbType.String, Description);
                db.AddInParameter(cmd, "@PackageID", DbType.String, PackageID);
                db.AddInParameter(cmd, "@TStamp", DbType.String, TStamp);
                // The TStamp argument has to be the decimal string produced by xGetPackages,
                // otherwise the text comparison in the query fails.
                int nReturn = db.ExecuteNonQuery(cmd);
                // If this method is envoked synchronously, the user interface thread may become frozen.

                return (nReturn == 1 ? true : false);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (cmd != null)
                    try
                    {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    }
                    catch { }
                cmd = null;
            }
        }

        /// <summary>
        /// Starts xDeletePackage asynchronously; pair the returned IAsyncResult with
        /// xEndDeletePackage.
        /// </summary>
        public IAsyncResult xBeginDeletePackage(string PackageID, string TStamp, AsyncCallback cb)
        {
            try
            {
                // Create an instance of the delegate using the local(private) method...
                dlg_DeletePackage dlg = new dlg_DeletePackage(xDeletePackage);
                return dlg.BeginInvoke(PackageID, TStamp, cb, dlg);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public Boolean xEndDeletePackage(IAsyncResult iResult)
        {
            try
            {
                // Obtain the return value of the asychronous run...
                dlg_DeletePackage dlg = (dlg_DeletePackage)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Uses the same PackageID and text-form TStamp match as UpdateQRY, so a row changed since
        /// it was read is not deleted.
        /// </summary>
        private string DeleteQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                    m_deleteQRY = @"DELETE FROM [Packages] WHERE [PackageID] = @PackageID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";
                else
                    if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                    m_deleteQRY = @"";
                return m_deleteQRY;
            }
        }

        /// <summary>
        /// Deletes one package and returns true only if exactly one row was removed; false means
        /// the ID or the stamp did not match.
        /// </summary>
        public Boolean xDeletePackage(string PackageID, string TStamp)
        {
            DbCommand cmd = null;

            try
            {
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(DeleteQRY);
                db.AddInParameter(cmd, "@PackageID", DbType.String, PackageID);
                db.AddInParameter(cmd, "@TStamp", DbType.String, TStamp);
                int nReturn = db.ExecuteNonQuery(cmd);
                // If this method is envoked synchronously, the user interface thread may become frozen.

                return (nReturn == 1 ? true : false);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (cmd != null)
                    try
                    {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    }
                    catch { }
                cmd = null;
            }
        }

        /// <summary>
        /// Starts xGetPackagesList asynchronously; xEndGetPackagesList returns the ArrayList of
        /// list items.
        /// </summary>
        public IAsyncResult xBeginGetPackagesList(bool includeSelectItem, AsyncCallback cb)
        {
            try
            {
                // Create an instance of the delegate using the local(private) method...
                dlg_GetPackagesList dlg = new dlg_GetPackagesList(xGetPackagesList);
                return dlg.BeginInvoke(includeSelectItem, cb, dlg);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public ArrayList xEndGetPackagesList(IAsyncResult iResult)
        {
            try
            {
                // Obtain the return value of the asychronous run...
                dlg_GetPackagesList dlg = (dlg_GetPackagesList)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }
        }

        #endregion

        #region "Synchronous Methods"

        /// <summary>
        /// Synchronous wrapper: it starts the list load, waits for it, then converts the ArrayList
        /// into a typed ClsListObject array. The calling thread stays blocked for the whole load.
        /// </summary>
        public ClsListObject[] GetPackagesList(bool includeSelectItem)
        {
            try
            {
                IAsyncResult iResult = xBeginGetPackagesList(includeSelectItem, null);
                // Polls every 5 ms until the background call reports completion instead of waiting
                // on a handle; EndInvoke afterwards returns without further blocking.
                while (iResult.IsCompleted != true) { Thread.Sleep(5); }

                // ToArray with a type copies the elements into a ClsListObject[]; every element
                // added by xGetPackagesList is a ClsListObject.
                return ((ArrayList)xEndGetPackagesList(iResult)).ToArray(typeof(ClsListObject)) as ClsListObject[];
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Marks this as a non-default Select method for data source controls.
        /// </summary>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
        public ArrayList xGetPackagesList(bool includeSelectItem)
        {
            // When requested, a placeholder item with key "NA" is added first, so it sits above
            // all real packages.
            ArrayList objListItems = new ArrayList();
            if (includeSelectItem) { objListItems.Add(new ClsListObject("NA", "Select Package")); }

            try
            {
                // Get records from database sync...
                IAsyncResult iResult = xBeginGetPackages(null);
                // Waits by polling for the background xGetPackages call started just above.
                while (iResult.IsCompleted != true) { Thread.Sleep(5); }
                
                // Obtain the return value from the async run...
                DsPackages.PackagesDataTable dt = xEndGetPackages(iResult);
                // Each row becomes a (PackageID, Name) item; rows come sorted by Name from the
                // query, so the list keeps that order after the optional placeholder.
                foreach (DataRow dr in dt.Rows)
                {
                    // Update the members of the ComboData Object here....
                    objListItems.Add(new DaldaTra.ClsListObject(Convert.ToString(dr["PackageID"]), Convert.ToString(dr["Name"])));
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return objListItems;
        }

        /// <summary>
        /// Starts xGetPackages asynchronously; used by xGetPackagesList and by xBeginGetAllRecords.
        /// </summary>
        public IAsyncResult xBeginGetPackages(AsyncCallback cb)
        {
            try
            {
                // Create an instance of the delegate using the local(private) method...
                dlg_GetPackages dlg = new dlg_GetPackages(xGetPackages);
                return dlg.BeginInvoke(cb, dlg);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Waits for the load started by xBeginGetPackages and returns its typed table, rethrowing
        /// any worker exception.
        /// </summary>
        public DsPackages.PackagesDataTable xEndGetPackages(IAsyncResult iResult)
        {
            try
            {
                // Obtain the return value of the asychronous run...
                dlg_GetPackages dlg = (dlg_GetPackages)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Loads every package, ordered by Name, into a new DsPackages and returns its Packages
        /// table. TStamp is returned as text so it can be handed back unchanged to update, delete
        /// or save.
        /// </summary>
        public DsPackages.PackagesDataTable xGetPackages()
        {
            DbCommand cmd = null;

            try
            {
                string sQuery = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                    sQuery = @"SELECT PackageID, Name, Description, UID, CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM Packages ORDER BY Name;";
                else
                    if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                        sQuery = @"";

                DsPackages ds = new DsPackages();
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(sQuery);
                // LoadDataSet fills the table named "Packages", which is the table later read
                // through ds.Packages.
                db.LoadDataSet(cmd, ds, "Packages");

                return ds.Packages;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (cmd != null)
                    try
                    {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    }
                    catch { }
                cmd = null;
            }
        }

        /// <summary>
        /// Starts xSavePackages asynchronously; xEndSavePackages returns the affected row count.
        /// </summary>
        public IAsyncResult xBeginSavePackages(DsPackages ds, AsyncCallback cb)
        {
            try
            {
                dlg_SavePackages dlg = new dlg_SavePackages(xSavePackages);
                return dlg.BeginInvoke(ds, cb, dlg);
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Waits for the save started by xBeginSavePackages and returns the number of rows written.
        /// </summary>
        public int xEndSavePackages(IAsyncResult iResult)
        {
            try
            {
                // Obtain the return value of the asychronous run...
                dlg_SavePackages dlg = (dlg_SavePackages)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Pushes every pending insert, update and delete in ds to the database in one
        /// UpdateDataSet call, using the same SQL as the single-row methods. It then writes an
        /// action-history entry for each changed row and returns the total number of affected rows.
        /// </summary>
        public int xSavePackages(DsPackages ds)
        {
            DbCommand iCmd = null;
            DbCommand uCmd = null;
            DbCommand dCmd = null;
            try
            {
                // Get the changes before saving, used for action logging.
                DsPackages dsChanged = (DsPackages)ds.Clone();
                // The changes are captured before saving because UpdateDataSet accepts the changes
                // on ds afterwards, clearing the row states and original values that the logging
                // below needs.
                dsChanged = (DsPackages)ds.GetChanges();

                Database db = DxUtil.GetCoreDatabase();

                iCmd = db.GetSqlStringCommand(InsertQRY);
                // Each parameter is bound to a source column name rather than a value, so
                // UpdateDataSet fills it from each row as that row is written.
                db.AddInParameter(iCmd, "@PackageID", DbType.String, "PackageID", DataRowVersion.Current);
                db.AddInParameter(iCmd, "@Name", DbType.String, "Name", DataRowVersion.Current);
                db.AddInParameter(iCmd, "@Description", DbType.String, "Description", DataRowVersion.Current);

                uCmd = db.GetSqlStringCommand(UpdateQRY);
                db.AddInParameter(uCmd, "@Name", DbType.String, "Name", DataRowVersion.Current);
                db.AddInParameter(uCmd, "@Description", DbType.String, "Description", DataRowVersion.Current);
                db.AddInParameter(uCmd, "@PackageID", DbType.String, "PackageID", DataRowVersion.Current);
                // TStamp from the row goes into the update's concurrency check, so a row edited
                // elsewhere since loading matches nothing in the database.
                db.AddInParameter(uCmd, "@TStamp", DbType.String, "TStamp", DataRowVersion.Current);

                dCmd = db.GetSqlStringCommand(DeleteQRY);
                db.AddInParameter(dCmd, "@PackageID", DbType.String, "PackageID", DataRowVersion.Current);
                db.AddInParameter(dCmd, "@TStamp", DbType.String, "TStamp", DataRowVersion.Current);

                // With UpdateBehavior.Standard no transaction is used and processing stops at the
                // first failing row; rows written before that point stay written.
                int nReturn = db.UpdateDataSet(ds, "Packages", iCmd, uCmd, dCmd, UpdateBehavior.Standard);

                // Log this operation if nTotalUpdates > 0
                if (nReturn > 0)
                {
                    // Name of the key column whose value identifies each row in the history log.
                    String PKey = "PackageID";
                    String PKeyVal = string.Empty;
                    Int32 i = 0;
                    String ColList = string.Empty;
                    // Builds a format string from all columns except TStamp, with doubled braces
                    // producing literal placeholders. For example, columns PackageID, Name,
                    // Description, UID give "PackageID={0}, Name={1}, Description={2}, UID={3}"
                    // and leave i at 4.
                    foreach (DataColumn dc in dsChanged.Packages.Columns)
                    {
                        // TStamp is left out of the log text.
                        if (dc.ColumnName.Equals("TStamp")) { continue; }

                        if (i == 0) { ColList = string.Format("{0}={{{1}}}", dc.ColumnName, i); }
                        else { ColList = ColList + string.Format(", {0}={{{1}}}", dc.ColumnName, i); }
                        i += 1;
                    }

                    foreach (DataRow dr in dsChanged.Packages.Rows)
                    {
                        // Vals is sized from the header count in i, then i is reset and the
                        // columns are walked again in the same order, skipping TStamp the same
                        // way, so every value lands on its matching placeholder.
                        Object[] Vals = new Object[i];
                        i = 0;
                        PKeyVal = string.Empty;
                        foreach (DataColumn dc in dsChanged.Packages.Columns)
                        {
                            if (dc.ColumnName.Equals("TStamp")) { continue; }

                            // Get Key column value...
                            if (dc.ColumnName.Equals(PKey))
                            {
                                // Added and modified rows supply their current key value. A
                                // deleted row has no current version, so its key comes from the
                                // original version.
                                if ((dr.RowState == DataRowState.Added) || (dr.RowState == DataRowState.Modified))
                                {
                                    PKeyVal = Convert.ToString(dr[dc.ColumnName, DataRowVersion.Current]);
                                }
                                else if (dr.RowState == DataRowState.Deleted)
                                {
                                    PKeyVal = Convert.ToString(dr[dc.ColumnName, DataRowVersion.Original]);
                                }
                            }

                            // Values are chosen by the same row-state rule as the key, so a
                            // deleted row's log shows what it held before the delete.
                            if ((dr.RowState == DataRowState.Added) || (dr.RowState == DataRowState.Modified))
                            {
                                Vals[i] = Convert.ToString(dr[dc.ColumnName, DataRowVersion.Current]);
                            }
                            else if (dr.RowState == DataRowState.Deleted)
                            {
                                Vals[i] = Convert.ToString(dr[dc.ColumnName, DataRowVersion.Original]);
                            }
                            i += 1;
                        }

                        // Fills the placeholders, for example "PackageID=P1, Name=Basic,
                        // Description=Std, UID=…".
                        String CompleteRowUpdateDetails = string.Format(ColList, Vals);
                        try
                        {
                            // The action code is "i" for added, "d" for deleted and "m" for
                            // modified rows. The log call is only started here and not ended, so
                            // the catch below only sees exceptions thrown while starting it.
                            if (dr.RowState == DataRowState.Added)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("Packages",
                                                                                        null,
                                                                                        PKeyVal,
                                                                                        CompleteRowUpdateDetails,
                                                                                        "i",
                                                                                        DxUtil.CoreUser,
                                                                                        null,
                                                                                        null);
                            }
                            else if (dr.RowState == DataRowState.Deleted)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("Packages",
                                                                                        null,
                                                                                        PKeyVal,
                                                                                        CompleteRowUpdateDetails,
                                                                                        "d",
                                                                                        DxUtil.CoreUser,
                                                                                        null,
                                                                                        null);
                            }
                            else if (dr.RowState == DataRowState.Modified)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("Packages",
                                                                                        null,
                                                                                        PKeyVal,
                                                                                        CompleteRowUpdateDetails,
                                                                                        "m",
                                                                                        DxUtil.CoreUser,
                                                                                        null,
                                                                                        null);
                            }
                        }
                        catch (Exception e)
                        {
                            // A failure to start a log entry is written to the Enterprise Library
                            // logger with the time, the row details and the message, and the save
                            // carries on with the next row.
                            Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), CompleteRowUpdateDetails, e.Message));
                        }
                    } // End Foreach DataRow in ChangesTable
                } // Action Logging...

                // Returns the count from UpdateDataSet, which covers inserted, updated and deleted
                // rows together.
                return nReturn;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Each command's connection is cleaned up in its own try, so a failure on one does
                // not skip the others.
                try { iCmd.Connection.Close(); iCmd.Connection.Dispose(); }
                catch { }
                try { uCmd.Connection.Close(); uCmd.Connection.Dispose(); }
                catch { }
                try { dCmd.Connection.Close(); dCmd.Connection.Dispose(); }
                catch { }

                iCmd = null;
                uCmd = null;
                dCmd = null;
            }
        }

        #endregion
        
        #region "Standard DAO Interface Methods"

        /// <summary>
        /// IEntityDataAccess members map straight onto the package methods; the typed
        /// PackagesDataTable is returned as a plain DataTable.
        /// </summary>
        public DataTable xGetAllRecords()
        {
            return xGetPackages();
        }

        public IAsyncResult xBeginGetAllRecords(AsyncCallback cb)
        {
            return xBeginGetPackages(cb);
        }

        public DataTable xEndGetAllRecords(IAsyncResult iResult)
        {
            return xEndGetPackages(iResult);
        }

        /// <summary>
        /// The DataSet is cast to DsPackages, so a DataSet of any other type raises
        /// InvalidCastException before anything is saved.
        /// </summary>
        public int xSaveRecords(DataSet ds)
        {
            return xSavePackages((DsPackages)ds);
        }

        /// <summary>
        /// Applies the same cast as xSaveRecords before the save starts in the background.
        /// </summary>
        public IAsyncResult xBeginSaveRecords(DataSet ds, AsyncCallback cb)
        {
            return xBeginSavePackages((DsPackages)ds, cb);
        }

        /// <summary>
        /// Returns the row count from the save started by xBeginSaveRecords.
        /// </summary>
        public int xEndSaveRecords(IAsyncResult iResult)
        {
            return xEndSavePackages(iResult);
        }

        #endregion
    }
}
