/*
 * Writes web access records to a history database and reads them back, using Enterprise Library's
 * Database abstraction. Each synchronous method has a Begin/End pair that runs it through its
 * delegate's BeginInvoke and passes the delegate itself as the async state, so the matching End
 * method can cast it back and call EndInvoke. An End method must therefore receive the
 * IAsyncResult returned by its own Begin method. The SQL text is chosen by comparing
 * DxUtil.HistoryDBServerType case-insensitively with "mssql" or "mysql". Both data methods close
 * and dispose the command's connection in a finally block and ignore any error raised there.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Runtime.Remoting.Messaging;

namespace BrariZa.HistoryManagement.WebHistory
{
    public class DxWebHistory : MarshalByRefObject
    {
        #region Async Members
        /// <summary>
        /// Passing d as the state object is what lets xEndLogWebHistory recover this same delegate;
        /// cb is invoked when xLogWebHistory finishes.
        /// </summary>
        public IAsyncResult xBeginLogWebHistory(string requestIP, string webID, string webPage, string webRef, string webAction, string vehicleID, AsyncCallback cb)
        {
            try
            {
                dlg_LogWebHistory d = new dlg_LogWebHistory(xLogWebHistory);
                return d.BeginInvoke(requestIP, webID, webPage, webRef, webAction, vehicleID, cb, d);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool xEndLogWebHistory(IAsyncResult iResult)
        {
            try
            {
                // The cast fails if iResult came from xBeginGetWebHistory. EndInvoke blocks until
                // the call finishes and rethrows any exception raised inside xLogWebHistory.
                dlg_LogWebHistory d = (dlg_LogWebHistory)iResult.AsyncState;
                return d.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion //Async Members

        public bool xLogWebHistory(string requestIP, string webID, string webPage, string webRef, string webAction, string vehicleID)
        {
            DbCommand dbCommand = null;
            try
            {
                string strSql = string.Empty;
                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // NEWID() creates the UID on the server, so no key is passed as a parameter.
                    strSql = "INSERT INTO WebAccessHistory (UID, AccessTime, RequestIP, WebID, WebPage, WebRef, WebAction, VehicleID) " +
                                                      "VALUES (NEWID(), @AccessTime, @RequestIP, @WebID, @WebPage, @WebRef, @WebAction, @VehicleID);";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    strSql = "";
                }
                Database dbHistory = DxUtil.GetHistoryDatabase();
                // If no history database is available, nothing is written and the method returns
                // false instead of throwing.
                if (dbHistory != null)
                {
                    dbCommand = dbHistory.GetSqlStringCommand(strSql);
                    // The access time is stamped here in UTC at the moment of the call; the caller
                    // does not supply it.
                    dbHistory.AddInParameter(dbCommand, "@AccessTime", DbType.DateTime, DateTime.Now.ToUniversalTime());
                    dbHistory.AddInParameter(dbCommand, "@RequestIP", DbType.String, requestIP);
                    dbHistory.AddInParameter(dbCommand, "@WebID", DbType.String, webID);
                    dbHistory.AddInParameter(dbCommand, "@WebPage", DbType.String, webPage);
                    dbHistory.AddInParameter(dbCommand, "@WebRef", DbType.String, webRef);
                    dbHistory.AddInParameter(dbCommand, "@WebAction", DbType.String, webAction);
                    // A null vehicleID is stored as -1, and "42" is stored as 42. Text that is not
                    // numeric makes long.Parse throw a FormatException, which reaches the caller
                    // or EndInvoke.
                    dbHistory.AddInParameter(dbCommand, "@VehicleID", DbType.Int64, long.Parse(vehicleID == null ? "-1" : vehicleID));

                    int result = dbHistory.ExecuteNonQuery(dbCommand);
                    // Success means exactly one inserted row.
                    return (result == 1);
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // dbCommand is still null if the failure happened before GetSqlStringCommand, so
                // there is nothing to close. Cleanup errors are swallowed so they cannot replace
                // the method's result or its exception.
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

        #region Async Members
        public IAsyncResult xBeginGetWebHistory(DateTime startTime, DateTime endTime, string webID, long vehicleID, AsyncCallback cb)
        {
            try
            {
                dlg_GetWebHistory d = new dlg_GetWebHistory(xGetWebHistory);
                return d.BeginInvoke(startTime, endTime, webID, vehicleID, cb, d);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DsWebHistory.WebAccessHistoryDataTable xEndGetWebHistory(IAsyncResult iResult)
        {
            try
            {
                // EndInvoke returns the table produced by xGetWebHistory, or null when no database
                // was available.
                dlg_GetWebHistory d = (dlg_GetWebHistory)iResult.AsyncState;
                return d.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion //Async Members

        public DsWebHistory.WebAccessHistoryDataTable xGetWebHistory(DateTime startTime, DateTime endTime, string webID, long vehicleID)
        {
            DbCommand dbCommand = null;
            try
            {
                string strSql = string.Empty;
                if (DxUtil.HistoryDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // TStamp is cast to BIGINT and then to nvarchar, so the row version arrives as
                    // decimal text. WebID is matched with LIKE, so a webID containing % or _ acts
                    // as a pattern. Both time bounds are inclusive, and the newest rows come
                    // first.
                    strSql = "SELECT AccessTime, RequestIP, WebID, WebPage, WebRef, WebAction, VehicleID, UID, CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp " + 
						"FROM WebAccessHistory WHERE (AccessTime >= @StartTime) AND (AccessTime <= @EndTime) AND (WebID LIKE @WebID) AND (VehicleID LIKE @VehicleID) ORDER BY AccessTime DESC;";
                }
                else if (DxUtil.HistoryDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    strSql = "";
                }
                DsWebHistory ds = new DsWebHistory();
                Database dbHistory = DxUtil.GetHistoryDatabase();
                if (dbHistory != null)
                {
                    dbCommand = dbHistory.GetSqlStringCommand(strSql);
                    // The bounds are passed unchanged. xLogWebHistory stores AccessTime in UTC, so
                    // the bounds must also be UTC for the range to line up.
                    dbHistory.AddInParameter(dbCommand, "@StartTime", DbType.DateTime, startTime);
                    dbHistory.AddInParameter(dbCommand, "@EndTime", DbType.DateTime, endTime);
                    dbHistory.AddInParameter(dbCommand, "@WebID", DbType.String, webID);
                    dbHistory.AddInParameter(dbCommand, "@VehicleID", DbType.Int64, vehicleID);
                    // LoadDataSet fills the typed WebAccessHistory table by name, so the SELECT
                    // column names must match that table's columns.
                    dbHistory.LoadDataSet(dbCommand, ds, ds.WebAccessHistory.TableName);
                    return ds.WebAccessHistory;
                }
                // When the database is unavailable, the caller gets null rather than an empty
                // table.
                return null;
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
    }
}
