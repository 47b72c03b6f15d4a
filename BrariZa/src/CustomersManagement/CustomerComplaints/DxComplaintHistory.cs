/*
 * Stores and reads dated notes on complaint tickets in the core database, keyed by ticket number.
 * The public calls AddComplaintNote and GetComplaintHistory run their worker methods through
 * delegate BeginInvoke and poll the result until it completes. xAddComplaintNote inserts one row
 * and, on success, starts an action-history log entry. xGetComplaintHistory loads the ticket's
 * rows newest first and maps them to ComplaintHistory objects. Each worker builds its SQL from
 * DxUtil.CoreDBServerType and closes its command's connection in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;


using DaldaTra.CustomersManagement.CustomerComplaints;

namespace BrariZa.CustomersManagement.CustomerComplaints
{
    /// <summary>
    /// Implements IComplaintHistory; the only instance state is the cached insert text in
    /// m_insertQRY.
    /// </summary>
    public class DxComplaintHistory : IComplaintHistory
    {
        public DxComplaintHistory()
        { }

        #region "Add Complaint History"
        public IAsyncResult xBeginAddComplaintNote(Int64 TicketNo, String Comments, String CommentedBy, AsyncCallback cb)
        {
            try
            {
                dlg_AddComplaintNote dlg = new dlg_AddComplaintNote(xAddComplaintNote);
                // The delegate is passed as AsyncState so xEndAddComplaintNote can recover it and
                // call EndInvoke on the same instance.
                return dlg.BeginInvoke(TicketNo, Comments, CommentedBy, cb, dlg);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool xEndAddComplaintNote(IAsyncResult iResult)
        {
            try
            {
                // The cast requires an IAsyncResult produced by xBeginAddComplaintNote; one from
                // another Begin method would carry a different delegate type and fail here.
                dlg_AddComplaintNote dlg = (dlg_AddComplaintNote)iResult.AsyncState;
                return dlg.EndInvoke(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool AddComplaintNote(Int64 TicketNo, String Comments, String CommentedBy)
        {
            try
            {
                IAsyncResult ar = xBeginAddComplaintNote(TicketNo, Comments, CommentedBy, null);

                // Blocks the caller by checking every 5 ms, so the synchronous call takes at least
                // as long as the worker plus up to one sleep interval.
                while (!ar.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }

                // EndInvoke returns the worker's bool, or rethrows an exception raised on the
                // worker thread.
                return xEndAddComplaintNote(ar);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region "Insert Program"

        string m_insertQRY = string.Empty;
        /// <summary>
        /// The text is chosen again on every read from the configured server type. The field keeps
        /// the last chosen text, which is returned when neither branch matches.
        /// </summary>
        private string InsertQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = "INSERT INTO [ComplaintHistory] ([UID], [TicketNo], [CommentTime], [Comments], [CommentedBy]) VALUES (NEWID(), @TicketNo, @CommentTime, @Comments, @CommentedBy);";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = "";
                }

                return m_insertQRY;
            }
        }

        public bool xAddComplaintNote(Int64 TicketNo, String Comments, String CommentedBy)
        {
            DbCommand dCmd = null;

            try
            {
                Database db = DxUtil.GetCoreDatabase();
                dCmd = db.GetSqlStringCommand(InsertQRY);

                db.AddInParameter(dCmd, "@TicketNo", DbType.Int64, TicketNo);
                // CommentTime is stored in UTC, taken when the parameter is built.
                db.AddInParameter(dCmd, "@CommentTime", DbType.DateTime, DateTime.Now.ToUniversalTime());
                db.AddInParameter(dCmd, "@Comments", DbType.String, Comments);
                db.AddInParameter(dCmd, "@CommentedBy", DbType.String, CommentedBy);

                int RowsAffected = db.ExecuteNonQuery(dCmd);

                // Success means exactly one inserted row; any other count returns false and skips
                // the history log.
                if (RowsAffected == 1)
                {
                    // This timestamp is read again after the insert, so it can differ slightly
                    // from the stored CommentTime.
                    String ExtraInfo = String.Format("TicketNo={0}, CommentTime={1}, Comments={2}, CommentedBy={3}"
                        , TicketNo, DateTime.Now.ToUniversalTime(), Comments, CommentedBy);

                    try
                    {
                        DxUtil.ActionsHistory.xBeginLogActionHistory("ComplaintHistory", null, TicketNo.ToString(),
                            ExtraInfo, "i", CommentedBy, null, null);


                    }
                    catch (Exception xe)
                    {
                        // A logging failure is only written to the Logger; it does not undo the
                        // insert or change the true result.
                        Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), ExtraInfo, xe.Message));
                    }
                }
                return (RowsAffected == 1);
            }
            catch (Exception ex)
            {

                throw ex;

            }
            finally
            {
                if (dCmd != null)
                {
                    try
                    {
                        // Errors while closing or disposing are swallowed so they cannot replace
                        // the method's return value or its exception.
                        dCmd.Connection.Close();
                        dCmd.Connection.Dispose();
                    }
                    catch { }
                }

                dCmd = null;
            }
        }

        #endregion

        #endregion


        #region "Get Complaint History"
        public IAsyncResult xBeginGetComplaintHistory(Int64 TicketNo, AsyncCallback cb)
        {
            try
            {
                dlg_GetComplaintHistory dlg = new dlg_GetComplaintHistory(xGetComplaintHistory);
                // As with the add path, the delegate travels as AsyncState for
                // xEndGetComplaintHistory.
                return dlg.BeginInvoke(TicketNo, cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public ComplaintHistory[] xEndGetComplaintHistory(IAsyncResult iResult)
        {
            try
            {
                dlg_GetComplaintHistory dlg = (dlg_GetComplaintHistory)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public ComplaintHistory[] GetComplaintHistory(Int64 TicketNo)
        {
            try
            {
                IAsyncResult ar = xBeginGetComplaintHistory(TicketNo, null);

                // Same 5 ms polling wait as AddComplaintNote.
                while (!ar.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }

                return xEndGetComplaintHistory(ar);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public ComplaintHistory[] xGetComplaintHistory(Int64 TicketNo)
        {

            DbCommand dCmd = null;
            // Starts empty, so a ticket with no notes yields a zero-length array rather than null.
            List<ComplaintHistory> lstCompHist = new List<ComplaintHistory>();
            try
            {

                DsComplaintHistory ds = new DsComplaintHistory();

                Database db = DxUtil.GetCoreDatabase();
                string QRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Rows come newest first. TStamp is cast to bigint and then to text, so each
                    // row's stamp reaches ComplaintHistory as a decimal string.
                    QRY = "SELECT UID, TicketNo, CommentTime, Comments, CommentedBy, CAST(CAST([TStamp] AS bigint) AS nvarchar(20)) AS TStamp FROM ComplaintHistory WHERE (TicketNo = @TicketNo) ORDER BY CommentTime DESC;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    QRY = "";
                }
                dCmd = db.GetSqlStringCommand(QRY);

                db.AddInParameter(dCmd, "@TicketNo", DbType.Int64, TicketNo);
                // Fills the typed dataset's ComplaintHistory table, which the loop below reads.
                db.LoadDataSet(dCmd, ds, "ComplaintHistory");

                if (ds.ComplaintHistory != null)
                {
                    if (ds.ComplaintHistory.Rows.Count > 0)
                    {
                        foreach (DataRow oRow in ds.ComplaintHistory.Rows)
                        {
                            // The direct Guid cast needs the UID column to come back as a
                            // uniqueidentifier value, matching the NEWID() used on insert.
                            ComplaintHistory ch = new ComplaintHistory(((Guid)oRow["UID"]).ToString(),
                                Convert.ToInt64(oRow["TicketNo"]),
                                Convert.ToDateTime(oRow["CommentTime"]),
                                Convert.ToString(oRow["Comments"]),
                                Convert.ToString(oRow["CommentedBy"]),
                                Convert.ToString(oRow["TStamp"]));

                            lstCompHist.Add(ch);
                        }
                    }
                }

                // Order follows the query, so index 0 is the latest comment.
                return lstCompHist.ToArray();
            }
            catch (Exception ex)
            {

                throw ex;

            }
            finally
            {
                if (dCmd != null)
                {
                    try
                    {
                        // Same swallowed cleanup as in xAddComplaintNote, so a close error cannot
                        // hide the returned array or an earlier exception.
                        dCmd.Connection.Close();
                        dCmd.Connection.Dispose();
                    }
                    catch { }
                }

                dCmd = null;
            }
        }

        #endregion
    }
}
