using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;
using System.ServiceModel;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using DaldaTra.MembersManagement;
using DaldaTra.Interfaces;
using DaldaTra;
namespace BrariZa.MembersManagement.Groups
{
    #region Business Logic Class
    /// <summary>
    /// Manages the Entities for Groups along with methods to perform CRUD on it.
    /// </summary>
    [DataObject]
    public class DxGroups : IEntityDataAccess, IGroups
    {
        /// <summary>
        /// Hold the text most recently built by the InsertQRY, UpdateQRY and DeleteQRY properties.
        /// Each read of a property rebuilds its text.
        /// </summary>
        private string m_insertQRY = string.Empty;
        private string m_updateQRY = string.Empty;
        private string m_deleteQRY = string.Empty;

        #region "Add Methods"
        /// <summary>
        /// Invokes method xAddGroup asynchronously.
        /// </summary>
        /// <param name="GroupID">Specifies id. Character/string field - length(10), allow nulls(false).Field with unique constraint, so serve the purpose of primary key.</param>
        /// <param name="Name">Specifies name. Character/string field - length(50), allow nulls(false)</param>
        /// <param name="Description">Specifies description. Character/string field - length(50), allow nulls(true)</param>
        /// <param name="Contact1">Specifies contact1. Character/string field - length(50), allow nulls(false)</param>
        /// <param name="Contact2">Specifies contact2. Character/string field - length(50), allow nulls(true)</param>
        /// <param name="CellNo">Specifies cell no.. Character/string field - length(50), allow nulls(true)</param>
        /// <param name="CreatedBy">Specifies created by. Character/string field - length(20), allow nulls(true)</param>
        /// <param name="cb">Specifies the <see cref="AsyncCallback"/> invoked when the method is completed.</param>
        /// <returns><see cref="IAsyncResult"/></returns>
        public IAsyncResult xBeginAddGroup(string GroupID, string Name, string Description, string Contact1, string Contact2, string CellNo, string CreatedBy, AsyncCallback cb)
        {
            try
            {
                dlg_AddGroup del = new dlg_AddGroup(xAddGroup);
                // The delegate itself is passed as the async state, so the matching End method can
                // cast AsyncState back to it. An IAsyncResult from a different Begin method fails
                // that cast with InvalidCastException.
                return del.BeginInvoke(GroupID, Name, Description, Contact1, Contact2, CellNo, CreatedBy, cb, del);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Called/invoked when xAddGroup method is complete.
        /// </summary>
        /// <param name="iRes"></param>
        /// <returns></returns>
        public bool xEndAddGroup(IAsyncResult iRes)
        {
            try
            {
                dlg_AddGroup del = (dlg_AddGroup)iRes.AsyncState;
                // EndInvoke blocks until the call finishes. It rethrows any exception raised
                // inside xAddGroup.
                return del.EndInvoke(iRes);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Represents Insert query based on database flavour.
        /// </summary>
        private string InsertQRY
        {
            get
            {
                // The query is chosen again on every read of the property from
                // DxUtil.CoreDBServerType.
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Microsoft SQL Server 
                    m_insertQRY = "INSERT INTO [Groups]([GroupID], [Name], [Description], [Contact1], [Contact2], [CellNo], [CreatedOn], [CreatedBy], [UID]) VALUES(@GroupID, @Name, @Description, @Contact1, @Contact2, @CellNo, GETUTCDATE(), @CreatedBy, NEWID());";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    // mySQL
                    m_insertQRY = "";
                }

                return m_insertQRY;
            }
        }
        /// <summary>
        /// This function performs an insert on the table using simple data types.
        /// </summary>
        /// <param name="GroupID">Specifies id. Character/string field - length(10), allow nulls(false).Field with unique constraint, so serve the purpose of primary key.</param>
        /// <param name="Name">Specifies name. Character/string field - length(50), allow nulls(false)</param>
        /// <param name="Description">Specifies description. Character/string field - length(50), allow nulls(true)</param>
        /// <param name="Contact1">Specifies contact1. Character/string field - length(50), allow nulls(false)</param>
        /// <param name="Contact2">Specifies contact2. Character/string field - length(50), allow nulls(true)</param>
        /// <param name="CellNo">Specifies cell no.. Character/string field - length(50), allow nulls(true)</param>
        /// <param name="CreatedBy">Specifies created by. Character/string field - length(20), allow nulls(true)</param>
        /// <returns>returns true if data is inserted sucessfully, else returns false</returns>
        public bool xAddGroup(string GroupID, string Name, string Description, string Contact1, string Contact2, string CellNo, string CreatedBy)
        {
            DbCommand m_dbCMD = null;
            try
            {
                Database m_dbHelper = DxUtil.GetCoreDatabase();
                m_dbCMD = m_dbHelper.GetSqlStringCommand(InsertQRY);

                m_dbHelper.AddInParameter(m_dbCMD, "@GroupID", System.Data.DbType.String, GroupID);
                m_dbHelper.AddInParameter(m_dbCMD, "@Name", System.Data.DbType.String, Name);
                m_dbHelper.AddInParameter(m_dbCMD, "@Description", System.Data.DbType.String, Description);
                m_dbHelper.AddInParameter(m_dbCMD, "@Contact1", System.Data.DbType.String, Contact1);
                m_dbHelper.AddInParameter(m_dbCMD, "@Contact2", System.Data.DbType.String, Contact2);
                m_dbHelper.AddInParameter(m_dbCMD, "@CellNo", System.Data.DbType.String, CellNo);
                m_dbHelper.AddInParameter(m_dbCMD, "@CreatedBy", System.Data.DbType.String, CreatedBy);

                int intResult = m_dbHelper.ExecuteNonQuery(m_dbCMD);

                // Exactly one affected row counts as success. Only then is the change logged, and
                // true returned.
                if (intResult == 1)
                {
                    string strDescription = string.Format("GroupID={0}, Name={1}, Description={2}, Contact1={3}, Contact2={4}, CellNo={5}, CreatedBy={6}", GroupID, Name, Description, Contact1, Contact2, CellNo, CreatedBy);

                    try
                    {
                        // If starting the history entry fails, the failure is written to the
                        // Logging block instead. The insert stays committed, and the method still
                        // returns true.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("Groups", null, GroupID, strDescription, "i", CreatedBy, null, null);
                    }
                    catch (Exception ex)
                    {
                        // The entry text is the local time, the change description and the error
                        // message.
                        Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), strDescription, ex.Message));
                    }
                }

                // Returns false when the statement affected a number of rows other than one.
                return (intResult == 1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (m_dbCMD != null)
                {
                    try
                    {
                        m_dbCMD.Connection.Close();
                        m_dbCMD.Connection.Dispose();
                    }
                    catch
                    {
                    }
                }

                m_dbCMD = null;
            }
        }
        #endregion

        #region "Update Methods"
        /// <summary>
        /// Invokes method xUpdateGroup asynchronously.
        /// </summary>
        /// <param name="Name">Specifies name. Character/string field - length(50), allow nulls(false)</param>
        /// <param name="Description">Specifies description. Character/string field - length(50), allow nulls(true)</param>
        /// <param name="Contact1">Specifies contact1. Character/string field - length(50), allow nulls(false)</param>
        /// <param name="Contact2">Specifies contact2. Character/string field - length(50), allow nulls(true)</param>
        /// <param name="CellNo">Specifies cell no.. Character/string field - length(50), allow nulls(true)</param>
        /// <param name="ModifiedBy">Specifies modified by. Character/string field - length(20), allow nulls(true)</param>
        /// <param name="GroupID">Specifies id. Character/string field - length(10), allow nulls(false).Field with unique constraint, so serve the purpose of primary key.</param>
        /// <param name="TStamp">Specifies timestamp value. </param>
        /// <param name="cb">Specifies the <see cref="AsyncCallback"/> invoked when the method is completed.</param>
        /// <returns><see cref="IAsyncResult"/></returns>
        public IAsyncResult xBeginUpdateGroup(string Name, string Description, string Contact1, string Contact2, string CellNo, string ModifiedBy, string GroupID, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_UpdateGroup del = new dlg_UpdateGroup(xUpdateGroup);
                // Argument order follows the xUpdateGroup signature, with GroupID and TStamp last.
                return del.BeginInvoke(Name, Description, Contact1, Contact2, CellNo, ModifiedBy, GroupID, TStamp, cb, del);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Called/invoked when xUpdateGroup method is complete.
        /// </summary>
        /// <param name="iRes"></param>
        /// <returns></returns>
        public long xEngUpdateGroup(IAsyncResult iRes)
        {
            try
            {
                dlg_UpdateGroup del = (dlg_UpdateGroup)iRes.AsyncState;
                // Returns the affected-row count from xUpdateGroup. 0 means the stamp did not
                // match.
                return del.EndInvoke(iRes);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Represents Update query based on database flavour.
        /// </summary>
        private string UpdateQRY
        {
            get
            {
                // The query is chosen again on every read from DxUtil.CoreDBServerType. ModifiedOn
                // is set in UTC by the server.
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Microsoft SQL Server 
                    m_updateQRY = "UPDATE [Groups] SET [Name]=@Name, [Description]=@Description, [Contact1]=@Contact1, [Contact2]=@Contact2, [CellNo]=@CellNo, [ModifiedOn]=GETUTCDATE(), [ModifiedBy]=@ModifiedBy WHERE [GroupID]=@GroupID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20))=@TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    // mySQL
                    m_updateQRY = "";
                }

                return m_updateQRY;
            }
        }
        /// <summary>
        /// This function performs an update on the table using simple data types.
        /// </summary>
        /// <param name="Name">Specifies name. Character/string field - length(50), allow nulls(false)</param>
        /// <param name="Description">Specifies description. Character/string field - length(50), allow nulls(true)</param>
        /// <param name="Contact1">Specifies contact1. Character/string field - length(50), allow nulls(false)</param>
        /// <param name="Contact2">Specifies contact2. Character/string field - length(50), allow nulls(true)</param>
        /// <param name="CellNo">Specifies cell no.. Character/string field - length(50), allow nulls(true)</param>
        /// <param name="ModifiedBy">Specifies modified by. Character/string field - length(20), allow nulls(true)</param>
        /// <param name="GroupID">Specifies id. Character/string field - length(10), allow nulls(false).Field with unique constraint, so serve the purpose of primary key.</param>
        /// <param name="TStamp">Specifies timestamp value. </param>
        /// <returns>returns the number of rows updated</returns>
        public long xUpdateGroup(string Name, string Description, string Contact1, string Contact2, string CellNo, string ModifiedBy, string GroupID, string TStamp)
        {
            DbCommand m_dbCMD = null;
            try
            {
                Database m_dbHelper = DxUtil.GetCoreDatabase();
                m_dbCMD = m_dbHelper.GetSqlStringCommand(UpdateQRY);

                m_dbHelper.AddInParameter(m_dbCMD, "@Name", System.Data.DbType.String, Name);
                m_dbHelper.AddInParameter(m_dbCMD, "@Description", System.Data.DbType.String, Description);
                m_dbHelper.AddInParameter(m_dbCMD, "@Contact1", System.Data.DbType.String, Contact1);
                m_dbHelper.AddInParameter(m_dbCMD, "@Contact2", System.Data.DbType.String, Contact2);
                m_dbHelper.AddInParameter(m_dbCMD, "@CellNo", System.Data.DbType.String, CellNo);
                m_dbHelper.AddInParameter(m_dbCMD, "@ModifiedBy", System.Data.DbType.String, ModifiedBy);
                m_dbHelper.AddInParameter(m_dbCMD, "@GroupID", System.Data.DbType.String, GroupID);
                // Must be the string form of the stamp as produced by xGetGroups.
                m_dbHelper.AddInParameter(m_dbCMD, "@TStamp", System.Data.DbType.String, TStamp);

                int intResult = m_dbHelper.ExecuteNonQuery(m_dbCMD);

                // A result of 0 means no row had this GroupID with this TStamp: the group is
                // missing or was changed since it was read. Nothing is logged in that case.
                if (intResult == 1)
                {
                    string strDescription = string.Format("GroupID={0}, Name={1}, Description={2}, Contact1={3}, Contact2={4}, CellNo={5}, ModifiedBy={6}", GroupID, Name, Description, Contact1, Contact2, CellNo, ModifiedBy);

                    try
                    {
                        // The update is logged with action "u" and ModifiedBy as the actor. A
                        // logging failure does not change the returned count.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("Groups", null, GroupID, strDescription, "u", ModifiedBy, null, null);
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), strDescription, ex.Message));
                    }
                }

                // Returns the raw affected-row count, not a success flag.
                return intResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (m_dbCMD != null)
                {
                    try
                    {
                        m_dbCMD.Connection.Close();
                        m_dbCMD.Connection.Dispose();
                    }
                    catch
                    {
                    }
                }

                m_dbCMD = null;
            }
        }
        #endregion

        #region "Delete Methods"
        /// <summary>
        /// Invokes method xDeleteGroup asynchronously.
        /// </summary>
        /// <param name="DeletedBy">Specifies deleted by.</param>
        /// <param name="GroupID">Specifies id. Character/string field - length(10), allow nulls(false).Field with unique constraint, so serve the purpose of primary key.</param>
        /// <param name="TStamp">Specifies timestamp value. </param>
        /// <param name="cb">Specifies the <see cref="AsyncCallback"/> invoked when the method is completed.</param>
        /// <returns><see cref="IAsyncResult"/></returns>
        public IAsyncResult xBeginDeleteGroup(string DeletedBy, string GroupID, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_DeleteGroup del = new dlg_DeleteGroup(xDeleteGroup);
                return del.BeginInvoke(DeletedBy, GroupID, TStamp, cb, del);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Called/invoked when xDeleteGroup method is complete.
        /// </summary>
        /// <param name="iRes"></param>
        /// <returns></returns>
        public bool xEndDeleteGroup(IAsyncResult iRes)
        {
            try
            {
                dlg_DeleteGroup del = (dlg_DeleteGroup)iRes.AsyncState;
                // EndInvoke rethrows any exception raised inside xDeleteGroup.
                return del.EndInvoke(iRes);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Represents Delete query based on database flavour.
        /// </summary>
        private string DeleteQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Microsoft SQL Server 
                    m_deleteQRY = "DELETE FROM [Groups] WHERE [GroupID]=@GroupID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    // mySQL
                    m_deleteQRY = "";
                }

                return m_deleteQRY;
            }
        }
        /// <summary>
        /// This function performs a delete on the table using simple data types.
        /// </summary>
        /// <param name="DeletedBy">Specifies deleted by.</param>
        /// <param name="GroupID">Specifies id. Character/string field - length(10), allow nulls(false).Field with unique constraint, so serve the purpose of primary key.</param>
        /// <param name="TStamp">Specifies timestamp value. </param>
        /// <returns>returns true if data is deleted sucessfully, else returns false</returns>
        public bool xDeleteGroup(string DeletedBy, string GroupID, string TStamp)
        {
            DbCommand m_dbCMD = null;
            try
            {
                Database m_dbHelper = DxUtil.GetCoreDatabase();
                m_dbCMD = m_dbHelper.GetSqlStringCommand(DeleteQRY);

                m_dbHelper.AddInParameter(m_dbCMD, "@GroupID", System.Data.DbType.String, GroupID);
                // Must be the string form of the stamp as produced by xGetGroups.
                m_dbHelper.AddInParameter(m_dbCMD, "@TStamp", System.Data.DbType.String, TStamp);

                int intResult = m_dbHelper.ExecuteNonQuery(m_dbCMD);

                // False here means the group does not exist or its TStamp no longer matches.
                if (intResult == 1)
                {
                    string strDescription = string.Format("GroupID={0}, DeletedBy={1}", GroupID, DeletedBy);

                    try
                    {
                        // The delete is logged with action "d" and DeletedBy as the actor.
                        // DeletedBy is used only for this log entry and is not stored in Groups.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("Groups", null, GroupID, strDescription, "d", DeletedBy, null, null);
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), strDescription, ex.Message));
                    }
                }

                return (intResult == 1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (m_dbCMD != null)
                {
                    try
                    {
                        m_dbCMD.Connection.Close();
                        m_dbCMD.Connection.Dispose();
                    }
                    catch
                    {
                    }
                }

                m_dbCMD = null;
            }
        }
        #endregion

        #region "Get Methods"
        /// <summary>
        /// Invokes method xGetGroupsList asynchronously.
        /// </summary>
        /// <param name="includeSelectItem">If true, adds a ClsListObject for "Select Group" to the ArrayList</param>
        /// <param name="cb">Specifies the <see cref="AsyncCallback"/> invoked when the method is completed.</param>
        /// <returns><see cref="IAsyncResult"/></returns>
        public IAsyncResult xBeginGetGroupsList(bool includeSelectItem, AsyncCallback cb)
        {
            try
            {
                dlg_GetGroupsList del = new dlg_GetGroupsList(xGetGroupsList);
                return del.BeginInvoke(includeSelectItem, cb, del);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Called/invoked when xGetGroupsList method is complete.
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns><see cref="ArrayList"/></returns>
        public ArrayList xEndGetGroupsList(IAsyncResult iResult)
        {
            try
            {
                dlg_GetGroupsList del = (dlg_GetGroupsList)iResult.AsyncState;
                return del.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns all records from the database as options
        /// </summary>
        /// <returns><see cref="ArrayList"/></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public ArrayList xGetGroupsList(bool includeSelectItem)
        {
            ArrayList arrOptions = new ArrayList();
            if (includeSelectItem)
            {
                // The "NA" entry is always first when it is requested. Callers must treat the key
                // "NA" as no selection, not as a group.
                arrOptions.Add(new ClsListObject("NA", "Select Group"));
            }
            try
            {
                // Blocks the calling thread, polling every 5 ms, until the worker thread has
                // loaded the groups.
                IAsyncResult ar = this.xBeginGetGroups(null); while (ar.IsCompleted == false) { System.Threading.Thread.Sleep(5); }
                DsGroups.GroupsDataTable m_List = xEndGetGroups(ar);
                foreach (DataRow dr in m_List.Rows)
                {
                    // Options keep the query's order by Name. Null IDs or names become empty
                    // strings.
                    arrOptions.Add(new ClsListObject(Convert.ToString(dr["GroupID"]), Convert.ToString(dr["Name"])));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return arrOptions;
        }
        /// <summary>
        /// Invokes method xGetGroups asynchronously.
        /// </summary>
        /// <param name="cb">Specifies the <see cref="AsyncCallback"/> invoked when the method is completed.</param>
        /// <returns><see cref="IAsyncResult"/></returns>
        public IAsyncResult xBeginGetGroups(AsyncCallback cb)
        {
            try
            {
                dlg_GetGroups del = new dlg_GetGroups(xGetGroups);
                return del.BeginInvoke(cb, del);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Called/invoked when xGetGroups method is complete.
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns><see cref="DsGroups.GroupsDataTable"/></returns>
        public DsGroups.GroupsDataTable xEndGetGroups(IAsyncResult iResult)
        {
            try
            {
                dlg_GetGroups del = (dlg_GetGroups)iResult.AsyncState;
                return del.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Represents the method to invoke xBeginGetGroups asynchronously.
        /// </summary>
        /// <returns><see cref="DsGroups.GroupsDataTable"/></returns>
        public DsGroups.GroupsDataTable xAsyncGetGroups()
        {
            try
            {
                IAsyncResult ar = this.xBeginGetGroups(null);
                // Same 5 ms polling wait. Any exception from the worker is rethrown by
                // xEndGetGroups.
                while (ar.IsCompleted == false) { System.Threading.Thread.Sleep(5); }
                return xEndGetGroups(ar);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns all records from the database.
        /// </summary>
        /// <returns><see cref="DsGroups.GroupsDataTable"/></returns>
        public DsGroups.GroupsDataTable xGetGroups()
        {
            DbCommand m_dbCMD = null;
            try
            {
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Microsoft SQL Server 
                    qry = "SELECT [GroupID], [Name], [Description], [Contact1], [Contact2], [CellNo], [CreatedOn], [CreatedBy], [ModifiedOn], [ModifiedBy], [UID], CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM Groups ORDER BY Name;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    // mySQL
                    qry = "";
                }

                DsGroups ds = new DsGroups();
                Database m_dbHelper = DxUtil.GetCoreDatabase();
                m_dbCMD = m_dbHelper.GetSqlStringCommand(qry);
                // Fills the typed Groups table. The returned table stays attached to ds.
                m_dbHelper.LoadDataSet(m_dbCMD, ds, "Groups");
                return ds.Groups;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (m_dbCMD != null)
                {
                    try
                    {
                        m_dbCMD.Connection.Close();
                        m_dbCMD.Connection.Dispose();
                    }
                    catch
                    {
                    }
                }

                m_dbCMD = null;
            }
        }

        /// <summary>
        /// Returns available web groups from the database.
        /// </summary>
        /// <returns><see cref="ClsListObject[]"/></returns>
        public ClsListObject[] GetAvailableWebGroups(string webID)
        {
            List<ClsListObject> lstOptions = new List<ClsListObject>();
            try
            {
                IAsyncResult ar = this.xBeginGetAvailableWebGroups(webID, null);
                // Blocks the calling thread until the worker has loaded the groups not yet linked
                // to this web site.
                while (ar.IsCompleted == false) { System.Threading.Thread.Sleep(5); }
                DsGroups.GroupsDataTable m_List = xEndGetAvailableWebGroups(ar);
                foreach (DataRow dr in m_List.Rows)
                {

                    lstOptions.Add(new ClsListObject(Convert.ToString(dr["GroupID"]), Convert.ToString(dr["Name"])));

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // An empty array is returned when every group is already linked to the web site.
            return lstOptions.ToArray();
        }
        /// <summary>
        /// Invokes method xGetAvailableWebGroups asynchronously.
        /// </summary>
        /// <param name="cb">Specifies the <see cref="AsyncCallback"/> invoked when the method is completed.</param>
        /// <returns><see cref="IAsyncResult"/></returns>
        public IAsyncResult xBeginGetAvailableWebGroups(string webID, AsyncCallback cb)
        {
            try
            {
                dlg_GetAvailableWebGroups del = new dlg_GetAvailableWebGroups(xGetAvailableWebGroups);
                return del.BeginInvoke(webID, cb, del);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Called/invoked when xGetAvailableWebGroups method is complete.
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns><see cref="DsGroups.GroupsDataTable"/></returns>
        public DsGroups.GroupsDataTable xEndGetAvailableWebGroups(IAsyncResult iResult)
        {
            try
            {
                dlg_GetAvailableWebGroups del = (dlg_GetAvailableWebGroups)iResult.AsyncState;
                return del.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns available web groups from the database.
        /// </summary>
        /// <returns><see cref="DsGroups.GroupsDataTable"/></returns>
        public DsGroups.GroupsDataTable xGetAvailableWebGroups(string webID)
        {
            DbCommand m_dbCMD = null;
            try
            {
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Microsoft SQL Server 
                    qry = "SELECT [GroupID], [Name], [Description], [Contact1], [Contact2], [CellNo], [CreatedOn], [CreatedBy], [ModifiedOn], [ModifiedBy], [UID], CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM Groups WHERE GroupID NOT IN (SELECT GroupID FROM WebGroups WHERE WebID = @WebID) ORDER BY Name;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    // mySQL
                    qry = "";
                }

                DsGroups ds = new DsGroups();
                Database m_dbHelper = DxUtil.GetCoreDatabase();
                m_dbCMD = m_dbHelper.GetSqlStringCommand(qry);
                // webID is sent as a string parameter, never joined into the SQL text.
                m_dbHelper.AddInParameter(m_dbCMD, "@WebID", System.Data.DbType.String, webID);
                
                m_dbHelper.LoadDataSet(m_dbCMD, ds, "Groups");
                return ds.Groups;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (m_dbCMD != null)
                {
                    try
                    {
                        m_dbCMD.Connection.Close();
                        m_dbCMD.Connection.Dispose();
                    }
                    catch
                    {
                    }
                }

                m_dbCMD = null;
            }
        }
        #endregion

        #region "Save Methods"
        /// <summary>
        /// Invokes method xSaveGroups asynchronously.
        /// </summary>
        /// <param name="ds"><see cref="DsGroups"/></param>
        /// <param name="cb">Specifies the <see cref="AsyncCallback"/> invoked when the method is completed.</param>
        /// <returns><see cref="IAsyncResult"/></returns>
        public IAsyncResult xBeginSaveGroups(global::BrariZa.MembersManagement.Groups.DsGroups ds, AsyncCallback cb)
        {
            try
            {
                dlg_SaveGroups del = new dlg_SaveGroups(xSaveGroups);
                return del.BeginInvoke(ds, cb, del);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Called/invoked when xSaveGroups method is complete.
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public int xEndSaveGroups(IAsyncResult iResult)
        {
            try
            {
                dlg_SaveGroups del = (dlg_SaveGroups)iResult.AsyncState;
                return del.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Save records after performing insert, update and delete calls initiated in the specified dataset.
        /// </summary>
        /// <param name="ds"><see cref="DsGroups"/></param>
        /// <returns>Returns the number of rows saved</returns>
        public int xSaveGroups(DsGroups ds)
        {
            DbCommand InsertCommand = null; DbCommand UpdateCommand = null; DbCommand DeleteCommand = null;

            try
            {
                // The changes are copied before UpdateDataSet runs. After a successful save the
                // adapter accepts the changes in ds, which resets row states and removes deleted
                // rows. The copy keeps the Added, Modified and Deleted states and the original
                // values that the history loop below reads. GetChanges returns null when nothing
                // changed. In that case no row is saved, intResult is 0, and clone is never read.
                DsGroups clone = (DsGroups)ds.Clone(); clone = (DsGroups)ds.GetChanges();

                Database m_dbHelper = DxUtil.GetCoreDatabase();

                // Insert command parameters
                InsertCommand = m_dbHelper.GetSqlStringCommand(InsertQRY);
                // These parameters are bound to source columns instead of values. The adapter
                // fills them from each changed row as it sends that row.
                m_dbHelper.AddInParameter(InsertCommand, "@GroupID", DbType.String, "GroupID", DataRowVersion.Current);
                m_dbHelper.AddInParameter(InsertCommand, "@Name", DbType.String, "Name", DataRowVersion.Current);
                m_dbHelper.AddInParameter(InsertCommand, "@Description", DbType.String, "Description", DataRowVersion.Current);
                m_dbHelper.AddInParameter(InsertCommand, "@Contact1", DbType.String, "Contact1", DataRowVersion.Current);
                m_dbHelper.AddInParameter(InsertCommand, "@Contact2", DbType.String, "Contact2", DataRowVersion.Current);
                m_dbHelper.AddInParameter(InsertCommand, "@CellNo", DbType.String, "CellNo", DataRowVersion.Current);
                m_dbHelper.AddInParameter(InsertCommand, "@CreatedBy", DbType.String, "CreatedBy", DataRowVersion.Current);

                // Update command parameters
                UpdateCommand = m_dbHelper.GetSqlStringCommand(UpdateQRY);
                m_dbHelper.AddInParameter(UpdateCommand, "@Name", DbType.String, "Name", DataRowVersion.Current);
                m_dbHelper.AddInParameter(UpdateCommand, "@Description", DbType.String, "Description", DataRowVersion.Current);
                m_dbHelper.AddInParameter(UpdateCommand, "@Contact1", DbType.String, "Contact1", DataRowVersion.Current);
                m_dbHelper.AddInParameter(UpdateCommand, "@Contact2", DbType.String, "Contact2", DataRowVersion.Current);
                m_dbHelper.AddInParameter(UpdateCommand, "@CellNo", DbType.String, "CellNo", DataRowVersion.Current);
                m_dbHelper.AddInParameter(UpdateCommand, "@ModifiedBy", DbType.String, "ModifiedBy", DataRowVersion.Current);
                m_dbHelper.AddInParameter(UpdateCommand, "@GroupID", DbType.String, "GroupID", DataRowVersion.Current);
                // TStamp comes from the row as it was loaded. The update only succeeds if the
                // database stamp has not changed since then.
                m_dbHelper.AddInParameter(UpdateCommand, "@TStamp", DbType.String, "TStamp", DataRowVersion.Current);

                // Delete command parameters
                DeleteCommand = m_dbHelper.GetSqlStringCommand(DeleteQRY);
                m_dbHelper.AddInParameter(DeleteCommand, "@GroupID", DbType.String, "GroupID", DataRowVersion.Current);
                m_dbHelper.AddInParameter(DeleteCommand, "@TStamp", DbType.String, "TStamp", DataRowVersion.Current);

                // ds itself, not the copy, is sent to the database, so ds ends up with its changes
                // accepted. Rows are sent one at a time. If an update or delete affects 0 rows
                // because of a stale TStamp, ADO.NET raises DBConcurrencyException. So in batch a
                // conflict throws, where xUpdateGroup would return 0. Rows saved before the
                // failing one stay saved.
                int intResult = m_dbHelper.UpdateDataSet(ds, "Groups", InsertCommand, UpdateCommand, DeleteCommand, UpdateBehavior.Standard);

                // History is written only when at least one row was saved.
                if (intResult > 0)
                {
                    string id = "GroupID"; string pkValue = string.Empty;
                    int i = 0; string qryFormat = string.Empty;

                    // Create format of the query dynamically using the dataset, to save to the history table
                    foreach (DataColumn dc in clone.Groups.Columns)
                    {
                        // TStamp is left out of the history text. The same columns must be skipped
                        // here and in the value loop below, in the same order, or string.Format
                        // gets the wrong number of values and throws FormatException.
                        if (dc.ColumnName.Equals("TStamp")) { continue; }

                        if (i == 0)
                        {
                            // Builds numbered placeholders. For columns GroupID, Name, Description
                            // the format becomes "GroupID={0}, Name={1}, Description={2}". The
                            // doubled braces produce literal braces.
                            qryFormat = string.Format("{0}={{{1}}}", dc.ColumnName, i);
                        }
                        else
                        {
                            qryFormat += string.Format(", {0}={{{1}}}", dc.ColumnName, i);
                        }

                        i = i + 1;
                    }

                    // Fill data in the format from the changes dataset (clone) and log to the database
                    foreach (DataRow dr in clone.Groups.Rows)
                    {
                        // On entry, i still holds the number of columns counted while the format
                        // was built, so the array has exactly one slot per placeholder. It is then
                        // reset to serve as the column index for this row.
                        object[] qryValues = new object[i]; i = 0; pkValue = string.Empty;

                        foreach (DataColumn dc in clone.Groups.Columns)
                        {
                            if (dc.ColumnName.Equals("TStamp")) { continue; }

                            // pkValue is filled only from the column named in id. It stays empty
                            // for a row in any other state.
                            if (dc.ColumnName.Equals(id))
                            {
                                if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                                {
                                    pkValue = Convert.ToString(dr[dc.ColumnName, DataRowVersion.Current]);
                                }
                                else if (dr.RowState == DataRowState.Deleted)
                                {
                                    // A deleted row only has an Original version. Reading its
                                    // Current version throws DeletedRowInaccessibleException, so
                                    // the key is read from Original.
                                    pkValue = Convert.ToString(dr[dc.ColumnName, DataRowVersion.Original]);
                                }
                            }

                            if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                            {
                                // Convert.ToString turns DBNull into an empty string, so null
                                // columns appear as "Name=" in the history text.
                                qryValues[i] = Convert.ToString(dr[dc.ColumnName, DataRowVersion.Current]);
                            }
                            else if (dr.RowState == DataRowState.Deleted)
                            {
                                // Deleted rows are described with the values they had when they
                                // were read, for the same reason as the key above.
                                qryValues[i] = Convert.ToString(dr[dc.ColumnName, DataRowVersion.Original]);
                            }

                            i = i + 1;
                        }

                        string description = string.Format(qryFormat, qryValues);

                        // LOG TO DATABASE - ACTIONSHISTORY
                        try
                        {
                            // Each row's action is logged from its state in the copy, with
                            // DxUtil.CoreUser as the actor for every row. The CreatedBy and
                            // ModifiedBy values in the row are not used as the actor. Modified
                            // rows are logged as "m", while xUpdateGroup logs "u".
                            if (dr.RowState == DataRowState.Added)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("Groups", null, pkValue, description, "i", DxUtil.CoreUser, null, null);
                            }
                            else if (dr.RowState == DataRowState.Deleted)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("Groups", null, pkValue, description, "d", DxUtil.CoreUser, null, null);
                            }
                            else if (dr.RowState == DataRowState.Modified)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("Groups", null, pkValue, description, "m", DxUtil.CoreUser, null, null);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A logging failure for one row is written to the Logging block, and
                            // the loop goes on with the next row. The save itself has already been
                            // committed.
                            Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), description, ex.Message));
                        }
                    }
                }

                return intResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Each command's connection is closed in its own try block, so a failure on one
                // does not stop the others from being closed.
                try
                {
                    InsertCommand.Connection.Close();
                    InsertCommand.Connection.Dispose();
                }
                catch
                {
                }

                try
                {
                    UpdateCommand.Connection.Close();
                    UpdateCommand.Connection.Dispose();
                }
                catch
                {
                }

                try
                {
                    DeleteCommand.Connection.Close();
                    DeleteCommand.Connection.Dispose();
                }
                catch
                {
                }

                InsertCommand = null; UpdateCommand = null; DeleteCommand = null;
            }
        }
        #endregion

        #region "DaldaTra methods"
        
        /// <summary>
        /// Get all records as a group list.
        /// </summary>
        /// <returns>ClsListObject Array</returns>
        public ClsListObject[] GetGroupsList()
        {
            List<ClsListObject> lstOptions = new List<ClsListObject>();
            try
            {
                IAsyncResult ar = this.xBeginGetGroups(null);
                // Blocks the calling thread, polling every 5 ms, until all groups are loaded.
                while (ar.IsCompleted == false) { System.Threading.Thread.Sleep(5); }
                DsGroups.GroupsDataTable m_List = xEndGetGroups(ar);
                foreach (DataRow dr in m_List.Rows)
                {

                    // Unlike xGetGroupsList, no "Select Group" entry is added here.
                    lstOptions.Add(new ClsListObject(Convert.ToString(dr["GroupID"]), Convert.ToString(dr["Name"])));

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return lstOptions.ToArray();
        }
        #endregion

        #region IEntityDataAccess Members

        public DataTable xGetAllRecords()
        {
            // Returns the typed Groups table as a plain DataTable.
            return xGetGroups();
        }

        public IAsyncResult xBeginGetAllRecords(AsyncCallback cb)
        {
            return xBeginGetGroups(cb);
        }

        public DataTable xEndGetAllRecords(IAsyncResult iResult)
        {
            return xEndGetGroups(iResult);
        }

        public int xSaveRecords(DataSet ds)
        {
            // Throws InvalidCastException if ds is not a DsGroups.
            return xSaveGroups((DsGroups)ds);
        }

        public IAsyncResult xBeginSaveRecords(DataSet ds, AsyncCallback cb)
        {
            // Throws InvalidCastException if ds is not a DsGroups. The cast happens before the
            // asynchronous call starts.
            return xBeginSaveGroups((DsGroups)ds, cb);
        }

        public int xEndSaveRecords(IAsyncResult iResult)
        {
            return xEndSaveGroups(iResult);
        }

        #endregion
    }
    #endregion
}
