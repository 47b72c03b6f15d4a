/*
 * Provides data access for district records in the core database: single-row insert, update and
 * delete, reads of all districts or of one province's districts, and batch saving of a typed
 * DsDistricts dataset with action-history logging. Each synchronous x… method picks its SQL text
 * by DxUtil.CoreDBServerType, binds parameters, runs the command through the Enterprise Library
 * Database object, and then closes the command's connection in a finally block. Each Begin/End
 * pair runs the matching synchronous method through a delegate's BeginInvoke and passes that
 * delegate as the async state, so End can recover it and call EndInvoke. Update and delete also
 * match TStamp as a decimal string, so a row changed since it was read is not touched. The
 * IEntityDataAccessByString members forward to these methods.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.ServiceModel;
using System.Threading;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Collections;
using DaldaTra.CustomersManagement.Districts;

namespace BrariZa.CustomersManagement.Districts
{
    public class DxDistricts : DaldaTra.Interfaces.IEntityDataAccessByString, DaldaTra.CustomersManagement.Districts.IDistricts
    {
        #region XDefineNewDistrict

        /// <summary>
        /// Queues xDefineNewDistrict on a thread-pool thread; cb runs when it finishes, and the
        /// delegate instance is passed as AsyncState so xEndDefineNewDistrict can retrieve it.
        /// </summary>
        public IAsyncResult xBeginDefineNewDistrict(string DistrictID, string ProvinceID, string CountryCode, string Name, AsyncCallback cb)
        {
            try
            {
                dlg_DefineNewDistrict dlgCaller = new dlg_DefineNewDistrict(xDefineNewDistrict);
                IAsyncResult result = dlgCaller.BeginInvoke(DistrictID, ProvinceID, CountryCode, Name, cb, dlgCaller);
                return result;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Blocks until the insert started by xBeginDefineNewDistrict finishes and returns its
        /// result; an exception thrown inside xDefineNewDistrict resurfaces here through EndInvoke.
        /// The cast requires an IAsyncResult from that same Begin method.
        /// </summary>
        public bool xEndDefineNewDistrict(IAsyncResult iResult)
        {
            try
            {
                dlg_DefineNewDistrict dlgCaller = ((dlg_DefineNewDistrict)(iResult.AsyncState));
                return dlgCaller.EndInvoke(iResult);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Set on every read of InsertQRY; for a server type matching neither branch, the getter
        /// returns whatever was stored last, which starts as an empty string.
        /// </summary>
        private string m_insertQRY = string.Empty;
        private string InsertQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // create the query here
                    m_insertQRY = "INSERT INTO [Districts] ([DistrictID], [ProvinceID], [CountryCode], [Name], [UID]) VALUES (@DistrictID, @ProvinceID, @CountryCode, @Name, NEWID());";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    // create the query here
                    m_insertQRY = "";
                }

                return m_insertQRY;
            }
        }

        /// <summary>
        /// Inserts one district and returns true only when exactly one row was affected; the
        /// parameter names below must match the @-placeholders in InsertQRY.
        /// </summary>
        public bool xDefineNewDistrict(string DistrictID, string ProvinceID, string CountryCode, string Name)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(InsertQRY);
                db.AddInParameter(cmd, "@DistrictID", DbType.String, DistrictID);
                db.AddInParameter(cmd, "@ProvinceID", DbType.String, ProvinceID);
                db.AddInParameter(cmd, "@CountryCode", DbType.String, CountryCode);
                db.AddInParameter(cmd, "@Name", DbType.String, Name);

                int result = db.ExecuteNonQuery(cmd);
                return result == 1 ? true : false;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                // Cleanup is best-effort: any exception from Close or Dispose, including one from
                // a missing connection, is swallowed so it cannot replace the method's result or
                // its original exception.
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
        #endregion

        #region XUpdateDistrict

        /// <summary>
        /// Name comes first here, matching the order of dlg_UpdateDistrict and xUpdateDistrict,
        /// unlike the insert and delete methods.
        /// </summary>
        public IAsyncResult xBeginUpdateDistrict(string Name, string DistrictID, string ProvinceID, string CountryCode, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_UpdateDistrict dlgCaller = new dlg_UpdateDistrict(xUpdateDistrict);
                IAsyncResult result = dlgCaller.BeginInvoke(Name, DistrictID, ProvinceID, CountryCode, TStamp, cb, dlgCaller);
                return result;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Returns the bool from xUpdateDistrict; iResult must come from xBeginUpdateDistrict,
        /// since its AsyncState is cast to dlg_UpdateDistrict.
        /// </summary>
        public bool xEndUpdateDistrict(IAsyncResult iResult)
        {
            try
            {
                dlg_UpdateDistrict dlgCaller = ((dlg_UpdateDistrict)(iResult.AsyncState));
                return dlgCaller.EndInvoke(iResult);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        private string m_updateQRY = string.Empty;
        private string UpdateQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // create the query here
                    m_updateQRY = "UPDATE [Districts] SET [Name] = @Name WHERE [DistrictID] = @DistrictID AND [ProvinceID] = @ProvinceID AND [CountryCode] = @CountryCode AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20))=@TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    // create the query here
                    m_updateQRY = "";
                }

                return m_updateQRY;
            }
        }

        /// <summary>
        /// Changes only Name, and only for the row whose three identifying columns and TStamp all
        /// match; a stale TStamp or an unknown district affects zero rows and returns false rather
        /// than throwing.
        /// </summary>
        public bool xUpdateDistrict(string Name, string DistrictID, string ProvinceID, string CountryCode, string TStamp)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(UpdateQRY);
                db.AddInParameter(cmd, "@Name", DbType.String, Name);
                db.AddInParameter(cmd, "@DistrictID", DbType.String, DistrictID);
                db.AddInParameter(cmd, "@ProvinceID", DbType.String, ProvinceID);
                db.AddInParameter(cmd, "@CountryCode", DbType.String, CountryCode);
                // TStamp must be the string produced by xGetDistricts or xGetDistrictsByProvinceID
                // for this row, or the WHERE clause will not match.
                db.AddInParameter(cmd, "@TStamp", DbType.String, TStamp);

                int result = db.ExecuteNonQuery(cmd);
                return result == 1 ? true : false;
            }
            catch (Exception Ex)
            {
                throw Ex;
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

        #endregion

        #region XDeleteDistrict
        /// <summary>
        /// Queues xDeleteDistrict through dlg_DeleteDistrict; the delegate is passed as AsyncState
        /// for xEndDeleteDistrict.
        /// </summary>
        public IAsyncResult xBeginDeleteDistrict(string DistrictID, string ProvinceID, string CountryCode, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_DeleteDistrict dlgCaller = new dlg_DeleteDistrict(xDeleteDistrict);
                IAsyncResult result = dlgCaller.BeginInvoke(DistrictID, ProvinceID, CountryCode, TStamp, cb, dlgCaller);
                return result;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        public bool xEndDeleteDistrict(IAsyncResult iResult)
        {
            try
            {
                dlg_DeleteDistrict dlgCaller = ((dlg_DeleteDistrict)(iResult.AsyncState));
                return dlgCaller.EndInvoke(iResult);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        private string m_deleteQRY = string.Empty;
        private string DeleteQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // create the query here
                    m_deleteQRY = "DELETE FROM [Districts] WHERE [DistrictID] = @DistrictID AND [ProvinceID] = @ProvinceID AND [CountryCode] = @CountryCode AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    // create the query here
                    m_deleteQRY = "";
                }

                return m_deleteQRY;
            }
        }

        /// <summary>
        /// Deletes one district and returns true only if exactly one row matched the identifying
        /// columns and TStamp; a stale TStamp returns false.
        /// </summary>
        public bool xDeleteDistrict(string DistrictID, string ProvinceID, string CountryCode, string TStamp)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(DeleteQRY);
                db.AddInParameter(cmd, "@DistrictID", DbType.String, DistrictID);
                db.AddInParameter(cmd, "@ProvinceID", DbType.String, ProvinceID);
                db.AddInParameter(cmd, "@CountryCode", DbType.String, CountryCode);
                db.AddInParameter(cmd, "@TStamp", DbType.String, TStamp);

                int result = db.ExecuteNonQuery(cmd);
                return result == 1 ? true : false;
            }
            catch (Exception Ex)
            {
                throw Ex;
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
        #endregion

        #region XGetDistricts

        /// <summary>
        /// Only the callback is passed to BeginInvoke, because xGetDistricts takes no arguments.
        /// </summary>
        public IAsyncResult xBeginGetDistricts(AsyncCallback cb)
        {
            try
            {
                dlg_GetDistricts dlgCaller = new dlg_GetDistricts(xGetDistricts);
                IAsyncResult result = dlgCaller.BeginInvoke(cb, dlgCaller);
                return result;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        public DsDistricts.DistrictsDataTable xEndGetDistricts(IAsyncResult iResult)
        {
            try
            {
                dlg_GetDistricts dlgCaller = ((dlg_GetDistricts)(iResult.AsyncState));
                return dlgCaller.EndInvoke(iResult);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Loads every district ordered by Name into a new DsDistricts and returns its Districts
        /// table, with TStamp already converted to the string form that update, delete and
        /// xSaveDistricts compare against.
        /// </summary>
        public DsDistricts.DistrictsDataTable xGetDistricts()
        {
            DbCommand cmd = null;
            try
            {
                string QRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // create the query here
                    QRY = "SELECT DistrictID, ProvinceID, CountryCode, Name, UID, CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM Districts ORDER BY Name;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    // create the query here
                    QRY = "";
                }

                DsDistricts ds = new DsDistricts();
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(QRY);
                // The table name "Districts" must match the typed table so that the rows land in
                // ds.Districts.
                db.LoadDataSet(cmd, ds, "Districts");

                return ds.Districts;
            }
            catch (Exception Ex)
            {
                throw Ex;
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
        #endregion

        #region XGetDistrictsListByProvinceID

        /// <summary>
        /// Wraps xGetDistrictsListByProvinceID in dlg_GetDistrictsListByID; the delegate doubles as
        /// the async state for the End method.
        /// </summary>
        public IAsyncResult xBeginGetDistrictsListByProvinceID(bool includeSelectItem, string ProvinceID, string CountryCode, AsyncCallback cb)
        {
            try
            {
                dlg_GetDistrictsListByID dlgCaller = new dlg_GetDistrictsListByID(xGetDistrictsListByProvinceID);
                IAsyncResult result = dlgCaller.BeginInvoke(includeSelectItem, ProvinceID, CountryCode, cb, dlgCaller);
                return result;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        public ArrayList xEndGetDistrictsListByProvinceID(IAsyncResult iResult)
        {
            try
            {
                dlg_GetDistrictsListByID dlgCaller = ((dlg_GetDistrictsListByID)(iResult.AsyncState));
                return dlgCaller.EndInvoke(iResult);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Returns ClsListObject pairs of (DistrictID, Name) for one province, in Name order; when
        /// includeSelectItem is true, an "NA"/"Select District" placeholder comes first. For
        /// example, a province with two districts and includeSelectItem true gives three entries.
        /// </summary>
        public ArrayList xGetDistrictsListByProvinceID(bool includeSelectItem, string ProvinceID, string CountryCode)
        {
            ArrayList retList = new ArrayList();

            if (includeSelectItem)
            {
                retList.Add(new DaldaTra.ClsListObject("NA", "Select District"));
            }

            try
            {
                // No callback is given; completion is detected by polling IsCompleted every 5 ms,
                // so this thread stays blocked until the query ends.
                IAsyncResult result = xBeginGetDistrictsByProvinceID(ProvinceID, CountryCode, null);
                while (result.IsCompleted == false)
                {
                    Thread.Sleep(5);
                }

                // An exception from the query is rethrown here by EndInvoke and then passed on by
                // the catch below; the placeholder entry is discarded with retList.
                DsDistricts.DistrictsDataTable dtLst = xEndGetDistrictsByProvinceID(result);

                foreach (DataRow dr in dtLst.Rows)
                {
                    retList.Add(new DaldaTra.ClsListObject(Convert.ToString(dr["DistrictID"]), Convert.ToString(dr["Name"])));
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }

            return retList;
        }

        #endregion

        #region XGetDistrictsByProvinceID

        /// <summary>
        /// Starts xGetDistrictsByProvinceID asynchronously; GetDistricts,
        /// xGetDistrictsListByProvinceID and xBeginGetRecords all go through this method.
        /// </summary>
        public IAsyncResult xBeginGetDistrictsByProvinceID(string ProvinceID, string CountryCode, AsyncCallback cb)
        {
            try
            {
                dlg_GetDistrictsByID dlgCaller = new dlg_GetDistrictsByID(xGetDistrictsByProvinceID);
                IAsyncResult result = dlgCaller.BeginInvoke(ProvinceID, CountryCode, cb, dlgCaller);
                return result;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        public DsDistricts.DistrictsDataTable xEndGetDistrictsByProvinceID(IAsyncResult iResult)
        {
            try
            {
                dlg_GetDistrictsByID dlgCaller = ((dlg_GetDistrictsByID)(iResult.AsyncState));
                return dlgCaller.EndInvoke(iResult);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        #endregion

        #region GetDistricts
        /// <summary>
        /// Produces the same entries as xGetDistrictsListByProvinceID but returns a typed array,
        /// and takes includeSelectItem as its last parameter instead of its first.
        /// </summary>
        public DaldaTra.ClsListObject[] GetDistricts(string ProvinceID, string CountryCode, bool includeSelectItem)
        {
            List<DaldaTra.ClsListObject> retList = new List<DaldaTra.ClsListObject>();

            if (includeSelectItem)
            {
                retList.Add(new DaldaTra.ClsListObject("NA", "Select District"));
            }

            try
            {
                IAsyncResult result = xBeginGetDistrictsByProvinceID(ProvinceID, CountryCode, null);
                while (result.IsCompleted == false)
                {
                    Thread.Sleep(5);
                }

                DsDistricts.DistrictsDataTable dtLst = xEndGetDistrictsByProvinceID(result);

                foreach (DataRow dr in dtLst.Rows)
                {
                    retList.Add(new DaldaTra.ClsListObject(Convert.ToString(dr["DistrictID"]), Convert.ToString(dr["Name"])));
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }

            return retList.ToArray();
        }

        #endregion

        #region XGetDistrictsByProvinceID without Async
        /// <summary>
        /// Selects the districts whose ProvinceID and CountryCode both equal the arguments, ordered
        /// by Name; no match gives an empty table rather than null.
        /// </summary>
        public DsDistricts.DistrictsDataTable xGetDistrictsByProvinceID(string ProvinceID, string CountryCode)
        {
            DbCommand cmd = null;
            try
            {
                string QRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // create the query here
                    QRY = "SELECT DistrictID, ProvinceID, CountryCode, Name, UID, CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM Districts WHERE ProvinceID=@ProvinceID AND CountryCode=@CountryCode ORDER BY Name;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    // create the query here
                    QRY = "";
                }

                DsDistricts ds = new DsDistricts();
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(QRY);
                db.AddInParameter(cmd, "@ProvinceID", DbType.String, ProvinceID);
                db.AddInParameter(cmd, "@CountryCode", DbType.String, CountryCode);
                db.LoadDataSet(cmd, ds, "Districts");

                return ds.Districts;
            }
            catch (Exception Ex)
            {
                throw Ex;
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
        #endregion

        #region XSaveDistricts

        /// <summary>
        /// Queues xSaveDistricts through dlg_SaveDistricts; the dataset is passed by reference, so
        /// it should not be edited until xEndSaveDistricts returns.
        /// </summary>
        public IAsyncResult xBeginSaveDistricts(DsDistricts ds, AsyncCallback cb)
        {
            try
            {
                dlg_SaveDistricts dlgCaller = new dlg_SaveDistricts(xSaveDistricts);
                IAsyncResult result = dlgCaller.BeginInvoke(ds, cb, dlgCaller);
                return result;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        public int xEndSaveDistricts(IAsyncResult iResult)
        {
            try
            {
                dlg_SaveDistricts dlgCaller = ((dlg_SaveDistricts)(iResult.AsyncState));
                return dlgCaller.EndInvoke(iResult);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Writes all pending changes in ds.Districts to the database with one UpdateDataSet call
        /// and returns the number of affected rows. If any rows were affected, it then records an
        /// action-history entry for each changed row.
        /// </summary>
        public int xSaveDistricts(DsDistricts ds)
        {
            DbCommand insertCommand = null;
            DbCommand updateCommand = null;
            DbCommand deleteCommand = null;

            try
            {
                DsDistricts dsAudit = (DsDistricts)ds.Clone();
                // Snapshots the changed rows before UpdateDataSet, because a successful update
                // accepts the changes in ds and resets their row states. The snapshot keeps each
                // RowState and Original version for the log. If ds has no changes this is null,
                // but the result is then 0 and the snapshot is never read.
                dsAudit = (DsDistricts)ds.GetChanges();
                Database db = DxUtil.GetCoreDatabase();
                insertCommand = db.GetSqlStringCommand(InsertQRY);
                // Insert parameters are bound to source columns and read each added row's Current
                // values.
                db.AddInParameter(insertCommand, "@DistrictID", DbType.String, "DistrictID", DataRowVersion.Current);
                db.AddInParameter(insertCommand, "@ProvinceID", DbType.String, "ProvinceID", DataRowVersion.Current);
                db.AddInParameter(insertCommand, "@CountryCode", DbType.String, "CountryCode", DataRowVersion.Current);
                db.AddInParameter(insertCommand, "@Name", DbType.String, "Name", DataRowVersion.Current);

                updateCommand = db.GetSqlStringCommand(UpdateQRY);
                db.AddInParameter(updateCommand, "@Name", DbType.String, "Name", DataRowVersion.Current);
                // Key columns and TStamp use Original values, so the WHERE clause finds the row as
                // it was read, while Name takes the Current value. Edits to key columns in the
                // DataTable are therefore never written.
                db.AddInParameter(updateCommand, "@DistrictID", DbType.String, "DistrictID", DataRowVersion.Original);
                db.AddInParameter(updateCommand, "@ProvinceID", DbType.String, "ProvinceID", DataRowVersion.Original);
                db.AddInParameter(updateCommand, "@CountryCode", DbType.String, "CountryCode", DataRowVersion.Original);
                db.AddInParameter(updateCommand, "@TStamp", DbType.String, "TStamp", DataRowVersion.Original);

                deleteCommand = db.GetSqlStringCommand(DeleteQRY);
                // Deleted rows keep only Original values, so every delete parameter reads that
                // version.
                db.AddInParameter(deleteCommand, "@DistrictID", DbType.String, "DistrictID", DataRowVersion.Original);
                db.AddInParameter(deleteCommand, "@ProvinceID", DbType.String, "ProvinceID", DataRowVersion.Original);
                db.AddInParameter(deleteCommand, "@CountryCode", DbType.String, "CountryCode", DataRowVersion.Original);
                db.AddInParameter(deleteCommand, "@TStamp", DbType.String, "TStamp", DataRowVersion.Original);

                // The DataAdapter behind UpdateDataSet raises DBConcurrencyException when an
                // update or delete affects zero rows (for example, a stale TStamp). With
                // UpdateBehavior.Standard the batch stops at that row, rows already sent stay
                // committed, and no audit entries are written.
                int result = db.UpdateDataSet(ds, "Districts", insertCommand, updateCommand, deleteCommand, UpdateBehavior.Standard);

                if (result > 0)
                {
                    // The identifying columns whose values, joined by commas in table column
                    // order, form the key string passed to the history log.
                    string pCols = "DistrictID,ProvinceID,CountryCode";
                    string pColsVal = string.Empty;
                    int cnt = 0;
                    string logQRY = string.Empty;

                    // Builds a composite format string covering all columns except TStamp. For
                    // columns DistrictID, ProvinceID, CountryCode, Name, UID this gives
                    // "DistrictID={0}, ProvinceID={1}, CountryCode={2}, Name={3}, UID={4}" and cnt
                    // = 5; the doubled braces emit literal braces around each index.
                    foreach (DataColumn dc in dsAudit.Districts.Columns)
                    {
                        if (!(dc.ColumnName.Equals("TStamp")))
                        {
                            if (cnt == 0)
                            {
                                logQRY = string.Format("{0}={{{1}}}", dc.ColumnName, cnt);
                            }
                            else
                            {
                                logQRY += string.Format(", {0}={{{1}}}", dc.ColumnName, cnt);
                            }
                            cnt++;
                        }
                    }

                    foreach (DataRow dr in dsAudit.Districts.Rows)
                    {
                        // The array is sized from the header loop's count before cnt is reset, so
                        // the inner loop must skip exactly the same TStamp column for the indices
                        // to line up with the placeholders.
                        object[] arr = new object[cnt];

                        cnt = 0;

                        bool first = true;
                        pColsVal = string.Empty;
                        foreach (DataColumn dc in dsAudit.Districts.Columns)
                        {
                            if (!dc.ColumnName.Equals("TStamp"))
                            {
                                // pColsVal follows the table's column order, not the order in
                                // pCols; for example, a row with keys D1, P1, PK gives "D1,P1,PK".
                                // Modified rows use their Original key values here.
                                string[] pColsArr = pCols.Split(",".ToCharArray());
                                foreach (string key in pColsArr)
                                {
                                    if (dc.ColumnName.Equals(key))
                                    {
                                        if (dr.RowState == DataRowState.Added)
                                        {
                                            if (first)
                                            {
                                                pColsVal += Convert.ToString(dr[dc.ColumnName, DataRowVersion.Current]);
                                                first = false;
                                            }
                                            else
                                            {
                                                pColsVal += "," + Convert.ToString(dr[dc.ColumnName, DataRowVersion.Current]);
                                            }
                                        }
                                        else if (dr.RowState == DataRowState.Deleted || dr.RowState == DataRowState.Modified)
                                        {
                                            if (first)
                                            {
                                                pColsVal += Convert.ToString(dr[dc.ColumnName, DataRowVersion.Original]);
                                                first = false;
                                            }
                                            else
                                            {
                                                pColsVal += "," + Convert.ToString(dr[dc.ColumnName, DataRowVersion.Original]);
                                            }
                                        }
                                    }
                                }

                                // Added and modified rows log Current values and deleted rows log
                                // Original values, so a modified row's key string shows the old
                                // keys while its detail string shows the new data.
                                if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                                {
                                    arr[cnt] = Convert.ToString(dr[dc.ColumnName, DataRowVersion.Current]);
                                }
                                else if (dr.RowState == DataRowState.Deleted)
                                {
                                    arr[cnt] = Convert.ToString(dr[dc.ColumnName, DataRowVersion.Original]);
                                }

                                cnt++;
                            }
                        }

                        // Fills the placeholders with this row's values, giving something like
                        // "DistrictID=D1, ProvinceID=P1, …".
                        string logStr = string.Format(logQRY, arr);

                        // Any exception from the history call is written through the Enterprise
                        // Library Logger, and the loop moves on, so a logging failure never fails
                        // a save whose rows are already committed.
                        try
                        {
                            if (dr.RowState == DataRowState.Added)
                            {
                                // The action codes are "i" for added rows, "d" for deleted rows
                                // and "m" for modified rows; rows in any other state are not
                                // logged.
                                DxUtil.ActionsHistory.xBeginLogActionHistory("Districts", null, pColsVal, logStr, "i", DxUtil.CoreUser, null, null);
                            }
                            else if (dr.RowState == DataRowState.Deleted)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("Districts", null, pColsVal, logStr, "d", DxUtil.CoreUser, null, null);
                            }
                            else if (dr.RowState == DataRowState.Modified)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("Districts", null, pColsVal, logStr, "m", DxUtil.CoreUser, null, null);
                            }
                        }
                        catch (Exception ex)
                        {
                            Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), logStr, ex.Message));
                        }
                    }
                }

                return result;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                // Each command is closed in its own try block so that one failure does not skip
                // the others; if an exception occurred before a command was created, the resulting
                // null reference is swallowed.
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
        #endregion

        #region DaldaTra.Interfaces.IEntityDataAccessByString

        /// <summary>
        /// filter must be "ProvinceID,CountryCode", for example "P1,PK"; a filter without a comma
        /// throws IndexOutOfRangeException, and any parts after the second are ignored.
        /// </summary>
        public DataTable xGetRecords(string filter)
        {
            string[] arrFilter = filter.Split(new char[] { ',' });
            return xGetDistrictsByProvinceID(arrFilter[0], arrFilter[1]);
        }

        /// <summary>
        /// Splits the filter the same way as xGetRecords before starting the asynchronous province
        /// query; pair it with xEndGetRecords.
        /// </summary>
        public IAsyncResult xBeginGetRecords(string filter, AsyncCallback cb)
        {
            string[] arrFilter = filter.Split(new char[] { ',' });
            return xBeginGetDistrictsByProvinceID(arrFilter[0], arrFilter[1], cb);
        }

        public DataTable xEndGetRecords(IAsyncResult iResult)
        {
            return xEndGetDistrictsByProvinceID(iResult);
        }

        /// <summary>
        /// The cast requires a DsDistricts instance; any other DataSet throws InvalidCastException
        /// before anything is saved.
        /// </summary>
        public int xSaveRecords(DataSet ds)
        {
            return xSaveDistricts((DsDistricts)ds);
        }

        public IAsyncResult xBeginSaveRecords(DataSet ds, AsyncCallback cb)
        {
            return xBeginSaveDistricts((DsDistricts)ds, cb);
        }

        public int xEndSaveRecords(IAsyncResult iResult)
        {
            return xEndSaveDistricts(iResult);
        }
        #endregion
    }
}
