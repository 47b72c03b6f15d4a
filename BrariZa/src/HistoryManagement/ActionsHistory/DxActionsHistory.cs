/*
 * Writes, deletes and queries rows of the ActionsHistory table in the core database. Each
 * operation has a synchronous method and a Begin/End pair built on a delegate. The Begin method
 * wraps the synchronous method in a delegate and passes that delegate as the async state; the
 * matching End method casts the state back to call EndInvoke, so it must get the IAsyncResult from
 * its own Begin method. Each synchronous method chooses its SQL text by DxUtil.CoreDBServerType,
 * binds parameters through the Enterprise Library Database object, runs the command, and closes
 * the command's connection in finally.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;

namespace BrariZa.HistoryManagement.ActionsHistory
{
    /// <summary>
    /// 操作记录工作类
    /// </summary>
    public class DxActionsHistory
    {
        #region 记录操作记录使用函数

        /// <summary>
        /// 异步记录业务数据操作历史
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <param name="oldKey">旧键值</param>
        /// <param name="newKey">新键值</param>
        /// <param name="recordText">描述文本</param>
        /// <param name="actionType">操作类型</param>
        /// <param name="userID">操作人</param>
        /// <param name="ip">操作人的IP地址</param>
        /// <param name="cb">回调函数</param>
        /// <returns></returns>
        public IAsyncResult xBeginLogActionHistory(string tableName, string oldKey, string newKey,
            string recordText, string actionType, string userID, string ip, AsyncCallback cb)
        {
            try
            {
                // BeginInvoke runs xLogActionHistory on a thread-pool thread and returns at once.
                // The delegate itself is the last argument, so xEndLogActionHistory can recover it
                // from AsyncState.
                dlg_LogActionHistory dlg = new dlg_LogActionHistory(xLogActionHistory);
                return dlg.BeginInvoke(tableName, oldKey, newKey, recordText, actionType, userID, ip, cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 异步记录业务数据操作历史结束
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public bool xEndLogActionHistory(IAsyncResult iResult)
        {
            try
            {
                // The cast only succeeds for a result from xBeginLogActionHistory. A result from
                // another Begin method throws InvalidCastException.
                dlg_LogActionHistory dlg = (dlg_LogActionHistory)iResult.AsyncState;
                // EndInvoke blocks until the insert finishes, then returns its bool or rethrows
                // any exception raised during it.
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 记录业务数据操作历史
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <param name="oldKey">旧键值</param>
        /// <param name="newKey">新键值</param>
        /// <param name="recordText">描述文本</param>
        /// <param name="actionType">操作类型</param>
        /// <param name="userID">操作人</param>
        /// <param name="ip">操作人的IP地址</param>
        /// <returns>true|false</returns>
        public bool xLogActionHistory(string tableName, string oldKey, string newKey, string recordText, string actionType, string userID, string ip)
        {
            DbCommand dbCommand = null;

            try
            {
                // Text longer than 1024 characters is cut, so a 1500-character text stores only
                // its first 1024. A null recordText throws here, before any database work.
                if (recordText.Length > 1024)
                {
                    recordText = recordText.Substring(0, 1024);
                }

                string sqlCommand = string.Empty;
                // The match ignores case, so "MSSQL" or "MsSql" selects this branch too.
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The server generates UID with NEWID(), so callers never supply a row
                    // identifier for a new entry.
                    sqlCommand = @"INSERT INTO ActionsHistory
                                          (UID, ActionTime, TableName, OldKeyValue, KeyValue, RecordText, ActionType, UserID, IP)
                                    VALUES (NEWID(),@ActionTime,@TableName,@OldKeyValue,@KeyValue,
                                           @RecordText,@ActionType,@UserID,@IP);";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sqlCommand = @"";
                }

                Database database = DxUtil.GetCoreDatabase();
                dbCommand = database.GetSqlStringCommand(sqlCommand);

                // ActionTime is stored in UTC. xGetActionsHistory passes its bounds unconverted,
                // so those bounds are compared with UTC values.
                database.AddInParameter(dbCommand, "@ActionTime", DbType.DateTime, DateTime.Now.ToUniversalTime());
                database.AddInParameter(dbCommand, "@TableName", DbType.String, tableName);
                // A null old key, new key or IP is bound as DBNull so the column gets SQL NULL.
                // The other string arguments are bound as given.
                if (oldKey == null)
                {
                    database.AddInParameter(dbCommand, "@OldKeyValue", DbType.String, DBNull.Value);
                }
                else
                {
                    database.AddInParameter(dbCommand, "@OldKeyValue", DbType.String, oldKey);
                }
                if (newKey == null)
                {
                    database.AddInParameter(dbCommand, "@KeyValue", DbType.String, DBNull.Value);
                }
                else
                {
                    database.AddInParameter(dbCommand, "@KeyValue", DbType.String, newKey);
                }
                database.AddInParameter(dbCommand, "@RecordText", DbType.String, recordText);
                database.AddInParameter(dbCommand, "@ActionType", DbType.String, actionType);
                database.AddInParameter(dbCommand, "@UserID", DbType.String, userID);
                if (ip == null)
                {
                    database.AddInParameter(dbCommand, "@IP", DbType.String, DBNull.Value);
                }
                else
                {
                    database.AddInParameter(dbCommand, "@IP", DbType.String, ip);
                }

                // The method reports success only when exactly one row was inserted.
                int iCount = database.ExecuteNonQuery(dbCommand);
                if (iCount == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closes and disposes whatever connection the command holds. Any exception here,
                // including one from a null Connection, is swallowed so cleanup cannot replace the
                // method's result or its exception.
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

        #region 删除一个或多个操作记录使用函数
        /// <summary>
        /// 异步删除一个或多个操作记录
        /// </summary>
        /// <param name="uid">标识</param>
        /// <param name="TStamp">时间戳</param>
        /// <param name="cb">回调函数</param>
        /// <returns></returns>
        public IAsyncResult xBeginDeleteActionHistory(string uid, string TStamp, AsyncCallback cb)
        {
            try
            {
                // Same pattern as the logging pair: xDeleteActionHistory runs on the thread pool,
                // with the delegate carried as async state.
                dlg_DeleteActionHistory dlg = new dlg_DeleteActionHistory(xDeleteActionHistory);
                return dlg.BeginInvoke(uid, TStamp, cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 异步删除一个或多个操作记录结束
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public bool xEndDeleteActionHistory(IAsyncResult iResult)
        {
            try
            {
                // Requires the IAsyncResult returned by xBeginDeleteActionHistory. EndInvoke waits
                // for the delete and rethrows its exception, if any.
                dlg_DeleteActionHistory dlg = (dlg_DeleteActionHistory)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除一个或多个操作记录
        /// </summary>
        /// <param name="uid">标识</param>
        /// <param name="TStamp">时间戳</param>
        /// <returns>true|false</returns>
        public bool xDeleteActionHistory(string uid, string TStamp)
        {
            DbCommand dbCommand = null;

            try
            {
                string sqlCommand = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The TStamp column is cast to BIGINT and then to text, then compared with the
                    // TStamp argument as a string. The caller therefore passes the stamp as a
                    // decimal number string, for example "2001". A row is removed only when both
                    // its UID and its current stamp match, so a row whose stamp no longer equals
                    // the given text stays in place.
                    sqlCommand = @"DELETE FROM ActionsHistory
                                         WHERE (UID = @UID) 
                                           AND CAST(CAST(TStamp AS BIGINT) AS NVARCHAR(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sqlCommand = @"";
                }

                Database database = DxUtil.GetCoreDatabase();
                dbCommand = database.GetSqlStringCommand(sqlCommand);
                database.AddInParameter(dbCommand, "@UID", DbType.String, uid);
                database.AddInParameter(dbCommand, "@TStamp", DbType.String, TStamp);

                int iCount = database.ExecuteNonQuery(dbCommand);
                // Returns true only when exactly one row was deleted. An unknown UID or a
                // non-matching stamp deletes nothing and gives false.
                if (iCount == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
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

        #region 获取时间段内的操作记录使用函数

        /// <summary>
        /// 异步获取时间段内的操作记录
        /// </summary>
        /// <param name="startTime">起始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="tableName">表名称</param>
        /// <param name="userID">操作人</param>
        /// <param name="cb">回调函数</param>
        /// <returns></returns>
        public IAsyncResult xBeginGetActionsHistory(DateTime startTime, DateTime endTime, string tableName, string userID, AsyncCallback cb)
        {
            try
            {
                // Runs xGetActionsHistory on the thread pool. The delegate travels as the async
                // state for xEndGetActionsHistory.
                dlg_GetActionsHistory dlg = new dlg_GetActionsHistory(xGetActionsHistory);
                return dlg.BeginInvoke(startTime, endTime, tableName, userID, cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 异步获取时间段内的操作记录结束
        /// </summary>
        /// <param name="iResult"></param>
        /// <returns></returns>
        public DsActionsHistory.ActionsHistoryDataTable xEndGetActionsHistory(IAsyncResult iResult)
        {
            try
            {
                // Requires the result from xBeginGetActionsHistory. EndInvoke blocks until the
                // query finishes and hands back the filled table.
                dlg_GetActionsHistory dlg = (dlg_GetActionsHistory)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取时间段内的操作记录
        /// </summary>
        /// <param name="startTime">起始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="tableName">表名称</param>
        /// <param name="userID">操作人</param>
        /// <returns></returns>
        public DsActionsHistory.ActionsHistoryDataTable xGetActionsHistory(DateTime startTime, DateTime endTime, string tableName, string userID)
        {
            DbCommand dbCommand = null;

            try
            {
                string sqlCommand = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Both time bounds are inclusive, and rows come back in ascending ActionTime
                    // order. TableName and UserID are matched with LIKE, so callers may pass
                    // patterns: "%" matches every value, and a plain name without wildcards must
                    // match exactly. A null argument compares as NULL, so it matches no rows.
                    sqlCommand = @"SELECT UID, ActionTime, TableName, OldKeyValue, KeyValue, RecordText, ActionType, UserID, IP
                                     FROM ActionsHistory
                                    WHERE (ActionTime >= @StartTime) 
                                      AND (ActionTime <= @EndTime)
                                      AND TableName LIKE @TableName
                                      AND UserID LIKE @UserID
                                 ORDER BY ActionTime;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    sqlCommand = @"";
                }

                // A new typed DataSet is created on each call, so the returned table is never
                // shared between calls.
                DsActionsHistory dsTemp = new DsActionsHistory();

                Database database = DxUtil.GetCoreDatabase();
                dbCommand = database.GetSqlStringCommand(sqlCommand);
                database.AddInParameter(dbCommand, "@StartTime", DbType.DateTime, startTime);
                database.AddInParameter(dbCommand, "@EndTime", DbType.DateTime, endTime);
                database.AddInParameter(dbCommand, "@TableName", DbType.String, tableName);
                database.AddInParameter(dbCommand, "@UserID", DbType.String, userID);

                // The target table name must be "ActionsHistory" so the rows fill the typed table
                // returned below rather than a new untyped one.
                database.LoadDataSet(dbCommand, dsTemp, "ActionsHistory");

                return dsTemp.ActionsHistory;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Same cleanup as in the other methods: the connection is closed and disposed, and
                // any cleanup error is ignored.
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
    }
}
