using System;
using DaldaTra.Interfaces;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using DaldaTra;
using System.Collections;
using Utilities = BrariZa;

namespace BrariZa.VehiclesManagement.VehicleManufacturers
{
    /// <summary>
    /// Data access for the VehicleManufacturers table. Update and delete take the TStamp the caller
    /// last read and succeed only while it is unchanged. Each operation has a synchronous method
    /// and a Begin/End pair that runs it on a thread-pool thread through a delegate.
    /// </summary>
    public  class DxVehicleManufacturers : IEntityDataAccess
    {
        #region Asynchronous mothods

        #region Asynchronous Insert

        /// <summary>
        /// Call this method to define new vehicle manufacturer as an asynchronous operation. The method may not not be ready on 
        /// immediate return because operation is in process. Hence, you need to call corresponding EndDefine... method with the 
        /// return object of this method to get the result.
        /// </summary>
        /// <param name="ManufacturerID">Unique manufacturer ID</param>
        /// <param name="title">Title of the manufacturer up to 50 chars long</param>
        /// <param name="comments">Comments for the manufacturer</param>
        /// <param name="cb">AsyncCallback object to be called back upon operation completion</param>
        /// <returns>IAsyncResult object</returns>
        public IAsyncResult xBeginDefineNewVehicleManufacturer(string ManufacturerID, string title, string comments, AsyncCallback cb)
        {
            try
            {
                //############ Create delegate
                dlg_DefineNewVehicleManufacturer dlg = new dlg_DefineNewVehicleManufacturer(xDefineNewVehicleManufacturer);

                // The delegate itself is passed as the async state, so the matching End method can
                // take it back out of AsyncState. An End method must get the IAsyncResult of its
                // own kind of Begin call; any other one makes the cast throw InvalidCastException.
                return dlg.BeginInvoke(ManufacturerID, title, comments, cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool xEndDefineNewVehicleManufacturer(IAsyncResult iResult)
        {
            try
            {
                dlg_DefineNewVehicleManufacturer dlg = (dlg_DefineNewVehicleManufacturer)iResult.AsyncState;

                // EndInvoke blocks until the work ends and rethrows any exception the synchronous
                // method raised on the worker thread.
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private string m_insertQRY = string.Empty;
        private string InsertQRY
        {
            get
            {
                // The query text is chosen on every read from the configured server type, so a
                // change of CoreDBServerType takes effect on the next call.
                if (Utilities.DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // UID comes from NEWID() on the server and TStamp is not written, so neither
                    // is taken from the caller.
                    m_insertQRY = "INSERT INTO [VehicleManufacturers] ([ManufacturerID], [Title], [Comments], [UID]) VALUES (@ManufacturerID, @Title, @Comments, NEWID());";
                }
                else if (Utilities.DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = "";
                }

                return m_insertQRY;
            }
        }
        #endregion

        #region Synchronous Insert
        /// <summary>
        /// Call this method to define vehicle manufacturer as a synchronous operation. Call this method from a bakground 
        /// thread (BackgroundWorker) to avoid blocking UI.
        /// </summary>
        /// <param name="ManufacturerID">Unique manufacturer ID</param>
        /// <param name="title">Title of the manufacturer up to 50 chars long</param>
        /// <param name="comments">Comments for the manufacturer</param>
        /// <returns>Boolean true if achieved otherwise exception will be thrown</returns>
        public bool xDefineNewVehicleManufacturer(string ManufacturerID, string title, string comments)
        {
            DbCommand dbCommand = null;
            try
            {
                Database db = Utilities.DxUtil.GetCoreDatabase();

                dbCommand = db.GetSqlStringCommand(InsertQRY);

                //############ ADD COMMAND PARAMETERS
                db.AddInParameter(dbCommand, "@ManufacturerID", DbType.String, ManufacturerID);
                db.AddInParameter(dbCommand, "@Title", DbType.String, title);
                db.AddInParameter(dbCommand, "@Comments", DbType.String, comments);

                //############ Execution
                int retVal = db.ExecuteNonQuery(dbCommand);

                // Zero affected rows gives false instead of an exception.
                return (retVal == 1);
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                if (dbCommand != null)
                {
                    try
                    {
                        // Connection may be null or already closed. Any error here is swallowed so
                        // it does not replace the result or the exception from the try block.
                        dbCommand.Connection.Close();
                        dbCommand.Connection.Dispose();
                    }
                    catch { }
                }
                dbCommand = null;
            }
        }
        #endregion

        #region Asynchronous Update

        /// <summary>
        /// Call this method to update vehicle manufacturer as an asynchronous operation. The method may not not be ready on 
        /// immediate return because operation is in process. Hence, you need to call corresponding EndUpdate... method with the 
        /// return object of this method to get the result.
        /// </summary>
        /// <param name="title">Title of the manufacturer up to 50 chars long</param>
        /// <param name="comments">Comments for the manufacturer</param> 
        /// <param name="ManufacturerID">Unique Vehicle Manufacturer ID</param>
        /// <param name="TStamp">TStamp value as string</param>
        /// <param name="cb">AsyncCallback object to be called back upon operation completion</param>
        /// <returns>IAsyncResult object</returns>
        public IAsyncResult xBeginUpdateVehicleManufacturer(string title, string comments, string ManufacturerID, string TStamp, AsyncCallback cb)
        {
            try
            {
                //############ Create delegate
                dlg_UpdateVehicleManufacturer dlg = new dlg_UpdateVehicleManufacturer(xUpdateVehicleManufacturer);

                return dlg.BeginInvoke(title, comments, ManufacturerID, TStamp, cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool xEndUpdateVehicleManufacturer(IAsyncResult iResult)
        {
            try
            {
                dlg_UpdateVehicleManufacturer dlg = (dlg_UpdateVehicleManufacturer)iResult.AsyncState;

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
                if (Utilities.DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The row matches only while its TStamp still equals the value read earlier,
                    // so an edit based on stale data updates 0 rows. TStamp is compared as the
                    // decimal text of its BIGINT value. nvarchar(20) holds any BIGINT, because the
                    // widest one, -9223372036854775808, is 20 characters long.
                    m_updateQRY = "UPDATE [VehicleManufacturers] SET [Title] = @Title, [Comments] = @Comments WHERE [ManufacturerID] = @ManufacturerID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20))=@TStamp;";
                }
                else if (Utilities.DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_updateQRY = "";
                }

                return m_updateQRY;
            }
        }
        #endregion

        #region Synchronous Update
        /// <summary>
        /// Call this method to update vehicle manufacturer as a synchronous operation. Call this method from a bakground 
        /// thread (BackgroundWorker) to avoid blocking UI.
        /// </summary>
        /// <param name="title">Title of the manufacturer up to 50 chars long</param>
        /// <param name="comments">Comments for the manufacturer</param> 
        /// <param name="ManufacturerID">Unique Vehicle Manufacturer ID</param>
        /// <param name="TStamp">TStamp value as string</param>
        /// <returns>Boolean true if achieved otherwise exception will be thrown</returns>
        public bool xUpdateVehicleManufacturer(string title, string comments, string ManufacturerID, string TStamp)
        {
            DbCommand dbCommand = null;
            try
            {
                Database db = Utilities.DxUtil.GetCoreDatabase();

                dbCommand = db.GetSqlStringCommand(UpdateQRY);

                //############ ADD COMMAND PARAMETERS
                db.AddInParameter(dbCommand, "@Title", DbType.String, title);
                db.AddInParameter(dbCommand, "@Comments", DbType.String, comments);
                db.AddInParameter(dbCommand, "@ManufacturerID", DbType.String, ManufacturerID);
                db.AddInParameter(dbCommand, "@TStamp", DbType.String, TStamp);

                //############ Execution
                int retVal = db.ExecuteNonQuery(dbCommand);

                // False means no row had this ManufacturerID with this TStamp: it was either
                // deleted or changed since it was read. The caller has to reload to get the
                // current TStamp.
                return (retVal == 1);

            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                if (dbCommand != null)
                {
                    try
                    {
                        dbCommand.Connection.Close();
                        dbCommand.Connection.Dispose();
                    }
                    catch { }
                }
                dbCommand = null;
            }
        }
        #endregion

        #region Asynchronous Delete

        /// <summary>
        /// Call this method to delete existing vehicle manufacturer as an asynchronous operation. The method may not not be ready on 
        /// immediate return because operation is in process. Hence, you need to call corresponding EndDelete... method with the 
        /// return object of this method to get the result.
        /// </summary>
        /// <param name="ManufacturerID">Unique Vehicle Manufacturer ID</param>
        /// <param name="TStamp">TStamp value as string</param>
        /// <param name="cb">AsyncCallback object to be called back upon operation completion</param>
        /// <returns>IAsyncResult object</returns>
        public IAsyncResult xBeginDeleteVehicleManufacturer(string ManufacturerID, string TStamp, AsyncCallback cb)
        {
            try
            {
                //############ Create delegate
                dlg_DeleteVehicleManufacturer dlg = new dlg_DeleteVehicleManufacturer(xDeleteVehicleManufacturer);

                return dlg.BeginInvoke(ManufacturerID, TStamp, cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool xEndDeleteVehicleManufacturer(IAsyncResult iResult)
        {
            try
            {
                dlg_DeleteVehicleManufacturer dlg = (dlg_DeleteVehicleManufacturer)iResult.AsyncState;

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
                if (Utilities.DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // As with the update, a stale TStamp or a missing ManufacturerID deletes
                    // nothing.
                    m_deleteQRY = "DELETE FROM [VehicleManufacturers] WHERE [ManufacturerID] = @ManufacturerID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";
                }
                else if (Utilities.DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_deleteQRY = "";
                }

                return m_deleteQRY;
            }
        }
        #endregion

        #region Synchronous Delete
        /// <summary>
        /// Call this method to delete existing vehicle manufacturer as a synchronous operation. Call this method from a bakground 
        /// thread (BackgroundWorker) to avoid blocking UI.

        /// </summary>
        /// <param name="ManufacturerID">Unique Vehicle Manufacturer ID</param>
        /// <param name="TStamp">TStamp value as string</param>
        /// <returns>Boolean true if achieved otherwise exception will be thrown</returns>
        public bool xDeleteVehicleManufacturer(string ManufacturerID, string TStamp)
        {
            DbCommand dbCommand = null;
            try
            {
                Database db = Utilities.DxUtil.GetCoreDatabase();

                dbCommand = db.GetSqlStringCommand(DeleteQRY);

                //############ ADD COMMAND PARAMETERS
                db.AddInParameter(dbCommand, "@ManufacturerID", DbType.String, ManufacturerID);
                db.AddInParameter(dbCommand, "@TStamp", DbType.String, TStamp);

                //############ Execution
                int retVal = db.ExecuteNonQuery(dbCommand);

                // A stale or missing row returns false rather than throwing.
                return (retVal == 1);

            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                if (dbCommand != null)
                {
                    try
                    {
                        dbCommand.Connection.Close();
                        dbCommand.Connection.Dispose();
                    }
                    catch { }
                }
                dbCommand = null;
            }
        }
        #endregion

        #region Asynchronous Get

        /// <summary>
        /// Call this method to return an arraylist of vehicle manufacturers as an asynchronous operation. The method may not not be ready on 
        /// immediate return because operation is in process. Hence, you need to call corresponding EndGetList... method with the 
        /// return object of this method to get the result.
        /// <para>Note: This method does less vehicle related processing overhead than remainbing methods </para>
        /// </summary>
        /// <param name="includeSelectItem">flag to include select item on top</param>
        /// <param name="cb">AsyncCallback object to be called back upon operation completion</param>
        /// <returns>IAsyncResult object</returns>
        public IAsyncResult xBeginGetVehicleManufacturersList(bool includeSelectItem,AsyncCallback cb)
        {
            try
            {
                //############ Create delegate
                dlg_GetVehicleManufacturersList  dlg = new dlg_GetVehicleManufacturersList(xGetVehicleManufacturersList);

                return dlg.BeginInvoke(includeSelectItem, cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public ArrayList xEndGetVehicleManufacturersList(IAsyncResult iResult)
        {
            try
            {
                dlg_GetVehicleManufacturersList dlg = (dlg_GetVehicleManufacturersList)iResult.AsyncState;

                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public ArrayList xGetVehicleManufacturersList(bool includeSelectItem)
        {
            ArrayList alManufacturers = new ArrayList();

            //############ Add selectItem if required
            if (includeSelectItem)
            {
                // "NA" marks the placeholder entry. It is added before the rows, so it is always
                // first, ahead of the makers ordered by Title.
                alManufacturers.Add(new ClsListObject("NA", "Select Manufacturer"));
            }

            try
            {
                //######### Get vehicle manufacturers
                IAsyncResult iResult = this.xBeginGetVehicleManufacturers(null);;
                // This polls until the fetch is done, so the method blocks its caller for the
                // whole query even though it goes through the Begin/End pair.
                while (iResult.IsCompleted == false)
                {
                    System.Threading.Thread.Sleep(5);
                }

                // End must still be called, both to get the table and to surface an exception from
                // the worker thread.
                DsVehicleManufacturers.VehicleManufacturersDataTable dtVehicleModels = this.xEndGetVehicleManufacturers(iResult);

                foreach (DataRow dr in dtVehicleModels.Rows)
                {
                    // A null ID or Title becomes an empty string in the list.
                    alManufacturers.Add(new ClsListObject(Convert.ToString(dr["ManufacturerID"]), Convert.ToString(dr["Title"])));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return alManufacturers;
        }
        /// <summary>
        /// Call this method to return a list of vehicle manufacturers as an asynchronous operation. The method may not not be ready on 
        /// immediate return because operation is in process. Hence, you need to call corresponding EndGet... method with the 
        /// return object of this method to get the result.
        /// 
        /// </summary>
        /// <param name="cb">AsyncCallback object to be called back upon operation completion</param>
        /// <returns>IAsyncResult object</returns>
        public IAsyncResult xBeginGetVehicleManufacturers(AsyncCallback cb)
        {
            try
            {
                //############ Create delegate
                dlg_GetVehicleManufacturers dlg = new dlg_GetVehicleManufacturers(xGetVehicleManufacturers);

                return dlg.BeginInvoke(cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DsVehicleManufacturers.VehicleManufacturersDataTable xEndGetVehicleManufacturers(IAsyncResult iResult)
        {
            try
            {
                dlg_GetVehicleManufacturers dlg = (dlg_GetVehicleManufacturers)iResult.AsyncState;

                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Synchronous Get
        /// <summary>
        /// Call this method to return a list of vehicle manufacturers as a synchronous operation. Call this method from a bakground 
        /// thread (BackgroundWorker) to avoid blocking UI.
        /// </summary>
        /// <returns>Vehicle Manufacturers datatable</returns>
        public DsVehicleManufacturers.VehicleManufacturersDataTable xGetVehicleManufacturers()
        {
            DbCommand dbCommand = null;
            try
            {
                //######## Preapre QRY
                string QRY = string.Empty;
                if (Utilities.DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // TStamp is returned as text in the same form the update and delete queries
                    // compare against, so a value read here can be passed back unchanged. Rows
                    // come ordered by Title.
                    QRY = "SELECT ManufacturerID, Title, Comments, UID, CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM VehicleManufacturers ORDER BY Title;";
                }
                else if (Utilities.DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    QRY = "";
                }

                //######## Preapre dataset
                DsVehicleManufacturers ds = new DsVehicleManufacturers();

                //######## Get Database
                Database db = Utilities.DxUtil.GetCoreDatabase();

                dbCommand = db.GetSqlStringCommand(QRY);

                //######### Load dataset from datareader
                db.LoadDataSet(dbCommand, ds, "VehicleManufacturers");

                // The returned table stays a member of ds.
                return ds.VehicleManufacturers;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                if (dbCommand != null)
                {
                    try
                    {
                        dbCommand.Connection.Close();
                        dbCommand.Connection.Dispose();
                    }
                    catch { }
                }
                dbCommand = null;
            }
        }
        #endregion

        #region Asynchronous Save

        /// <summary>
        /// Call this method to save many records to DB as an asynchronous operation with the supplied dataset using "Typed Dataset".
        /// <para>IMPORTANT: Cal this method AFTER user has accepted the changes to commit them together later. 
        ///  Else, use the other wrappers for any method. This enables to save changes together as a single transaction only. </para>
        /// The method may not not be ready on 
        /// immediate return because operation is in process. Hence, you need to call corresponding EndSave... method with the 
        /// return object of this method to get the result.
        /// </summary>
        /// <param name="ds">Dataset to be saved</param>
        /// <param name="cb">AsyncCallback object to be called back upon operation completion</param>
        /// <returns>IAsyncResult object</returns>
        public IAsyncResult xBeginSaveVehicleManufacturers(DsVehicleManufacturers ds,AsyncCallback cb)
        {
            try
            {
                //############ Create delegate
                dlg_SaveVehicleManufacturers dlg = new dlg_SaveVehicleManufacturers(xSaveVehicleManufacturers);

                return dlg.BeginInvoke(ds, cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int xEndSaveVehicleManufacturers(IAsyncResult iResult)
        {
            try
            {
                dlg_SaveVehicleManufacturers dlg = (dlg_SaveVehicleManufacturers)iResult.AsyncState;

                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Synchronous Save
        /// <summary>
        ///   Call this method to save many records to DB as a synchronous operation with the supplied dataset using "Typed Dataset".
        /// <para>IMPORTANT: Cal this method AFTER user has accepted the changes to commit them together later. 
        ///  Else, use the other wrappers for any method. This enables to save changes together as a single transaction only. </para>
        ///  Call this method from a bakground thread (BackgroundWorker) to avoid blocking UI.
        /// </summary>
        /// <param name="ds">Dataset to be saved</param>
        /// <returns>Number of rows affected</returns>
        public int xSaveVehicleManufacturers(DsVehicleManufacturers ds)
        {
            DbCommand dbComandInsert = null;
            DbCommand dbCommandUpdate = null;
            DbCommand dbCommandDelete = null;
            try
            {
                DsVehicleManufacturers dsClone = (DsVehicleManufacturers)ds.Clone();
                // The changes are copied before UpdateDataSet runs, because the update accepts
                // changes on ds and its rows then no longer show as Added, Modified or Deleted.
                // The history loop below reads the row states from this copy. GetChanges gives
                // null when nothing changed; the retVal > 0 check keeps that null away from the
                // logging code.
                dsClone = (DsVehicleManufacturers)ds.GetChanges();

                //############ Get Database
                Database db = Utilities.DxUtil.GetCoreDatabase();

                #region Prepare Insert Command
                // These parameters are bound to DataTable columns rather than to values, and the
                // adapter fills them from each row. Their names must match the placeholders in
                // InsertQRY.
                dbComandInsert = db.GetSqlStringCommand(InsertQRY);
                //############ ADD COMMAND PARAMETERS
                db.AddInParameter(dbComandInsert, "@ManufacturerID", DbType.String, "ManufacturerID", DataRowVersion.Current);
                db.AddInParameter(dbComandInsert, "@Title", DbType.String, "Title", DataRowVersion.Current);
                db.AddInParameter(dbComandInsert, "@Comments", DbType.String, "Comments", DataRowVersion.Current);
                #endregion

                #region Prepare Update Command
                // The update parameters take the row's TStamp, so each modified row is written
                // only if it is unchanged in the table since it was loaded.
                dbCommandUpdate = db.GetSqlStringCommand(UpdateQRY);
                //############ ADD COMMAND PARAMETERS
                db.AddInParameter(dbCommandUpdate, "@Title", DbType.String, "Title", DataRowVersion.Current);
                db.AddInParameter(dbCommandUpdate, "@Comments", DbType.String, "Comments", DataRowVersion.Current);
                db.AddInParameter(dbCommandUpdate, "@ManufacturerID", DbType.String, "ManufacturerID", DataRowVersion.Current);
                db.AddInParameter(dbCommandUpdate, "@TStamp", DbType.String, "TStamp", DataRowVersion.Current);
                #endregion

                #region Prepare Delete Command
                dbCommandDelete = db.GetSqlStringCommand(DeleteQRY);
                //############ ADD COMMAND PARAMETERS
                db.AddInParameter(dbCommandDelete, "@ManufacturerID", DbType.String, "ManufacturerID", DataRowVersion.Current);
                db.AddInParameter(dbCommandDelete, "@TStamp", DbType.String, "TStamp", DataRowVersion.Current);
                #endregion

                //############ Execution
                int retVal = db.UpdateDataSet(ds, "VehicleManufacturers", dbComandInsert, dbCommandUpdate, dbCommandDelete, UpdateBehavior.Transactional);

                #region Drop a record in Data Actions History
                // With no changes, UpdateDataSet writes nothing and returns 0, so this guard also
                // means dsClone is not null. A row whose command affects no rows, such as one with
                // a stale TStamp, makes the adapter throw DBConcurrencyException. This point is
                // therefore reached only after the whole batch went through.
                if (retVal > 0)
                {
                    #region Common variables for logging
                    string keyField = "ManufacturerID";
                    string ActionKey = string.Empty;
                    string ActionSQL_Preparator = string.Empty;
                    string ActionSQL = string.Empty;
                    string ActionTypeCode = string.Empty;
                    int recordsEffected = 0;
                    #endregion

                    #region Prepare ActionSQL_Preparator
                    // recordsEffected counts placeholders here, not rows. After this loop it holds
                    // the number of non-TStamp columns, and that number sizes the value array for
                    // each row.
                    foreach (DataColumn dc in dsClone.VehicleManufacturers.Columns)
                    {
                        // TStamp is left out of the history text.
                        if (!dc.ColumnName.Equals("TStamp"))
                        {
                            if (recordsEffected == 0)
                            {
                                // Doubled braces give literal braces, so the result is itself a
                                // string.Format template. If the columns are ManufacturerID,
                                // Title, Comments, UID and TStamp, the template becomes
                                // "ManufacturerID={0}, Title={1}, Comments={2}, UID={3}".
                                ActionSQL_Preparator = string.Format("{0}={{{1}}}", dc.ColumnName, recordsEffected);
                            }
                            else
                            {
                                ActionSQL_Preparator += string.Format(", {0}={{{1}}}", dc.ColumnName, recordsEffected);
                            }
                            recordsEffected++;
                        }
                    }
                    #endregion

                    #region Log actions' history
                    foreach (DataRow dr in dsClone.VehicleManufacturers.Rows)
                    {
                        // The array must be sized before the counter is reset on the next line, so
                        // these two lines cannot swap.
                        object[] actionSQLValues = new object[recordsEffected];
                        recordsEffected = 0;
                        ActionKey = string.Empty;

                        // This loop must walk the columns in the same order and skip the same
                        // TStamp column as the template loop. Otherwise values land under the
                        // wrong column names.
                        foreach (DataColumn dataColumn in dsClone.VehicleManufacturers.Columns)
                        {
                            if (!dataColumn.ColumnName.Equals("TStamp"))
                            {
                                if (dataColumn.ColumnName.Equals(keyField))
                                {
                                    if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                                    {
                                        // The row's ManufacturerID becomes the key of its history
                                        // record.
                                        ActionKey = Convert.ToString(dr[dataColumn.ColumnName, DataRowVersion.Current]);
                                    }
                                    else if (dr.RowState == DataRowState.Deleted)
                                    {
                                        // A deleted row has no Current version and reading it
                                        // throws, so the key and values of deleted rows come from
                                        // the Original version.
                                        ActionKey = Convert.ToString(dr[dataColumn.ColumnName, DataRowVersion.Original]);
                                    }
                                }

                                if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                                {
                                    actionSQLValues[recordsEffected] = Convert.ToString(dr[dataColumn.ColumnName, DataRowVersion.Current]);
                                }
                                else if (dr.RowState == DataRowState.Deleted)
                                {
                                    actionSQLValues[recordsEffected] = Convert.ToString(dr[dataColumn.ColumnName, DataRowVersion.Original]);
                                }

                                recordsEffected++;
                            }
                        }

                        // Null fields appear as empty text, since Convert.ToString turns DBNull
                        // into an empty string.
                        ActionSQL = string.Format(ActionSQL_Preparator, actionSQLValues);

                        // A failure while logging one row is written to the Logger and the loop
                        // moves on. It never fails the save, whose rows are already written.
                        try
                        {

                            if (dr.RowState == DataRowState.Added)
                            {
                                // i, d and m are the action type codes for added, deleted and
                                // modified rows.
                                ActionTypeCode = "i";
                                Utilities.DxUtil.ActionsHistory.xBeginLogActionHistory("VehicleManufacturers", null, ActionKey, ActionSQL, ActionTypeCode, Utilities.DxUtil.CoreUser, null, null);
                            }
                            else if (dr.RowState == DataRowState.Deleted)
                            {
                                ActionTypeCode = "d";
                                Utilities.DxUtil.ActionsHistory.xBeginLogActionHistory("VehicleManufacturers", null, ActionKey, ActionSQL, ActionTypeCode, Utilities.DxUtil.CoreUser, null, null);
                            }
                            else if (dr.RowState == DataRowState.Modified)
                            {
                                ActionTypeCode = "m";
                                Utilities.DxUtil.ActionsHistory.xBeginLogActionHistory("VehicleManufacturers", null, ActionKey, ActionSQL, ActionTypeCode, Utilities.DxUtil.CoreUser, null, null);
                            }

                        }
                        catch (Exception loggingEx)
                        {
                            // The entry keeps the local time, the action text of the history
                            // record that was not written, and the error message.
                            Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), ActionSQL, loggingEx.Message));
                        }
                    }
                    #endregion
                }
                #endregion

                return retVal;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                #region Close command 

                // Each command is closed in its own try. A failure on one, including a command
                // left null because setup stopped early, does not stop the others from being
                // closed.
                try
                {
                    dbComandInsert.Connection.Close();
                    dbComandInsert.Connection.Dispose();
                }
                catch { }

                try
                {
                    dbCommandUpdate.Connection.Close();
                    dbCommandUpdate.Connection.Dispose();
                }
                catch { }

                try
                {
                    dbCommandDelete.Connection.Close();
                    dbCommandDelete.Connection.Dispose();
                }
                catch { }

                dbComandInsert = null;
                dbCommandUpdate = null;
                dbCommandDelete = null;
                #endregion
            }
            
        }
        #endregion


        #region IDxDataAccess Members

        /// <summary>
        /// These members expose the class through IEntityDataAccess, so callers can load and save
        /// through the interface alone.
        /// </summary>
        public System.Data.DataTable xGetAllRecords()
        {
            return this.xGetVehicleManufacturers();
        }

        public IAsyncResult xBeginGetAllRecords(AsyncCallback cb)
        {
            return this.xBeginGetVehicleManufacturers(cb);
        }

        public DataTable xEndGetAllRecords(IAsyncResult iResult)
        {
            return this.xEndGetVehicleManufacturers(iResult);
        }

        public int xSaveRecords(DataSet ds)
        {
            // The DataSet must be a DsVehicleManufacturers; any other DataSet throws
            // InvalidCastException here.
            return this.xSaveVehicleManufacturers((DsVehicleManufacturers)ds);
        }

        public IAsyncResult xBeginSaveRecords(DataSet ds, AsyncCallback cb)
        {
            return this.xBeginSaveVehicleManufacturers((DsVehicleManufacturers)ds,cb);
        }

        public int xEndSaveRecords(IAsyncResult iResult)
        {
            return this.xEndSaveVehicleManufacturers(iResult);
        }


        #endregion
        #endregion Asynchronous mothods
    }
}
