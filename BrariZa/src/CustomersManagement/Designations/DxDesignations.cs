using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Threading;

using DaldaTra;
using DaldaTra.Interfaces;
using DaldaTra.CustomersManagement.Designations;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace BrariZa.CustomersManagement.Designations
{
    /// <summary>
    /// Data access for the Designations table in the core database: the admin grid's load and save
    /// (IEntityDataAccess) and the designations list (IDesignations). Update and delete carry the
    /// row's TStamp, so they affect a row only if it is unchanged since it was read.
    /// </summary>
    public class DxDesignations : IEntityDataAccess, IDesignations
    {
        public IAsyncResult xBeginGetDesignationsList(Boolean includeSelectItem, AsyncCallback cb)
        {
            dlg_GetDesignationsList dlg = new dlg_GetDesignationsList(this.xGetDesignationsList);
            return dlg.BeginInvoke(includeSelectItem, cb, dlg);
        }

        public ClsListObject[] xEndGetDesignationsList(IAsyncResult iResult)
        {
            dlg_GetDesignationsList dlg = (dlg_GetDesignationsList)iResult.AsyncState;
            return dlg.EndInvoke(iResult);
        }

        public ClsListObject[] GetDesignationsList(Boolean includeSelectItem)
        {
            IAsyncResult iResult = this.xBeginGetDesignationsList(includeSelectItem, null);
            while (!iResult.IsCompleted)
            {
                Thread.Sleep(5);
            }
            return this.xEndGetDesignationsList(iResult);
        }

        public ClsListObject[] xGetDesignationsList(Boolean includeSelectItem)
        {
            List<ClsListObject> lstObjs = new List<ClsListObject>();
            if (includeSelectItem)
            {
                lstObjs.Add(new ClsListObject("NA", "Select Designation"));
            }
            foreach (DataRow _dr in this.xGetDesignations().Rows)
            {
                lstObjs.Add(new ClsListObject(Convert.ToString(_dr["DesignationID"]), Convert.ToString(_dr["Title"])));
            }
            return lstObjs.ToArray();
        }

        public IAsyncResult xBeginGetDesignations(AsyncCallback cb)
        {
            dlg_GetDesignations dlg = new dlg_GetDesignations(this.xGetDesignations);
            return dlg.BeginInvoke(cb, dlg);
        }

        public DsDesignations.DesignationsDataTable xEndGetDesignations(IAsyncResult iResult)
        {
            dlg_GetDesignations dlg = (dlg_GetDesignations)iResult.AsyncState;
            return dlg.EndInvoke(iResult);
        }

        public DsDesignations.DesignationsDataTable xGetDesignations()
        {
            DbCommand dCmd = null;
            try
            {
                String strQry = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    strQry = "SELECT DesignationID, Title, Comments, UID, CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM Designations ORDER BY Title;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    strQry = "";
                }
                DsDesignations ds = new DsDesignations();
                Database coreDB = DxUtil.GetCoreDatabase();
                dCmd = coreDB.GetSqlStringCommand(strQry);
                coreDB.LoadDataSet(dCmd, ds, "Designations");
                return ds.Designations;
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

        public IAsyncResult xBeginSaveDesignations(DsDesignations ds, AsyncCallback cb)
        {
            dlg_SaveDesignations dlg = new dlg_SaveDesignations(this.xSaveDesignations);
            return dlg.BeginInvoke(ds, cb, dlg);
        }

        public Int32 xEndSaveDesignations(IAsyncResult iResult)
        {
            dlg_SaveDesignations dlg = (dlg_SaveDesignations)iResult.AsyncState;
            return dlg.EndInvoke(iResult);
        }

        public Int32 xSaveDesignations(DsDesignations ds)
        {
            DbCommand insCmd = null;
            DbCommand updCmd = null;
            DbCommand delCmd = null;
            try
            {
                // Taken before UpdateDataSet accepts the changes, for the history rows below.
                DataTable changes = ds.Designations.GetChanges();
                Database coreDB = DxUtil.GetCoreDatabase();

                insCmd = coreDB.GetSqlStringCommand("INSERT INTO [Designations] ([DesignationID], [Title], [Comments], [UID]) VALUES (@DesignationID, @Title, @Comments, NEWID());");
                coreDB.AddInParameter(insCmd, "@DesignationID", DbType.String, "DesignationID", DataRowVersion.Current);
                coreDB.AddInParameter(insCmd, "@Title", DbType.String, "Title", DataRowVersion.Current);
                coreDB.AddInParameter(insCmd, "@Comments", DbType.String, "Comments", DataRowVersion.Current);

                updCmd = coreDB.GetSqlStringCommand("UPDATE [Designations] SET [Title] = @Title, [Comments] = @Comments WHERE [DesignationID] = @DesignationID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;");
                coreDB.AddInParameter(updCmd, "@Title", DbType.String, "Title", DataRowVersion.Current);
                coreDB.AddInParameter(updCmd, "@Comments", DbType.String, "Comments", DataRowVersion.Current);
                coreDB.AddInParameter(updCmd, "@DesignationID", DbType.String, "DesignationID", DataRowVersion.Current);
                coreDB.AddInParameter(updCmd, "@TStamp", DbType.String, "TStamp", DataRowVersion.Current);

                delCmd = coreDB.GetSqlStringCommand("DELETE FROM [Designations] WHERE [DesignationID] = @DesignationID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;");
                coreDB.AddInParameter(delCmd, "@DesignationID", DbType.String, "DesignationID", DataRowVersion.Original);
                coreDB.AddInParameter(delCmd, "@TStamp", DbType.String, "TStamp", DataRowVersion.Original);

                Int32 iRes = coreDB.UpdateDataSet(ds, "Designations", insCmd, updCmd, delCmd, UpdateBehavior.Standard);

                if (iRes > 0)
                {
                    foreach (DataRow r in changes.Rows)
                    {
                        DataRowVersion v = r.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                        String ky = Convert.ToString(r["DesignationID", v]);
                        String val = String.Format("DesignationID={0}, Title={1}, Comments={2}", ky, r["Title", v], r["Comments", v]);
                        String act = r.RowState == DataRowState.Added ? "i" : (r.RowState == DataRowState.Deleted ? "d" : "m");
                        try
                        {
                            DxUtil.ActionsHistory.xBeginLogActionHistory("Designations", null, ky, val, act, DxUtil.CoreUser, null, null);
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
            return xGetDesignations();
        }

        public IAsyncResult xBeginGetAllRecords(AsyncCallback cb)
        {
            return xBeginGetDesignations(cb);
        }

        public DataTable xEndGetAllRecords(IAsyncResult iResult)
        {
            return xEndGetDesignations(iResult);
        }

        public Int32 xSaveRecords(DataSet ds)
        {
            return xSaveDesignations((DsDesignations)ds);
        }

        public IAsyncResult xBeginSaveRecords(DataSet ds, AsyncCallback cb)
        {
            return xBeginSaveDesignations((DsDesignations)ds, cb);
        }

        public Int32 xEndSaveRecords(IAsyncResult iResult)
        {
            return xEndSaveDesignations(iResult);
        }

        #endregion
    }
}
