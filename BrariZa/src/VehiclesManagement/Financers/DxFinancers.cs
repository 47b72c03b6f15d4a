using System;
using System.Data;
using DaldaTra;
using DaldaTra.VehiclesManagement.Financers;
using System.ServiceModel;
using System.ComponentModel;
using System.Data.Common;
using System.Collections;
using DaldaTra.Interfaces;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Threading;

namespace BrariZa.VehiclesManagement.Financers
{
    /// <summary>
    /// Class designed to implement service contracts for Financers management
    /// </summary>
    /// <remarks>
    /// This class is designed to implement service contracts for Financers management.
    /// The class stores information in the core database configured for the application.
    /// </remarks>
    [DataObject()]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class DxFinancers : IFinancers, IEntityDataAccess
    {
        //The insert query string
        private string m_insertQRY = string.Empty;
        //The update query string
        private string m_updateQRY = string.Empty;
        //The delete query string
        private string m_deleteQRY = string.Empty;

        #region Code for asynchronous calls for DefineNewFinancer

        /// <summary>
        /// Asynchronous implementation of <see cref="xDefineNewFinancer"/> method
        /// </summary>
        /// <param name="FinancerID">FinancerID</param>
        /// <param name="Name">Name</param>
        /// <param name="contact1">contact1</param>
        /// <param name="contact2">contact2</param>
        /// <param name="fax">fax</param>
        /// <param name="email">email</param>
        /// <param name="contactPerson">contactPerson</param>
        /// <param name="comments">comments</param>
        /// <param name="cb">The call back method definition</param>
        /// <returns>IAsyncResult instance</returns>
        /// <exception cref="DbException"> Any exception associated with the implementation.</exception>
        public IAsyncResult xBeginDefineNewFinancer(string FinancerID, string Name, string contact1,
            string contact2, string fax, string email, string contactPerson, string comments, AsyncCallback cb)
        {
            try
            {
                // The delegate itself is passed as the async state, so the End method can recover
                // it from AsyncState and call EndInvoke.
                dlg_DefineNewFinancer _dlg = new dlg_DefineNewFinancer(this.xDefineNewFinancer);
                IAsyncResult _ar = _dlg.BeginInvoke(FinancerID, Name, contact1, contact2, fax, email,
                    contactPerson, comments, cb, _dlg);
                return _ar;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Named method that accepts asyncrosous call parameters
        /// </summary>
        /// <param name="iResult">IAsyncResult object to service the call</param>
        /// <returns></returns>
        /// <exception cref="DbException">Any exception associated with the implementation</exception>
        public bool xEndDefineNewFinancer(IAsyncResult iResult)
        {
            try
            {
                // The cast requires iResult to come from xBeginDefineNewFinancer. EndInvoke blocks
                // until the call ends and rethrows any exception raised on the worker.
                dlg_DefineNewFinancer _act = (dlg_DefineNewFinancer)iResult.AsyncState;
                bool _result = _act.EndInvoke(iResult);
                return _result;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// The insert query property based on the database server
        /// </summary>
        private string InsertQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // UID is not taken from the caller. NEWID() generates it in the database for
                    // every insert, including rows saved through xSaveFinancers.
                    this.m_insertQRY = "INSERT INTO [Financers]([FinancerID], " +
                       "[Name], [ContactNo1], [ContactNo2], [Fax], [Email], [ContactPerson], [Comments],[UID]" +
                       ") VALUES(@FinancerID, " +
                       "@Name, @ContactNo1, @ContactNo2, @Fax, @Email, @ContactPerson, @Comments, NEWID());";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    this.m_insertQRY = "";
                }

                return this.m_insertQRY;
            }
        }

        /// <summary>
        /// Operation that permits the definition of a new financer by passing its identifier, name and contact details
        /// </summary>
        /// <param name="FinancerID">The identifier of the new financer</param>
        /// <param name="Name">The financer name</param>
        /// <param name="contact1">The first contact number</param>
        /// <param name="contact2">The second contact number</param>
        /// <param name="fax">The fax number</param>
        /// <param name="email">The email address</param>
        /// <param name="contactPerson">The contact person</param>
        /// <param name="comments">The comments</param>
        /// <returns>True: If the new financer has been defined.</returns>
        /// <exception cref="DbException">Any exception associated with the implementation</exception>
        public bool xDefineNewFinancer(string FinancerID, string Name, string contact1,
            string contact2, string fax, string email, string contactPerson, string comments)
        {
            DbCommand _cmd = null;

            try
            {
                Database _db = DxUtil.GetCoreDatabase();
                _cmd = _db.GetSqlStringCommand(this.InsertQRY);

                _db.AddInParameter(_cmd, "@FinancerID", System.Data.DbType.String, FinancerID);
                _db.AddInParameter(_cmd, "@Name", System.Data.DbType.String, Name);
                _db.AddInParameter(_cmd, "@ContactNo1", System.Data.DbType.String, contact1);
                _db.AddInParameter(_cmd, "@ContactNo2", System.Data.DbType.String, contact2);
                _db.AddInParameter(_cmd, "@Fax", System.Data.DbType.String, fax);
                _db.AddInParameter(_cmd, "@Email", System.Data.DbType.String, email);
                _db.AddInParameter(_cmd, "@ContactPerson", System.Data.DbType.String, contactPerson);
                _db.AddInParameter(_cmd, "@Comments", System.Data.DbType.String, comments);

                int _nRetVal = _db.ExecuteNonQuery(_cmd);
                // Exactly one affected row counts as success.
                return (_nRetVal == 1 ? true : false);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                if (_cmd != null)
                {
                    try
                    {
                        // Closing errors are swallowed so they cannot replace the result or an
                        // exception already being thrown.
                        _cmd.Connection.Close();
                        _cmd.Connection.Dispose();
                    }
                    catch { }
                }
                _cmd = null;
            }
        }
        #endregion
        #region Code for asynchronous calls for UpdateFinancer

        /// <summary>
        /// Asynchronous implementation of <see cref="xUpdateFinancer"/> method
        /// </summary>
        /// <param name="Name">Name</param>
        /// <param name="contact1">contact1</param>
        /// <param name="contact2">contact2</param>
        /// <param name="fax">fax</param>
        /// <param name="email">email</param>
        /// <param name="contactPerson">contactPerson</param>
        /// <param name="comments">comments</param>
        /// <param name="FinancerID">FinancerID</param>
        /// <param name="TStamp">TStamp</param>
        /// <param name="cb">The call back method definition</param>
        /// <returns>IAsyncResult instance</returns>
        /// <exception cref="DbException"> Any exception associated with the implementation.</exception>
        public IAsyncResult xBeginUpdateFinancer(string Name, string contact1, string contact2, string fax,
            string email, string contactPerson, string comments, string FinancerID, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_UpdateFinancer _dlg = new dlg_UpdateFinancer(this.xUpdateFinancer);
                IAsyncResult _ar = _dlg.BeginInvoke(Name, contact1, contact2, fax,
                    email, contactPerson, comments, FinancerID, TStamp, cb, _dlg);
                return _ar;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Named method that accepts asyncrosous call parameters
        /// </summary>
        /// <param name="iResult">IAsyncResult object to service the call</param>
        /// <returns></returns>
        /// <exception cref="DbException">Any exception associated with the implementation</exception>
        public bool xEndUpdateFinancer(IAsyncResult iResult)
        {
            try
            {
                // iResult must come from xBeginUpdateFinancer, or this cast fails.
                dlg_UpdateFinancer _act = (dlg_UpdateFinancer)iResult.AsyncState;
                bool _result = _act.EndInvoke(iResult);
                return _result;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// The update query property based on the database server
        /// </summary>
        private string UpdateQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // TStamp is compared as text. It is cast to BIGINT and then to nvarchar(20),
                    // the same form xGetFinancers returns, so the caller passes back the string it
                    // read. For example, a stored value that casts to 2001 compares as "2001". If
                    // the row changed since it was read, the strings differ and no row matches.
                    this.m_updateQRY = "UPDATE [Financers] SET [Name]=@Name, [ContactNo1]=@ContactNo1, " +
                        "[ContactNo2]=@ContactNo2, [Fax]=@Fax, [Email]=@Email, [ContactPerson]=@ContactPerson, " +
                        "[Comments]=@Comments WHERE " +
                                     "[FinancerID]=@FinancerID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20))=@TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    this.m_updateQRY = "";
                }

                return this.m_updateQRY;
            }
        }


        /// <summary>
        /// Operation that permits the updating of the details of a financer identified by its code and timestamp
        /// </summary>
        /// <param name="Name">The revised name</param>
        /// <param name="contact1">The revised first contact number</param>
        /// <param name="contact2">The revised second contact number</param>
        /// <param name="fax">The revised fax number</param>
        /// <param name="email">The revised email address</param>
        /// <param name="contactPerson">The revised contact person details</param>
        /// <param name="comments">The revised comments</param>
        /// <param name="FinancerID">The financer code</param>
        /// <param name="TStamp">The financer timestamp</param>
        /// <returns>True: If the financer has been updated.</returns>
        /// <exception cref="DbException">Any exception associated with the implementation</exception>
        public bool xUpdateFinancer(string Name, string contact1, string contact2, string fax,
            string email, string contactPerson, string comments, string FinancerID, string TStamp)
        {
            DbCommand _cmd = null;

            try
            {
                Database _db = DxUtil.GetCoreDatabase();
                _cmd = _db.GetSqlStringCommand(this.UpdateQRY);

                _db.AddInParameter(_cmd, "@Name", System.Data.DbType.String, Name);
                _db.AddInParameter(_cmd, "@ContactNo1", System.Data.DbType.String, contact1);
                _db.AddInParameter(_cmd, "@ContactNo2", System.Data.DbType.String, contact2);
                _db.AddInParameter(_cmd, "@Fax", System.Data.DbType.String, fax);
                _db.AddInParameter(_cmd, "@Email", System.Data.DbType.String, email);
                _db.AddInParameter(_cmd, "@ContactPerson", System.Data.DbType.String, contactPerson);
                _db.AddInParameter(_cmd, "@Comments", System.Data.DbType.String, comments);
                _db.AddInParameter(_cmd, "@FinancerID", System.Data.DbType.String, FinancerID);
                _db.AddInParameter(_cmd, "@TStamp", System.Data.DbType.String, TStamp);

                int _nRetVal = _db.ExecuteNonQuery(_cmd);
                // Zero affected rows means either no row has this FinancerID or its timestamp no
                // longer matches TStamp. Both cases return false rather than throwing.
                return (_nRetVal == 1 ? true : false);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                if (_cmd != null)
                {
                    try
                    {
                        _cmd.Connection.Close();
                        _cmd.Connection.Dispose();
                    }
                    catch { }
                }
                _cmd = null;
            }
        }
        #endregion
        #region Code for asynchronous calls for DeleteFinancer

        /// <summary>
        /// Asynchronous implementation of <see cref="xDeleteFinancer"/> method
        /// </summary>
        /// <param name="FinancerID">FinancerID</param>
        /// <param name="TStamp">TStamp</param>
        /// <param name="cb">The call back method definition</param>
        /// <returns>IAsyncResult instance</returns>
        /// <exception cref="DbException"> Any exception associated with the implementation.</exception>
        public IAsyncResult xBeginDeleteFinancer(string FinancerID, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_DeleteFinancer _dlg = new dlg_DeleteFinancer(this.xDeleteFinancer);
                IAsyncResult _ar = _dlg.BeginInvoke(FinancerID, TStamp, cb, _dlg);
                return _ar;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Named method that accepts asyncrosous call parameters
        /// </summary>
        /// <param name="iResult">IAsyncResult object to service the call</param>
        /// <returns></returns>
        /// <exception cref="DbException">Any exception associated with the implementation</exception>
        public bool xEndDeleteFinancer(IAsyncResult iResult)
        {
            try
            {
                // iResult must come from xBeginDeleteFinancer, or this cast fails.
                dlg_DeleteFinancer _act = (dlg_DeleteFinancer)iResult.AsyncState;
                bool _result = _act.EndInvoke(iResult);
                return _result;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// The delete query property based on the database server
        /// </summary>
        private string DeleteQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The timestamp is compared the same way as in the update, so a delete only
                    // succeeds against the version of the row the caller read.
                    this.m_deleteQRY = "DELETE FROM [Financers] WHERE [FinancerID]=@FinancerID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    this.m_deleteQRY = "";
                }

                return this.m_deleteQRY;
            }
        }

        /// <summary>
        /// Operation that permits the deletion of a financer identified by a given code and tstamp in the system
        /// </summary>
        /// <param name="FinancerID">The code of the financer to be deleted</param>
        /// <param name="TStamp">The financer timestamp</param>
        /// <returns>True: If the financer has been deleted.</returns>
        /// <exception cref="DbException">Any exception associated with the implementation</exception>
        public bool xDeleteFinancer(string FinancerID, string TStamp)
        {
            DbCommand _cmd = null;

            try
            {
                Database _db = DxUtil.GetCoreDatabase();
                _cmd = _db.GetSqlStringCommand(this.DeleteQRY);

                _db.AddInParameter(_cmd, "@FinancerID", System.Data.DbType.String, FinancerID);
                _db.AddInParameter(_cmd, "@TStamp", System.Data.DbType.String, TStamp);

                int _nRetVal = _db.ExecuteNonQuery(_cmd);
                // As with the update, a missing FinancerID and a stale TStamp both return false.
                return (_nRetVal == 1 ? true : false);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                if (_cmd != null)
                {
                    try
                    {
                        _cmd.Connection.Close();
                        _cmd.Connection.Dispose();
                    }
                    catch { }
                }
                _cmd = null;
            }
        }
        #endregion
        #region Code for asynchronous calls for GetFinancersList

        /// <summary>
        /// Asynchronous implementation of <see cref="xGetFinancersList(bool)"/> method
        /// </summary>
        /// <param name="includeSelectItem">Whether to include a select item at the top of the list</param>
        /// <param name="cb">The call back method definition</param>
        /// <returns>IAsyncResult instance</returns>
        /// <exception cref="DbException"> Any exception associated with the implementation.</exception>
        public IAsyncResult xBeginGetFinancersList(bool includeSelectItem, AsyncCallback cb)
        {
            try
            {
                DaldaTra.VehiclesManagement.Financers.dlg_GetFinancersList _dlg = new DaldaTra.VehiclesManagement.Financers.dlg_GetFinancersList(this.xGetFinancersList);
                IAsyncResult _ar = _dlg.BeginInvoke(includeSelectItem, cb, _dlg);
                return _ar;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Named method that accepts asyncrosous call parameters
        /// </summary>
        /// <param name="iResult">IAsyncResult object to service the call</param>
        /// <returns></returns>
        /// <exception cref="DbException">Any exception associated with the implementation</exception>
        public ArrayList xEndGetFinancersList(IAsyncResult iResult)
        {
            try
            {
                // iResult must come from xBeginGetFinancersList, or this cast fails.
                DaldaTra.VehiclesManagement.Financers.dlg_GetFinancersList _act = (dlg_GetFinancersList)iResult.AsyncState;
                ArrayList _result = _act.EndInvoke(iResult);
                return _result;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// operation for selecting records from Financers
        /// </summary>
        /// <param name="includeSelectItem">Whether to include a select item at the top of the list</param>
        /// <returns>An array of list objects</returns>
        /// <exception cref="DbException">Any exception associated with the implementation</exception>
        public DaldaTra.ClsListObject[] GetFinancersList(bool includeSelectItem)
        {
            try
            {
                // The result is converted to ClsListObject[], which requires every element to be a
                // ClsListObject. xGetFinancersList adds only that type.
                IAsyncResult _ar = this.xBeginGetFinancersList(includeSelectItem, null);

                //loop attaming to the completion of aynchronous operation
                while (!_ar.IsCompleted)
                {
                    // Blocks the calling thread, polling every 5 ms, until the worker finishes.
                    // The End call then returns the result or rethrows the worker's exception.
                    Thread.Sleep(5);
                }

                //The end invoke determines the method that has been completed and matches to an asyncresult instance
                return (DaldaTra.ClsListObject[])this.xEndGetFinancersList(_ar).ToArray(typeof(DaldaTra.ClsListObject));
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// operation for selecting records from Financers
        /// </summary>
        /// <param name="includeSelectItem">Whether to include a select item at the top of the list</param>
        /// <returns>An ArrayList of list objects</returns>
        /// <exception cref="DbException">Any exception associated with the implementation</exception>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public ArrayList xGetFinancersList(bool includeSelectItem)
        {
            ArrayList _result = new ArrayList();
            if (includeSelectItem)
            {
                // The placeholder entry uses the key "NA" and always comes first. Database rows
                // follow in name order.
                _result.Add(new DaldaTra.ClsListObject("NA", "Select Financer"));
            }

            try
            {
                // The list is built from the same SELECT as xGetFinancers, awaited by polling.
                IAsyncResult _ar = this.xBeginGetFinancers(null);

                //loop attaming to the completion of aynchronous operation
                while (!_ar.IsCompleted)
                {
                    Thread.Sleep(5);
                }

                //The end invoke determines the method that has been completed and matches to an asyncresult instance
                DsFinancers.FinancersDataTable _dt = this.xEndGetFinancers(_ar);

                foreach (DataRow _drInformant in _dt.Rows)
                {
                    // Each row becomes a list item with FinancerID as the key and Name as the
                    // display text.
                    _result.Add(new ClsListObject(Convert.ToString(_drInformant["FinancerID"]), Convert.ToString(_drInformant["Name"])));
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }

            return _result;
        }
        #endregion
        #region Code for asynchronous calls for GetFinancers

        /// <summary>
        /// Asynchronous implementation of <see cref="xGetFinancers()"/> method
        /// </summary>
        /// <param name="cb">The call back method definition</param>
        /// <returns>IAsyncResult instance</returns>
        /// <exception cref="DbException"> Any exception associated with the implementation.</exception>
        public IAsyncResult xBeginGetFinancers(AsyncCallback cb)
        {
            try
            {
                dlg_GetFinancers _dlg = new dlg_GetFinancers(this.xGetFinancers);
                IAsyncResult _ar = _dlg.BeginInvoke(cb, _dlg);
                return _ar;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Named method that accepts asyncrosous call parameters
        /// </summary>
        /// <param name="iResult">IAsyncResult object to service the call</param>
        /// <returns></returns>
        /// <exception cref="DbException">Any exception associated with the implementation</exception>
        public DsFinancers.FinancersDataTable xEndGetFinancers(IAsyncResult iResult)
        {
            try
            {
                // iResult must come from xBeginGetFinancers or xBeginGetAllRecords, since both
                // start the same delegate.
                dlg_GetFinancers _act = (dlg_GetFinancers)iResult.AsyncState;
                DsFinancers.FinancersDataTable _result = _act.EndInvoke(iResult);
                return _result;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// operation that returns a list of all records in the Financers Table
        /// </summary>        
        /// <returns>The Financers DataTable object which contain all the records in the table</returns>
        /// <exception cref="DbException">Any exception associated with the implementation</exception>
        public DsFinancers.FinancersDataTable xGetFinancers()
        {
            DbCommand _cmd = null;

            try
            {
                string _sqlCmdStr = string.Empty;

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Rows are ordered by Name. TStamp is returned as a decimal string so it can
                    // be passed back unchanged to the update and delete statements.
                    _sqlCmdStr = "SELECT [FinancerID], [Name], [ContactNo1], [ContactNo2], [Fax], [Email], [ContactPerson], [Comments], [UID], CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM [Financers] ORDER BY Name";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    _sqlCmdStr = "";
                }
                
                DsFinancers _ds = new DsFinancers();

                Database _db = DxUtil.GetCoreDatabase();
                _cmd = _db.GetSqlStringCommand(_sqlCmdStr);

                // The table name "Financers" must match the typed table in DsFinancers so that
                // rows load into _ds.Financers.
                _db.LoadDataSet(_cmd, _ds, "Financers");

                return _ds.Financers;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                if (_cmd != null)
                {
                    try
                    {
                        _cmd.Connection.Close();
                        _cmd.Connection.Dispose();
                    }
                    catch { }
                }
                _cmd = null;
            }
        }

        #endregion

        #region Code to support asynchronous calls to xSaveFinancers
        /// <summary>
        /// An asynchrnous implementation of xSaveFinancers
        /// </summary>
        /// <param name="ds">The Financers DataSet </param>
        /// <param name="cb">The callback delegate</param>
        /// <returns>The IAsyncResult implementation</returns>
        /// <exception cref="DbException">Any exception associated with the implementation</exception>
        public IAsyncResult xBeginSaveFinancers(DsFinancers ds, AsyncCallback cb)

        {
            try
            {
                dlg_SaveFinancers dlgdoit = new dlg_SaveFinancers(this.xSaveFinancers);
                // The delegate is passed as the async state so xEndSaveFinancers can recover it
                // and return the affected row count.
                IAsyncResult ar = dlgdoit.BeginInvoke(ds, cb, dlgdoit);
                return ar;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// End async call which gives you the result of the execution
        /// </summary>
        /// <param name="iResult">Asynchrounous Result Object</param>        
        /// <returns>Integer Number of Records Affected</returns>
        /// <exception cref="DbException">Any exception associated with the implementation</exception>
        public int xEndSaveFinancers(IAsyncResult iResult)
        {
            try
            {
                // iResult must come from xBeginSaveFinancers or xBeginSaveRecords, since both
                // start the same delegate.
                dlg_SaveFinancers _act = (dlg_SaveFinancers)iResult.AsyncState;
                int _result = _act.EndInvoke(iResult);
                return _result;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        #endregion

        /// <summary>
        /// Database update from changes to Financers stored in DsFinancers
        /// </summary>
        /// <param name="ds">The Financers Dataset </param>
        /// <returns>The number of records affected </returns>
        /// <exception cref="DbException">Any exception associated with the implementation</exception>
        public int xSaveFinancers(DsFinancers ds)
        {
            // Create command objects
            DbCommand _sqlCmdInsert = null;
            DbCommand _sqlCmdUpdate = null;
            DbCommand _sqlCmdDelete = null;

            try
            {
                DsFinancers _dsChanges = (DsFinancers)ds.Clone();
                // A copy of the pending changes is taken before UpdateDataSet runs, because the
                // adapter accepts changes on each row it saves. Added and modified rows then turn
                // Unchanged and deleted rows leave the table, so the history below could no longer
                // tell what was done. If ds holds no changes, GetChanges returns null; this is
                // harmless only because the history block runs only when rows were affected.
                _dsChanges = (DsFinancers)ds.GetChanges();
                Database _db = DxUtil.GetCoreDatabase();

                #region Insert Financer's data

                _sqlCmdInsert = _db.GetSqlStringCommand(this.InsertQRY);
                // These parameters name a source column instead of carrying a value, so the
                // adapter fills them from each row as it is saved.
                _db.AddInParameter(_sqlCmdInsert, "@FinancerID", DbType.String, "FinancerID", DataRowVersion.Current);
                _db.AddInParameter(_sqlCmdInsert, "@Name", DbType.String, "Name", DataRowVersion.Current);
                _db.AddInParameter(_sqlCmdInsert, "@ContactNo1", DbType.String, "ContactNo1", DataRowVersion.Current);
                _db.AddInParameter(_sqlCmdInsert, "@ContactNo2", DbType.String, "ContactNo2", DataRowVersion.Current);
                _db.AddInParameter(_sqlCmdInsert, "@Fax", DbType.String, "Fax", DataRowVersion.Current);
                _db.AddInParameter(_sqlCmdInsert, "@Email", DbType.String, "Email", DataRowVersion.Current);
                _db.AddInParameter(_sqlCmdInsert, "@ContactPerson", DbType.String, "ContactPerson", DataRowVersion.Current);
                _db.AddInParameter(_sqlCmdInsert, "@Comments", DbType.String, "Comments", DataRowVersion.Current);
                #endregion

                #region Update Financer's data
                _sqlCmdUpdate = _db.GetSqlStringCommand(this.UpdateQRY);
                _db.AddInParameter(_sqlCmdUpdate, "@Name", DbType.String, "Name", DataRowVersion.Current);
                _db.AddInParameter(_sqlCmdUpdate, "@ContactNo1", DbType.String, "ContactNo1", DataRowVersion.Current);
                _db.AddInParameter(_sqlCmdUpdate, "@ContactNo2", DbType.String, "ContactNo2", DataRowVersion.Current);
                _db.AddInParameter(_sqlCmdUpdate, "@Fax", DbType.String, "Fax", DataRowVersion.Current);
                _db.AddInParameter(_sqlCmdUpdate, "@Email", DbType.String, "Email", DataRowVersion.Current);
                _db.AddInParameter(_sqlCmdUpdate, "@ContactPerson", DbType.String, "ContactPerson", DataRowVersion.Current);
                _db.AddInParameter(_sqlCmdUpdate, "@Comments", DbType.String, "Comments", DataRowVersion.Current);
                _db.AddInParameter(_sqlCmdUpdate, "@FinancerID", DbType.String, "FinancerID", DataRowVersion.Current);
                // TStamp is bound to the value loaded with the row. The update statement returns
                // no data, so the save does not refresh TStamp in ds.
                _db.AddInParameter(_sqlCmdUpdate, "@TStamp", DbType.String, "TStamp", DataRowVersion.Current);

                #endregion

                #region Delete Financer's data
                _sqlCmdDelete = _db.GetSqlStringCommand(this.DeleteQRY);
                _db.AddInParameter(_sqlCmdDelete, "@FinancerID", DbType.String, "FinancerID", DataRowVersion.Current);
                _db.AddInParameter(_sqlCmdDelete, "@TStamp", DbType.String, "TStamp", DataRowVersion.Current);
                #endregion

                // Each changed row is sent through the command that matches its state. An update
                // or delete that matches zero rows makes the adapter raise a concurrency error.
                // With UpdateBehavior.Standard an error stops the batch, rows sent before it are
                // not rolled back, and the exception is rethrown before the history block, so
                // nothing is logged for this batch.
                int _nRetVal = _db.UpdateDataSet(ds, "Financers",
                    _sqlCmdInsert, _sqlCmdUpdate, _sqlCmdDelete, UpdateBehavior.Standard);

                //Logging of changes
                if (_nRetVal > 0)
                {
                    // History entries are keyed by the FinancerID of the changed row.
                    string _keyColumnName = "FinancerID";
                    string _KeyColumValue = string.Empty;
                    int _nIndex = 0;
                    string _logFormat = string.Empty;

                    //Prepare the format to be logged
                    foreach (DataColumn _column in _dsChanges.Financers.Columns)
                    {
                        // TStamp is left out of the history text. The row loop below repeats the
                        // same test so that placeholders and values stay aligned by index.
                        if (_column.ColumnName.Equals("TStamp")) continue;

                        // Builds one placeholder per logged column, doubling the braces to keep a
                        // literal index. For Name at index 1 this gives "Name={1}", and the full
                        // format reads like "FinancerID={0}, Name={1}, ContactNo1={2}".
                        if (_nIndex == 0) _logFormat = string.Format("{0}={{{1}}}",
                            _column.ColumnName, _nIndex);
                        else _logFormat += string.Format(", {0}={{{1}}}",
                            _column.ColumnName, _nIndex);
                        _nIndex++;
                    }

                    //Now put together the data and the action to be logged
                    foreach (DataRow _dr in _dsChanges.Financers.Rows)
                    {
                        // _nIndex still holds the number of logged columns from the format loop,
                        // so the array is sized before the counter is reset. Every row counts back
                        // up to the same number.
                        object[] _params = new object[_nIndex];
                        _nIndex = 0;
                        _KeyColumValue = string.Empty;

                        foreach (DataColumn _column in _dsChanges.Financers.Columns)
                        {
                            if (_column.ColumnName.Equals("TStamp")) continue;

                            if (_column.ColumnName.Equals(_keyColumnName))
                            {
                                // Deleted rows have no Current version and reading it throws, so
                                // their key comes from the Original version.
                                if (_dr.RowState == DataRowState.Added ||
                                    _dr.RowState == DataRowState.Modified)
                                    _KeyColumValue = Convert.ToString(_dr[_column.ColumnName,
                                        DataRowVersion.Current]);
                                else if (_dr.RowState == DataRowState.Deleted)
                                    _KeyColumValue = Convert.ToString(_dr[_column.ColumnName,
                                        DataRowVersion.Original]);
                            }


                            // Values follow the same rule as the key: Current for added or
                            // modified rows, Original for deleted ones.
                            if (_dr.RowState == DataRowState.Added ||
                                  _dr.RowState == DataRowState.Modified)
                                _params[_nIndex] = Convert.ToString(_dr[_column.ColumnName,
                                    DataRowVersion.Current]);
                            else if (_dr.RowState == DataRowState.Deleted)
                                _params[_nIndex] = Convert.ToString(_dr[_column.ColumnName,
                                    DataRowVersion.Original]);

                            _nIndex++;
                        }

                        // Values fill the placeholders by position, so each entry lists every
                        // column except TStamp with its value for this row.
                        string _logItem = string.Format(_logFormat, _params);
                        try
                        {
                            // The action code is "i" for an added row, "d" for a deleted row and
                            // "m" for a modified row. Any other row state writes no history entry.
                            if (_dr.RowState == DataRowState.Added)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("Financers", null, _KeyColumValue,
                                _logItem, "i", DxUtil.CoreUser, null, null);
                            }
                            else if (_dr.RowState == DataRowState.Deleted)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("Financers", null, _KeyColumValue,
                                _logItem, "d", DxUtil.CoreUser, null, null);
                            }
                            else if (_dr.RowState == DataRowState.Modified)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("Financers", null, _KeyColumValue,
                                    _logItem, "m", DxUtil.CoreUser, null, null);
                            }
                        }
                        catch (Exception LogEx)
                        {
                            // A failure to record one history entry goes to the Enterprise Library
                            // log and the loop carries on. The saved rows and the returned count
                            // are not affected.
                            Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}",
                                System.DateTime.Now.ToLocalTime(), _logItem, LogEx.Message));
                        }
                    }
                }
                return _nRetVal;
            }

            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                // Each command is closed in its own try. A command that is still null, because the
                // failure came before it was created, then does not stop the others from closing.
                try
                {
                    _sqlCmdInsert.Connection.Close();
                    _sqlCmdInsert.Connection.Dispose();
                }
                catch { }

                try
                {
                    _sqlCmdUpdate.Connection.Close();
                    _sqlCmdUpdate.Connection.Dispose();
                }
                catch { }

                try
                {
                    _sqlCmdDelete.Connection.Close();
                    _sqlCmdDelete.Connection.Dispose();
                }
                catch { }
                _sqlCmdInsert = null;
                _sqlCmdUpdate = null;
                _sqlCmdDelete = null;
            }
        }

        /// <summary>
        /// get all the data in the Financers table
        /// </summary>
        /// <exception cref="DbException">Any exception associated with the implementation</exception>
        /// <returns>a DataTable with all the records in the underlying table</returns>
        public DataTable xGetAllRecords()
        {
            // Returns the typed Financers table as a plain DataTable for the IEntityDataAccess
            // contract.
            return this.xGetFinancers();
        }

        #region Code for asynchronous calls for IEntityDataAccess

        /// <summary>
        /// Async routine begins the data extraction from the Financers database table
        /// </summary>
        /// <param name="cb">the AsyncCallback reference to the function to call when rouine completes</param>
        /// <exception cref="DbException">Any exception associated with the implementation</exception>
        /// <returns>an asynchronous handle to the function to call upon completion</returns>
        public IAsyncResult xBeginGetAllRecords(AsyncCallback cb)
        {
            // Shares the delegate of xBeginGetFinancers, so either End method can finish this
            // call.
            return this.xBeginGetFinancers(cb);
        }

        /// <summary>
        /// Async routine ends the data extraction from the Financers database table
        /// </summary>
        /// <param name="iResult">the AsyncCallback that was registered upon calling the method</param>
        /// <exception cref="DbException">Any exception associated with the implementation</exception>
        /// <returns>a DataTable with all the records in the underlying table</returns>
        public DataTable xEndGetAllRecords(IAsyncResult iResult)
        {
            return this.xEndGetFinancers(iResult);
        }

        /// <summary>
        /// Routine commits all the changes in the given table into the database 
        /// </summary>
        /// <param name="ds">the changed DataSet or DataTable to commit to the database</param>
        /// <exception cref="DbException">Any exception associated with the implementation</exception>
        /// <returns>the number of records committed to the database</returns>
        public int xSaveRecords(DataSet ds)
        {
            // ds must be a DsFinancers. Any other DataSet fails this cast with
            // InvalidCastException.
            return this.xSaveFinancers((DsFinancers)ds);
        }

        /// <summary>
        /// Async routine commits all the changes in the given table into the database 
        /// </summary>
        /// <param name="ds">the changed DataSet or DataTable to commit to the database</param>
        /// <param name="cb">the AsyncCallback reference to the function to call when rouine completes</param>
        /// <exception cref="DbException">Any exception associated with the implementation</exception>
        /// <returns>the asynchronous reference to the operation</returns>
        public IAsyncResult xBeginSaveRecords(DataSet ds, AsyncCallback cb)
        {
            // The same DsFinancers cast applies here, and it fails on the calling thread before
            // any work starts.
            return this.xBeginSaveFinancers((DsFinancers)ds, cb);
        }

        /// <summary>
        /// End async call which gives you the result of the execution
        /// </summary>
        /// <param name="iResult">Asynchrounous Result Object</param>
        /// <exception cref="DbException">Any exception associated with the implementation</exception>
        /// <returns>the number of records committed to the database</returns>
        public int xEndSaveRecords(IAsyncResult iResult)
        {
            return this.xEndSaveFinancers(iResult);
        }
        #endregion
    }
}
