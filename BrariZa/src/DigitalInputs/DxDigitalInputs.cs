using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Threading;

using DaldaTra;
using DaldaTra.DigitalInputs;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BrariZa.DigitalInputs
{
    /// <summary>
    /// Data access for the DigitalInputs table in the core database, the list side of
    /// DxDigitalOutputs.
    /// </summary>
    public class DxDigitalInputs : IDigitalInputs
    {
        public IAsyncResult xBeginGetList(Boolean includeSelectItem, AsyncCallback cb)
        {
            dlg_GetList dlg = new dlg_GetList(this.xGetList);
            return dlg.BeginInvoke(includeSelectItem, cb, dlg);
        }

        public ClsListObject[] xEndGetList(IAsyncResult iResult)
        {
            dlg_GetList dlg = (dlg_GetList)iResult.AsyncState;
            return dlg.EndInvoke(iResult);
        }

        public ClsListObject[] GetList(Boolean includeSelectItem)
        {
            IAsyncResult iResult = this.xBeginGetList(includeSelectItem, null);
            while (!iResult.IsCompleted)
            {
                Thread.Sleep(5);
            }
            return this.xEndGetList(iResult);
        }

        public ClsListObject[] xGetList(Boolean includeSelectItem)
        {
            List<ClsListObject> lstObjs = new List<ClsListObject>();
            if (includeSelectItem)
            {
                lstObjs.Add(new ClsListObject("NA", "Select Digital Input"));
            }
            foreach (DataRow _dr in this.xGetDigitalInputs().Rows)
            {
                lstObjs.Add(new ClsListObject(Convert.ToString(_dr["dinpID"]), Convert.ToString(_dr["Title"])));
            }
            return lstObjs.ToArray();
        }

        public DsDigitalInputs.DigitalInputsDataTable xGetDigitalInputs()
        {
            DbCommand dCmd = null;
            try
            {
                String strQry = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    strQry = "SELECT dinpID, Title, Comments, UID, CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM DigitalInputs ORDER BY Title;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    strQry = "";
                }
                DsDigitalInputs dsDigitalInputs = new DsDigitalInputs();
                Database coreDB = DxUtil.GetCoreDatabase();
                dCmd = coreDB.GetSqlStringCommand(strQry);
                coreDB.LoadDataSet(dCmd, dsDigitalInputs, "DigitalInputs");
                return dsDigitalInputs.DigitalInputs;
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
    }
}
