/*
 * Reads and writes the MemberRoles link table that ties members to roles, using the Enterprise
 * Library Database that DxUtil.GetCoreDatabase returns on each call. Each operation is a
 * synchronous x-method that picks its SQL text by DxUtil.CoreDBServerType and binds parameters. It
 * then runs a non-query, fills a typed DsMemberRoles or DsMemberRolesReport table, or reads a data
 * reader into an array. Every operation also has a Begin/End pair that runs the synchronous method
 * on a pool thread, with the delegate stored as the IAsyncResult state. Some operations add a
 * wrapper that starts that pair and polls until it finishes. Row timestamps travel as decimal
 * strings and must come back unchanged for a delete to match, and saving a changed DsMemberRoles
 * logs each changed row through DxUtil.ActionsHistory.
 */
#region

using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using DaldaTra;
using DaldaTra.Interfaces;
using DaldaTra.MembersManagement;

#endregion

namespace BrariZa.MembersManagement.MemberRoles
{
    /// <summary>
    /// This is the members roles management library that uses microsoft Entlib Data Access Block.
    /// </summary>
    public class DxMemberRoles : IMemberRoles, IEntityDataAccessByString
    {
        /// <summary>
        /// Holds the insert text last built by InsertQRY; the single-row attach and the batch save
        /// both read it through that property.
        /// </summary>
        private string m_insertQRY = string.Empty;
        /// <summary>
        /// Holds the delete text last built by DeleteQRY, shared by xDetachRoleFromMember and
        /// xSaveMemberRoles in the same way as the insert text.
        /// </summary>
        private string m_deleteQRY = string.Empty;

        #region AttachRoleToMember

        /// <summary>
        /// Gets the command sqlstring for inserting new MemberRoles records.
        /// </summary>
        private string InsertQRY
        {
            get
            {
                // The text is rebuilt on every read from the current server type, so a change in
                // DxUtil.CoreDBServerType takes effect on the next call. For a type that matches
                // neither branch, the field keeps whatever was built last, which starts as an
                // empty string.
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The UID column is filled by the server with NEWID(), so callers never supply
                    // it; only MemberID, RoleID, RoledOn and RoledBy come from parameters, and
                    // their names must match the AddInParameter calls in both users of this text.
                    m_insertQRY =
                        "INSERT INTO MemberRoles " +
                        " (MemberID, RoleID, RoledOn, RoledBy, UID) VALUES" +
                        " (@MemberID,@RoleID,@RoledOn,@RoledBy,NEWID());";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = string.Empty;
                }

                // Returns the field rather than a local, so the last built statement stays cached
                // on the instance between calls.
                return m_insertQRY;
            }
        }

        /// <summary>
        /// This method will attach a role to a given member.
        /// </summary>
        /// <param name="MemberID"></param>
        /// <param name="RoleID"></param>
        /// <param name="RoledBy"></param>
        /// <returns></returns>
        public bool xAttachRoleToMember(string MemberID, string RoleID, string RoledBy)
        {
            // Inserts one MemberRoles row and returns true only when exactly one row was affected,
            // so any other count from ExecuteNonQuery yields false instead of an exception.
            // Database errors still propagate to the caller.
            DbCommand dbCommand = null;

            try
            {
                // A Database object is fetched per call rather than held by the class, so each
                // operation works against whatever DxUtil currently reports as the core database.
                Database db = DxUtil.GetCoreDatabase();

                // Reading InsertQRY here rebuilds the statement for the current server type before
                // the command is created.
                dbCommand = db.GetSqlStringCommand(InsertQRY);

                // Add Parameters
                db.AddInParameter(dbCommand, "@MemberID", DbType.String, MemberID);
                db.AddInParameter(dbCommand, "@RoleID", DbType.String, RoleID);
                // RoledOn is stamped from the clock at the moment of the call and converted to
                // UTC, so the caller cannot set it; for example, a local time of 14:00 at UTC+2 is
                // stored as 12:00.
                db.AddInParameter(dbCommand, "@RoledOn", DbType.DateTime, DateTime.Now.ToUniversalTime());
                db.AddInParameter(dbCommand, "@RoledBy", DbType.String, RoledBy);

                // Execute the query
                int results = db.ExecuteNonQuery(dbCommand);

                // return value depends on impact
                return results == 1;
            }
            catch (Exception dbEx)
            {
                throw dbEx;
            }
            finally
            {
                // Cleanup runs whether the insert succeeded or threw, so the connection behind the
                // command is released on both paths.
                if (dbCommand != null)
                {
                    // Any error while closing is swallowed, so a failure during cleanup never
                    // replaces the method's result or the exception already leaving the try block.
                    try
                    {
                        dbCommand.Connection.Close();
                        dbCommand.Connection.Dispose();
                    }
                    catch
                    {
                    }
                }

                // Clears the local reference once the connection has been released.
                dbCommand = null;
            }
        }

        /// <summary>
        /// Begins an asynchronous call to attach a role to a member.
        /// </summary>
        /// <param name="MemberID"></param>
        /// <param name="RoleID"></param>
        /// <param name="RoledBy"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public IAsyncResult xBeginAttachRoleToMember(string MemberID, string RoleID, string RoledBy, AsyncCallback cb)
        {
            try
            {
                // Binding the instance method to a delegate lets it run on a thread pool thread
                // through BeginInvoke.
                dlg_AttachRoleToMember attachRoleToMemberDelegate = xAttachRoleToMember;
                // The delegate itself is passed as the async state so that xEndAttachRoleToMember
                // can recover it from the IAsyncResult; the callback, which may be null, is
                // invoked when the worker finishes.
                return attachRoleToMemberDelegate.BeginInvoke(MemberID, RoleID, RoledBy, cb, attachRoleToMemberDelegate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Waits for the pending asynchronous call to attach a role to a member to finish.
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public bool xEndAttachRoleToMember(IAsyncResult iResult)
        {
            try
            {
                // The state is cast back to the delegate type, so the IAsyncResult must come from
                // xBeginAttachRoleToMember; a result from another Begin method fails this cast
                // with an InvalidCastException.
                dlg_AttachRoleToMember attachRoleToMemberDelegate = (dlg_AttachRoleToMember) iResult.AsyncState;
                // EndInvoke blocks until the worker finishes, returns its bool, and rethrows any
                // exception that xAttachRoleToMember raised on the worker thread.
                return attachRoleToMemberDelegate.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region DetachRoleFromMember

        /// <summary>
        /// Gets the command sqlstring for the deleting existing MemberRoles records.
        /// </summary>
        private string DeleteQRY
        {
            get
            {
                // Like InsertQRY, the text is rebuilt from the server type on each read and falls
                // back to the cached field for an unmatched type.
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The row is matched on member, role and timestamp, so a delete only succeeds
                    // when the caller still holds the exact TStamp read earlier; if the row was
                    // rewritten since, the timestamp differs and no row is deleted.
                    m_deleteQRY =
                        "DELETE FROM MemberRoles WHERE" +
                        " (MemberID = @MemberID) AND" +
                        " (RoleID = @RoleID) AND" +
                        " CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_deleteQRY = string.Empty;
                }

                return m_deleteQRY;
            }
        }

        /// <summary>
        /// This method will detach a role from a given member.
        /// </summary>
        /// <param name="MemberID"></param>
        /// <param name="RoleID"></param>
        /// <param name="TStamp"></param>
        /// <returns></returns>
        public bool xDetachRoleFromMember(string MemberID, string RoleID, string TStamp)
        {
            // Deletes one MemberRoles row and returns true only when exactly one row matched, so a
            // stale TStamp or an already removed pair gives false rather than an error.
            DbCommand dbCommand = null;

            try
            {
                Database db = DxUtil.GetCoreDatabase();

                dbCommand = db.GetSqlStringCommand(DeleteQRY);

                // Add Parameters
                db.AddInParameter(dbCommand, "@MemberID", DbType.String, MemberID);
                db.AddInParameter(dbCommand, "@RoleID", DbType.String, RoleID);
                // TStamp is bound as a string because the delete compares it against the decimal
                // text of the stored timestamp, the same form the select queries in this class
                // return.
                db.AddInParameter(dbCommand, "@TStamp", DbType.String, TStamp);

                // Execute the query
                int results = db.ExecuteNonQuery(dbCommand);

                // return value depends on impact
                return results == 1;
            }
            catch (Exception dbEx)
            {
                throw dbEx;
            }
            finally
            {
                // Same cleanup as the insert: the connection is closed and disposed on every path,
                // with errors from closing ignored.
                if (dbCommand != null)
                {
                    try
                    {
                        dbCommand.Connection.Close();
                        dbCommand.Connection.Dispose();
                    }
                    catch
                    {
                    }
                }

                dbCommand = null;
            }
        }

        /// <summary>
        /// Begins an asynchronous call to detach a role from a member.
        /// </summary>
        /// <param name="MemberID"></param>
        /// <param name="RoleID"></param>
        /// <param name="TStamp"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public IAsyncResult xBeginDetachRoleFromMember(string MemberID, string RoleID, string TStamp, AsyncCallback cb)
        {
            try
            {
                // The delegate goes in as the async state, which xEndDetachRoleFromMember casts
                // back to finish the call.
                dlg_DetachRoleFromMember detachRoleFromMemberDelegate = xDetachRoleFromMember;
                return detachRoleFromMemberDelegate.BeginInvoke(MemberID, RoleID, TStamp, cb, detachRoleFromMemberDelegate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Waits for the pending asynchronous call to detach a role from a member to finish.
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public bool xEndDetachRoleFromMember(IAsyncResult iResult)
        {
            try
            {
                // EndInvoke waits for the worker and rethrows any exception from
                // xDetachRoleFromMember, so callers see database errors here rather than at the
                // Begin call.
                dlg_DetachRoleFromMember detachRoleFromMemberDelegate = (dlg_DetachRoleFromMember) iResult.AsyncState;
                return detachRoleFromMemberDelegate.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region GetAllMemberRoles

        /// <summary>
        /// Begins an asynchronous call to get all members roles in a dataset
        /// </summary>
        /// <param name="cb"></param>
        /// <returns></returns>
        public IAsyncResult xBeginGetAllMemberRoles(AsyncCallback cb)
        {
            try
            {
                // No arguments besides the callback and state are passed, since the query returns
                // every MemberRoles row.
                dlg_GetAllMemberRoles getAllMemberRolesDelegate = xGetAllMemberRoles;
                return getAllMemberRolesDelegate.BeginInvoke(cb, getAllMemberRolesDelegate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Waits for the pending asynchronous call to get all member roles to finish.
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public DsMemberRoles.MemberRolesDataTable xEndGetAllMemberRoles(IAsyncResult iResult)
        {
            try
            {
                // The IAsyncResult must come from xBeginGetAllMemberRoles for this cast to
                // succeed.
                dlg_GetAllMemberRoles getAllMemberRolesDelegate = (dlg_GetAllMemberRoles) iResult.AsyncState;
                return getAllMemberRolesDelegate.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will get all MemberRoles.
        /// </summary>
        /// <returns>A datatable containing MemberRoles.</returns>
        public DsMemberRoles.MemberRolesDataTable xGetAllMemberRoles()
        {
            // Fills a fresh typed table with every MemberRoles row joined to its role title; an
            // empty link table gives an empty table, never null.
            DbCommand dbCommand = null;

            try
            {
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The left outer join keeps link rows whose RoleID has no Roles row, leaving
                    // Title null for them. TStamp is cast to BIGINT and then to text, so for
                    // example a stamp whose BIGINT value is 2001 comes back as the string "2001",
                    // ready to pass to a delete. Twenty characters hold any BIGINT, with
                    // -9223372036854775808 being the longest.
                    qry =
                        "SELECT MemberRoles.MemberID, MemberRoles.RoleID, Roles.Title, MemberRoles.RoledOn, MemberRoles.RoledBy, MemberRoles.UID," +
                        " CAST(CAST(MemberRoles.TStamp AS BIGINT) AS nvarchar(20)) AS TStamp" +
                        " FROM MemberRoles LEFT OUTER JOIN" +
                        " Roles ON MemberRoles.RoleID = Roles.RoleID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = string.Empty;
                }

                // A new dataset is created per call, so each caller owns the returned table and
                // edits to it do not affect other calls.
                DsMemberRoles ds = new DsMemberRoles();
                Database db = DxUtil.GetCoreDatabase();

                // No parameters are bound because this query has no filter.
                dbCommand = db.GetSqlStringCommand(qry);

                // Complete the fill
                db.LoadDataSet(dbCommand, ds, "MemberRoles");

                // The returned table still belongs to ds, so callers can reach the dataset through
                // the table's DataSet property, for example to save changes with xSaveMemberRoles.
                return ds.MemberRoles;
            }
            catch (Exception dbEx)
            {
                throw dbEx;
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
                    catch
                    {
                    }
                }

                dbCommand = null;
            }
        }

        #endregion

        #region GetMembersByRole

        /// <summary>
        /// Begins an asynchronous call to get members by role.
        /// </summary>
        /// <param name="RoleID"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public IAsyncResult xBeginGetMembersByRole(string RoleID, AsyncCallback cb)
        {
            try
            {
                // The role id travels through BeginInvoke to xGetMembersByRole on the worker
                // thread.
                dlg_GetMembersByRole getMembersByRoleDelegate = xGetMembersByRole;
                return getMembersByRoleDelegate.BeginInvoke(RoleID, cb, getMembersByRoleDelegate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Waits for the pending asynchronous call to get members by role to finish.
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public DsMemberRoles.MemberRolesDataTable xEndGetMembersByRole(IAsyncResult iResult)
        {
            try
            {
                // The state must be the delegate stored by xBeginGetMembersByRole.
                dlg_GetMembersByRole getMembersByRoleDelegate = (dlg_GetMembersByRole) iResult.AsyncState;
                return getMembersByRoleDelegate.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will get all members that have a specific role ID.
        /// </summary>
        /// <param name="RoleID"></param>
        /// <returns></returns>
        public DsMemberRoles.MemberRolesDataTable xGetMembersByRole(string RoleID)
        {
            // Loads the MemberRoles rows for a single role, with titles and timestamp text,
            // ordered by member id; an unknown role gives an empty table.
            DbCommand dbCommand = null;

            try
            {
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Same columns and timestamp conversion as xGetAllMemberRoles, so rows from
                    // either method can be saved through the same dataset, but filtered on RoleID
                    // and ordered by MemberID.
                    qry =
                        "SELECT MemberRoles.MemberID, MemberRoles.RoleID, Roles.Title, MemberRoles.RoledOn, MemberRoles.RoledBy, MemberRoles.UID," +
                        " CAST(CAST(MemberRoles.TStamp AS BIGINT) AS nvarchar(20)) AS TStamp" +
                        " FROM MemberRoles LEFT OUTER JOIN" +
                        " Roles ON MemberRoles.RoleID = Roles.RoleID" +
                        " WHERE MemberRoles.RoleID = @RoleID ORDER BY MemberID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = string.Empty;
                }

                DsMemberRoles ds = new DsMemberRoles();
                Database db = DxUtil.GetCoreDatabase();

                // The @RoleID parameter added next must match the placeholder in the SQL text
                // above.
                dbCommand = db.GetSqlStringCommand(qry);

                // Add Parameters
                db.AddInParameter(dbCommand, "@RoleID", DbType.String, RoleID);

                // Complete the fill
                db.LoadDataSet(dbCommand, ds, "MemberRoles");

                return ds.MemberRoles;
            }
            catch (Exception dbEx)
            {
                throw dbEx;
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
                    catch
                    {
                    }
                }

                dbCommand = null;
            }
        }

        #endregion

        #region GetRolesByMember

        /// <summary>
        /// Begins an asynchronous call to get all roles of a member.
        /// </summary>
        /// <param name="MemberID"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public IAsyncResult xBeginGetRolesByMember(string MemberID, AsyncCallback cb)
        {
            try
            {
                // The member id travels through BeginInvoke to xGetRolesByMember on the worker
                // thread.
                dlg_GetRolesByMember getRolesByMemberDelegate = xGetRolesByMember;
                return getRolesByMemberDelegate.BeginInvoke(MemberID, cb, getRolesByMemberDelegate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Waits for the pending asynchronous call to get all roles of a member to finish.
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public DsMemberRoles.MemberRolesDataTable xEndGetRolesByMember(IAsyncResult iResult)
        {
            try
            {
                // The cast requires the IAsyncResult returned by xBeginGetRolesByMember.
                dlg_GetRolesByMember getRolesByMemberDelegate = (dlg_GetRolesByMember) iResult.AsyncState;
                return getRolesByMemberDelegate.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will return all MemberRoles of the provided MemberID
        /// </summary>
        /// <param name="MemberID"></param>
        /// <returns>A datatable containing the requested records.</returns>
        public DsMemberRoles.MemberRolesDataTable xGetAsyncRolesByMember(string MemberID)
        {
            try
            {
                // No callback is passed; completion is detected by polling the IAsyncResult
                // instead.
                IAsyncResult iResult = xBeginGetRolesByMember(MemberID, null);

                // The calling thread checks IsCompleted every 5 milliseconds, so it stays blocked
                // for the whole query while the work itself runs on a pool thread.
                while (!iResult.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }

                // Once completed, the End call returns the table or rethrows any exception from
                // the worker.
                return xEndGetRolesByMember(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will return all MemberRoles of the provided MemberID
        /// </summary>
        /// <param name="MemberID"></param>
        /// <returns>A datatable containing the requested records.</returns>
        public DsMemberRoles.MemberRolesDataTable xGetRolesByMember(string MemberID)
        {
            // Loads the MemberRoles rows of one member, with titles and timestamp text, ordered by
            // role id; a member with no roles gives an empty table.
            DbCommand dbCommand = null;

            try
            {
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The WHERE clause filters on MemberID, and ORDER BY RoleID fixes the row
                    // order of the result.
                    qry =
                        "SELECT MemberRoles.MemberID, MemberRoles.RoleID, Roles.Title, MemberRoles.RoledOn, MemberRoles.RoledBy, MemberRoles.UID," +
                        " CAST(CAST(MemberRoles.TStamp AS BIGINT) AS nvarchar(20)) AS TStamp" +
                        " FROM MemberRoles LEFT OUTER JOIN" +
                        " Roles ON MemberRoles.RoleID = Roles.RoleID" +
                        " WHERE (MemberRoles.MemberID = @MemberID)" +
                        " ORDER BY MemberRoles.RoleID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = string.Empty;
                }

                // A new typed dataset per call, as in the other fill methods, so the returned
                // table is independent of earlier results.
                DsMemberRoles ds = new DsMemberRoles();
                Database db = DxUtil.GetCoreDatabase();

                dbCommand = db.GetSqlStringCommand(qry);

                // Add Parameters
                db.AddInParameter(dbCommand, "@MemberID", DbType.String, MemberID);

                // Complete the fill
                db.LoadDataSet(dbCommand, ds, "MemberRoles");

                return ds.MemberRoles;
            }
            catch (Exception dbEx)
            {
                throw dbEx;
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
                    catch
                    {
                    }
                }

                dbCommand = null;
            }
        }

        #endregion

        #region GetRolesListByMember

        /// <summary>
        /// Begins an asynchronous call to get a members roles list.
        /// </summary>
        /// <param name="MemberID"></param>
        /// <param name="selectItemID"></param>
        /// <param name="selectItemDisplayValue"></param>
        /// <returns></returns>
        public IAsyncResult xBeginGetRolesListByMember(string MemberID, string selectItemID, string selectItemDisplayValue)
        {
            try
            {
                // The Begin method takes no callback and always passes null, so callers must poll
                // or block on the returned IAsyncResult.
                dlg_GetRolesListByMember getRolesListByMemberDelegate = xGetRolesListByMember;
                return getRolesListByMemberDelegate.BeginInvoke(MemberID, selectItemID, selectItemDisplayValue, null, getRolesListByMemberDelegate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Waits for the pending asynchronous call to get a members roles list to finish.
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public ClsListObject[] xEndGetRolesListByMember(IAsyncResult iResult)
        {
            try
            {
                // The state must be the delegate stored by xBeginGetRolesListByMember.
                dlg_GetRolesListByMember getRolesListByMemberDelegate = (dlg_GetRolesListByMember) iResult.AsyncState;
                return getRolesListByMemberDelegate.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will return all roles of the provided MemberID
        /// </summary>
        /// <param name="MemberID"></param>
        /// <param name="selectItemID"></param>
        /// <param name="selectItemDisplayValue"></param>
        /// <returns>A list object array of the roles of the given member</returns>
        public ClsListObject[] xAsyncGetRolesListByMember(string MemberID, string selectItemID, string selectItemDisplayValue)
        {
            try
            {
                // Starts the list query on a pool thread with the caller's select item values.
                IAsyncResult iResult = xBeginGetRolesListByMember(MemberID, selectItemID, selectItemDisplayValue);

                // Polls every 5 milliseconds until the worker finishes, then collects the array
                // through the End call.
                while (!iResult.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }

                return xEndGetRolesListByMember(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds a list of id/title pairs for one member's roles. The first entry is always the
        /// caller's select item, so the result has one more element than the member has roles. For
        /// example, a member holding R1 titled Admin and R2 titled Editor gives three entries: the
        /// select item, then R1/Admin and R2/Editor. A member with no roles still gets a
        /// one-element array.
        /// </summary>
        public ClsListObject[] xGetRolesListByMember(string MemberID, string selectItemID, string selectItemDisplayValue)
        {
            DbCommand dbCommand = null;
            // An untyped list is used while rows are read and converted to a typed array at the
            // end.
            ArrayList arLst = new ArrayList();
            IDataReader dataReader = null;

            string id = string.Empty;
            string role = string.Empty;

            // Insert the all item into the list
            arLst.Add(new ClsListObject(selectItemID, selectItemDisplayValue));

            // The select item is added before the try block, so it is in place even when the query
            // returns no rows.
            try
            {
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Only RoleID and Title are read, ordered by title, so the list is sorted
                    // alphabetically after the leading select item.
                    qry =
                        "SELECT MemberRoles.RoleID, Roles.Title" +
                        " FROM MemberRoles LEFT OUTER JOIN" +
                        " Roles ON MemberRoles.RoleID = Roles.RoleID" +
                        " WHERE (MemberRoles.MemberID = @MemberID) ORDER BY Roles.Title;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = string.Empty;
                }

                Database db = DxUtil.GetCoreDatabase();

                dbCommand = db.GetSqlStringCommand(qry);
                db.AddInParameter(dbCommand, "@MemberID", DbType.String, MemberID);

                // The reader streams rows from the server, so the connection stays in use until
                // the reader is closed in the finally block.
                dataReader = db.ExecuteReader(dbCommand);

                while (dataReader.Read())
                {
                    // Convert.ToString turns a database null into an empty string, so a role with
                    // no Roles row (a null Title from the outer join) appears with an empty
                    // display text rather than failing.
                    id = Convert.ToString(dataReader["RoleID"]);
                    role = Convert.ToString(dataReader["Title"]);
                    arLst.Add(new ClsListObject(id, role));
                }

                // ToArray with the element type produces a ClsListObject array, which the cast
                // then exposes with its real type.
                return (ClsListObject[]) arLst.ToArray(typeof (ClsListObject));
            }
            catch (Exception dbEx)
            {
                throw dbEx;
            }
            finally
            {
                // The reader is closed before the connection because it keeps that connection
                // busy; the IsClosed check skips a reader that is already closed.
                if (dataReader != null && !dataReader.IsClosed)
                {
                    try
                    {
                        dataReader.Close();
                        dataReader.Dispose();
                    }
                    catch
                    {
                    }

                    dataReader = null;
                }

                // Closing and disposing the connection is wrapped in its own try, so any error
                // here, including one from a command that was never created, is ignored.
                try
                {
                    dbCommand.Connection.Close();
                    dbCommand.Connection.Dispose();
                }
                catch
                {
                }

                dbCommand = null;
            }
        }

        #endregion

        #region GetMemberRoles

        /// <summary>
        /// Begins an asynchronous call to get member roles.
        /// </summary>
        /// <param name="MemberID"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public static IAsyncResult BeginGetMemberRoles(string MemberID, AsyncCallback cb)
        {
            try
            {
                // A static entry point that reuses the instance delegate type; it binds the static
                // xGetMemberRoles, so no DxMemberRoles instance is needed.
                dlg_GetRolesOfMember getMemberRolesDelegate = xGetMemberRoles;
                return getMemberRolesDelegate.BeginInvoke(MemberID, cb, getMemberRolesDelegate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Waits for the pending asynchronous call to get member roles to finish.
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public static string[] EndGetMemberRoles(IAsyncResult iResult)
        {
            try
            {
                // The IAsyncResult must come from BeginGetMemberRoles; any exception from the
                // worker is rethrown by EndInvoke.
                dlg_GetRolesOfMember getMemberRolesDelegate = (dlg_GetRolesOfMember) iResult.AsyncState;
                return getMemberRolesDelegate.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will return all member roles of the provided MemberID
        /// </summary>
        /// <param name="MemberID"></param>
        /// <returns>A string array roles of the given member</returns>
        public static string[] GetMemberRoles(string MemberID)
        {
            try
            {
                // Starts the static query with no callback and then polls, so this static method
                // blocks its caller just like the synchronous version.
                IAsyncResult iResult = BeginGetMemberRoles(MemberID, null);

                while (!iResult.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }

                return EndGetMemberRoles(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the RoleID values of one member as a string array, in the order the server
        /// returns them. It returns null both when MemberID is null and when the member has no
        /// roles, so callers must check for null rather than for an empty array.
        /// </summary>
        public static string[] xGetMemberRoles(string MemberID)
        {
            DbCommand dbCommand = null;
            ArrayList arLst = new ArrayList();
            IDataReader dataReader = null;

            try
            {
                // A null MemberID skips the database entirely and falls through to return null.
                if (MemberID != null)
                {
                    string qry = string.Empty;
                    if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                    {
                        // Only RoleID is selected and no ORDER BY is given, so role order is not
                        // fixed.
                        qry =
                            "SELECT RoleID" +
                            " FROM MemberRoles" +
                            " WHERE (MemberRoles.MemberID = @MemberID);";
                    }
                    else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                    {
                        qry = string.Empty;
                    }

                    Database db = DxUtil.GetCoreDatabase();

                    dbCommand = db.GetSqlStringCommand(qry);
                    db.AddInParameter(dbCommand, "@MemberID", DbType.String, MemberID);

                    dataReader = db.ExecuteReader(dbCommand);

                    // Each RoleID is converted to a string and appended as it is read.
                    while (dataReader.Read())
                    {
                        string role = Convert.ToString(dataReader["RoleID"]);
                        arLst.Add(role);
                    }

                    // An empty result is reported as null rather than an empty array.
                    if (arLst.Count > 0)
                    {
                        return (string[]) arLst.ToArray(typeof (string));
                    }
                    return null;
                }
                return null;
            }
            catch (Exception dbEx)
            {
                throw dbEx;
            }
            finally
            {
                // Reader cleanup comes before connection cleanup for the same reason as in
                // xGetRolesListByMember.
                if (dataReader != null && !dataReader.IsClosed)
                {
                    try
                    {
                        dataReader.Close();
                        dataReader.Dispose();
                    }
                    catch
                    {
                    }

                    dataReader = null;
                }

                // Errors while closing are ignored; when MemberID was null no command was created,
                // and that case also ends here without an error reaching the caller.
                try
                {
                    dbCommand.Connection.Close();
                    dbCommand.Connection.Dispose();
                }
                catch
                {
                }

                dbCommand = null;
            }
        }

        #endregion

        #region GetRolesOfMember

        /// <summary>
        /// Begins an asynchronous call to get roles of member.
        /// </summary>
        /// <param name="MemberID"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public IAsyncResult xBeginGetRolesOfMember(string MemberID, AsyncCallback cb)
        {
            try
            {
                // Binds the instance xGetRolesOfMember to the same delegate type used by the
                // static BeginGetMemberRoles.
                dlg_GetRolesOfMember getRolesOfMemberDelegate = xGetRolesOfMember;
                return getRolesOfMemberDelegate.BeginInvoke(MemberID, cb, getRolesOfMemberDelegate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Waits for the pending asynchronous call to get roles of member to finish.
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public string[] xEndGetRolesOfMember(IAsyncResult iResult)
        {
            try
            {
                // Requires the IAsyncResult from xBeginGetRolesOfMember.
                dlg_GetRolesOfMember getRolesOfMemberDelegate = (dlg_GetRolesOfMember) iResult.AsyncState;
                return getRolesOfMemberDelegate.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will return all roles of the provided MemberID
        /// </summary>
        /// <param name="MemberID"></param>
        /// <returns>A string array roles of the given member</returns>
        public string[] GetRolesOfMember(string MemberID)
        {
            try
            {
                // Polling wrapper: starts the query without a callback and waits in 5 millisecond
                // steps.
                IAsyncResult iResult = xBeginGetRolesOfMember(MemberID, null);

                while (!iResult.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }

                return xEndGetRolesOfMember(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will return all roles of the provided MemberID
        /// </summary>
        /// <param name="MemberID"></param>
        /// <returns>A string array roles of the given member</returns>
        public string[] xGetRolesOfMember(string MemberID)
        {
            // Instance twin of the static xGetMemberRoles with the same query and the same null
            // results for a null MemberID or a member without roles.
            DbCommand dbCommand = null;
            ArrayList arLst = new ArrayList();
            IDataReader dataReader = null;

            try
            {
                // Guarding on null avoids a database round trip for a missing member id.
                if (MemberID != null)
                {
                    string qry = string.Empty;
                    if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                    {
                        // Same single-column query as the static version, filtered on MemberID
                        // with no fixed order.
                        qry =
                            "SELECT RoleID" +
                            " FROM MemberRoles" +
                            " WHERE (MemberRoles.MemberID = @MemberID);";
                    }
                    else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                    {
                        qry = string.Empty;
                    }

                    Database db = DxUtil.GetCoreDatabase();

                    dbCommand = db.GetSqlStringCommand(qry);
                    db.AddInParameter(dbCommand, "@MemberID", DbType.String, MemberID);

                    dataReader = db.ExecuteReader(dbCommand);

                    while (dataReader.Read())
                    {
                        string role = Convert.ToString(dataReader["RoleID"]);
                        arLst.Add(role);
                    }

                    // Zero collected roles returns null, matching the static version's contract.
                    if (arLst.Count > 0)
                    {
                        return (string[]) arLst.ToArray(typeof (string));
                    }
                    return null;
                }
                return null;
            }
            catch (Exception dbEx)
            {
                throw dbEx;
            }
            finally
            {
                // close the data reader
                if (dataReader != null && !dataReader.IsClosed)
                {
                    try
                    {
                        dataReader.Close();
                        dataReader.Dispose();
                    }
                    catch
                    {
                    }

                    dataReader = null;
                }

                // Connection cleanup errors are swallowed, as in every method of this class.
                try
                {
                    dbCommand.Connection.Close();
                    dbCommand.Connection.Dispose();
                }
                catch
                {
                }

                dbCommand = null;
            }
        }

        #endregion

        #region GetAllMembersAndRolesReport

        /// <summary>
        /// Begins an asynchronous call to the method that returns all members and their associated roles in a datatable.
        /// </summary>
        /// <param name="cb"></param>
        /// <returns></returns>
        public IAsyncResult xBeginGetAllMembersAndRolesReport(AsyncCallback cb)
        {
            try
            {
                // The delegate goes in as the async state for xEndGetAllMembersAndRolesReport to
                // recover.
                dlg_GetAllMembersAndRolesReport getAllMembersAndRolesReportDelegate = xGetAllMembersAndRolesReport;
                return getAllMembersAndRolesReportDelegate.BeginInvoke(cb, getAllMembersAndRolesReportDelegate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Waits for the pending asynchronous call to the method which return all members and their associated roles in a datatable to finish.
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public DsMemberRolesReport.MemberRolesDataTable xEndGetAllMembersAndRolesReport(IAsyncResult iResult)
        {
            try
            {
                // The IAsyncResult must come from xBeginGetAllMembersAndRolesReport for this cast
                // to succeed.
                dlg_GetAllMembersAndRolesReport getAllMembersAndRolesReportDelegate = (dlg_GetAllMembersAndRolesReport)iResult.AsyncState;
                return getAllMembersAndRolesReportDelegate.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method returns all members and their associated roles.
        /// </summary>
        /// <returns></returns>
        public DsMemberRolesReport.MemberRolesDataTable xGetAllMembersAndRolesReport()
        {
            // Produces one row for every pairing of a member with a role, flagged by whether that
            // pairing exists in MemberRoles; an empty Members or Roles table gives an empty
            // result.
            DbCommand dbCommand = null;

            try
            {
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // FROM Members, Roles is a cross join, so 2 members and 3 roles give 6 rows.
                    // IsAllowed is 1 when a MemberRoles row links the pair and 0 when the subquery
                    // finds none, and TStamp is the link's timestamp text or null when unlinked.
                    // Both scalar subqueries require at most one MemberRoles row per member and
                    // role; SQL Server raises an error if a pair has more.
                    qry =
                        "SELECT Members.MemberID, Roles.RoleID, Roles.Title," +
                        " CASE WHEN (SELECT MemberRoles.RoleID FROM MemberRoles" +
                        " WHERE Members.MemberID = MemberRoles.MemberID" +
                        " AND Roles.RoleID = MemberRoles.RoleID) IS NULL" +
                        " THEN CAST(0 AS BIT) ELSE CAST(1 AS BIT) END AS IsAllowed," +
                        " TStamp = (SELECT CAST(CAST(MemberRoles.TStamp AS BIGINT) AS nvarchar(20)) FROM MemberRoles" +
                        " WHERE Members.MemberID = MemberRoles.MemberID" +
                        " AND Roles.RoleID = MemberRoles.RoleID)" +
                        " FROM Members, Roles" +
                        " ORDER BY Members.MemberID, Roles.RoleID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = string.Empty;
                }

                // The report uses its own typed dataset, DsMemberRolesReport, whose MemberRoles
                // table is filled here.
                DsMemberRolesReport ds = new DsMemberRolesReport();
                Database db = DxUtil.GetCoreDatabase();

                dbCommand = db.GetSqlStringCommand(qry);

                // Complete the fill
                db.LoadDataSet(dbCommand, ds, "MemberRoles");

                // Returns the filled table; its TStamp values can be passed to
                // xDetachRoleFromMember for rows where IsAllowed is set.
                return ds.MemberRoles;
            }
            catch (Exception dbEx)
            {
                throw dbEx;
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
                    catch
                    {
                    }
                }

                dbCommand = null;
            }
        }

        #endregion

        #region GetMemberRolesReport

        /// <summary>
        /// Begins an asynchronous call to the method that returns all members roles in a datatable.
        /// </summary>
        /// <param name="memberID"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public IAsyncResult xBeginGetMemberRolesReport(string memberID, AsyncCallback cb)
        {
            try
            {
                // The member id travels through BeginInvoke to xGetMemberRolesReport on the worker
                // thread.
                dlg_GetMemberRolesReport getMemberRolesReportDelegate = xGetMemberRolesReport;
                return getMemberRolesReportDelegate.BeginInvoke(memberID, cb, getMemberRolesReportDelegate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Waits for the pending asynchronous call to the method which returns member roles in a datatable to finish.
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public DsMemberRolesReport.MemberRolesDataTable xEndGetMemberRolesReport(IAsyncResult iResult)
        {
            try
            {
                // The IAsyncResult must come from xBeginGetMemberRolesReport; worker exceptions
                // surface here.
                dlg_GetMemberRolesReport getMemberRolesReportDelegate = (dlg_GetMemberRolesReport)iResult.AsyncState;
                return getMemberRolesReportDelegate.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will get all the roles of the given member id and whether the role is assigned to the member or not
        /// </summary>
        /// <param name="memberID"></param>
        /// <returns>A tri-state datatable, roleID, title, and isAllowed</returns>
        public DsMemberRolesReport.MemberRolesDataTable xGetMemberRolesReport(string memberID)
        {
            // Lists every role for one member with an IsAllowed flag and the link timestamp. An
            // unknown member id yields no rows, while a known member yields exactly one row per
            // role.
            DbCommand dbCommand = null;

            try
            {
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Same cross join and subqueries as the all-members report, narrowed to one
                    // member by the WHERE clause, but the role title column is aliased RoleTitle
                    // instead of Title. For a member linked to R2 out of roles R1, R2 and R3, the
                    // rows come back as R1 with 0 and a null stamp, R2 with 1 and its stamp text,
                    // and R3 with 0 and a null stamp.
                    qry =
                        "SELECT Members.MemberID, Roles.RoleID, Roles.Title AS RoleTitle," +
                        " CASE WHEN (SELECT MemberRoles.RoleID FROM MemberRoles" +
                        " WHERE Members.MemberID = MemberRoles.MemberID" +
                        " AND Roles.RoleID = MemberRoles.RoleID) IS NULL" +
                        " THEN CAST(0 AS BIT) ELSE CAST(1 AS BIT) END AS IsAllowed," +
                        " TStamp = (SELECT CAST(CAST(MemberRoles.TStamp AS BIGINT) AS nvarchar(20)) FROM MemberRoles" +
                        " WHERE Members.MemberID = MemberRoles.MemberID" +
                        " AND Roles.RoleID = MemberRoles.RoleID)" +
                        " FROM Members, Roles" +
                        " WHERE Members.MemberID = @MemberID" +
                        " ORDER BY Members.MemberID, Roles.RoleID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = string.Empty;
                }

                // A fresh report dataset per call keeps each result independent.
                DsMemberRolesReport ds = new DsMemberRolesReport();
                Database db = DxUtil.GetCoreDatabase();

                dbCommand = db.GetSqlStringCommand(qry);

                // Add Parameters
                db.AddInParameter(dbCommand, "@MemberID", DbType.String, memberID);

                // Complete the fill
                db.LoadDataSet(dbCommand, ds, "MemberRoles");

                // The returned table is what xGetRecords hands out when this class is used through
                // IEntityDataAccessByString.
                return ds.MemberRoles;
            }
            catch (Exception dbEx)
            {
                throw dbEx;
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
                    catch
                    {
                    }
                }

                dbCommand = null;
            }
        }

        #endregion

        #region SaveMemberRoles

        /// <summary>
        /// Begins an asynchronous call to save the dataset changes to the database.
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public IAsyncResult xBeginSaveMemberRoles(DsMemberRoles ds, AsyncCallback cb)
        {
            try
            {
                // The dataset travels through BeginInvoke to xSaveMemberRoles on the worker
                // thread, so the caller should not change it until the End call returns.
                dlg_SaveMemberRoles saveMemberRolesDelegate = xSaveMemberRoles;
                return saveMemberRolesDelegate.BeginInvoke(ds, cb, saveMemberRolesDelegate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Waits for the pending asynchronous call to save the dataset changes to the database to finish.
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public int xEndSaveMemberRoles(IAsyncResult iResult)
        {
            try
            {
                // Requires the IAsyncResult from xBeginSaveMemberRoles; EndInvoke returns the
                // affected row count or rethrows the save's exception.
                dlg_SaveMemberRoles saveMemberRolesDelegate = (dlg_SaveMemberRoles) iResult.AsyncState;
                return saveMemberRolesDelegate.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will save/delete changes to the given MemberRoles.
        /// </summary>
        /// <param name="ds"></param>
        /// <returns>An int value indicating the number of records affected.</returns>
        public int xSaveMemberRoles(DsMemberRoles ds)
        {
            // Declare Variables
            DbCommand inCommand = null;
            // Both commands are declared outside the try so the finally block can release their
            // connections.
            DbCommand delCommand = null;

            // Writes the pending inserts and deletes of the MemberRoles table and returns the row
            // count reported by UpdateDataSet. When that count is positive, it then logs one
            // history entry per changed row.
            try
            {
                // Get a copy of the changed rows
                DsMemberRoles dsCopy = (DsMemberRoles) ds.Clone();
                // GetChanges snapshots the added, modified and deleted rows before the update
                // runs; the snapshot keeps their row states and original values for logging after
                // UpdateDataSet has accepted the changes in ds.
                dsCopy = (DsMemberRoles) ds.GetChanges();

                // Both commands are built on the same Database instance used for the update.
                Database db = DxUtil.GetCoreDatabase();

                // The insert reuses InsertQRY, so batch inserts also get a server-generated UID.
                inCommand = db.GetSqlStringCommand(InsertQRY);

                // Add Parameters
                db.AddInParameter(inCommand, "@MemberID", DbType.String, "MemberID", DataRowVersion.Current);
                // Each of these parameters is bound to a source column, so the adapter fills it
                // from each row's current values as it processes that row.
                db.AddInParameter(inCommand, "@RoleID", DbType.String, "RoleID", DataRowVersion.Current);
                // RoledOn is a fixed value rather than a column binding, so every row inserted in
                // this call gets the same UTC time, taken when the command is built, whatever
                // RoledOn the rows hold.
                db.AddInParameter(inCommand, "@RoledOn", DbType.DateTime, DateTime.Now.ToUniversalTime());
                db.AddInParameter(inCommand, "@RoledBy", DbType.String, "RoledBy", DataRowVersion.Current);

                // The delete reuses DeleteQRY, so each deleted row must still carry the TStamp
                // text it was read with for the delete to match.
                delCommand = db.GetSqlStringCommand(DeleteQRY);

                // Add Parameters
                db.AddInParameter(delCommand, "@MemberID", DbType.String, "MemberID", DataRowVersion.Current);
                db.AddInParameter(delCommand, "@RoleID", DbType.String, "RoleID", DataRowVersion.Current);
                // The TStamp column supplies the timestamp text that the delete compares with the
                // stored row.
                db.AddInParameter(delCommand, "@TStamp", DbType.String, "TStamp", DataRowVersion.Current);

                // Perform the update, and get the number of rows affected.
                int results = db.UpdateDataSet(ds, "MemberRoles", inCommand, null, delCommand, UpdateBehavior.Standard);

                // History is written only when the database reported affected rows; a save that
                // changed nothing logs nothing.
                if (results > 0)
                {
                    // These two column names make up the record id written to the history, in the
                    // order the columns appear in the table.
                    string lstUniqueColNames = "MemberID,RoleID";
                    string recStrID = string.Empty;
                    int recIndx;
                    string actvtyDesc = string.Empty;

                    // The index counts non-TStamp columns so the format placeholders match the
                    // value array built per row.
                    recIndx = 0;

                    // Builds a composite format string from the snapshot's columns, skipping
                    // TStamp. With columns MemberID, RoleID and RoledBy, for example, it becomes
                    // "MemberID={0}, RoleID={1}, RoledBy={2}". The tripled braces in the format
                    // calls emit one literal brace around each index.
                    foreach (DataColumn dCol in dsCopy.MemberRoles.Columns)
                    {
                        if (!dCol.ColumnName.Equals("TStamp"))
                        {
                            // Append the actvtyDesc indexes in the string in the same order as the datacolumns
                            if (recIndx == 0)
                            {
                                // The first column starts the string without a leading comma.
                                actvtyDesc = string.Format("{0}={{{1}}}", dCol.ColumnName, recIndx);
                            }
                            else
                            {
                                // Later columns are appended with a comma separator and the next
                                // placeholder index.
                                actvtyDesc += string.Format(", {0}={{{1}}}", dCol.ColumnName, recIndx);
                            }

                            recIndx++;
                        }
                    }

                    // foreach passed DataSet Row
                    foreach (DataRow dRow in dsCopy.MemberRoles.Rows)
                    {
                        // After the first loop recIndx equals the number of non-TStamp columns,
                        // which sizes the value array; it is then reset and reused as the position
                        // within each row.
                        object[] arAVals = new object[recIndx];
                        // record the count of the record values
                        recIndx = 0;
                        // The flag decides whether a comma is needed before the next id part, and
                        // recStrID is cleared for each row.
                        bool firstElement = true;
                        recStrID = string.Empty;

                        // foreach datarow record all values
                        //    Get ID Record Values
                        foreach (DataColumn dCol in dsCopy.MemberRoles.Columns)
                        {
                            if (!dCol.ColumnName.Equals("TStamp"))
                            {
                                // pass this element as an unique value
                                string[] strIDCols = lstUniqueColNames.Split(",".ToCharArray());

                                // Checks whether the current column is one of the id columns, so
                                // recStrID collects MemberID and RoleID joined by a comma, for
                                // example "M7,R3".
                                foreach (string strIDCol in strIDCols)
                                {
                                    // If this datacolumn name is  part of the unique cols
                                    if (dCol.ColumnName.Equals(strIDCol))
                                    {
                                        // Added and modified rows take their id from current
                                        // values.
                                        if (
                                            dRow.RowState == DataRowState.Added ||
                                            dRow.RowState == DataRowState.Modified
                                            )
                                        {
                                            if (firstElement)
                                            {
                                                recStrID += Convert.ToString(dRow[dCol.ColumnName, DataRowVersion.Current]);
                                                firstElement = false;
                                            }
                                            else
                                            {
                                                recStrID = recStrID + "," + Convert.ToString(dRow[dCol.ColumnName, DataRowVersion.Current]);
                                            }
                                        }
                                        else if (dRow.RowState == DataRowState.Deleted)
                                        {
                                            // Deleted rows have no current version, and reading
                                            // one throws, so their id comes from the original
                                            // values instead.
                                            if (firstElement)
                                            {
                                                recStrID += Convert.ToString(dRow[dCol.ColumnName, DataRowVersion.Original]);
                                                firstElement = false;
                                            }
                                            else
                                            {
                                                recStrID = recStrID + "," + Convert.ToString(dRow[dCol.ColumnName, DataRowVersion.Original]);
                                            }
                                        }
                                    }
                                }

                                // The same row-state rule chooses the version for the description
                                // values: current for added or modified rows, original for deleted
                                // ones.
                                if (dRow.RowState == DataRowState.Added || dRow.RowState == DataRowState.Modified)
                                {
                                    arAVals[recIndx] = Convert.ToString(dRow[dCol.ColumnName, DataRowVersion.Current]);
                                }
                                else if (dRow.RowState == DataRowState.Deleted)
                                {
                                    // A row in any other state leaves its slot null, which
                                    // string.Format renders as an empty value.
                                    arAVals[recIndx] = Convert.ToString(dRow[dCol.ColumnName, DataRowVersion.Original]);
                                }

                                // Advances only for non-TStamp columns, keeping each value at the
                                // index of its placeholder.
                                recIndx++;
                            }
                        }

                        // Fills the placeholders with this row's values, giving text such as
                        // "MemberID=M7, RoleID=R3, RoledBy=admin".
                        string rowDesc = string.Format(actvtyDesc, arAVals);

                        try
                        {
                            // The action code passed to the history is "i" for added rows, "d" for
                            // deleted rows and "m" for modified rows, together with the table
                            // name, the id text, the description and DxUtil.CoreUser.
                            if (dRow.RowState == DataRowState.Added)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("MemberRoles", null, recStrID, rowDesc, "i", DxUtil.CoreUser, null, null);
                            }
                            else if (dRow.RowState == DataRowState.Deleted)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("MemberRoles", null, recStrID, rowDesc, "d", DxUtil.CoreUser, null, null);
                            }
                            else if (dRow.RowState == DataRowState.Modified)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("MemberRoles", null, recStrID, rowDesc, "m", DxUtil.CoreUser, null, null);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure to start the history entry is written to the Enterprise
                            // Library log with the local time and the row description and then
                            // swallowed, so the save still returns its count and later rows are
                            // still logged.
                            Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), rowDesc, ex.Message));
                        }
                    }
                }

                // The count comes from UpdateDataSet and does not depend on whether the history
                // entries succeeded.
                return results;
            }
            catch (Exception dbEx)
            {
                throw dbEx;
            }
            finally
            {
                // The insert and delete connections are released in separate try blocks, so a
                // failure closing one still lets the other be closed.
                try
                {
                    inCommand.Connection.Close();
                    inCommand.Connection.Dispose();
                }
                catch
                {
                }

                try
                {
                    delCommand.Connection.Close();
                    delCommand.Connection.Dispose();
                }
                catch
                {
                }

                // Both command references are cleared after their connections have been handled.
                inCommand = null;
                delCommand = null;
            }
        }

        #endregion

        #region IEntityDataAccessByString members

        /// <summary>
        /// The generic filter is treated as a member id, so this returns the single-member role
        /// report.
        /// </summary>
        public DataTable xGetRecords(string filter)
        {
            return xGetMemberRolesReport(filter);
        }

        /// <summary>
        /// Asynchronous form of xGetRecords, with the filter again used as the member id.
        /// </summary>
        public IAsyncResult xBeginGetRecords(string filter, AsyncCallback cb)
        {
            return xBeginGetMemberRolesReport(filter, cb);
        }

        /// <summary>
        /// Expects the IAsyncResult from xBeginGetRecords, since it ends the member roles report
        /// call.
        /// </summary>
        public DataTable xEndGetRecords(IAsyncResult iResult)
        {
            return xEndGetMemberRolesReport(iResult);
        }

        /// <summary>
        /// The dataset must be a DsMemberRoles; any other DataSet type makes the cast throw an
        /// InvalidCastException before anything is saved.
        /// </summary>
        public int xSaveRecords(DataSet ds)
        {
            return xSaveMemberRoles((DsMemberRoles) ds);
        }

        /// <summary>
        /// Applies the same cast before the save is started on a pool thread, so a wrong dataset
        /// type fails on the calling thread.
        /// </summary>
        public IAsyncResult xBeginSaveRecords(DataSet ds, AsyncCallback cb)
        {
            return xBeginSaveMemberRoles((DsMemberRoles) ds, cb);
        }

        /// <summary>
        /// Expects the IAsyncResult from xBeginSaveRecords and returns the affected row count from
        /// the save.
        /// </summary>
        public int xEndSaveRecords(IAsyncResult iResult)
        {
            return xEndSaveMemberRoles(iResult);
        }

        #endregion
    }
}
