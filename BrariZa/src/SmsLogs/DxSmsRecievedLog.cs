/*
 * Stores, lists, counts and deletes received text messages in the SmsRecievedLog table of the core
 * database, choosing the SQL text by the configured server type. Most database operations come in
 * three forms: a synchronous x-method that runs the command, an xBegin method that runs it on a
 * pool thread through a delegate's BeginInvoke, and an xEnd method that casts AsyncState back to
 * that delegate to call EndInvoke. Logging differs because its completion callback is built in,
 * and its failures are reported through evtException instead of being rethrown. GetRecievedSMS and
 * GetRecievedSMSByPage add a role check and wait for the asynchronous call before returning SMS
 * objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DaldaTra.SmsLogs;

namespace BrariZa.SmsLogs
{
	public class DxSmsRecievedLog : ISmsRecievedLog
	{
		/// <summary>
		/// State handed through BeginInvoke so the logging callback can finish the call and
		/// describe a failure; it holds the delegate whose EndInvoke must be called, plus the phone
		/// number, text and gateway of the message being logged.
		/// </summary>
		private class ReplySyncState
		{
			public dlg_LogRecievedSMS m_Delegate;
			public string m_SimNo;
			public string m_Reply;
			public string m_Gateway;

			public ReplySyncState(dlg_LogRecievedSMS dlg, string simNo, string reply, string gateway)
			{
				m_Delegate = dlg;
				m_SimNo = simNo;
				m_Reply = reply;
				m_Gateway = gateway;
			}
		}

		/// <summary>
		/// Raised from the logging callback on a pool thread when a background insert fails, so
		/// handlers run off the caller's thread.
		/// </summary>
		public event dlg_Exception evtException;

		/// <summary>
		/// With no subscribers the failure is dropped silently.
		/// </summary>
		private void xFireExceptionEvent(string message, Exception ex)
		{
			if (evtException != null)
				evtException(message, ex);
		}

		/// <summary>
		/// Queues xLogRecievedSMS on the thread pool and wires xEndLogRecievedSMS as its completion
		/// callback, so the caller need not call any End method; the returned IAsyncResult only
		/// lets the caller watch for completion.
		/// </summary>
		public IAsyncResult xBeginLogRecievedSMS(string cellNo, string sms, string gateway)
		{
			try
			{
				dlg_LogRecievedSMS dlg = new dlg_LogRecievedSMS(xLogRecievedSMS);
				ReplySyncState ss = new ReplySyncState(dlg, cellNo, sms, gateway);

				return dlg.BeginInvoke(cellNo, sms, gateway, new AsyncCallback(xEndLogRecievedSMS), ss);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public void xEndLogRecievedSMS(IAsyncResult iResult)
		{
			// The state must be the ReplySyncState built in xBeginLogRecievedSMS; results from any
			// other begin method fail this cast.
			ReplySyncState ss = (ReplySyncState)(iResult.AsyncState);

			try
			{
				// EndInvoke rethrows any exception the insert raised, and the bool result is
				// discarded, so an insert that affected no row is not reported.
				ss.m_Delegate.EndInvoke(iResult);
			}
			catch (Exception ex)
			{
				// For gateway G1, number 555 and text hi the message reads "[G1] :: [555] hi
				// failed to log."
				xFireExceptionEvent(string.Format("[{0}] :: [{1}] {2} failed to log.", ss.m_Gateway, ss.m_SimNo, ss.m_Reply), ex);
			}
		}

		/// <summary>
		/// Inserts one row stamped with the current UTC time; the UID is generated by the database
		/// with NEWID(), so callers cannot choose it. Returns true only when exactly one row was
		/// affected.
		/// </summary>
		public bool xLogRecievedSMS(string cellNo, string sms, string gateway)
		{
			DbCommand cmd = null;

			try
			{
				string sql = string.Empty;
				if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
				{
					sql = "INSERT INTO SmsRecievedLog (SmsTime, CellNo, Sms, Gateway, UID) VALUES(@SmsTime,@CellNo,@Sms, @Gateway,NEWID());";
				}
				else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
				{
					sql = "";
				}

				Microsoft.Practices.EnterpriseLibrary.Data.Database db = DxUtil.GetCoreDatabase();

				cmd = db.GetSqlStringCommand(sql);
				// Stored as UTC, so the time-range queries below must be given UTC bounds to match
				// these rows.
				db.AddInParameter(cmd, "@SmsTime", DbType.DateTime, DateTime.Now.ToUniversalTime());
				db.AddInParameter(cmd, "@CellNo", DbType.String, cellNo);
				db.AddInParameter(cmd, "@Sms", DbType.String, sms);
				db.AddInParameter(cmd, "@Gateway", DbType.String, gateway);

				int ret = db.ExecuteNonQuery(cmd);

				return ret == 1;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// Closing the connection is best-effort: any error is swallowed so it cannot
				// replace the method's result or an exception already propagating.
				if (cmd != null)
				{
					try
					{
						cmd.Connection.Close();
						cmd.Connection.Dispose();
					}
					catch
					{
					}
				}

				cmd = null;
			}
		}

		public IAsyncResult xBeginDeleteRecievedSMS(string uid, string TStamp, AsyncCallback cb)
		{
			try
			{
				dlg_DeleteRecievedSMS d = new dlg_DeleteRecievedSMS(xDeleteRecievedSMS);
				// The delegate itself is passed as the async state, because xEndDeleteRecievedSMS
				// casts AsyncState back to it; a caller-supplied state object cannot be used here.
				return d.BeginInvoke(uid, TStamp, cb, d);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public bool xEndDeleteRecievedSMS(IAsyncResult iResult)
		{
			try
			{
				dlg_DeleteRecievedSMS d = (dlg_DeleteRecievedSMS)iResult.AsyncState;
				// EndInvoke blocks until the delete finishes and rethrows any exception it raised.
				return d.EndInvoke(iResult);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Deletes a row only when both the UID and the timestamp text match, so a row whose TStamp
		/// no longer equals the text the caller read is left alone and the method returns false.
		/// </summary>
		public bool xDeleteRecievedSMS(string uid, string TStamp)
		{
			DbCommand cmd = null;

			try
			{
				string sql = string.Empty;
				if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
				{
					// TStamp is compared in the same BIGINT-to-text form the SELECT queries
					// produce, so callers pass back the TStamp string they received in an SMS.
					sql = "DELETE FROM SmsRecievedLog WHERE UID=@UID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20))=@TStamp;";
				}
				else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
				{
					sql = "";
				}

				Microsoft.Practices.EnterpriseLibrary.Data.Database db = DxUtil.GetCoreDatabase();
				cmd = db.GetSqlStringCommand(sql);
				// The Guid constructor throws on a null or malformed uid before any command runs.
				db.AddInParameter(cmd, "@UID", DbType.Guid, new Guid(uid));
				db.AddInParameter(cmd, "@TStamp", DbType.String, TStamp);

				int ret = db.ExecuteNonQuery(cmd);

				return ret == 1;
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
					catch
					{
					}
				}

				cmd = null;
			}
		}

		public IAsyncResult xBeginDeleteRecievedSMSFromCustomer(long vehicleID, AsyncCallback cb)
		{
			try
			{
				dlg_DeleteRecievedSMSFromCustomer d = new dlg_DeleteRecievedSMSFromCustomer(xDeleteRecievedSMSFromCustomer);
				return d.BeginInvoke(vehicleID, cb, d);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public long xEndDeleteRecievedSMSFromCustomer(IAsyncResult iResult)
		{
			try
			{
				dlg_DeleteRecievedSMSFromCustomer d = (dlg_DeleteRecievedSMSFromCustomer)iResult.AsyncState;
				return d.EndInvoke(iResult);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Returns the number of rows removed for the vehicle, which may be zero or more than one.
		/// </summary>
		public long xDeleteRecievedSMSFromCustomer(long vehicleID)
		{
			DbCommand cmd = null;

			try
			{
				string sql = string.Empty;
				if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
				{
					sql = "DELETE FROM SmsRecievedLog WHERE VehicleID=@VehicleID;";
				}
				else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
				{
					sql = "";
				}


				Microsoft.Practices.EnterpriseLibrary.Data.Database db = DxUtil.GetCoreDatabase();
				cmd = db.GetSqlStringCommand(sql);
				db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);

				long ret = db.ExecuteNonQuery(cmd);

				return ret;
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
					catch
					{
					}
				}

				cmd = null;
			}
		}

		public IAsyncResult xBeginGetRecievedSMS(DateTime startTime, DateTime endTime, AsyncCallback cb)
		{
			try
			{
				dlg_GetRecievedSMS d = new dlg_GetRecievedSMS(xGetRecievedSMS);
				return d.BeginInvoke(startTime, endTime, cb, d);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public DsSmsRecievedLog.SmsRecievedLogDataTable xEndGetRecievedSMS(IAsyncResult iResult)
		{
			try
			{
				dlg_GetRecievedSMS d = (dlg_GetRecievedSMS)iResult.AsyncState;
				return d.EndInvoke(iResult);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// When security is on, only callers whose thread principal is in the texting role get
		/// data; with security off every caller does. The query runs on a pool thread while this
		/// thread polls every 5 ms, so the call blocks just as a direct call would.
		/// </summary>
		public SMS[] GetRecievedSMS(DateTime startTime, DateTime endTime)
		{
			List<SMS> smsList = new List<SMS>();

			try
			{
				bool isAccessed = false;

				if (DxUtil.EnableSecurity)
				{
					if (System.Threading.Thread.CurrentPrincipal.IsInRole("texting"))
						isAccessed = true;
				}
				else
				{
					isAccessed = true;
				}

				if (isAccessed)
				{
					dlg_GetRecievedSMS d = new dlg_GetRecievedSMS(xGetRecievedSMS);
					IAsyncResult iResult = d.BeginInvoke(startTime, endTime, null, d);
					while (!iResult.IsCompleted)
					{
						System.Threading.Thread.Sleep(5);
					}

					DsSmsRecievedLog.SmsRecievedLogDataTable dt = d.EndInvoke(iResult);
					if (dt != null)
					{
						if (dt.Rows.Count > 0)
						{
							foreach (DataRow dr in dt.Rows)
							{
								// Each row becomes an SMS, with null passed for the positions this
								// log does not store. UID is cast directly, so a row with a null
								// UID would throw here.
								smsList.Add(new SMS(Convert.ToDateTime(dr["SmsTime"]), Convert.ToString(dr["CellNo"]), Convert.ToString(dr["Sms"]), null, null, null, null, Convert.ToString(dr["Gateway"]), null, null, null, (Guid)dr["UID"], Convert.ToString(dr["TStamp"])));
							}
						}
					}
				}
				else
				{
					throw new Exception("Access is denied.");
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}

			return smsList.ToArray();
		}

		/// <summary>
		/// Returns the rows with SmsTime inside the inclusive range, newest first, loaded into the
		/// SmsRecievedLog table of a new typed dataset.
		/// </summary>
		public DsSmsRecievedLog.SmsRecievedLogDataTable xGetRecievedSMS(DateTime startTime, DateTime endTime)
		{
			DbCommand cmd = null;

			try
			{
				string sql = string.Empty;
				if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
				{
					sql = "SELECT SmsTime, CellNo, Sms, Gateway, UID, CAST(CAST(TStamp AS BIGINT) AS NVARCHAR(20)) AS TStamp FROM SmsRecievedLog WHERE SmsTime>=@StartTime AND SmsTime<=@EndTime ORDER BY SmsTime DESC;";
				}
				else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
				{
					sql = "";
				}

				DsSmsRecievedLog ds = new DsSmsRecievedLog();

				Microsoft.Practices.EnterpriseLibrary.Data.Database db = DxUtil.GetCoreDatabase();
				cmd = db.GetSqlStringCommand(sql);
				db.AddInParameter(cmd, "@StartTime", DbType.DateTime, startTime);
				db.AddInParameter(cmd, "@EndTime", DbType.DateTime, endTime);
				db.LoadDataSet(cmd, ds, "SmsRecievedLog");
				
				return ds.SmsRecievedLog;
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
					catch
					{
					}
				}

				cmd = null;
			}
		}

		/// <summary>
		/// Runs cmd as a reader and maps each row to an SMS; a null db, cmd or reader yields an
		/// empty array rather than an error. The reader is closed in finally even when mapping a
		/// row throws.
		/// </summary>
		private SMS[] FetchSMSFromReader(Microsoft.Practices.EnterpriseLibrary.Data.Database db, DbCommand cmd)
		{
			List<SMS> smsList = new List<SMS>();
			IDataReader reader = null;

			try
			{
				if (db != null)
				{
					if (cmd != null)
					{
						reader = db.ExecuteReader(cmd);
						if (reader != null)
						{
							while (reader.Read())
							{
								SMS aSMS = new SMS(Convert.ToDateTime(reader["SmsTime"]), Convert.ToString(reader["CellNo"]), Convert.ToString(reader["Sms"]), null, null, null, null, Convert.ToString(reader["Gateway"]), null, null, null, (Guid)reader["UID"], Convert.ToString(reader["TStamp"]));

								smsList.Add(aSMS);
							}
						}
					}
				}

				return smsList.ToArray();
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (reader != null)
				{
					if (!reader.IsClosed)
					{
						try
						{
							reader.Close();
						}
						catch
						{ }
					}
				}
			}
		}

		public IAsyncResult xBeginGetRecievedSMSByPage(DateTime startTime, DateTime endTime, int pagenum, int pagesize, AsyncCallback cb)
		{
			try
			{
				dlg_GetRecievedSMSByPage d = new dlg_GetRecievedSMSByPage(xGetRecievedSMSByPage);
				return d.BeginInvoke(startTime, endTime, pagenum, pagesize, cb, d);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public SMS[] xEndGetRecievedSMSByPage(IAsyncResult iResult)
		{
			try
			{
				dlg_GetRecievedSMSByPage d = (dlg_GetRecievedSMSByPage)iResult.AsyncState;
				return d.EndInvoke(iResult);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public SMS[] GetRecievedSMSByPage(DateTime startTime, DateTime endTime, int pagenum, int pagesize)
		{
			try
			{
				bool isAccessed = false;

				if (DxUtil.EnableSecurity)
				{
					if (System.Threading.Thread.CurrentPrincipal.IsInRole("texting"))
						isAccessed = true;
				}
				else
				{
					isAccessed = true;
				}

				if (isAccessed)
				{
					// Goes through the asynchronous pair and spins with Sleep(0), which gives up
					// the rest of the time slice, until the page query completes.
					IAsyncResult iResult = xBeginGetRecievedSMSByPage(startTime, endTime, pagenum, pagesize, null);
					while (!iResult.IsCompleted)
					{
						System.Threading.Thread.Sleep(0);
					}

					return xEndGetRecievedSMSByPage(iResult);
				}
				else
				{
					throw new Exception("Access is denied.");
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Returns one page of the range in ascending SmsTime order, which is the reverse of the
		/// newest-first order of xGetRecievedSMS.
		/// </summary>
		public SMS[] xGetRecievedSMSByPage(DateTime startTime, DateTime endTime, int pagenum, int pagesize)
		{
			DbCommand cmd = null;

			try
			{
				string sql = string.Empty;
				if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
				{
					// Rows are numbered from 1 in SmsTime order, and the page keeps numbers
					// (pagenum-1)*pagesize+1 through pagenum*pagesize; for pagenum 3 and pagesize
					// 20 that is rows 41 to 60. A pagenum of 0 or less selects no rows.
					sql = "SELECT SmsTime, CellNo, Sms, Gateway, UID, CAST(CAST(TStamp AS BIGINT) AS NVARCHAR(20)) AS TStamp FROM (SELECT ROW_NUMBER() OVER (ORDER BY SmsTime) AS RNUMBER, SmsTime, CellNo, Sms, Gateway, UID, CAST(CAST(TStamp AS BIGINT) AS NVARCHAR(20)) AS TStamp FROM SmsRecievedLog WHERE SmsTime>=@StartTime AND SmsTime<=@EndTime) AS TBL7 WHERE RNUMBER BETWEEN (((@PageNumber - 1) * @PageSize)+1) AND (@PageNumber * @PageSize) ORDER BY SmsTime;";
				}
				else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
				{
					sql = "";
				}
				
				
				DsSmsRecievedLog ds = new DsSmsRecievedLog();

				Microsoft.Practices.EnterpriseLibrary.Data.Database db = DxUtil.GetCoreDatabase();
				cmd = db.GetSqlStringCommand(sql);
				db.AddInParameter(cmd, "@StartTime", DbType.DateTime, startTime);
				db.AddInParameter(cmd, "@EndTime", DbType.DateTime, endTime);
				db.AddInParameter(cmd, "@PageNumber", DbType.Int32, pagenum);
				db.AddInParameter(cmd, "@PageSize", DbType.Int32, pagesize);

				SMS[] smses = FetchSMSFromReader(db, cmd);

				return smses;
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
					catch
					{
					}
				}

				cmd = null;
			}
		}

		/// <summary>
		/// Counts rows with SmsTime inside the inclusive range, the same filter the two list
		/// queries use, so the result can size the pages of GetRecievedSMSByPage.
		/// </summary>
		public int GetRecievedSMSCount(DateTime startTime, DateTime endTime)
		{
			DbCommand cmd = null;

			try
			{
				string sql = string.Empty;
				if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
				{
					sql = "SELECT COUNT(0) FROM SmsRecievedLog WHERE SmsTime>=@StartTime AND SmsTime<=@EndTime;";
				}
				else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
				{
					sql = "";
				}

				Microsoft.Practices.EnterpriseLibrary.Data.Database db = DxUtil.GetCoreDatabase();
				cmd = db.GetSqlStringCommand(sql);
				db.AddInParameter(cmd, "@StartTime", DbType.DateTime, startTime);
				db.AddInParameter(cmd, "@EndTime", DbType.DateTime, endTime);

				int ret = 0;
				var i = db.ExecuteScalar(cmd);
				// A null scalar becomes 0; the unboxing cast expects the count as an int, which
				// COUNT returns on SQL Server.
				ret = (i == null) ? 0 : (int)i;

				return ret;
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
					catch
					{
					}
				}

				cmd = null;
			}
		}
	}
}
