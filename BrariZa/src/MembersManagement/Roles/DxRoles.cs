using System;
using System.Data;
using System.Data.Common;

using DaldaTra.Interfaces;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace BrariZa.MembersManagement.Roles
{
    /// <summary>
    /// Data access for the Roles table in the core database: the admin grid's load and save
    /// (IEntityDataAccess). Update and delete carry the row's TStamp, so they affect a
    /// row only if it is unchanged since it was read.
    /// </summary>
    public class DxRoles : IEntityDataAccess
    {
        public IAsyncResult xBeginGetRoles(AsyncCallback cb)
        {
            dlg_GetRoles dlg = new dlg_GetRoles(this.xGetRoles);
            return dlg.BeginInvoke(cb, dlg);
        }

        public DsRoles.RolesDataTable xEndGetRoles(IAsyncResult iResult)
        {
            dlg_GetRoles dlg = (dlg_GetRoles)iResult.AsyncState;
            return dlg.EndInvoke(iResult);
        }

        public DsRoles.RolesDataTable xGetRoles()
        {
            DbCommand dCmd = null;
            try
            {
                String strQry = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    strQry = "SELECT RoleID, Title, Comments, UID, CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM Roles ORDER BY Title;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    strQry = "";
                }
                DsRoles ds = new DsRoles();
                Database coreDB = DxUtil.GetCoreDatabase();
                dCmd = coreDB.GetSqlStringCommand(strQry);
                coreDB.LoadDataSet(dCmd, ds, "Roles");
                return ds.Roles;
            }
            finally
            {
                if (dCmd != null)
                {
                    try { dCmd.Connection.Close(); dCmd.Connection.Dispose(); }
                    catch { }
                }
            }
        }

        public IAsyncResult xBeginSaveRoles(DsRoles ds, AsyncCallback cb)
        {
            dlg_SaveRoles dlg = new dlg_SaveRoles(this.xSaveRoles);
            return dlg.BeginInvoke(ds, cb, dlg);
        }

        public Int32 xEndSaveRoles(IAsyncResult iResult)
        {
            dlg_SaveRoles dlg = (dlg_SaveRoles)iResult.AsyncState;
            return dlg.EndInvoke(iResult);
        }

        public Int32 xSaveRoles(DsRoles ds)
        {
            DbCommand insCmd = null;
            DbCommand updCmd = null;
            DbCommand delCmd = null;
            try
            {
                // Taken before UpdateDataSet accepts the changes, for the history rows below.
                DataTable changes = ds.Roles.GetChanges();
                Database coreDB = DxUtil.GetCoreDatabase();

                insCmd = coreDB.GetSqlStringCommand("INSERT INTO [Roles] ([RoleID], [Title], [Comments], [UID]) VALUES (@RoleID, @Title, @Comments, NEWID());");
                coreDB.AddInParameter(insCmd, "@RoleID", DbType.String, "RoleID", DataRowVersion.Current);
                coreDB.AddInParameter(insCmd, "@Title", DbType.String, "Title", DataRowVersion.Current);
                coreDB.AddInParameter(insCmd, "@Comments", DbType.String, "Comments", DataRowVersion.Current);

                updCmd = coreDB.GetSqlStringCommand("UPDATE [Roles] SET [Title] = @Title, [Comments] = @Comments WHERE [RoleID] = @RoleID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;");
                coreDB.AddInParameter(updCmd, "@Title", DbType.String, "Title", DataRowVersion.Current);
                coreDB.AddInParameter(updCmd, "@Comments", DbType.String, "Comments", DataRowVersion.Current);
                coreDB.AddInParameter(updCmd, "@RoleID", DbType.String, "RoleID", DataRowVersion.Current);
                coreDB.AddInParameter(updCmd, "@TStamp", DbType.String, "TStamp", DataRowVersion.Current);

                delCmd = coreDB.GetSqlStringCommand("DELETE FROM [Roles] WHERE [RoleID] = @RoleID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;");
                coreDB.AddInParameter(delCmd, "@RoleID", DbType.String, "RoleID", DataRowVersion.Original);
                coreDB.AddInParameter(delCmd, "@TStamp", DbType.String, "TStamp", DataRowVersion.Original);

                Int32 iRes = coreDB.UpdateDataSet(ds, "Roles", insCmd, updCmd, delCmd, UpdateBehavior.Standard);

                if (iRes > 0)
                {
                    foreach (DataRow r in changes.Rows)
                    {
                        DataRowVersion v = r.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                        String ky = Convert.ToString(r["RoleID", v]);
                        String val = String.Format("RoleID={0}, Title={1}, Comments={2}", ky, r["Title", v], r["Comments", v]);
                        String act = r.RowState == DataRowState.Added ? "i" : (r.RowState == DataRowState.Deleted ? "d" : "m");
                        try
                        {
                            DxUtil.ActionsHistory.xBeginLogActionHistory("Roles", null, ky, val, act, DxUtil.CoreUser, null, null);
                        }
                        catch (Exception ex)
                        {
                            Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), val, ex.Message));
                        }
                    }
                }
                return iRes;
            }
            finally
            {
                try { insCmd.Connection.Close(); insCmd.Connection.Dispose(); }
                catch { }
                try { updCmd.Connection.Close(); updCmd.Connection.Dispose(); }
                catch { }
                try { delCmd.Connection.Close(); delCmd.Connection.Dispose(); }
                catch { }
            }
        }

        #region IEntityDataAccess Members

        public DataTable xGetAllRecords()
        {
            return xGetRoles();
        }

        public IAsyncResult xBeginGetAllRecords(AsyncCallback cb)
        {
            return xBeginGetRoles(cb);
        }

        public DataTable xEndGetAllRecords(IAsyncResult iResult)
        {
            return xEndGetRoles(iResult);
        }

        public Int32 xSaveRecords(DataSet ds)
        {
            return xSaveRoles((DsRoles)ds);
        }

        public IAsyncResult xBeginSaveRecords(DataSet ds, AsyncCallback cb)
        {
            return xBeginSaveRoles((DsRoles)ds, cb);
        }

        public Int32 xEndSaveRecords(IAsyncResult iResult)
        {
            return xEndSaveRoles(iResult);
        }

        #endregion
    }
}
