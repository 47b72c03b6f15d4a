/*
 * Manages rows of the Members table for a WCF service. It creates, updates, enables or disables,
 * deletes and re-passwords accounts, lists them, and checks credentials to build a member profile
 * with groups, roles and rights. Each operation has a worker method that picks its SQL by
 * DxUtil.CoreDBServerType, runs it through the Enterprise Library Database returned by
 * DxUtil.GetCoreDatabase, and closes the command's connection in finally. A matching Begin/End
 * pair runs that worker through a delegate's BeginInvoke, and the delegate itself is passed as the
 * async state so End can recover it and call EndInvoke. Write methods log through
 * DxUtil.ActionsHistory only when exactly one row changed, and the update and delete queries carry
 * the caller's TStamp string so they match only the row version the caller read.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DaldaTra;
using DaldaTra.MembersManagement;
using System.ServiceModel;
using BrariZa.MembersManagement.MemberGroups;
using BrariZa.MembersManagement.MemberRoles;
using BrariZa.MembersManagement.RoleRights;

namespace BrariZa.MembersManagement.Members
{
    /// <summary>
    /// WCF builds a fresh DxMembers for every call. The cached query strings and the lazily created
    /// helper objects below therefore never outlive a single request.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class DxMembers : IMembers
    {
        //Create a new Member account...
        public IAsyncResult xBeginCreateMemberAccount(string MemberID, string Password, string BranchID, string NIC, string Comments, string CreatedBy, AsyncCallback cb)
        {
            try
            {
                // The worker is wrapped in its delegate so BeginInvoke can run it on a thread-pool
                // thread. The same delegate instance is passed as the async state because
                // EndInvoke has to be called on that instance.
                dlg_CreateMemberAccount WM = new dlg_CreateMemberAccount(xCreateMemberAccount);
                return WM.BeginInvoke(MemberID, Password, BranchID, NIC, Comments, CreatedBy, cb, WM);
            }
            catch (Exception Ex) { throw Ex; }
        }

        /// <summary>
        /// Casts AsyncState back to the delegate that the Begin method stored. EndInvoke then
        /// blocks until the worker finishes and returns its bool, or raises the worker's exception.
        /// An IAsyncResult from a different Begin method fails the cast.
        /// </summary>
        public bool xEndCreateMemberAccount(IAsyncResult iResult)
        {
            try
            {
                dlg_CreateMemberAccount WM = (dlg_CreateMemberAccount)iResult.AsyncState;
                return WM.EndInvoke(iResult);
            }
            catch (Exception Ex){ throw Ex; }
        }

        /// <summary>
        /// Holds the last query text the InsertQRY getter picked. It starts empty, and when the
        /// server type matches neither branch the getter returns whatever the field already holds.
        /// </summary>
        private string m_insertQRY = string.Empty;
        private string InsertQRY
        {
            get
            {
                // The server type is read again on every get, so the text follows the current
                // DxUtil setting. The comparison ignores case, so "MSSQL" and "mssql" both take
                // this branch.
                if (DxUtil.CoreDBServerType.Equals("mssql", System.StringComparison.OrdinalIgnoreCase))
                {
                    // SQL Server sets Enabled to 1 and fills UID from NEWID(), so neither is a
                    // parameter. The seven @ names must match the AddInParameter calls in
                    // xCreateMemberAccount.
                    m_insertQRY = "INSERT INTO [Members]([MemberID], [Password], [BranchID], [NIC], [Comments], [CreatedOn], [CreatedBy], [Enabled], [UID]) VALUES (@MemberID, @Password, @BranchID, @NIC, @Comments, @CreatedOn, @CreatedBy, 1, NEWID());";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", System.StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = "";
                }
                return m_insertQRY;
            }
        }
        /// <summary>
        /// Inserts one member row and returns true only when the database reports exactly one
        /// affected row. Only in that case does it also write a history entry.
        /// </summary>
        public bool xCreateMemberAccount(string MemberID, string Password, string BranchID, string NIC, string Comments, string CreatedBy)
        {
            // Declared outside the try so finally can reach it. It stays null if getting the
            // database or building the command throws.
            DbCommand DbComm = null;
            try
            {
                Database DB = DxUtil.GetCoreDatabase();
                DbComm = DB.GetSqlStringCommand(InsertQRY);
                DB.AddInParameter(DbComm, "@MemberID", DbType.String, MemberID);
                DB.AddInParameter(DbComm, "@Password", DbType.String, Password);
                DB.AddInParameter(DbComm, "@BranchID", DbType.String, BranchID);
                DB.AddInParameter(DbComm, "@NIC", DbType.String, NIC);
                DB.AddInParameter(DbComm, "@Comments", DbType.String, Comments);
                // CreatedOn is bound as the current UTC time. For example, a local 14:00 on a
                // server at UTC+5 is stored as 09:00.
                DB.AddInParameter(DbComm, "@CreatedOn", DbType.DateTime, DateTime.Now.ToUniversalTime());
                DB.AddInParameter(DbComm, "@CreatedBy", DbType.String, CreatedBy);
                // ExecuteNonQuery runs the command and returns the row count. A database error
                // comes out of this line as an exception, not as a false result.
                int Affected = DB.ExecuteNonQuery(DbComm);
                // History is written only for a row that was actually inserted, so a false result
                // leaves no log entry.
                if (Affected == 1)
                {
                    // The logged snapshot records branch, NIC, comments and creator, and leaves
                    // Password out.
                    string newData = String.Format("BranchID={0}, NIC={1}, Comments={2}, CreatedBy={3}", BranchID, NIC, Comments, CreatedBy);
                    // The history call is started asynchronously and then polled every 5 ms, so
                    // this thread waits for logging to finish before it returns. The End call
                    // afterwards completes the Begin/End pair.
                    IAsyncResult LogIR = DxUtil.ActionsHistory.xBeginLogActionHistory("Members", null, MemberID, newData, "i", DxUtil.CoreUser, null, null);
                    while (!LogIR.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    DxUtil.ActionsHistory.xEndLogActionHistory(LogIR);
                }
                // True means one row was inserted and its history entry has already been written.
                return (Affected == 1);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                // The command is null only if creating it failed. Otherwise its connection is
                // closed and disposed, and the empty catch keeps any cleanup error, including a
                // command with no attached connection, from replacing the result or the original
                // exception.
                if (DbComm != null)
                {
                    try { DbComm.Connection.Close(); DbComm.Connection.Dispose(); }
                    catch { }
                }
                DbComm = null;
            }
        }

        //Update an existing Member account...
        public IAsyncResult xBeginUpdateMemberAccount(string NIC, string BranchID, string Comments, string MemberID, string TStamp, AsyncCallback cb)
        {
            try
            {
                // Uses the same delegate pattern as the create path: the delegate is its own async
                // state, so xEndUpdateMemberAccount can call EndInvoke on it.
                dlg_UpdateMemberAccount WM = new dlg_UpdateMemberAccount(xUpdateMemberAccount);
                return WM.BeginInvoke(NIC, BranchID, Comments, MemberID, TStamp, cb, WM);
            }
            catch (Exception Ex) { throw Ex; }
        }

        /// <summary>
        /// Recovers the update delegate from AsyncState and returns the worker's bool once it
        /// completes.
        /// </summary>
        public bool xEndUpdateMemberAccount(IAsyncResult iResult)
        {
            try
            {
                dlg_UpdateMemberAccount WM = (dlg_UpdateMemberAccount)iResult.AsyncState;
                return WM.EndInvoke(iResult);
            }
            catch (Exception Ex) { throw Ex; }
        }

        /// <summary>
        /// Like m_insertQRY, this keeps the last text that UpdateQRY picked.
        /// </summary>
        private string m_updateQRY = string.Empty;
        private string UpdateQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", System.StringComparison.OrdinalIgnoreCase))
                {
                    // The stored TStamp is cast to BIGINT and then to text so it can be compared
                    // with the string the caller passes. For example, a stamp whose BIGINT value
                    // is 2001 matches only "2001". The select queries return TStamp in this same
                    // form, so a value read from xGetMemberAccounts can be sent back unchanged.
                    m_updateQRY = "UPDATE [Members] SET [NIC]=@NIC, [BranchID]=@BranchID, [Comments]=@Comments WHERE [MemberID]=@MemberID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20))=@TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", System.StringComparison.OrdinalIgnoreCase))
                {
                    m_updateQRY = "";
                }
                return m_updateQRY;
            }
        }
        /// <summary>
        /// Rewrites NIC, branch and comments of one member, guarded by TStamp. It returns false,
        /// with no history entry, when the member is unknown or when the stamp no longer equals the
        /// row's current value.
        /// </summary>
        public bool xUpdateMemberAccount(string NIC, string BranchID, string Comments, string MemberID, string TStamp)
        {
            DbCommand DbComm = null;
            try
            {
                Database DB = DxUtil.GetCoreDatabase();
                DbComm = DB.GetSqlStringCommand(UpdateQRY);
                DB.AddInParameter(DbComm, "@NIC", DbType.String, NIC);
                DB.AddInParameter(DbComm, "@BranchID", DbType.String, BranchID);
                DB.AddInParameter(DbComm, "@Comments", DbType.String, Comments);
                DB.AddInParameter(DbComm, "@MemberID", DbType.String, MemberID);
                // TStamp is bound as a string, not as binary, because the WHERE clause compares
                // against the nvarchar form.
                DB.AddInParameter(DbComm, "@TStamp", DbType.String, TStamp);
                int Affected = DB.ExecuteNonQuery(DbComm);
                if (Affected == 1)
                {
                    // UpdatedBy in the log comes from DxUtil.CoreUser, because this method takes
                    // no user argument.
                    string newData = String.Format("BranchID={0}, NIC={1}, Comments={2}, UpdatedBy={3}", BranchID, NIC, Comments, DxUtil.CoreUser);
                    // Logged with the action code "u", which every update path in this class
                    // shares, and polled to completion like the insert log.
                    IAsyncResult LogIR = DxUtil.ActionsHistory.xBeginLogActionHistory("Members", null, MemberID, newData, "u", DxUtil.CoreUser, null, null);
                    while (!LogIR.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    DxUtil.ActionsHistory.xEndLogActionHistory(LogIR);
                }
                return (Affected == 1);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                if (DbComm != null)
                {
                    try { DbComm.Connection.Close(); DbComm.Connection.Dispose(); }
                    catch { }
                }
                DbComm = null;
            }
        }

        //Change Member Account Status...
        public IAsyncResult xBeginChangeMemberStatus(bool Enabled, string MemberID, string TStamp, AsyncCallback cb)
        {
            try
            {
                // Same pattern again: the status delegate runs xChangeMemberStatus asynchronously
                // and is handed back through AsyncState.
                dlg_ChangeMemberStatus WM = new dlg_ChangeMemberStatus(xChangeMemberStatus);
                return WM.BeginInvoke(Enabled, MemberID, TStamp, cb, WM);
            }
            catch (Exception Ex) { throw Ex; }
        }

        public bool xEndChangeMemberStatus(IAsyncResult iResult)
        {
            try
            {
                dlg_ChangeMemberStatus WM = (dlg_ChangeMemberStatus)iResult.AsyncState;
                return WM.EndInvoke(iResult);
            }
            catch (Exception Ex) { throw Ex; }
        }
        /// <summary>
        /// Sets the Enabled flag on one member under the same TStamp guard. A disabled member then
        /// fails both xAuthenticateMember and xVerifyMember, because their queries require
        /// Enabled=1.
        /// </summary>
        public bool xChangeMemberStatus(bool Enabled, string MemberID, string TStamp)
        {
            DbCommand DbComm = null;
            try
            {
                // Here the query is chosen into a local instead of through a cached property, but
                // the rule for choosing it is the same.
                string changeStatusQRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", System.StringComparison.OrdinalIgnoreCase))
                {
                    changeStatusQRY = "UPDATE [Members] SET [Enabled]=@Enabled WHERE [MemberID]=@MemberID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", System.StringComparison.OrdinalIgnoreCase))
                {
                    changeStatusQRY = "";
                }
                Database DB = DxUtil.GetCoreDatabase();
                DbComm = DB.GetSqlStringCommand(changeStatusQRY);
                // The flag is bound as DbType.Boolean, while the credential queries test the
                // column as Enabled=1.
                DB.AddInParameter(DbComm, "@Enabled", DbType.Boolean, Enabled);
                DB.AddInParameter(DbComm, "@MemberID", DbType.String, MemberID);
                DB.AddInParameter(DbComm, "@TStamp", DbType.String, TStamp);
                int Affected = DB.ExecuteNonQuery(DbComm);
                if (Affected == 1)
                {
                    // The log records the new flag through bool.ToString, for example
                    // "Enabled=False, UpdatedBy=" followed by the core user.
                    string newData = String.Format("Enabled={0}, UpdatedBy={1}", Enabled, DxUtil.CoreUser);
                    IAsyncResult LogIR = DxUtil.ActionsHistory.xBeginLogActionHistory("Members", null, MemberID, newData, "u", DxUtil.CoreUser, null, null);
                    while (!LogIR.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    DxUtil.ActionsHistory.xEndLogActionHistory(LogIR);
                }
                return (Affected == 1);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                if (DbComm != null)
                {
                    try { DbComm.Connection.Close(); DbComm.Connection.Dispose(); }
                    catch { }
                }
                DbComm = null;
            }
        }
        //Delete an existing Member account...
        public IAsyncResult xBeginDeleteMemberAccount(string memberID, string TStamp, AsyncCallback cb)
        {
            try
            {
                // The delete delegate carries only the member ID and the stamp, and it is its own
                // async state.
                dlg_DeleteMemberAccount WM = new dlg_DeleteMemberAccount(xDeleteMemberAccount);
                return WM.BeginInvoke(memberID, TStamp, cb, WM);
            }
            catch (Exception Ex) { throw Ex; }
        }

        public bool xEndDeleteMemberAccount(IAsyncResult iResult)
        {
            try
            {
                dlg_DeleteMemberAccount WM = (dlg_DeleteMemberAccount)iResult.AsyncState;
                return WM.EndInvoke(iResult);
            }
            catch (Exception Ex){ throw Ex; }
        }

        /// <summary>
        /// Keeps the last text that DeleteQRY picked, with the same rule as the other cached query
        /// fields.
        /// </summary>
        private string m_deleteQRY = string.Empty;
        private string DeleteQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", System.StringComparison.OrdinalIgnoreCase))
                {
                    // Delete also requires the current TStamp, so a row that has changed since the
                    // caller read it is not removed.
                    m_deleteQRY = "DELETE FROM [Members] WHERE [MemberID] = @MemberID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", System.StringComparison.OrdinalIgnoreCase))
                {
                    m_deleteQRY = "";
                }
                return m_deleteQRY;
            }
        }
        /// <summary>
        /// Deletes one member row when MemberID and TStamp both match. It returns true and logs
        /// with code "d" only when exactly one row was removed.
        /// </summary>
        public bool xDeleteMemberAccount(string memberID, string TStamp)
        {
            DbCommand DbComm = null;
            try
            {
                Database DB = DxUtil.GetCoreDatabase();
                DbComm = DB.GetSqlStringCommand(DeleteQRY);
                DB.AddInParameter(DbComm, "@MemberID", DbType.String, memberID);
                DB.AddInParameter(DbComm, "@TStamp", DbType.String, TStamp);
                int Affected = DB.ExecuteNonQuery(DbComm);
                if (Affected == 1)
                {
                    // The delete log records only who performed it, taken from DxUtil.CoreUser.
                    string newData = String.Format("DeletedBy={0}", DxUtil.CoreUser);
                    IAsyncResult LogIR = DxUtil.ActionsHistory.xBeginLogActionHistory("Members", null, memberID, newData, "d", DxUtil.CoreUser, null, null);
                    while (!LogIR.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    DxUtil.ActionsHistory.xEndLogActionHistory(LogIR);
                }
                return (Affected == 1);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                if (DbComm != null)
                {
                    try { DbComm.Connection.Close(); DbComm.Connection.Dispose(); }
                    catch { }
                }
                DbComm = null;
            }
        }

        //Change the password of a Member...
        public IAsyncResult xBeginChangeMemberPassword(string NewPassword, string MemberID, string OldPassword, string TStamp, AsyncCallback cb)
        {
            try
            {
                // Starts xChangeMemberPassword on a pool thread. Arguments go in the same order as
                // the worker's parameters: new password, member, old password, stamp.
                dlg_ChangeMemberPassword WM = new dlg_ChangeMemberPassword(xChangeMemberPassword);
                return WM.BeginInvoke(NewPassword, MemberID, OldPassword, TStamp, cb, WM);
            }
            catch (Exception Ex) { throw Ex; }
        }

        public bool xEndChangeMemberPassword(IAsyncResult iResult)
        {
            try
            {
                dlg_ChangeMemberPassword WM = (dlg_ChangeMemberPassword)iResult.AsyncState;
                return WM.EndInvoke(iResult);
            }
            catch (Exception Ex) { throw Ex; }
        }

        /// <summary>
        /// Replaces the password only when MemberID, the stored Password value and TStamp all
        /// match. A wrong old password, an unknown member and a stale stamp each give false with no
        /// log entry.
        /// </summary>
        public bool xChangeMemberPassword(string NewPassword, string MemberID, string OldPassword, string TStamp)
        {
            DbCommand DbComm = null;
            try
            {
                string changePasswordQRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", System.StringComparison.OrdinalIgnoreCase))
                {
                    // OldPassword is compared with the stored column inside SQL, not through
                    // DxUtil.CompareHash, so it must be passed in exactly the form in which it is
                    // stored.
                    changePasswordQRY = "UPDATE [Members] SET [Password] = @Password WHERE [MemberID] = @MemberID AND [Password]=@OldPassword AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", System.StringComparison.OrdinalIgnoreCase))
                {
                    changePasswordQRY = "";
                }
                Database DB = DxUtil.GetCoreDatabase();
                DbComm = DB.GetSqlStringCommand(changePasswordQRY);
                // NewPassword is written to the column as given. xVerifyMember and
                // xAuthenticateMember later check passwords against this stored value with
                // DxUtil.CompareHash.
                DB.AddInParameter(DbComm, "@Password", DbType.String, NewPassword);
                DB.AddInParameter(DbComm, "@MemberID", DbType.String, MemberID);
                DB.AddInParameter(DbComm, "@OldPassword", DbType.String, OldPassword);
                DB.AddInParameter(DbComm, "@TStamp", DbType.String, TStamp);
                int Affected = DB.ExecuteNonQuery(DbComm);
                if (Affected == 1)
                {
                    // The log names the member and the updater, and never the old or new password.
                    string newData = String.Format("MemberID={0}, UpdatedBy={1}", MemberID, DxUtil.CoreUser);
                    IAsyncResult LogIR = DxUtil.ActionsHistory.xBeginLogActionHistory("Members", null, MemberID, newData, "u", DxUtil.CoreUser, null, null);
                    while (!LogIR.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    DxUtil.ActionsHistory.xEndLogActionHistory(LogIR);
                }
                return (Affected == 1);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                if (DbComm != null)
                {
                    try { DbComm.Connection.Close(); DbComm.Connection.Dispose(); }
                    catch { }
                }
                DbComm = null;
            }
        }

        //Reset the Member password...
        public IAsyncResult xBeginResetMemberPassword(string NewPassword, string MemberID, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_ResetMemberPassword WM = new dlg_ResetMemberPassword(xResetMemberPassword);
                return WM.BeginInvoke(NewPassword, MemberID, TStamp, cb, WM);
            }
            catch (Exception Ex) { throw Ex; }
        }

        public bool xEndResetMemberPassword(IAsyncResult iResult)
        {
            try
            {
                dlg_ResetMemberPassword WM = (dlg_ResetMemberPassword)iResult.AsyncState;
                return WM.EndInvoke(iResult);
            }
            catch (Exception Ex) { throw Ex; }
        }

        /// <summary>
        /// Sets a new password without checking the old one. Only MemberID and TStamp guard this
        /// update, which is what sets it apart from xChangeMemberPassword.
        /// </summary>
        public bool xResetMemberPassword(string NewPassword, string MemberID, string TStamp)
        {
            DbCommand DbComm = null;
            try
            {
                string changePasswordQRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", System.StringComparison.OrdinalIgnoreCase))
                {
                    changePasswordQRY = "UPDATE [Members] SET [Password] = @Password WHERE [MemberID] = @MemberID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", System.StringComparison.OrdinalIgnoreCase))
                {
                    changePasswordQRY = "";
                }
                Database DB = DxUtil.GetCoreDatabase();
                DbComm = DB.GetSqlStringCommand(changePasswordQRY);
                DB.AddInParameter(DbComm, "@Password", DbType.String, NewPassword);
                DB.AddInParameter(DbComm, "@MemberID", DbType.String, MemberID);
                DB.AddInParameter(DbComm, "@TStamp", DbType.String, TStamp);
                int Affected = DB.ExecuteNonQuery(DbComm);
                if (Affected == 1)
                {
                    // Logs only the updater, under the shared "u" code.
                    string newData = String.Format("UpdatedBy={0}", DxUtil.CoreUser);
                    IAsyncResult LogIR = DxUtil.ActionsHistory.xBeginLogActionHistory("Members", null, MemberID, newData, "u", DxUtil.CoreUser, null, null);
                    while (!LogIR.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    DxUtil.ActionsHistory.xEndLogActionHistory(LogIR);
                }
                return (Affected == 1);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                if (DbComm != null)
                {
                    try { DbComm.Connection.Close(); DbComm.Connection.Dispose(); }
                    catch { }
                }
                DbComm = null;
            }
        }

        //Get Member Accounts...
        public IAsyncResult xBeginGetMemberAccounts(AsyncCallback cb)
        {
            try
            {
                // Takes no arguments besides the callback, and the delegate is again its own async
                // state.
                dlg_GetMemberAccounts WM = new dlg_GetMemberAccounts(xGetMemberAccounts);
                return WM.BeginInvoke(cb, WM);
            }
            catch (Exception Ex) { throw Ex; }
        }

        /// <summary>
        /// Returns the typed Members table that xGetMemberAccounts filled, once the worker
        /// completes.
        /// </summary>
        public DsMembers.MembersDataTable xEndGetMemberAccounts(IAsyncResult iResult)
        {
            try
            {
                dlg_GetMemberAccounts WM = (dlg_GetMemberAccounts)iResult.AsyncState;
                return WM.EndInvoke(iResult);
            }
            catch (Exception Ex) { throw Ex; }
        }

        /// <summary>
        /// Loads every member, ordered by MemberID, into a new DsMembers and returns its Members
        /// table. When there are no members the table is empty.
        /// </summary>
        public DsMembers.MembersDataTable xGetMemberAccounts()
        {
            DbCommand DbComm = null;
            try
            {
                string getAllMemberAccountsQRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", System.StringComparison.OrdinalIgnoreCase))
                {
                    // TStamp comes back as the same decimal text that the update and delete guards
                    // compare against. Password comes back as stored.
                    getAllMemberAccountsQRY = "SELECT MemberID, Password, BranchID, NIC, Comments, Enabled, CreatedOn, CreatedBy, UID, CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM Members ORDER BY MemberID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", System.StringComparison.OrdinalIgnoreCase))
                {
                    getAllMemberAccountsQRY = "";
                }
                // A new typed dataset is created for each call, so separate calls never share the
                // returned table.
                DsMembers DataSet = new DsMembers();
                Database DB = DxUtil.GetCoreDatabase();
                DbComm = DB.GetSqlStringCommand(getAllMemberAccountsQRY);
                // LoadDataSet fills the dataset table named "Members". That name has to match the
                // DsMembers table for the typed Members property to see the rows.
                DB.LoadDataSet(DbComm, DataSet, "Members");
                return DataSet.Members;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                if (DbComm != null)
                {
                    try { DbComm.Connection.Close(); DbComm.Connection.Dispose(); }
                    catch { }
                }
                DbComm = null;
            }
        }

        //Get Member Accounts of a given Branch...
        public IAsyncResult xBeginGetBranchMemberAccounts(string branchID, AsyncCallback cb)
        {
            try
            {
                dlg_GetBranchMemberAccounts WM = new dlg_GetBranchMemberAccounts(xGetBranchMemberAccounts);
                return WM.BeginInvoke(branchID, cb, WM);
            }
            catch (Exception Ex) { throw Ex; }
        }
        public DsMembers.MembersDataTable xEndGetBranchMemberAccounts(IAsyncResult iResult)
        {
            try
            {
                dlg_GetBranchMemberAccounts WM = (dlg_GetBranchMemberAccounts)iResult.AsyncState;
                return WM.EndInvoke(iResult);
            }
            catch (Exception Ex) { throw Ex; }
        }

        /// <summary>
        /// Works like xGetMemberAccounts but keeps only rows whose BranchID equals the argument. A
        /// branch with no members yields an empty table.
        /// </summary>
        public DsMembers.MembersDataTable xGetBranchMemberAccounts(string BranchID)
        {
            DbCommand DbComm = null;
            try
            {
                string getAllBranchMemberAccountsQRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", System.StringComparison.OrdinalIgnoreCase))
                {
                    getAllBranchMemberAccountsQRY = "SELECT MemberID, Password, BranchID, NIC, Comments, Enabled, CreatedOn, CreatedBy, UID, CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM Members WHERE BranchID=@BranchID ORDER BY MemberID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", System.StringComparison.OrdinalIgnoreCase))
                {
                    getAllBranchMemberAccountsQRY = "";
                }
                DsMembers DataSet = new DsMembers();
                Database DB = DxUtil.GetCoreDatabase();
                DbComm = DB.GetSqlStringCommand(getAllBranchMemberAccountsQRY);
                // BranchID is the only parameter, and the SQL matches it by exact equality.
                DB.AddInParameter(DbComm, "@BranchID", DbType.String, BranchID);
                DB.LoadDataSet(DbComm, DataSet, "Members");
                return DataSet.Members;
            }
            catch (Exception Ex) { throw Ex; }
            finally
            {
                if (DbComm != null)
                {
                    try { DbComm.Connection.Close(); DbComm.Connection.Dispose(); }
                    catch { }
                }
                DbComm = null;
            }
        }

        //Get Group Memberships of a Member...
        private DxMemberGroups m_dxMemberGroups = null;

        /// <summary>
        /// Creates the DxMemberGroups helper on first use and reuses it for the rest of this
        /// per-call instance. Only xAuthenticateMember reads it.
        /// </summary>
        private DxMemberGroups xMemberGroups
        {
            get
            {
                if (m_dxMemberGroups == null)
                {
                    m_dxMemberGroups = new DxMemberGroups();
                }
                return m_dxMemberGroups;
            }
        }

        //Get Role Memberships of a Member...
        private DxMemberRoles m_dxMemberRoles = null;

        /// <summary>
        /// Creates the DxMemberRoles helper lazily, in the same way. It is used only to load a
        /// member's roles during authentication.
        /// </summary>
        private DxMemberRoles xMemberRoles
        {
            get
            {
                if (m_dxMemberRoles == null)
                {
                    m_dxMemberRoles = new DxMemberRoles();
                }
                return m_dxMemberRoles;
            }
        }

        //Get assigned Rights to a Role...
        private DxRoleRights m_dxRoleRights = null;
        /// <summary>
        /// Creates the DxRoleRights helper lazily. Authentication uses it to turn the member's
        /// roles into rights.
        /// </summary>
        private DxRoleRights xRoleRights
        {
            get
            {
                if (m_dxRoleRights == null)
                {
                    m_dxRoleRights = new DxRoleRights();
                }
                return m_dxRoleRights;
            }
        }

        //Authenticize a Member...
        public IAsyncResult xBeginAuthenticateMember(string memberID, string password, AsyncCallback cb)
        {
            try
            {
                // Queues xAuthenticateMember on a pool thread, with the delegate as the async
                // state.
                dlg_AuthenticateMember WM = new dlg_AuthenticateMember(xAuthenticateMember);
                return WM.BeginInvoke(memberID, password, cb, WM);
            }
            catch (Exception Ex) { throw Ex; }
        }

        /// <summary>
        /// Returns the profile built by xAuthenticateMember, which is null when the credentials
        /// were rejected.
        /// </summary>
        public ClsMemberProfile xEndAuthenticateMember(IAsyncResult iResult)
        {
            try
            {
                dlg_AuthenticateMember WM = (dlg_AuthenticateMember)iResult.AsyncState;
                return WM.EndInvoke(iResult);
            }
            catch (Exception Ex) { throw Ex; }
        }

        /// <summary>
        /// Synchronous form of authentication: it starts the Begin/End pair, polls every 5 ms until
        /// the worker completes, then returns the profile or null.
        /// </summary>
        public ClsMemberProfile AuthenticateMember(string memberID, string password)
        {
            try
            {
                IAsyncResult IR = xBeginAuthenticateMember(memberID, password, null);
                while (!IR.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }
                return xEndAuthenticateMember(IR);
            }
            catch (Exception Ex) { throw Ex; }
        }

        /// <summary>
        /// Returns a ClsMemberProfile only when memberID and password are both non-null, an enabled
        /// member row exists, and DxUtil.CompareHash accepts the password against the stored value.
        /// Every other case returns null instead of throwing. On success it gathers groups, then
        /// roles, then the rights of those roles.
        /// </summary>
        public ClsMemberProfile xAuthenticateMember(string memberID, string password)
        {
            DbCommand DbComm = null;
            IDataReader Reader = null;
            string branchID = null;
            string hashedPassword = null;
            string NIC = null;
            string[] groupsOfMember = null;
            string[] rolesOfMember = null;
            string[] rightsOfRole = null;
            // CMP stays null unless every check below passes, so null is the only failure result.
            ClsMemberProfile CMP = null;
            try
            {
                //authenticate credentials...
                if (memberID != null && password != null)
                {
                    string getMemberDetailsQRY = string.Empty;
                    if (DxUtil.CoreDBServerType.Equals("mssql", System.StringComparison.OrdinalIgnoreCase))
                    {
                        // Because of Enabled=1 in the WHERE clause, a disabled account reads as if
                        // it did not exist.
                        getMemberDetailsQRY = "SELECT Members.NIC, Members.BranchID, Members.Password FROM Members WHERE Members.MemberID=@MemberID AND Enabled=1;";
                    }
                    else if (DxUtil.CoreDBServerType.Equals("mysql", System.StringComparison.OrdinalIgnoreCase))
                    {
                        getMemberDetailsQRY = "";
                    }
                    Database DB = DxUtil.GetCoreDatabase();
                    DbComm = DB.GetSqlStringCommand(getMemberDetailsQRY);
                    DB.AddInParameter(DbComm, "@MemberID", DbType.String, memberID);
                    // ExecuteReader returns an open reader on the command's connection, and
                    // finally closes it.
                    Reader = DB.ExecuteReader(DbComm);
                    if (Reader != null)
                    {
                        // Only the first row is read, so if several rows matched, the others are
                        // ignored.
                        if (Reader.Read())
                        {
                            // Convert.ToString turns a NULL column (DBNull) into an empty string,
                            // so branch and NIC can be empty here but never null.
                            branchID = Convert.ToString(Reader["BranchID"]);
                            NIC = Convert.ToString(Reader["NIC"]);
                            hashedPassword = Convert.ToString(Reader["Password"]);
                            //compare the given password with the stored hash...
                            if (DxUtil.CompareHash(password, hashedPassword))
                            {
                                //get Group Memberships...
                                IAsyncResult Result = xMemberGroups.xBeginGetGroupsOfMember(memberID, null);
                                // Each helper lookup is polled every 2 ms until it is done, so
                                // groups and roles are fetched one after the other on this worker
                                // thread. The End call then collects the array.
                                while (!Result.IsCompleted)
                                {
                                    System.Threading.Thread.Sleep(2);
                                }
                                groupsOfMember = xMemberGroups.xEndGetGroupsOfMember(Result);

                                //get Role Memberships
                                Result = xMemberRoles.xBeginGetRolesOfMember(memberID, null);
                                while (!Result.IsCompleted)
                                {
                                    System.Threading.Thread.Sleep(2);
                                }
                                rolesOfMember = xMemberRoles.xEndGetRolesOfMember(Result);

                                //if member has any roles then
                                //get rights of role...
                                if (rolesOfMember != null)
                                {
                                    // Rights are looked up only when the role lookup returned an
                                    // array. The whole array is passed, so rightsOfRole covers
                                    // every role, and it stays null when rolesOfMember is null.
                                    Result = xRoleRights.xBeginGetRightsOfRole(rolesOfMember, null);
                                    while (!Result.IsCompleted)
                                    {
                                        System.Threading.Thread.Sleep(5);
                                    }
                                    rightsOfRole = xRoleRights.xEndGetRightsOfRole(Result);
                                }
                                // The profile carries the password argument as supplied, along
                                // with the looked-up NIC, branch, groups, roles and rights. Each
                                // of the arrays may be null if its lookup returned null.
                                CMP = new ClsMemberProfile(memberID, password, NIC, branchID, groupsOfMember, rolesOfMember, rightsOfRole);
                            }
                        }
                    }
                }
                // Reached with CMP still null for null arguments, for no enabled row, or for a
                // failed hash comparison.
                return CMP;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                // The reader is closed before the connection, and only if it is still open.
                if (Reader != null)
                {
                    if (!Reader.IsClosed)
                    {
                        try { Reader.Close(); Reader.Dispose(); }
                        catch { }
                        Reader = null;
                    }
                }
                // When memberID or password is null the command was never created. The empty catch
                // absorbs the exception that closing it then raises, as well as any other close
                // error.
                try { DbComm.Connection.Close(); DbComm.Connection.Dispose(); }
                catch { }
                DbComm = null;
            }
        }

        //Verify the credentials of a member...
        public IAsyncResult xBeginVerifyMember(string memberID, string password, AsyncCallback cb)
        {
            try
            {
                // Queues xVerifyMember on a pool thread, with the delegate as its own async state.
                dlg_VerifyMember WM = new dlg_VerifyMember(xVerifyMember);
                return WM.BeginInvoke(memberID, password, cb, WM);
            }
            catch (Exception Ex) { throw Ex; }
        }

        public bool xEndVerifyMember(IAsyncResult iResult)
        {
            try
            {
                dlg_VerifyMember WM = (dlg_VerifyMember)iResult.AsyncState;
                return WM.EndInvoke(iResult);
            }
            catch (Exception Ex) { throw Ex; }
        }

        /// <summary>
        /// Blocking wrapper: it runs xVerifyMember through the Begin/End pair and polls every 5 ms.
        /// It returns the same bool as calling xVerifyMember directly.
        /// </summary>
        public bool xAsyncVerifyMember(string memberID, string password)
        {
            try
            {
                IAsyncResult IR = xBeginVerifyMember(memberID, password, null);
                while (!IR.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }
                return xEndVerifyMember(IR);
            }
            catch (Exception Ex) { throw Ex; }
        }
        /// <summary>
        /// Checks credentials without building a profile. It returns true only for non-null
        /// arguments, an enabled member, and a password that DxUtil.CompareHash accepts against the
        /// stored value.
        /// </summary>
        public bool xVerifyMember(string memberID, string password)
        {
            DbCommand DbComm = null;
            try
            {
                bool verified = false;
                //authenticate credentials...
                if (memberID != null && password != null)
                {
                    string verifyMemberQRY = string.Empty;
                    if (DxUtil.CoreDBServerType.Equals("mssql", System.StringComparison.OrdinalIgnoreCase))
                    {
                        verifyMemberQRY = "SELECT Password FROM Members WHERE MemberID=@MemberID AND Enabled=1;";
                    }
                    else if (DxUtil.CoreDBServerType.Equals("mysql", System.StringComparison.OrdinalIgnoreCase))
                    {
                        verifyMemberQRY = "";
                    }
                    Database DB = DxUtil.GetCoreDatabase();
                    DbComm = DB.GetSqlStringCommand(verifyMemberQRY);
                    DB.AddInParameter(DbComm, "@MemberID", DbType.String, memberID);
                    // ExecuteScalar yields the first column of the first row. It returns null when
                    // no enabled member matches and DBNull when the stored Password is NULL, and
                    // in both cases verified stays false.
                    object storedHash = DB.ExecuteScalar(DbComm);
                    //compare the given password with the stored hash...
                    if (storedHash != null && storedHash != DBNull.Value)
                    {
                        verified = DxUtil.CompareHash(password, Convert.ToString(storedHash));
                    }
                }
                return verified;
            }
            catch (Exception Ex) { throw Ex; }
            finally
            {
                if (DbComm != null)
                {
                    try { DbComm.Connection.Close(); DbComm.Connection.Dispose(); }
                    catch { }
                }
                DbComm = null;
            }
        }

        //Get rights of a Member...
        public IAsyncResult xBeginGetMemberRights(string memberID, AsyncCallback cb)
        {
            try
            {
                // Queues xGetMemberRights on a pool thread, with the delegate as its own async
                // state.
                dlg_GetMemberRights WM = new dlg_GetMemberRights(xGetMemberRights);
                return WM.BeginInvoke(memberID, cb, WM);
            }
            catch (Exception Ex) { throw Ex; }
        }

        public string[] xEndGetMemberRights(IAsyncResult iResult)
        {
            try
            {
                dlg_GetMemberRights WM = (dlg_GetMemberRights)iResult.AsyncState;
                return WM.EndInvoke(iResult);
            }
            catch (Exception Ex) { throw Ex; }
        }

        /// <summary>
        /// Blocking wrapper around the Begin/End pair for member rights. It polls every 5 ms and
        /// returns the worker's array.
        /// </summary>
        public string[] GetMemberRights(string MemberID)
        {
            try
            {
                IAsyncResult IR = xBeginGetMemberRights(MemberID, null);
                while (!IR.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }
                return xEndGetMemberRights(IR);
            }
            catch (Exception Ex) { throw Ex; }
        }

        /// <summary>
        /// Lists the distinct RightID values granted through any role the member holds in
        /// MemberRoles; groups play no part. For example, roles R1 granting A and B and R2 granting
        /// B and C give A, B and C, with B listed once because of DISTINCT and in no guaranteed
        /// order.
        /// </summary>
        public string[] xGetMemberRights(string MemberID)
        {
            DbCommand DbComm = null;
            IDataReader Reader = null;
            try
            {
                string rightsOfMemberQRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", System.StringComparison.OrdinalIgnoreCase))
                {
                    rightsOfMemberQRY = "SELECT DISTINCT RoleRights.RightID FROM RoleRights WHERE RoleRights.RoleID in (SELECT RoleID FROM MemberRoles WHERE MemberID=@MemberID);";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", System.StringComparison.OrdinalIgnoreCase))
                {
                    rightsOfMemberQRY = "";
                }
                // Starts empty, so a member with no roles, or an unknown member, gets an empty
                // array rather than null.
                List<string> GrantingRights = new List<string>();
                Database DB = DxUtil.GetCoreDatabase();
                DbComm = DB.GetSqlStringCommand(rightsOfMemberQRY);
                DB.AddInParameter(DbComm, "@MemberID", DbType.String, MemberID);
                Reader = DB.ExecuteReader(DbComm);
                while (Reader.Read())
                {
                    // Convert.ToString keeps each RightID as text whatever its column type.
                    GrantingRights.Add(Convert.ToString(Reader["RightID"]));
                }
                return GrantingRights.ToArray();
            }
            catch (Exception Ex) { throw Ex; }
            finally
            {
                // Closing the reader is wrapped so that a reader that was never created or is
                // already closed cannot throw from finally. The connection is closed after the
                // reader.
                try { Reader.Close(); Reader.Dispose(); }
                catch { }
                Reader = null;
                if (DbComm != null)
                {
                    try { DbComm.Connection.Close(); DbComm.Connection.Dispose(); }
                    catch { }
                }
                DbComm = null;
            }
        }
    }
}
