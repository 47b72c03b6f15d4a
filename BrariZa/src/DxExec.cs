using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace BrariZa
{
    /// <summary>
    /// The command pattern of the Dx classes in one place, for the classes added later
    /// (DxWebVehicles, DxWebAccounts, DxMemberLogs, DxSmsSentLog, DxSMSMonitor, DxEventUnits):
    /// parameters come as (name, DbType, value) triples, null values go in as DBNull, and the
    /// command's connection is closed afterwards.
    /// </summary>
    internal static class DxExec
    {
        private static DbCommand Command(Database db, String sql, object[] prms)
        {
            DbCommand cmd = db.GetSqlStringCommand(sql);
            for (int i = 0; i < prms.Length; i += 3)
            {
                db.AddInParameter(cmd, (String)prms[i], (DbType)prms[i + 1], prms[i + 2] ?? DBNull.Value);
            }
            return cmd;
        }

        private static void Close(DbCommand cmd)
        {
            if (cmd != null)
            {
                try { cmd.Connection.Close(); cmd.Connection.Dispose(); }
                catch { }
            }
        }

        /// <summary>
        /// Runs one statement and, when it touched exactly one row, writes its ActionsHistory
        /// entry. Returns whether exactly one row was touched.
        /// </summary>
        public static bool ExecuteAudited(Database db, String table, String sql, String oldKey, String newKey, String description, String action, String user, params object[] prms)
        {
            return ExecuteAuditedCount(db, table, sql, oldKey, newKey, description, action, user, prms) == 1;
        }

        /// <summary>
        /// Runs one statement and writes its ActionsHistory entry when it touched any row. Returns
        /// the number of rows touched.
        /// </summary>
        public static int ExecuteAuditedCount(Database db, String table, String sql, String oldKey, String newKey, String description, String action, String user, params object[] prms)
        {
            DbCommand cmd = null;
            try
            {
                cmd = Command(db, sql, prms);
                int ret = db.ExecuteNonQuery(cmd);
                if (ret > 0)
                {
                    try
                    {
                        DxUtil.ActionsHistory.xBeginLogActionHistory(table, oldKey, newKey, description, action, user, null, null);
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), description, ex.Message));
                    }
                }
                return ret;
            }
            finally
            {
                Close(cmd);
            }
        }

        public static object ExecuteScalar(Database db, String sql, params object[] prms)
        {
            DbCommand cmd = null;
            try
            {
                cmd = Command(db, sql, prms);
                return db.ExecuteScalar(cmd);
            }
            finally
            {
                Close(cmd);
            }
        }

        /// <summary>
        /// Builds the placeholders "@Name0,@Name1,..." for values and adds their parameter triples
        /// to prms.
        /// </summary>
        public static String InList(String name, String[] values, List<object> prms)
        {
            String list = String.Empty;
            for (int i = 0; i < values.Length; i++)
            {
                list += String.Format("{0}@{1}{2}", i == 0 ? "" : ",", name, i);
                prms.Add(String.Format("@{0}{1}", name, i));
                prms.Add(DbType.String);
                prms.Add(values[i]);
            }
            return list;
        }

        /// <summary>
        /// Reads every row of the query through map.
        /// </summary>
        public static List<T> Read<T>(Database db, String sql, Func<IDataRecord, T> map, params object[] prms)
        {
            DbCommand cmd = null;
            IDataReader reader = null;
            try
            {
                cmd = Command(db, sql, prms);
                reader = db.ExecuteReader(cmd);
                List<T> items = new List<T>();
                while (reader.Read())
                {
                    items.Add(map(reader));
                }
                return items;
            }
            finally
            {
                if (reader != null)
                {
                    try { reader.Close(); }
                    catch { }
                }
                Close(cmd);
            }
        }
    }
}
