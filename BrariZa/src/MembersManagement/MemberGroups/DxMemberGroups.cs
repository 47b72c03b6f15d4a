/*
 * Exposes create, read, delete and report operations for the link between members and groups, run
 * against the core database that DxUtil supplies. Each synchronous method picks its SQL text by
 * DxUtil.CoreDBServerType, binds parameters, runs the command through an Enterprise Library
 * Database, and closes the command's connection in a finally block. Each Begin/End pair runs one
 * of those methods on a delegate, and the delegate is stored as the async state so that End can
 * find it again. Some wrappers start an async call and then wait for it. xSaveMemberGroups writes
 * inserts and deletes from a typed dataset and then logs each changed row to the action history.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.ServiceModel;
using System.Security.Principal;
using System.Security;
using DaldaTra;
using DaldaTra.Interfaces;
using DaldaTra.MembersManagement;
using System.Threading;


namespace BrariZa.MembersManagement.MemberGroups
{
    //PerCall - Each call will be executed in a new ServiceInstance.
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class DxMemberGroups : IMemberGroups, IEntityDataAccessByString
    {
        #region IAsync Functions
        #region xAttachGroupToMember
        /// <summary>
        /// Wraps xAttachGroupToMember in a delegate and starts it with BeginInvoke. The delegate
        /// goes in as the async state, so the IAsyncResult returned here must later be passed to
        /// xEndAttachGroupToMember.
        /// </summary>
        public IAsyncResult xBeginAttachGroupToMember(string MemberID, string GroupID, string GroupedBy, AsyncCallback cb)
        {
            try
            {
                dlg_AttachGroupToMember dlg = new dlg_AttachGroupToMember(this.xAttachGroupToMember);
                // The final argument puts the delegate itself into AsyncState. Every End method
                // reads it back from there, because the delegate holds the only handle to
                // EndInvoke.
                return dlg.BeginInvoke(MemberID, GroupID, GroupedBy, cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Gets the delegate back from AsyncState and blocks in EndInvoke until the call finishes.
        /// Exceptions thrown by xAttachGroupToMember surface here rather than in Begin, and the
        /// result is true only when exactly one row was inserted.
        /// </summary>
        public bool xEndAttachGroupToMember(IAsyncResult iResult)
        {
            try
            {
                // The cast only succeeds for an IAsyncResult made by xBeginAttachGroupToMember. A
                // result from any other Begin method carries a different delegate type and throws
                // InvalidCastException.
                dlg_AttachGroupToMember dlg = (dlg_AttachGroupToMember)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region xDetachGroupFromMember
        /// <summary>
        /// Starts xDetachGroupFromMember asynchronously. TStamp must be the decimal text of the
        /// row's timestamp, as returned by the read methods; a stale value deletes nothing.
        /// </summary>
        public IAsyncResult xBeginDetachGroupFromMember(string MemberID, string GroupID, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_DetachGroupFromMember dlg = new dlg_DetachGroupFromMember(this.xDetachGroupFromMember);
                return dlg.BeginInvoke(MemberID, GroupID, TStamp, cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Ends the detach started by xBeginDetachGroupFromMember. It returns true only when the
        /// timestamp still matched and one row was removed.
        /// </summary>
        public bool xEndDetachGroupFromMember(IAsyncResult iResult)
        {
            try
            {
                dlg_DetachGroupFromMember dlg = (dlg_DetachGroupFromMember)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region xGetAllMemberGroups
        /// <summary>
        /// Starts xGetAllMemberGroups on a delegate. It takes no filter, so the result holds every
        /// membership row.
        /// </summary>
        public IAsyncResult xBeginGetAllMemberGroups(AsyncCallback cb)
        {
            try
            {
                dlg_GetAllMemberGroups dlg = new dlg_GetAllMemberGroups(this.xGetAllMemberGroups);
                return dlg.BeginInvoke(cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Blocks until xGetAllMemberGroups has finished and returns its typed table, or rethrows
        /// its exception.
        /// </summary>
        public DsMemberGroups.MemberGroupsDataTable xEndGetAllMemberGroups(IAsyncResult iResult)
        {
            try
            {
                dlg_GetAllMemberGroups dlg = (dlg_GetAllMemberGroups)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region xGetMembersByGroup
        /// <summary>
        /// Starts xGetMembersByGroup for one GroupID.
        /// </summary>
        public IAsyncResult xBeginGetMembersByGroup(string GroupID, AsyncCallback cb)
        {
            try
            {
                dlg_GetMembersByGroup dlg = new dlg_GetMembersByGroup(this.xGetMembersByGroup);
                return dlg.BeginInvoke(GroupID, cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the table produced by xGetMembersByGroup. Its rows have the same columns as
        /// xGetAllMemberGroups.
        /// </summary>
        public DsMemberGroups.MemberGroupsDataTable xEndGetMembersByGroup(IAsyncResult iResult)
        {
            try
            {
                dlg_GetMembersByGroup dlg = (dlg_GetMembersByGroup)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region xGetGroupsByMember
        /// <summary>
        /// Starts xGetGroupsByMember for one MemberID. xGetAsyncGroupsByMember uses this with a
        /// null callback and then polls.
        /// </summary>
        public IAsyncResult xBeginGetGroupsByMember(string MemberID, AsyncCallback cb)
        {
            try
            {
                dlg_GetGroupsByMember dlg = new dlg_GetGroupsByMember(this.xGetGroupsByMember);
                return dlg.BeginInvoke(MemberID, cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Completes xGetGroupsByMember and returns the member's membership rows.
        /// </summary>
        public DsMemberGroups.MemberGroupsDataTable xEndGetGroupsByMember(IAsyncResult iResult)
        {
            try
            {
                dlg_GetGroupsByMember dlg = (dlg_GetGroupsByMember)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region xGetGroupsListByMember
        /// <summary>
        /// Starts xGetGroupsListByMember. The two select-item arguments become the first entry of
        /// the returned list.
        /// </summary>
        public IAsyncResult xBeginGetGroupsListByMember(string MemberID, string selectItemID, string selectItemDisplayValue, AsyncCallback cb)
        {
            try
            {
                dlg_GetGroupsListByMember dlg = new dlg_GetGroupsListByMember(this.xGetGroupsListByMember);
                return dlg.BeginInvoke(MemberID, selectItemID, selectItemDisplayValue, cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the ClsListObject array built by xGetGroupsListByMember, with the select item
        /// first and then the groups.
        /// </summary>
        public ClsListObject[] xEndGetGroupsListByMember(IAsyncResult iResult)
        {
            try
            {
                dlg_GetGroupsListByMember dlg = (dlg_GetGroupsListByMember)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region xGetGroupsOfMember 
        /// <summary>
        /// Starts xGetGroupsOfMember. No role check happens on this path; only
        /// xAsyncGetGroupsOfMember checks the caller's role.
        /// </summary>
        public IAsyncResult xBeginGetGroupsOfMember(string MemberID, AsyncCallback cb)
        {
            try
            {
                dlg_GetGroupsOfMember dlg = new dlg_GetGroupsOfMember(this.xGetGroupsOfMember);
                return dlg.BeginInvoke(MemberID, cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the GroupID array from xGetGroupsOfMember. The result is null, not empty, when
        /// the member has no groups or MemberID was null.
        /// </summary>
        public string[] xEndGetGroupsOfMember(IAsyncResult iResult)
        {
            try
            {
                dlg_GetGroupsOfMember dlg = (dlg_GetGroupsOfMember)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region xGetAllMembersAndGroupsReport
        /// <summary>
        /// Starts the full member-by-group report on a delegate.
        /// </summary>
        public IAsyncResult xBeginGetAllMembersAndGroupsReport(AsyncCallback cb)
        {
            try
            {
                dlg_GetAllMembersAndGroupsReport dlg = new dlg_GetAllMembersAndGroupsReport(this.xGetAllMembersAndGroupsReport);
                return dlg.BeginInvoke(cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the report table with one row per member and group pair.
        /// </summary>
        public DsMemberGroupsReport.MemberGroupsDataTable xEndGetAllMembersAndGroupsReport(IAsyncResult iResult)
        {
            try
            {
                dlg_GetAllMembersAndGroupsReport dlg = (dlg_GetAllMembersAndGroupsReport)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region xGetMemberGroupsReport
        /// <summary>
        /// Starts the report for a single member. xBeginGetRecords forwards here, so the filter
        /// string it receives is treated as a MemberID.
        /// </summary>
        public IAsyncResult xBeginGetMemberGroupsReport(string memberID, AsyncCallback cb)
        {
            try
            {
                dlg_GetMemberGroupsReport dlg = new dlg_GetMemberGroupsReport(this.xGetMemberGroupsReport);
                return dlg.BeginInvoke(memberID, cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Completes the single-member report. xEndGetRecords calls this, so it must receive an
        /// IAsyncResult from xBeginGetMemberGroupsReport or xBeginGetRecords.
        /// </summary>
        public DsMemberGroupsReport.MemberGroupsDataTable xEndGetMemberGroupsReport(IAsyncResult iResult)
        {
            try
            {
                dlg_GetMemberGroupsReport dlg = (dlg_GetMemberGroupsReport)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region xSaveMemberGroups
        /// <summary>
        /// Starts xSaveMemberGroups on a delegate. The dataset is handed to the worker thread, so
        /// the caller should not change it until End returns.
        /// </summary>
        public IAsyncResult xBeginSaveMemberGroups(DsMemberGroups ds, AsyncCallback cb)
        {
            try
            {
                dlg_SaveMemberGroups dlg = new dlg_SaveMemberGroups(this.xSaveMemberGroups);
                return dlg.BeginInvoke(ds, cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the number of rows written by xSaveMemberGroups, or rethrows its exception.
        /// </summary>
        public int xEndSaveMemberGroups(IAsyncResult iResult)
        {
            try
            {
                dlg_SaveMemberGroups dlg = (dlg_SaveMemberGroups)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #endregion

        #region MemberGroups Methods
        #region Properties
        #region InsertQRY
        /// <summary>
        /// Backing field rewritten on every read of InsertQRY. For a server type that matches
        /// neither branch, it keeps whatever it last held.
        /// </summary>
        private string m_insertQRY = string.Empty;
        /// <summary>
        /// Chooses the insert statement for the configured server type each time it is read. UID is
        /// generated by the database, so callers never supply it.
        /// </summary>
        private string InsertQRY
        {
            get
            {
                #region mssql
                // The comparison ignores case, so a setting of MSSQL or MsSql selects this branch.
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = "INSERT INTO MemberGroups (MemberID, GroupID, GroupedOn, GroupedBy, UID) VALUES (@MemberID,@GroupID,@GroupedOn,@GroupedBy,NEWID());";
                }
                #endregion mssql
                #region mysql
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {

                    m_insertQRY = "";
                }
                #endregion mysql
                return m_insertQRY;
            }
        }
        #endregion
        #region DeleteQRY
        /// <summary>
        /// Backing field for DeleteQRY, rewritten on each read in the same way as m_insertQRY.
        /// </summary>
        private string m_deleteQRY = string.Empty;
        /// <summary>
        /// Chooses the delete statement for the server type. The delete matches on MemberID,
        /// GroupID and the row's timestamp text together.
        /// </summary>
        private string DeleteQRY
        {
            get
            {
                #region mssql
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // TStamp is cast to BIGINT and then to nvarchar, so it can be compared with
                    // the string parameter. A stored value whose BIGINT is 2001 must arrive as
                    // exactly "2001"; if the row changed after it was read, nothing matches and
                    // zero rows are deleted.
                    m_deleteQRY = "DELETE FROM MemberGroups WHERE (MemberID = @MemberID) AND (GroupID = @GroupID) AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";
                }
                #endregion mssql
                #region mysql
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {

                    m_deleteQRY = "";
                }
                #endregion mysql
                return m_deleteQRY;
            }
        }
        #endregion
        #endregion
        #region xAttachGroupToMember
        /// <summary>
        /// Inserts one membership row and returns true only when the database reports exactly one
        /// row affected. Other counts return false, and database errors are rethrown.
        /// </summary>
        public bool xAttachGroupToMember(string MemberID, string GroupID, string GroupedBy)
        {
            DbCommand cmd = null;
            try
            {
                Database dbCore = DxUtil.GetCoreDatabase();
                cmd = dbCore.GetSqlStringCommand(InsertQRY);
                dbCore.AddInParameter(cmd, "@MemberID", System.Data.DbType.String , MemberID);
                dbCore.AddInParameter(cmd, "@GroupID", System.Data.DbType.String , GroupID);
                // GroupedOn is set on the server side of this call from the local clock converted
                // to UTC, not from any caller value.
                dbCore.AddInParameter(cmd, "@GroupedOn", System.Data.DbType.DateTime, DateTime.Now.ToUniversalTime());
                dbCore.AddInParameter(cmd, "@GroupedBy", System.Data.DbType.String, GroupedBy);
                int RowsAffected = dbCore.ExecuteNonQuery(cmd);
                return RowsAffected == 1 ? true : false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The connection is closed and disposed through the command. Failures during
                // cleanup are swallowed, so they never hide the result or the original exception.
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
        #endregion
        #region xDetachGroupFromMember
        /// <summary>
        /// Deletes one membership row, using the timestamp as an optimistic-concurrency check. It
        /// returns false when no row matched, for example after a concurrent change.
        /// </summary>
        public bool xDetachGroupFromMember(string MemberID, string GroupID, string TStamp)
        {
            DbCommand cmdd = null;
            try
            {
                Database dbCore = DxUtil.GetCoreDatabase();
                cmdd = dbCore.GetSqlStringCommand(DeleteQRY);
                dbCore.AddInParameter(cmdd, "@MemberID", System.Data.DbType.String, MemberID);
                dbCore.AddInParameter(cmdd, "@GroupID", System.Data.DbType.String, GroupID);
                // TStamp is bound as a string to match the nvarchar conversion in DeleteQRY.
                dbCore.AddInParameter(cmdd, "@TStamp", System.Data.DbType.String, TStamp);
                int RowsAffected = dbCore.ExecuteNonQuery(cmdd);
                // A count other than one, including zero after a timestamp mismatch, yields false
                // rather than an exception.
                return RowsAffected == 1 ? true : false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (cmdd != null)
                {
                    try
                    {
                        cmdd.Connection.Close();
                        cmdd.Connection.Dispose();
                    }
                    catch { }
                }
                cmdd = null;
            }
        }
        #endregion
        #region xGetAllMemberGroups
        /// <summary>
        /// Loads every membership row with its group name into a new DsMemberGroups and returns
        /// that dataset's MemberGroups table.
        /// </summary>
        public DsMemberGroups.MemberGroupsDataTable xGetAllMemberGroups()
        {
            DbCommand cmd = null;
            try
            {
                string qry = string.Empty;
                #region mssql
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The LEFT OUTER JOIN keeps memberships whose GroupID has no Groups row;
                    // GroupName is null for those. TStamp is returned as decimal text so it can be
                    // sent back unchanged to the delete.
                    qry = "SELECT MemberGroups.MemberID, MemberGroups.GroupID, Groups.Name AS GroupName, MemberGroups.GroupedOn, MemberGroups.GroupedBy, MemberGroups.UID, CAST(CAST(MemberGroups.TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM MemberGroups LEFT OUTER JOIN Groups ON MemberGroups.GroupID = Groups.GroupID;";
                }
                #endregion mssql
                #region mysql
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }
                #endregion mysql
                DsMemberGroups ds = new DsMemberGroups ();
                Database dbCore = DxUtil.GetCoreDatabase();
                cmd = dbCore.GetSqlStringCommand(qry);
                // LoadDataSet fills the table named MemberGroups, which is the typed table
                // returned next.
                dbCore.LoadDataSet(cmd, ds, "MemberGroups");
                return ds.MemberGroups;
            }
            catch (Exception ex)
            {
                throw ex;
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
                    catch { }
                }
                cmd = null;
            }
        }
        #endregion
        #region xGetMembersByGroup
        /// <summary>
        /// Loads the membership rows for one GroupID, with the same columns as xGetAllMemberGroups.
        /// </summary>
        public DsMemberGroups.MemberGroupsDataTable xGetMembersByGroup(string GroupID)
        {
            DbCommand cmd = null;
            try
            {
                string qry = string.Empty;
                #region mssql
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Despite the FULL OUTER JOIN, the WHERE on MemberGroups.GroupID drops
                    // group-only rows, whose MemberGroups columns are null. Only real memberships
                    // of the group come back.
                    qry = "SELECT MemberGroups.MemberID, MemberGroups.GroupID, Groups.Name AS GroupName, MemberGroups.GroupedOn, MemberGroups.GroupedBy, MemberGroups.UID, CAST(CAST(MemberGroups.TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM MemberGroups FULL OUTER JOIN Groups ON MemberGroups.GroupID = Groups.GroupID WHERE (MemberGroups.GroupID = @GroupID);";
                }
                #endregion mssql
                #region mysql
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {

                    qry = "";
                }
                #endregion mysql
                DsMemberGroups ds = new DsMemberGroups();
                Database dbCore = DxUtil.GetCoreDatabase();
                cmd = dbCore.GetSqlStringCommand(qry);
                // The parameter name must match @GroupID in the query text, because the SQL is
                // sent as a parameterized string.
                dbCore.AddInParameter(cmd, "@GroupID", System.Data.DbType.String, GroupID);
                dbCore.LoadDataSet(cmd, ds, "MemberGroups");
                return ds.MemberGroups;
            }
            catch (Exception ex)
            {
                throw ex;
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
                    catch { }
                }
                cmd = null;
            }
        }
        #endregion
        #region xGetGroupsByMember
        /// <summary>
        /// Loads every membership row for one MemberID, with group names joined from Groups.
        /// </summary>
        public DsMemberGroups.MemberGroupsDataTable xGetGroupsByMember(string MemberID)
        {
            DbCommand cmd = null;
            try
            {
                string qry = string.Empty;
                #region mssql
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Same shape as the unfiltered query, with the same LEFT OUTER JOIN,
                    // restricted to one member.
                    qry = "SELECT MemberGroups.MemberID, MemberGroups.GroupID, Groups.Name AS GroupName, MemberGroups.GroupedOn, MemberGroups.GroupedBy, MemberGroups.UID, CAST(CAST(MemberGroups.TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM MemberGroups LEFT OUTER JOIN Groups ON MemberGroups.GroupID = Groups.GroupID WHERE (MemberGroups.MemberID = @MemberID);";
                }
                #endregion mssql
                #region mysql
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {

                    qry = "";
                }
                #endregion mysql
                DsMemberGroups ds = new DsMemberGroups();
                Database dbCore = DxUtil.GetCoreDatabase();
                cmd = dbCore.GetSqlStringCommand(qry);
                dbCore.AddInParameter(cmd, "@MemberID", System.Data.DbType.String, MemberID);
                dbCore.LoadDataSet(cmd, ds, "MemberGroups");
                return ds.MemberGroups;
            }
            catch (Exception ex)
            {
                throw ex;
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
                    catch { }
                }
                cmd = null;
            }
        }
        /// <summary>
        /// Synchronous facade over the Begin/End pair. It runs xGetGroupsByMember on a delegate
        /// thread while this thread waits.
        /// </summary>
        public DsMemberGroups.MemberGroupsDataTable xGetAsyncGroupsByMember(string MemberID)
        {
            try
            {
                // No callback is passed, so completion is detected only by polling IsCompleted.
                IAsyncResult iRes = xBeginGetGroupsByMember(MemberID, null);
                // Sleeps 5 ms per check until the delegate finishes. The calling thread stays
                // blocked for the whole query.
                while(!iRes.IsCompleted)
                {
                    Thread.Sleep(5);
                }
                // Calling End is still needed after polling. It retrieves the result and rethrows
                // any exception raised on the worker.
                return xEndGetGroupsByMember(iRes);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        #endregion
        #region xGetGroupsListByMember 
        /// <summary>
        /// Blocking wrapper for xGetGroupsListByMember using the same poll-every-5-ms pattern.
        /// </summary>
        public ClsListObject[] GetGroupsListByMember(string MemberID, string selectItemID, string selectItemDisplayValue)
        {
            try
            {
                IAsyncResult iRes = xBeginGetGroupsListByMember(MemberID, selectItemID, selectItemDisplayValue, null);
                while (!iRes.IsCompleted)
                {
                    Thread.Sleep(5);
                }
                return xEndGetGroupsListByMember(iRes);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Builds a pick list of the member's groups, headed by a caller-supplied placeholder
        /// entry. For a member with no groups, the array holds only that placeholder.
        /// </summary>
        public ClsListObject[] xGetGroupsListByMember(string MemberID, string selectItemID, string selectItemDisplayValue)
        {
            DbCommand cmd = null; ArrayList ArrGroups = new ArrayList();
            IDataReader iResult = null;

            string MemberGroupID = string.Empty; 
            string MemberGroupName = string.Empty;

 
            // The placeholder is added before the query runs, so it is always element 0. For
            // example, ("0", "Select") followed by two groups yields three items.
            ArrGroups.Add(new ClsListObject(selectItemID, selectItemDisplayValue));

            try
            {
                string qry = string.Empty;
                #region mssql
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Sorted by group name so the list appears alphabetically after the
                    // placeholder. A GroupID with no Groups row gives a null name, which
                    // Convert.ToString turns into an empty string.
                    qry = "SELECT MemberGroups.GroupID, Groups.Name AS GroupName FROM MemberGroups LEFT OUTER JOIN Groups ON MemberGroups.GroupID = Groups.GroupID WHERE (MemberGroups.MemberID = @MemberID) ORDER BY Groups.Name;";
                }
                #endregion mssql
                #region mysql
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {

                    qry = "";
                }
                #endregion mysql

                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(qry);
                db.AddInParameter(cmd, "@MemberID", System.Data.DbType.String, MemberID);
                // The data reader keeps the connection busy until it is closed in the finally
                // block below.
                iResult = db.ExecuteReader(cmd);
                while (iResult.Read())
                {
                    MemberGroupID = Convert.ToString(iResult["GroupID"]);
                    MemberGroupName = Convert.ToString(iResult["GroupName"]);
                    ArrGroups.Add(new ClsListObject(MemberGroupID, MemberGroupName));
                }
                // ToArray with a type yields a typed ClsListObject array instead of object[].
                return (ClsListObject[])ArrGroups.ToArray(typeof(ClsListObject));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The reader is closed before its connection; a connection cannot be reused while
                // a reader is still open on it.
                if (iResult != null)
                {
                    if (!iResult.IsClosed)
                    {
                        try
                        {
                            iResult.Close();
                            iResult.Dispose();
                        }
                        catch { }
                        iResult = null;
                    }
                }
                // This block is not guarded by a null check. If the command was never created, the
                // resulting exception is swallowed by the empty catch.
                try
                {
                    cmd.Connection.Close();
                    cmd.Connection.Dispose();
                }
                catch { }
                cmd = null;
            }
        }
        #endregion
        #region xGetGroupsOfMember
        /// <summary>
        /// Admin-only blocking wrapper around xGetGroupsOfMember, using the async pair and 5 ms
        /// polling.
        /// </summary>
        public string[] xAsyncGetGroupsOfMember(string MemberID)
        {
            try
            {
                // The role check uses Thread.CurrentPrincipal, so it depends on whatever principal
                // the hosting service attached to this thread.
                if (Thread.CurrentPrincipal.IsInRole("admin"))
                {
                    IAsyncResult iRes = xBeginGetGroupsOfMember(MemberID, null);
                    while (!iRes.IsCompleted)
                    {
                        Thread.Sleep(5);
                    }
                    return xEndGetGroupsOfMember(iRes);
                }
                // This is reached only when the role check fails. The outer catch rethrows it
                // unchanged, so callers receive a SecurityException.
                throw new SecurityException("You're not authorized to perform this operation.");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the member's GroupIDs as a string array. It returns null when MemberID is null
        /// or no rows match, so callers must test for null rather than for zero length.
        /// </summary>
        public string[] xGetGroupsOfMember(string MemberID)
        {
            DbCommand cmd = null;
            ArrayList ArrGroup = new ArrayList();
            IDataReader iResult = null;

            string GroupID = string.Empty;
            try
            {
                // A null MemberID skips the query entirely and falls through to return null.
                if (MemberID != null)
                {
                    string qry = string.Empty;
                    #region mssql
                    if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                    {
                        qry = "SELECT GroupID FROM MemberGroups WHERE (MemberGroups.MemberID = @MemberID);";
                    }
                    #endregion mssql
                    #region mysql
                    else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                    {

                        qry = "";
                    }
                    #endregion mysql

                    Database db = DxUtil.GetCoreDatabase();
                    cmd = db.GetSqlStringCommand(qry);
                    db.AddInParameter(cmd, "@MemberID", System.Data.DbType.String, MemberID);
                    // The connection is opened explicitly if the command already carries one and
                    // it is not open. The reader and the finally block then use that same
                    // connection.
                    if (cmd.Connection != null)
                        if(cmd.Connection.State != System.Data.ConnectionState.Open)
                            cmd.Connection.Open();
                    iResult = db.ExecuteReader(cmd);
                    while (iResult.Read())
                    {
                        GroupID = Convert.ToString(iResult["GroupID"]);
                        ArrGroup.Add(GroupID);
                    }
                    // An empty result set is turned into null, not an empty array.
                    if (ArrGroup.Count > 0)
                    {
                        return (string[])ArrGroup.ToArray(typeof(string));
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (iResult != null)
                {
                    if (!iResult.IsClosed)
                    {
                        try
                        {
                            iResult.Close();
                            iResult.Dispose();
                        }
                        catch { }
                        iResult = null;
                    }
                }
                // As in xGetGroupsListByMember, cleanup runs without a null check. When MemberID
                // was null, cmd is null and the exception is swallowed.
                try
                {
                    cmd.Connection.Close();
                    cmd.Connection.Dispose();
                }
                catch { }
                cmd = null;
            }
        }
        #endregion
        #region xGetAllMembersAndGroupsReport
        /// <summary>
        /// Builds a matrix report with one row for each member combined with each group, marking
        /// whether the member belongs to the group.
        /// </summary>
        public DsMemberGroupsReport.MemberGroupsDataTable xGetAllMembersAndGroupsReport()
        {
            DbCommand cmd = null;
            try
            {
                string qry = string.Empty;
                #region mssql
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // FROM Members, Groups is a cross join; for example, 3 members and 4 groups
                    // give 12 rows. IsAllowed is 1 when a MemberGroups row exists for the pair,
                    // and TStamp is null otherwise. Each correlated subquery expects at most one
                    // membership row per pair; a duplicate makes SQL Server raise an error.
                    qry = "SELECT Members.MemberID, Groups.GroupID, Groups.Name AS GroupTitle, CASE WHEN (SELECT MemberGroups.GroupID FROM MemberGroups WHERE Members.MemberID = MemberGroups.MemberID AND Groups.GroupID = MemberGroups.GroupID) IS NULL THEN CAST(0 AS BIT) ELSE CAST(1 AS BIT) END AS IsAllowed, TStamp = (SELECT CAST(CAST(MemberGroups.TStamp AS BIGINT) AS nvarchar(20)) FROM MemberGroups WHERE Members.MemberID = MemberGroups.MemberID AND Groups.GroupID = MemberGroups.GroupID) FROM Members, Groups ORDER BY Members.MemberID, Groups.GroupID;";
                }
                #endregion mssql
                #region mysql
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }
                #endregion mysql
                DsMemberGroupsReport ds = new DsMemberGroupsReport();
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(qry);
                // The report dataset's table named MemberGroups receives the rows.
                db.LoadDataSet(cmd, ds, "MemberGroups");

                return ds.MemberGroups;
            }
            catch (Exception ex)
            {
                throw ex;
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
                    catch { }
                }
                cmd = null;
            }
        }
        #endregion
        #region xGetMemberGroupsReport
        /// <summary>
        /// Same matrix report limited to one member, so it returns one row per group, each with its
        /// IsAllowed flag and TStamp.
        /// </summary>
        public DsMemberGroupsReport.MemberGroupsDataTable xGetMemberGroupsReport(string memberID)
        {
            DbCommand cmd = null;
            try
            {
                string qry = string.Empty;
                #region mssql
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The WHERE on Members.MemberID narrows the cross join to one member; the
                    // subqueries are unchanged. An unknown memberID returns an empty table.
                    qry = "SELECT Members.MemberID, Groups.GroupID, Groups.Name AS GroupTitle, CASE WHEN (SELECT MemberGroups.GroupID FROM MemberGroups WHERE Members.MemberID = MemberGroups.MemberID AND Groups.GroupID = MemberGroups.GroupID) IS NULL THEN CAST(0 AS BIT) ELSE CAST(1 AS BIT) END AS IsAllowed, TStamp = (SELECT CAST(CAST(MemberGroups.TStamp AS BIGINT) AS nvarchar(20)) FROM MemberGroups WHERE Members.MemberID = MemberGroups.MemberID AND Groups.GroupID = MemberGroups.GroupID) FROM Members, Groups WHERE Members.MemberID=@MemberID ORDER BY Members.MemberID, Groups.GroupID;";
                }
                #endregion mssql
                #region mysql
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {

                    qry = "";
                }
                #endregion mysql
                DsMemberGroupsReport ds = new DsMemberGroupsReport();
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(qry);
                // xGetRecords passes its filter string here, so that filter is a MemberID.
                db.AddInParameter(cmd, "@MemberID", System.Data.DbType.String, memberID);
                db.LoadDataSet(cmd, ds, "MemberGroups");

                return ds.MemberGroups;
            }
            catch (Exception ex)
            {
                throw ex;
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
                    catch { }
                }
                cmd = null;
            }
        }
        #endregion
        #region xSaveMemberGroups
        /// <summary>
        /// Writes added and deleted rows of the MemberGroups table to the database, then records
        /// each changed row in the action history. It returns the number of rows the update
        /// reported.
        /// </summary>
        public int xSaveMemberGroups(DsMemberGroups ds)
        {
            DbCommand cmdInsert = null;
            DbCommand cmdDel = null;

            try
            {
                //Clone the dataset
                DsMemberGroups dsClone = (DsMemberGroups)ds.Clone ();
                //Get changes to log
                dsClone = (DsMemberGroups)ds.GetChanges();

                // Create an instance of database core and command.
                Database dbCore = DxUtil.GetCoreDatabase ();

                // Insert parameters are mapped to source columns, so the adapter fills them from
                // each added row's current values.
                cmdInsert = dbCore.GetSqlStringCommand(InsertQRY);
                dbCore.AddInParameter(cmdInsert, "@MemberID", System.Data.DbType.String, "MemberID", System.Data.DataRowVersion.Current);
                dbCore.AddInParameter(cmdInsert, "@GroupID", System.Data.DbType.String, "GroupID", System.Data.DataRowVersion.Current);
                // GroupedOn is a fixed value computed once, so every row inserted by one save
                // shares the same UTC timestamp.
                dbCore.AddInParameter(cmdInsert, "@GroupedOn", System.Data.DbType.DateTime, DateTime.Now.ToUniversalTime());
                dbCore.AddInParameter(cmdInsert, "@GroupedBy", System.Data.DbType.String, "GroupedBy", System.Data.DataRowVersion.Current);

                // The delete command reuses DeleteQRY, so each deleted row is removed only if its
                // TStamp text still matches the database.
                cmdDel = dbCore.GetSqlStringCommand(DeleteQRY);
                dbCore.AddInParameter(cmdDel, "@MemberID", System.Data.DbType.String, "MemberID", System.Data.DataRowVersion.Current);
                dbCore.AddInParameter(cmdDel, "@GroupID", System.Data.DbType.String, "GroupID", System.Data.DataRowVersion.Current);
                // TStamp is read from the row, so rows being deleted must carry the timestamp text
                // that the read queries returned.
                dbCore.AddInParameter(cmdDel, "@TStamp", System.Data.DbType.String, "TStamp", System.Data.DataRowVersion.Current);

               //Update the dataset.
                int res = dbCore.UpdateDataSet(ds, "MemberGroups", cmdInsert, null , cmdDel, UpdateBehavior.Standard);
                //Save to history
                if (res > 0)
                {
                    #region compose Audit Log string.
                    // Logging reads dsClone, the snapshot taken by ds.GetChanges() before
                    // UpdateDataSet ran. The update accepts changes on ds, which resets row
                    // states, so only the snapshot still shows which rows were added or deleted.
                    // kx lists the key columns whose values form the history key.
                    string kx = "MemberID,GroupID";
                    string keys = string.Empty;
                    // cx first counts the non-TStamp columns while the format string is built. It
                    // is then reused as the write index for each row's values.
                    int cx = 0;
                    string MyQRY = string.Empty;

                    // This builds a composite format string over every column except TStamp. For
                    // columns MemberID, GroupID, GroupedBy and TStamp, it yields "MemberID={0},
                    // GroupID={1}, GroupedBy={2}" with cx ending at 3.
                    foreach (DataColumn dc in dsClone.MemberGroups.Columns)
                    {
                        if (!dc.ColumnName.Equals("TStamp"))
                        {
                            if (cx == 0)
                            {
                                // The doubled braces produce literal braces, so the result holds
                                // {0} placeholders for string.Format to fill later.
                                MyQRY = string.Format("{0}={{{1}}}", dc.ColumnName, cx);
                            }
                            else
                            {
                                // Later columns are appended with a comma separator and the next
                                // placeholder index.
                                MyQRY += string.Format(", {0}={{{1}}}", dc.ColumnName, cx);
                            }
                            cx++;
                        }
                    }

                    // Each changed row becomes one history entry.
                    foreach (DataRow dataRow in dsClone.MemberGroups.Rows)
                    {
                        // The array is sized by the column count from the first loop, before cx is
                        // reset to act as the write index.
                        object[] valuesArr = new object[cx];
                        cx = 0;
                        bool isFirst = true;
                        keys = string.Empty;
                        string MyData;

                        foreach (DataColumn dc in dsClone.MemberGroups.Columns)
                        {
                            if (!dc.ColumnName.Equals("TStamp"))
                            {
                                // The key list is split again for every column. A column that
                                // matches MemberID or GroupID adds its value to keys, in column
                                // order, joined by commas.
                                string[] kArray = kx.Split(",".ToCharArray());
                                foreach (string s in kArray)
                                {
                                    if (dc.ColumnName.Equals(s))
                                    {
                                        // Added and modified rows are read from their Current
                                        // version.
                                        if (dataRow.RowState == DataRowState.Added || dataRow.RowState == DataRowState.Modified)
                                        {
                                            if (isFirst)
                                            {
                                                keys += Convert.ToString(dataRow[dc.ColumnName, DataRowVersion.Current]);
                                                isFirst = false;
                                            }
                                            else
                                            {
                                                keys = keys + "," + Convert.ToString(dataRow[dc.ColumnName, DataRowVersion.Current]);
                                            }
                                        }
                                        else if (dataRow.RowState == DataRowState.Deleted)
                                        {
                                            if (isFirst)
                                            {
                                                // Deleted rows have no Current version, and reading
                                                // it would throw, so their values come from
                                                // Original.
                                                keys += Convert.ToString(dataRow[dc.ColumnName, DataRowVersion.Original]);
                                                isFirst = false;
                                            }
                                            else
                                            {
                                                keys = keys + "," + Convert.ToString(dataRow[dc.ColumnName, DataRowVersion.Original]);
                                            }
                                        }
                                    }
                                }

                                // Every non-TStamp column, key or not, is copied into valuesArr at
                                // the same index as its placeholder.
                                if (dataRow.RowState == DataRowState.Added || dataRow.RowState == DataRowState.Modified)
                                {
                                    valuesArr[cx] = Convert.ToString(dataRow[dc.ColumnName, DataRowVersion.Current]);
                                }
                                else if (dataRow.RowState == DataRowState.Deleted)
                                {
                                    valuesArr[cx] = Convert.ToString(dataRow[dc.ColumnName, DataRowVersion.Original]);
                                }

                                cx++;
                            }
                        }

                        // This fills the format string. For a row with MemberID m1, GroupID g2 and
                        // GroupedBy u1, the result is "MemberID=m1, GroupID=g2, GroupedBy=u1" and
                        // keys is "m1,g2".
                        MyData = string.Format(MyQRY, valuesArr);
                        try
                        {
                            // The row state maps to a one-letter action code: i for added, d for
                            // deleted, m for modified.
                            if (dataRow.RowState == DataRowState.Added)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("MemberGroups", null, keys, MyData, "i", DxUtil.CoreUser , null, null);
                            }
                            else if (dataRow.RowState == DataRowState.Deleted)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("MemberGroups", null, keys, MyData, "d", DxUtil.CoreUser , null, null);
                            }
                            else if (dataRow.RowState == DataRowState.Modified)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("MemberGroups", null, keys, MyData, "m", DxUtil.CoreUser , null, null);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure while logging history is written to the Enterprise Library
                            // logger and does not abort the loop or change the returned count.
                            Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), MyData, ex.Message));
                        }
                    }
                    #endregion compose Audit Log string.
                }
                // The count comes from UpdateDataSet. When there are no changes it is 0, and the
                // history step is skipped.
                return res;
            }
            catch (Exception ex)
            {
               throw ex;
            }
            finally
            {
                // Both commands are cleaned up in separate try blocks, so a failure closing one
                // still lets the other close. A null command's exception is swallowed here.
                try
                {
                    cmdInsert.Connection.Close();
                    cmdInsert.Connection.Dispose();
                }
                catch { }
                try
                {
                    cmdDel.Connection.Close();
                    cmdDel.Connection.Dispose();
                }
                catch { }

                cmdInsert = null;
                cmdDel = null;
            }
        }
        #endregion
        #region IEntityDataAccessByString Members
        /// <summary>
        /// Generic read entry point; the filter string is used as a MemberID for the single-member
        /// report.
        /// </summary>
        public DataTable xGetRecords(string filter)
        {
            // The typed report table is returned as a plain DataTable.
            return xGetMemberGroupsReport(filter);
        }
        public IAsyncResult xBeginGetRecords(string filter, AsyncCallback cb)
        {
            return xBeginGetMemberGroupsReport(filter, cb);
        }
        public DataTable xEndGetRecords(IAsyncResult iResult)
        {
            return xEndGetMemberGroupsReport(iResult);
        }
        /// <summary>
        /// Generic save entry point. The argument must actually be a DsMemberGroups; any other
        /// DataSet throws InvalidCastException before anything is written.
        /// </summary>
        public int xSaveRecords(DataSet ds)
        {
            return xSaveMemberGroups((DsMemberGroups)ds);
        }
        /// <summary>
        /// Casts before starting the async save, so a wrong dataset type fails in the caller's
        /// thread rather than in End.
        /// </summary>
        public IAsyncResult xBeginSaveRecords(DataSet ds, AsyncCallback cb)
        {
            return xBeginSaveMemberGroups((DsMemberGroups)ds, cb);
        }
        /// <summary>
        /// Completes a save started by xBeginSaveRecords or xBeginSaveMemberGroups and returns the
        /// rows-written count.
        /// </summary>
        public int xEndSaveRecords(IAsyncResult iResult)
        {
            return xEndSaveMemberGroups(iResult);
        }
        #endregion
        #endregion MemberGroups Methods
    }
}
