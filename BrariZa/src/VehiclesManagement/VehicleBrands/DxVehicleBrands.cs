/*
 * Reads, inserts, updates and deletes vehicle brand rows in the core database, exposing each
 * operation as a synchronous method plus a Begin/End pair that runs it on a delegate. Every query
 * text is picked from DxUtil.CoreDBServerType when it is needed, and every command's connection is
 * closed in a finally block whose own errors are swallowed. Update and delete match on BrandID
 * together with the row's TStamp as text, so callers must send back the TStamp string they read
 * from a select. The bulk save pushes a whole typed dataset through one UpdateDataSet call and
 * then writes an action-history entry for each changed row.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Collections;
using System.Threading;
using System.ServiceModel;

using DaldaTra;
using DaldaTra.Interfaces;
using DaldaTra.VehiclesManagement.VehicleBrands;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace BrariZa.VehiclesManagement.VehicleBrands
{
    /// <summary>
    /// DataObject exposes the class to design-time data sources, and PerCall gives each WCF call
    /// its own instance, so the query fields below are never shared between calls.
    /// </summary>
    [DataObject]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class DxVehicleBrands : IVehicleBrands, IEntityDataAccessByString
    {
        #region Declarations
        /// <summary>
        /// Holds the last insert text built by InsertQRY; the property refills it on every read, so
        /// it acts as a scratch slot rather than a cache.
        /// </summary>
        private string m_insertQRY = string.Empty;
        private string m_updateQRY = string.Empty;
        private string m_deleteQRY = string.Empty;
        #endregion

        #region Add Operations
        #region Asynchronous Access

        /// <summary>
        /// The delegate is passed as the async state so the End method can recover it from
        /// AsyncState; the work runs xDefineNewVehicleBrand on a thread-pool thread.
        /// </summary>
        public IAsyncResult xBeginDefineNewVehicleBrand(string BrandID, string ManufacturerID, string title, string comments, string icontype, AsyncCallback cb)
        {
            try
            {
                dlg_DefineNewVehicleBrand dlg = new dlg_DefineNewVehicleBrand(xDefineNewVehicleBrand);
                return dlg.BeginInvoke(BrandID, ManufacturerID, title, comments, icontype, cb, dlg);
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }

        /// <summary>
        /// Must receive the IAsyncResult returned by xBeginDefineNewVehicleBrand, otherwise the
        /// cast fails; any exception thrown by the insert surfaces here through EndInvoke.
        /// </summary>
        public bool xEndDefineNewVehicleBrand(IAsyncResult iResult)
        {
            try
            {
                dlg_DefineNewVehicleBrand dlg = (dlg_DefineNewVehicleBrand)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }
        #endregion

        #region Synchronous Access

        /// <summary>
        /// Re-evaluated on each access from DxUtil.CoreDBServerType; when the type matches neither
        /// branch the field keeps whatever it held before.
        /// </summary>
        private string InsertQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // UID is filled by the server with NEWID(), so callers never supply it.
                    m_insertQRY = @"INSERT INTO [VehicleBrands] ([BrandID], [ManufacturerID], [Name], [Description], [IconType], [UID]) VALUES (@BrandID, @ManufacturerID, @Name, @Description, @IconType, NEWID());";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = @"";
                }
                return m_insertQRY;
            }
        }

        /// <summary>
        /// Inserts one brand and returns true only when exactly one row was affected.
        /// </summary>
        public bool xDefineNewVehicleBrand(string BrandID, string ManufacturerID, string title, string comments, string icontype)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(InsertQRY);

                db.AddInParameter(cmd, "@BrandID", DbType.String, BrandID);
                db.AddInParameter(cmd, "@ManufacturerID", DbType.String, ManufacturerID);
                db.AddInParameter(cmd, "@Name", DbType.String, title);
                db.AddInParameter(cmd, "@Description", DbType.String, comments);
                db.AddInParameter(cmd, "@IconType", DbType.String, icontype);

                // ExecuteNonQuery returns the affected row count; a primary key clash raises an
                // exception instead of returning 0.
                int i = db.ExecuteNonQuery(cmd);

                return (i == 1);
            }
            catch (Exception ee)
            {
                throw ee;
            }
            finally
            {
                // Closing is wrapped in an empty catch so a failure while releasing the connection
                // cannot replace the result or the original exception.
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
        #endregion

        #region Update Operations
        #region Asynchronous Access

        /// <summary>
        /// Same Begin pattern as the insert: the delegate travels as the async state and
        /// xUpdateVehicleBrand runs asynchronously.
        /// </summary>
        public IAsyncResult xBeginUpdateVehicleBrand(string ManufacturerID, string title, string comments, string icontype, string BrandID, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_UpdateVehicleBrand dlg = new dlg_UpdateVehicleBrand(xUpdateVehicleBrand);
                return dlg.BeginInvoke(ManufacturerID, title, comments, icontype, BrandID, TStamp, cb, dlg);
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }

        /// <summary>
        /// Pairs with xBeginUpdateVehicleBrand; EndInvoke blocks until the update finishes and
        /// rethrows its exception.
        /// </summary>
        public bool xEndUpdateVehicleBrand(IAsyncResult iResult)
        {
            try
            {
                dlg_UpdateVehicleBrand dlg = (dlg_UpdateVehicleBrand)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }
        #endregion

        #region Synchronous Access

        private string UpdateQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    m_updateQRY = "UPDATE [VehicleBrands] SET [ManufacturerID] = @ManufacturerID, [Name] = @Name, [Description] = @Description, [IconType] = @IconType WHERE [BrandID] = @BrandID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20))=@TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_updateQRY = "";
                }
                return m_updateQRY;
            }
        }

        /// <summary>
        /// Returns false rather than throwing when the brand ID is unknown or the TStamp no longer
        /// matches, because both cases leave zero rows affected.
        /// </summary>
        public bool xUpdateVehicleBrand(string ManufacturerID, string title, string comments, string icontype, string BrandID, string TStamp)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(UpdateQRY);

                db.AddInParameter(cmd, "@ManufacturerID", DbType.String, ManufacturerID);
                db.AddInParameter(cmd, "@Name", DbType.String, title);
                db.AddInParameter(cmd, "@Description", DbType.String, comments);
                db.AddInParameter(cmd, "@IconType", DbType.String, icontype);
                db.AddInParameter(cmd, "@BrandID", DbType.String, BrandID);
                // TStamp must be the exact text the select queries produce for this row, for
                // example a rowversion read as 2005 must be sent as the string 2005.
                db.AddInParameter(cmd, "@TStamp", DbType.String, TStamp);

                int i = db.ExecuteNonQuery(cmd);

                return (i == 1);
            }
            catch (Exception ee)
            {
                throw ee;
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
        #endregion

        #region Delete Operations
        #region Asynchronous Access

        /// <summary>
        /// Starts xDeleteVehicleBrand asynchronously, carrying the delegate as the async state for
        /// the End call.
        /// </summary>
        public IAsyncResult xBeginDeleteVehicleBrand(string BrandID, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_DeleteVehicleBrand dlg = new dlg_DeleteVehicleBrand(xDeleteVehicleBrand);
                return dlg.BeginInvoke(BrandID, TStamp, cb, dlg);
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }

        /// <summary>
        /// Pairs with xBeginDeleteVehicleBrand; the cast fails for an IAsyncResult from any other
        /// Begin method.
        /// </summary>
        public bool xEndDeleteVehicleBrand(IAsyncResult iResult)
        {
            try
            {
                dlg_DeleteVehicleBrand dlg = (dlg_DeleteVehicleBrand)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }
        #endregion

        #region Synchronous Access

        /// <summary>
        /// Like UpdateQRY, the delete only hits a row whose BrandID and current TStamp text both
        /// match.
        /// </summary>
        private string DeleteQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    m_deleteQRY = @"DELETE FROM [VehicleBrands] WHERE [BrandID] = @BrandID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_deleteQRY = @"";
                }
                return m_deleteQRY;
            }
        }

        /// <summary>
        /// Returns true only for exactly one deleted row; a stale TStamp or unknown ID yields
        /// false.
        /// </summary>
        public bool xDeleteVehicleBrand(string BrandID, string TStamp)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(DeleteQRY);
                db.AddInParameter(cmd, "@BrandID", DbType.String, BrandID);
                db.AddInParameter(cmd, "@TStamp", DbType.String, TStamp);

                int i = db.ExecuteNonQuery(cmd);

                return (i == 1);
            }
            catch (Exception ee)
            {
                throw ee;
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
        #endregion

        #region Get Operations
        #region Asynchronous Access

        /// <summary>
        /// Runs xGetBrandsList on a delegate; the result is an untyped ArrayList of ClsListObject
        /// items.
        /// </summary>
        public IAsyncResult xBeginGetBrandsList(bool includeSelectItem, AsyncCallback cb)
        {
            try
            {
	            dlg_GetBrandsList dlg = new dlg_GetBrandsList(xGetBrandsList);
	            return dlg.BeginInvoke(includeSelectItem, cb, dlg);
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }

        /// <summary>
        /// EndInvoke returns the list built by xGetBrandsList or rethrows its exception.
        /// </summary>
        public ArrayList xEndGetBrandsList(IAsyncResult iResult)
        {
            try
            {
	            dlg_GetBrandsList dlg = (dlg_GetBrandsList)iResult.AsyncState;
	            return dlg.EndInvoke(iResult);
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }
        #endregion

        #region Synchronous Access

        /// <summary>
        /// Wraps the async pair synchronously: it starts the call with no callback, polls
        /// IsCompleted every 5 ms, then ends it and copies the ArrayList into a ClsListObject
        /// array.
        /// </summary>
        public ClsListObject[] GetBrandsList(bool includeSelectItem)
        {
            try
            {
	            IAsyncResult iResult = xBeginGetBrandsList(includeSelectItem, null);
            	
	            while (!iResult.IsCompleted)
		            Thread.Sleep(5);
            	
	            // ToArray with a type throws if any element is not a ClsListObject; every item
	            // added by xGetBrandsList is one.
	            return (ClsListObject[])xEndGetBrandsList(iResult).ToArray(typeof(ClsListObject));
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }

        /// <summary>
        /// Builds a dropdown list of brand ID and name pairs, optionally led by a placeholder
        /// entry.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public ArrayList xGetBrandsList(bool includeSelectItem)
        {
            ArrayList listItems = new ArrayList();

            // The placeholder uses the key NA, so consumers can tell the unselected choice apart
            // from a real brand ID.
            if (includeSelectItem)
            {
                listItems.Add(new ClsListObject("NA", "Select Brand"));
            }

            try
            {
                // Fetches all brands through the async pair and waits by polling, the same way
                // GetBrandsList waits on this method, so one call ties up two worker threads.
                IAsyncResult iResult = xBeginGetVehicleBrands(null);

                while (!iResult.IsCompleted)
                    Thread.Sleep(5);

                DsVehicleBrands.VehicleBrandsDataTable dt = xEndGetVehicleBrands(iResult);

                foreach (DataRow dr in dt.Rows)
                {
                    // Items follow the row order of the select, which sorts by Name.
                    listItems.Add(new ClsListObject(Convert.ToString(dr["BrandID"]), Convert.ToString(dr["Name"])));
                }
            }
            catch (Exception ee)
            {
                throw ee;
            }

            return listItems;
        }

        #endregion
        #endregion

        #region Select Operations
        #region Asynchronous Access

        /// <summary>
        /// Starts xGetVehicleBrands on a delegate with the delegate stored as the async state.
        /// </summary>
        public IAsyncResult xBeginGetVehicleBrands(AsyncCallback cb)
        {
            try
            {
                dlg_GetVehicleBrands dlg = new dlg_GetVehicleBrands(xGetVehicleBrands);
                return dlg.BeginInvoke(cb, dlg);
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }

        /// <summary>
        /// Returns the brands table filled by xGetVehicleBrands once the call completes.
        /// </summary>
        public DsVehicleBrands.VehicleBrandsDataTable xEndGetVehicleBrands(IAsyncResult iResult)
        {
            try
            {
                dlg_GetVehicleBrands dlg = (dlg_GetVehicleBrands)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }
        #endregion

        #region Synchronous Access

        /// <summary>
        /// Loads every brand into a new typed dataset and returns its VehicleBrands table, which
        /// stays attached to that dataset.
        /// </summary>
        public DsVehicleBrands.VehicleBrandsDataTable xGetVehicleBrands()
        {
            DbCommand cmd = null;
            try
            {
                string strQRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The LEFT OUTER JOIN keeps brands whose ManufacturerID has no match, leaving
                    // ManufacturerTitle null for them, and TStamp is returned as the same text
                    // that update and delete compare against.
                    strQRY = "SELECT VehicleBrands.BrandID, VehicleBrands.Name, VehicleBrands.ManufacturerID, VehicleManufacturers.Title AS ManufacturerTitle, VehicleBrands.Description, VehicleBrands.IconType, VehicleBrands.UID, CAST(CAST(VehicleBrands.TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM VehicleBrands LEFT OUTER JOIN VehicleManufacturers ON (VehicleBrands.ManufacturerID = VehicleManufacturers.ManufacturerID) ORDER BY VehicleBrands.Name;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    strQRY = "";
                }

                DsVehicleBrands ds = new DsVehicleBrands();

                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(strQRY);

                // LoadDataSet fills the table named VehicleBrands in the typed dataset, so the
                // column names in the query must match its schema.
                db.LoadDataSet(cmd, ds, "VehicleBrands");

                return ds.VehicleBrands;
            }
            catch (Exception ee)
            {
                throw ee;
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
        #endregion

        #region Select Operations
        #region Asynchronous Access

        /// <summary>
        /// Starts the manufacturer-filtered select asynchronously; xBeginGetRecords routes here as
        /// well.
        /// </summary>
        public IAsyncResult xBeginGetVehicleBrandsByManufacturer(string manufacturerID, AsyncCallback cb)
        {
            try
            {
                dlg_GetVehicleBrandsByManufacturer dlg = new dlg_GetVehicleBrandsByManufacturer(xGetVehicleBrandsByManufacturer);
                return dlg.BeginInvoke(manufacturerID, cb, dlg);
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }

        /// <summary>
        /// Pairs with xBeginGetVehicleBrandsByManufacturer and returns its filtered table.
        /// </summary>
        public DsVehicleBrands.VehicleBrandsDataTable xEndGetVehicleBrandsByManufacturer(IAsyncResult iResult)
        {
            try
            {
                dlg_GetVehicleBrandsByManufacturer dlg = (dlg_GetVehicleBrandsByManufacturer)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }
        #endregion

        #region Synchronous Access

        /// <summary>
        /// Same query as xGetVehicleBrands with an added equality filter on ManufacturerID; an
        /// unknown ID gives an empty table, not an error.
        /// </summary>
        public DsVehicleBrands.VehicleBrandsDataTable xGetVehicleBrandsByManufacturer(string manufacturerID)
        {
            DbCommand cmd = null;
            try
            {
                string strQRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    strQRY = "SELECT VehicleBrands.BrandID, VehicleBrands.Name, VehicleBrands.ManufacturerID, VehicleManufacturers.Title AS ManufacturerTitle, VehicleBrands.Description, VehicleBrands.IconType, VehicleBrands.UID, CAST(CAST(VehicleBrands.TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM VehicleBrands LEFT OUTER JOIN VehicleManufacturers ON (VehicleBrands.ManufacturerID = VehicleManufacturers.ManufacturerID)  WHERE VehicleBrands.ManufacturerID=@ManufacturerID ORDER BY VehicleBrands.Name;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    strQRY = "";
                }

                DsVehicleBrands ds = new DsVehicleBrands();

                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(strQRY);

                // The filter is bound as a parameter, so the ID text is never spliced into the
                // SQL.
                db.AddInParameter(cmd, "@ManufacturerID", DbType.String, manufacturerID);

                db.LoadDataSet(cmd, ds, "VehicleBrands");

                return ds.VehicleBrands;
            }
            catch (Exception ee)
            {
                throw ee;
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
        #endregion

        #region Save Operations
        #region Asynchronous Access

        /// <summary>
        /// Runs the bulk save on a delegate; the dataset is handed over by reference, so the caller
        /// should not edit it until the End call returns.
        /// </summary>
        public IAsyncResult xBeginSaveVehicleBrands(DsVehicleBrands ds, AsyncCallback cb)
        {
            try
            {
                dlg_SaveVehicleBrands dlg = new dlg_SaveVehicleBrands(xSaveVehicleBrands);
                return dlg.BeginInvoke(ds, cb, dlg);
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }

        /// <summary>
        /// Returns the affected row count from xSaveVehicleBrands, or rethrows its exception.
        /// </summary>
        public int xEndSaveVehicleBrands(IAsyncResult iResult)
        {
            try
            {
                dlg_SaveVehicleBrands dlg = (dlg_SaveVehicleBrands)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }
        #endregion

        #region Synchronous Access

        /// <summary>
        /// Writes every pending change in the dataset with one adapter pass, then logs each changed
        /// row to the action history.
        /// </summary>
        public int xSaveVehicleBrands(DsVehicleBrands ds)
        {
            DbCommand icmd = null;
            DbCommand ucmd = null;
            DbCommand dcmd = null;
            try
            {
                DsVehicleBrands dsNew = (DsVehicleBrands)ds.Clone();
                // GetChanges is taken before the update because UpdateDataSet accepts changes on
                // the source rows, which would reset their states and lose the Added, Modified and
                // Deleted markers the logging loop needs.
                dsNew = (DsVehicleBrands)ds.GetChanges();

                Database db = DxUtil.GetCoreDatabase();

                // These overloads bind each parameter to a source column, so the adapter fills
                // them per row from that column's current value.
                icmd = db.GetSqlStringCommand(InsertQRY);
                db.AddInParameter(icmd, "@BrandID", DbType.String, "BrandID", DataRowVersion.Current);
                db.AddInParameter(icmd, "@ManufacturerID", DbType.String, "ManufacturerID", DataRowVersion.Current);
                db.AddInParameter(icmd, "@Name", DbType.String, "Name", DataRowVersion.Current);
                db.AddInParameter(icmd, "@Description", DbType.String, "Description", DataRowVersion.Current);
                db.AddInParameter(icmd, "@IconType", DbType.String, "IconType", DataRowVersion.Current);

                ucmd = db.GetSqlStringCommand(UpdateQRY);
                db.AddInParameter(ucmd, "@ManufacturerID", DbType.String, "ManufacturerID", DataRowVersion.Current);
                db.AddInParameter(ucmd, "@Name", DbType.String, "Name", DataRowVersion.Current);
                db.AddInParameter(ucmd, "@Description", DbType.String, "Description", DataRowVersion.Current);
                db.AddInParameter(ucmd, "@IconType", DbType.String, "IconType", DataRowVersion.Current);
                db.AddInParameter(ucmd, "@BrandID", DbType.String, "BrandID", DataRowVersion.Current);
                // The TStamp parameter makes each adapter update a concurrency check; ADO.NET
                // raises DBConcurrencyException when an update or delete affects zero rows.
                db.AddInParameter(ucmd, "@TStamp", DbType.String, "TStamp", DataRowVersion.Current);

                dcmd = db.GetSqlStringCommand(DeleteQRY);
                db.AddInParameter(dcmd, "@BrandID", DbType.String, "BrandID", DataRowVersion.Current);
                db.AddInParameter(dcmd, "@TStamp", DbType.String, "TStamp", DataRowVersion.Current);

                // With UpdateBehavior.Standard the adapter stops at the first failing row without
                // a transaction, so rows written before the failure stay written; i is the number
                // of rows affected.
                int i = db.UpdateDataSet(ds, "VehicleBrands", icmd, ucmd, dcmd, UpdateBehavior.Standard);

                // Logging runs only when at least one row was written.
                if (i > 0)
                {
                    string pk = "BrandID";
                    string id = string.Empty;

                    // Builds a format template from every column except TStamp, each followed by
                    // its own placeholder index.
                    int cCount = 0;
                    string cSQL = string.Empty;
                    foreach (DataColumn col in dsNew.VehicleBrands.Columns)
                    {
                        if (!col.ColumnName.Equals("TStamp"))
                        {
                            if (cCount == 0)
                            {
                                // The tripled braces produce one literal placeholder: for column
                                // BrandID at index 0 the text becomes BrandID={0}, and the next
                                // column appends a comma, its name and {1}.
                                cSQL = string.Format("{0}={{{1}}}", col.ColumnName, cCount);
                            }
                            else
                            {
                                cSQL += string.Format(", {0}={{{1}}}", col.ColumnName, cCount);
                            }

                            cCount++;
                        }
                    }

                    foreach (DataRow dr in dsNew.VehicleBrands.Rows)
                    {
                        // cCount now holds the number of non-TStamp columns, sizing the value
                        // array, and is reset so it can index the same columns in the same order.
                        object[] vals = new object[cCount];
                        cCount = 0;
                        id = string.Empty;

                        foreach (DataColumn col in dsNew.VehicleBrands.Columns)
                        {
                            if (!col.ColumnName.Equals("TStamp"))
                            {
                                if (col.ColumnName.Equals(pk))
                                {
                                    // Deleted rows have no current version, so their key and
                                    // values are read from the original version instead.
                                    if((dr.RowState == DataRowState.Added) || (dr.RowState == DataRowState.Modified)) id = Convert.ToString(dr[col.ColumnName, DataRowVersion.Current]);
                                    else if(dr.RowState == DataRowState.Deleted) id = Convert.ToString(dr[col.ColumnName, DataRowVersion.Original]);
                                }

                                if((dr.RowState == DataRowState.Added) || (dr.RowState == DataRowState.Modified)) vals[cCount] = Convert.ToString(dr[col.ColumnName, DataRowVersion.Current]);
                                else if(dr.RowState == DataRowState.Deleted) vals[cCount] = Convert.ToString(dr[col.ColumnName, DataRowVersion.Original]);

                                cCount++;
                            }
                        }

                        // Fills the template with this row's values, for example BrandID={0},
                        // Name={1} becomes BrandID=B1, Name=Sedan, giving a readable record of the
                        // change for the history.
                        string qry = string.Format(cSQL, vals);

                        try
                        {
                            // The action code is i for added, d for deleted and m for modified
                            // rows; a row in any other state is not logged.
                            if(dr.RowState == DataRowState.Added) DxUtil.ActionsHistory.xBeginLogActionHistory("VehicleBrands", null, id, qry, "i", DxUtil.CoreUser, null, null);
                            else if(dr.RowState == DataRowState.Deleted) DxUtil.ActionsHistory.xBeginLogActionHistory("VehicleBrands", null, id, qry, "d", DxUtil.CoreUser, null, null);
                            else if(dr.RowState == DataRowState.Modified) DxUtil.ActionsHistory.xBeginLogActionHistory("VehicleBrands", null, id, qry, "m", DxUtil.CoreUser, null, null);
                        }
                        catch(Exception xe)
                        {
                            // A failure while starting the history call is only written to the
                            // Enterprise Library log, so logging problems never fail a save that
                            // already reached the database.
                            Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), qry, xe.Message));
                        }
                    }
                }

                return i;
            }
            catch (Exception ee)
            {
                throw ee;
            }
            finally
            {
                // Each command is released in its own try block because any of them may be null or
                // lack a connection if the method failed early; the resulting exception is
                // swallowed.
                try
                {
                    icmd.Connection.Close();
                    icmd.Connection.Dispose();
                } catch { }

                try
                {
                    ucmd.Connection.Close();
                    ucmd.Connection.Dispose();
                }
                catch { }

                try
                {
                    dcmd.Connection.Close();
                    dcmd.Connection.Dispose();
                }
                catch { }

                icmd = null;
                ucmd = null;
                dcmd = null;
            }
        }

        #endregion
        #endregion

        #region IEntityDataAccessByString Members

        /// <summary>
        /// The string filter is treated as a manufacturer ID, so the generic record access returns
        /// that manufacturer's brands.
        /// </summary>
        public System.Data.DataTable xGetRecords(string filter)
        {
            return xGetVehicleBrandsByManufacturer(filter);
        }

        /// <summary>
        /// Async form of xGetRecords, passing the filter through as the manufacturer ID.
        /// </summary>
        public IAsyncResult xBeginGetRecords(string filter, AsyncCallback cb)
        {
            return xBeginGetVehicleBrandsByManufacturer(filter, cb);
        }

        /// <summary>
        /// Must be given the IAsyncResult from xBeginGetRecords, since it ends the
        /// manufacturer-filtered call.
        /// </summary>
        public DataTable xEndGetRecords(IAsyncResult iResult)
        {
            return xEndGetVehicleBrandsByManufacturer(iResult);
        }

        /// <summary>
        /// The cast throws InvalidCastException unless the DataSet is a DsVehicleBrands, so only
        /// that typed dataset can be saved this way.
        /// </summary>
        public int xSaveRecords(DataSet ds)
        {
            return xSaveVehicleBrands((DsVehicleBrands)ds);
        }

        public IAsyncResult xBeginSaveRecords(DataSet ds, AsyncCallback cb)
        {
            // Same cast rule as xSaveRecords, applied before the async save starts, so a wrong
            // type fails in the caller's thread.
            return xBeginSaveVehicleBrands((DsVehicleBrands)ds, cb);
        }

        public int xEndSaveRecords(IAsyncResult iResult)
        {
            // Ends the save started by xBeginSaveRecords and returns its affected row count.
            return xEndSaveVehicleBrands(iResult);
        }
        #endregion
    }
}
