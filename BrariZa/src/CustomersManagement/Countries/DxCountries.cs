/*
 * Reads and writes rows of a Countries table through the Enterprise Library Database object
 * returned by DxUtil.GetCoreDatabase, picking SQL Server text when DxUtil.CoreDBServerType is
 * "mssql". Each synchronous x-method builds its own command and closes that command's connection
 * in a finally block. Each operation also has a Begin/End pair that runs the synchronous method
 * through a delegate's BeginInvoke. The delegate is passed as AsyncState, so the End method can
 * cast it back and call EndInvoke. Update and delete match on Code and on TStamp rendered as text,
 * so rows changed since they were read are not touched. The batch save pushes DataSet changes and
 * then logs each changed row to the action history.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.ServiceModel;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DaldaTra;
using DaldaTra.CustomersManagement.Countries;

namespace BrariZa.CustomersManagement.Countries
{
    /// <summary>
    /// Implements the generic entity-access interface and the country interface. The region at the
    /// end forwards the generic calls to the country methods, and the DataObject attributes expose
    /// GetCountriesList to designer data-binding tools as a select method.
    /// </summary>
    [DataObject]
    public class DxCountries : DaldaTra.Interfaces.IEntityDataAccess, DaldaTra.CustomersManagement.Countries.ICountries
    {
        public IAsyncResult xBeginDefineNewCountry(string Code, string Name, AsyncCallback cb)
        {
            try
            {
                // The delegate runs xDefineNewCountry on a thread-pool thread and is passed as the
                // state object so xEndDefineNewCountry can retrieve it from AsyncState.
                dlg_DefineNewCountry dlg = new dlg_DefineNewCountry(xDefineNewCountry);
                return dlg.BeginInvoke(Code,Name,cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool xEndDefineNewCountry(IAsyncResult iResult)
        {
            try
            {
                // The IAsyncResult must come from xBeginDefineNewCountry; one from another Begin
                // method holds a different delegate type and this cast throws
                // InvalidCastException. EndInvoke blocks until the insert finishes and rethrows
                // any exception raised on the worker thread.
                dlg_DefineNewCountry dlg = (dlg_DefineNewCountry)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private string m_insertQRY = string.Empty;
        /// <summary>
        /// The text is rebuilt on every read from the current server type, and the field keeps the
        /// last value chosen. UID is generated on the server by NEWID(), so callers supply only
        /// Code and Name.
        /// </summary>
        private string InsertQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = "INSERT INTO [Countries] ([Code], [Name], [UID]) VALUES (@Code, @Name, NEWID());";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = "";
                }
                return m_insertQRY;
            }
        }

        /// <summary>
        /// Returns true only when the INSERT reports exactly one affected row. Database errors
        /// propagate to the caller instead of producing false.
        /// </summary>
        public bool xDefineNewCountry(string Code, string Name)
        {
            DbCommand dbSQLCommand = null;
            try
            {
                Database dbCore = DxUtil.GetCoreDatabase();
                dbSQLCommand = dbCore.GetSqlStringCommand(this.InsertQRY);
                dbCore.AddInParameter(dbSQLCommand, "@Code", DbType.String, Code);
                dbCore.AddInParameter(dbSQLCommand, "@Name", DbType.String, Name);
                int iRes = dbCore.ExecuteNonQuery(dbSQLCommand);
                return (iRes == 1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dbSQLCommand != null)
                {
                    // Close and Dispose are wrapped in an empty catch so cleanup problems never
                    // replace the method's result or the exception already being thrown.
                    try { dbSQLCommand.Connection.Close(); dbSQLCommand.Connection.Dispose(); } catch { }
                }
                dbSQLCommand = null;
            }
        }

        public IAsyncResult xBeginUpdateCountry(string Name, string Code, string TStamp, AsyncCallback cb)
        {
            try
            {
                // The argument order is Name, Code, TStamp, which differs from the delete and
                // insert methods; the delegate must match xUpdateCountry's signature.
                dlg_UpdateCountry dlg = new dlg_UpdateCountry(xUpdateCountry);
                return dlg.BeginInvoke(Name, Code, TStamp, cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool xEndUpdateCountry(IAsyncResult iResult)
        {
            try
            {
                dlg_UpdateCountry dlg = (dlg_UpdateCountry)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private string m_updateQRY = string.Empty;
        private string UpdateQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // TStamp is cast to BIGINT and then to text so it can be compared with the
                    // string a caller received from xGetCountries, which applies the same cast. If
                    // the row changed after it was read, its stamp differs, no row matches, and
                    // the update affects zero rows.
                    m_updateQRY = "UPDATE [Countries] SET [Name] = @Name WHERE [Code] = @Code AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20))=@TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_updateQRY = "";
                }
                return m_updateQRY;
            }
        }

        /// <summary>
        /// Returns true when exactly one row matched Code and TStamp. It returns false when the
        /// code does not exist or the stamp is stale, leaving the caller to reload before retrying.
        /// </summary>
        public bool xUpdateCountry(string Name, string Code, string TStamp)
        {
            DbCommand dbSQLCommand = null;
            try
            {
                Database dbCore = DxUtil.GetCoreDatabase();
                dbSQLCommand = dbCore.GetSqlStringCommand(this.UpdateQRY);
                dbCore.AddInParameter(dbSQLCommand, "@Name", DbType.String, Name);
                dbCore.AddInParameter(dbSQLCommand, "@Code", DbType.String, Code);
                dbCore.AddInParameter(dbSQLCommand, "@TStamp", DbType.String, TStamp);
                int iRes = dbCore.ExecuteNonQuery(dbSQLCommand);
                return (iRes == 1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dbSQLCommand != null)
                {
                    try { dbSQLCommand.Connection.Close(); dbSQLCommand.Connection.Dispose(); } catch { }
                }
                dbSQLCommand = null;
            }
        }

        public IAsyncResult xBeginDeleteCountry(string Code, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_DeleteCountry dlg = new dlg_DeleteCountry(xDeleteCountry);
                return dlg.BeginInvoke(Code, TStamp, cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool xEndDeleteCountry(IAsyncResult iResult)
        {
            try
            {
                dlg_DeleteCountry dlg = (dlg_DeleteCountry)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private string m_deleteQRY = string.Empty;
        private string DeleteQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Uses the same textual TStamp comparison as the update, so a row changed
                    // after it was read is not deleted.
                    m_deleteQRY = "DELETE FROM [Countries] WHERE [Code] = @Code AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20))=@TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_deleteQRY = "";
                }
                return m_deleteQRY;
            }
        }

        /// <summary>
        /// True only when one row was removed; a stale TStamp or unknown Code yields zero affected
        /// rows and false.
        /// </summary>
        public bool xDeleteCountry(string Code, string TStamp)
        {
            DbCommand dbSQLCommand = null;
            try
            {
                Database dbCore = DxUtil.GetCoreDatabase();
                dbSQLCommand = dbCore.GetSqlStringCommand(this.DeleteQRY);
                dbCore.AddInParameter(dbSQLCommand, "@Code", DbType.String, Code);
                dbCore.AddInParameter(dbSQLCommand, "@TStamp", DbType.String, TStamp);
                int iRes = dbCore.ExecuteNonQuery(dbSQLCommand);
                return (iRes == 1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dbSQLCommand != null)
                {
                    try { dbSQLCommand.Connection.Close(); dbSQLCommand.Connection.Dispose(); } catch { }
                }
                dbSQLCommand = null;
            }
        }

        public IAsyncResult xBeginGetCountriesList(bool includeSelectItem, AsyncCallback cb)
        {
            try
            {
                // Wraps GetCountriesList, the public list method, rather than an x-prefixed
                // method.
                dlg_GetCountriesList dlg = new dlg_GetCountriesList(this.GetCountriesList);
                return dlg.BeginInvoke(includeSelectItem,cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public ClsListObject[] xEndGetCountriesList(IAsyncResult iResult)
        {
            try
            {
                dlg_GetCountriesList dlg = (dlg_GetCountriesList)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [DataObjectMethod(DataObjectMethodType.Select)]
        public ClsListObject[] GetCountriesList(bool includeSelectItem)
        {
            List<ClsListObject> lst = new List<ClsListObject>();
            // The placeholder entry with code "NA" is added before any database rows, so it is
            // always first when requested.
            if (includeSelectItem)
            {
                lst.Add(new ClsListObject("NA", "Select Country"));
            }
            try
            {
                // Starts the asynchronous fetch with no callback, then polls IsCompleted every 5
                // ms. This blocks the calling thread until the query ends, so the call is
                // effectively synchronous. xEndGetCountries then rethrows any worker exception.
                IAsyncResult xIA = this.xBeginGetCountries(null);
                while (!xIA.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }
                DsCountries.CountriesDataTable dt = this.xEndGetCountries(xIA);
                foreach (DataRow dr in dt.Rows)
                {
                    // Rows arrive already sorted by Name from the query. Convert.ToString turns a
                    // database null into an empty string, so list entries never hold null text.
                    lst.Add(new ClsListObject(Convert.ToString(dr["Code"]), Convert.ToString(dr["Name"])));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lst.ToArray();
        }

        public IAsyncResult xBeginGetCountries(AsyncCallback cb)
        {
            try
            {

                dlg_GetCountries dlg = new dlg_GetCountries(this.xGetCountries);
                return dlg.BeginInvoke(cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DsCountries.CountriesDataTable xEndGetCountries(IAsyncResult iResult)
        {
            try
            {

                dlg_GetCountries dlg = (dlg_GetCountries)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Creates a fresh typed DsCountries on each call and fills its Countries table with
        /// LoadDataSet. TStamp is returned as decimal text, so the value round-trips into the
        /// update and delete comparisons. The returned table still belongs to the new DataSet.
        /// </summary>
        public DsCountries.CountriesDataTable xGetCountries()
        {
            DbCommand dbSQLCommand = null;
            try
            {
                DsCountries ds = new DsCountries();
                Database dbCore = DxUtil.GetCoreDatabase();
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "SELECT Code, Name, UID, CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM Countries ORDER BY Name;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }
                dbSQLCommand = dbCore.GetSqlStringCommand(qry);
                dbCore.LoadDataSet(dbSQLCommand, ds, "Countries");
                return ds.Countries;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dbSQLCommand != null)
                {
                    try { dbSQLCommand.Connection.Close(); dbSQLCommand.Connection.Dispose(); } catch { }
                }
                dbSQLCommand = null;
            }
        }

        public IAsyncResult xBeginSaveCountries(DsCountries ds, AsyncCallback cb)
        {
            try
            {
                dlg_SaveCountries dlg = new dlg_SaveCountries(xSaveCountries);
                return dlg.BeginInvoke(ds,cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int xEndSaveCountries(IAsyncResult iResult)
        {
            try
            {
                dlg_SaveCountries dlg = (dlg_SaveCountries)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int xSaveCountries(DsCountries ds)
        {
            DbCommand dbSQLCommand = null;
            DbCommand dbUpdateCommand = null;
            DbCommand dbDeleteCommand = null;
            try
            {
                // The Clone result is immediately replaced by GetChanges, which snapshots only
                // added, modified and deleted rows. The snapshot is taken before UpdateDataSet,
                // because a successful save accepts the changes on ds. The logging loop below
                // needs the row states and original values that are kept in nwds.
                DsCountries nwds = (DsCountries)ds.Clone();
                nwds = (DsCountries)ds.GetChanges();
                Database dbCore = DxUtil.GetCoreDatabase();

                dbSQLCommand = dbCore.GetSqlStringCommand(this.InsertQRY);
                // Parameters are bound to source column names rather than values, so the adapter
                // fills them from each changed row as it processes that row.
                dbCore.AddInParameter(dbSQLCommand, "@Code", DbType.String, "Code", System.Data.DataRowVersion.Current); dbCore.AddInParameter(dbSQLCommand, "@Name", DbType.String, "Name", System.Data.DataRowVersion.Current);

                // The update command reuses UpdateQRY, so each modified row is saved only if its
                // TStamp still matches the database.
                dbUpdateCommand = dbCore.GetSqlStringCommand(this.UpdateQRY);
                dbCore.AddInParameter(dbUpdateCommand, "@Name", DbType.String, "Name", System.Data.DataRowVersion.Current);
                dbCore.AddInParameter(dbUpdateCommand, "@Code", DbType.String, "Code", System.Data.DataRowVersion.Current);
                dbCore.AddInParameter(dbUpdateCommand, "@TStamp", DbType.String, "TStamp", System.Data.DataRowVersion.Current);

                dbDeleteCommand = dbCore.GetSqlStringCommand(this.DeleteQRY);
                dbCore.AddInParameter(dbDeleteCommand, "@Code", DbType.String, "Code", System.Data.DataRowVersion.Current);
                dbCore.AddInParameter(dbDeleteCommand, "@TStamp", DbType.String, "TStamp", System.Data.DataRowVersion.Current);

                // UpdateBehavior.Standard stops at the first row that fails, and the error
                // propagates from here. The return value is the number of rows the adapter reports
                // as affected.
                int ii = dbCore.UpdateDataSet(ds, "Countries", dbSQLCommand, dbUpdateCommand, dbDeleteCommand, UpdateBehavior.Standard);
                // Logging runs only when at least one row was saved, which also ensures that nwds
                // is not null.
                if (ii > 0)
                {
                    //log action
                    string mainKeyField = "Code";
                    string refId = string.Empty; int ii2 = 0;
                    string stmNFormat = string.Empty;
                    //form structure for action string
                    foreach (DataColumn dc in nwds.Countries.Columns)
                    {
                        // Builds a composite format string over every column except TStamp. For
                        // columns Code, Name, UID, TStamp this gives "Code={0}, Name={1}, UID={2}"
                        // and leaves ii2 at 3, the number of logged columns.
                        if (!dc.ColumnName.Equals("TStamp"))
                        {
                            if (ii2 == 0)
                            {
                                stmNFormat = string.Format("{0}={{{1}}}", dc.ColumnName, ii2);
                            }
                            else
                            {
                                stmNFormat += string.Format(", {0}={{{1}}}", dc.ColumnName, ii2);
                            }
                            ii2++;
                        }
                    }
                    //get action string
                    foreach (DataRow dr in nwds.Countries.Rows)
                    {
                        // The array is sized from ii2 as left by the format-building loop; ii2 is
                        // then reset and reused as the column index for this row.
                        object[] objArray = new object[ii2];
                        ii2 = 0;
                        refId = string.Empty;
                        foreach (DataColumn dc in nwds.Countries.Columns)
                        {
                            if (!dc.ColumnName.Equals("TStamp"))
                            {
                                // The Code column becomes the reference id stored with the history
                                // entry.
                                if (dc.ColumnName.Equals(mainKeyField))
                                {
                                    if (dr.RowState == System.Data.DataRowState.Added || dr.RowState == System.Data.DataRowState.Modified)
                                    {
                                        refId = Convert.ToString(dr[dc.ColumnName, System.Data.DataRowVersion.Current]);
                                    }
                                    else if (dr.RowState == System.Data.DataRowState.Deleted)
                                    {
                                        refId = Convert.ToString(dr[dc.ColumnName, System.Data.DataRowVersion.Original]);
                                    }
                                }
                                // Deleted rows expose only their Original version, while added and
                                // modified rows are read from Current. For a modified row with
                                // Code "AB", Name "Alpha" and UID u, this produces "Code=AB,
                                // Name=Alpha, UID=u".
                                if (dr.RowState == System.Data.DataRowState.Added || dr.RowState == System.Data.DataRowState.Modified)
                                {
                                    objArray[ii2] = Convert.ToString(dr[dc.ColumnName, System.Data.DataRowVersion.Current]);
                                }
                                else if (dr.RowState == System.Data.DataRowState.Deleted)
                                {
                                    objArray[ii2] = Convert.ToString(dr[dc.ColumnName, System.Data.DataRowVersion.Original]);
                                }
                                ii2++;
                            }
                        }
                        string secAction = String.Format(stmNFormat, objArray);
                        //log action
                        try
                        {
                            // The row state selects the action code: "i" for added, "d" for
                            // deleted, "m" for modified. The history write is started
                            // asynchronously and not awaited, so the save does not wait for it.
                            if (dr.RowState == System.Data.DataRowState.Added)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("Countries", null
                                    , refId, secAction, "i", DxUtil.CoreUser, null, null);
                            }
                            else if (dr.RowState == System.Data.DataRowState.Deleted)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("Countries", null
                                    , refId, secAction, "d", DxUtil.CoreUser, null, null);
                            }
                            else if (dr.RowState == System.Data.DataRowState.Modified)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("Countries", null
                                    , refId, secAction, "m", DxUtil.CoreUser, null, null);
                            }
                        }
                        catch (Exception ex)
                        {//allow processes to continue even if action logging fails. Policy Concern
                            // The log entry combines the local time, the row's action string and
                            // the exception message, separated by dashes; the loop then moves on
                            // to the next row.
                            Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), secAction, ex.Message));
                        }
                    }
                }
                // Returns the count from UpdateDataSet whatever happened during logging.
                return ii;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Each command is cleaned up in its own try block, so a null command or a failure
                // on one connection does not skip the others.
                try { dbSQLCommand.Connection.Close(); dbSQLCommand.Connection.Dispose(); } catch { }
                try { dbUpdateCommand.Connection.Close(); dbUpdateCommand.Connection.Dispose(); } catch { }
                try { dbDeleteCommand.Connection.Close(); dbDeleteCommand.Connection.Dispose(); } catch { }
                dbSQLCommand = null;
                dbUpdateCommand = null;
                dbDeleteCommand = null;
            }
        }

        #region ITableInterface

        /// <summary>
        /// Generic-interface forwarders follow, so callers that know only the entity interface
        /// reach the country methods.
        /// </summary>
        public DataTable xGetAllRecords()
        {
            return this.xGetCountries();
        }

        public IAsyncResult xBeginGetAllRecords(AsyncCallback cb)
        {
            return this.xBeginGetCountries(cb);
        }

        public DataTable xEndGetAllRecords(IAsyncResult iResult)
        {
            return this.xEndGetCountries(iResult);
        }

        public int xSaveRecords(DataSet ds)
        {
            // The DataSet must actually be a DsCountries; any other DataSet makes this cast throw
            // InvalidCastException before anything is saved.
            return this.xSaveCountries((DsCountries)ds);
        }

        public IAsyncResult xBeginSaveRecords(DataSet ds, AsyncCallback cb)
        {
            // The cast happens before BeginInvoke, so a wrong DataSet type fails on the caller's
            // thread rather than in xEndSaveRecords.
            return this.xBeginSaveCountries((DsCountries)ds, cb);
        }

        public int xEndSaveRecords(IAsyncResult iResult)
        {
            return this.xEndSaveCountries(iResult);
        }

        #endregion

    }

}
