/*
 * Reads and writes rows of the CustomerComplaints table and turns them into CustomerComplaint
 * objects. Most operations come in four parts. A blocking public method calls an xBegin method,
 * which starts the x-prefixed worker through a delegate's BeginInvoke. The public method then
 * polls IsCompleted every 5 ms and collects the result, or the worker's exception, through the
 * matching xEnd method. Each worker picks its SQL text by comparing DxUtil.CoreDBServerType with
 * "mssql" or "mysql", binds parameters on a command from DxUtil.GetCoreDatabase, runs it, and
 * closes the command's connection in a finally block. Every complaint read returns TStamp as the
 * decimal string that ChangeStatus takes as its concurrency token, and each paged list has a count
 * method with the same filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using DaldaTra.CustomersManagement.CustomerComplaints;

namespace BrariZa.CustomersManagement.CustomerComplaints
{
    /// <summary>
    /// Data access for CustomerComplaints rows. Each operation exists as a Begin/End pair built on
    /// a delegate, plus a blocking wrapper and the worker method prefixed x. SQL text is chosen per
    /// call from DxUtil.CoreDBServerType.
    /// </summary>
    [DataObject]
    public class DxCustomerComplaints : ICustomerComplaints
    {
        #region Adds a new complaint to the database

        /// <summary>
        /// Starts xAddComplaint on a thread-pool thread and returns at once. cb, when not null,
        /// runs on that thread after the insert finishes. The arguments are captured as they are
        /// when this call is made.
        /// </summary>
        public IAsyncResult xBeginAddComplaint(long CustomerID, long? VehicleID, string Subject, string Detail, string ContactNo, string Email, string ComplaintTypeID, string WebID, string FleetAccountID, string MemberID, string Status, AsyncCallback cb)
        {
            // Only failures in creating the delegate or starting the call land in this catch. An
            // exception thrown inside xAddComplaint is held by the delegate and resurfaces at
            // EndInvoke in xEndAddComplaint.
            try
            {
                dlg_AddComplaint dlg = new dlg_AddComplaint(xAddComplaint);
                // The delegate itself is passed as AsyncState so the matching End method can cast
                // it back and call EndInvoke. That End method must receive the IAsyncResult
                // returned here.
                IAsyncResult iResult = dlg.BeginInvoke(CustomerID, VehicleID, Subject, Detail, ContactNo, Email, ComplaintTypeID, WebID, FleetAccountID, MemberID, Status, cb, dlg);
                return iResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Yields the ticket number from xAddComplaint, or -1 when none was read. Call it once for
        /// each IAsyncResult from xBeginAddComplaint; any other IAsyncResult fails the cast below.
        /// </summary>
        public long xEndAddComplaint(IAsyncResult iResult)
        {
            try
            {
                // EndInvoke blocks until the work finishes and rethrows any exception raised on
                // the worker thread. The cast requires an IAsyncResult produced by
                // xBeginAddComplaint.
                dlg_AddComplaint dlg = (dlg_AddComplaint)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// DataObject and DataObjectMethod let design-time data source controls find this class and
        /// list this method as its insert operation.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Insert)]
        public long AddComplaint(long CustomerID, long? VehicleID, string Subject, string Detail, string ContactNo, string Email, string ComplaintTypeID, string WebID, string FleetAccountID, string MemberID, string Status)
        {
            // Blocks the caller for the whole insert. Arguments go through unchanged, so the null
            // rules of xAddComplaint apply here too.
            try
            {
                // No callback is passed. The caller thread polls every 5 ms until the work
                // completes, then collects the result, so this call is effectively synchronous.
                IAsyncResult iResult = xBeginAddComplaint(CustomerID, VehicleID, Subject, Detail, ContactNo, Email, ComplaintTypeID, WebID, FleetAccountID, MemberID, Status, null);
                // IsCompleted turns true once the worker has finished, so this loop ends either
                // with a result or with an exception waiting for EndInvoke.
                while (!iResult.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }
                // If the insert threw on the worker thread, the exception is raised here, on the
                // caller's thread.
                return xEndAddComplaint(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// An instance field that every call on this object shares. InsertQRY overwrites it on each
        /// read, so it only ever holds the last text chosen.
        /// </summary>
        private string m_insertQRY = string.Empty;

        /// <summary>
        /// The query text is rebuilt on every read from the current server type. If the type is
        /// neither "mssql" nor "mysql", the last value stored in m_insertQRY is returned, and that
        /// starts as an empty string.
        /// </summary>
        private string InsertQRY
        {
            get
            {
                // An ordinal, case-insensitive comparison, so "MSSQL", "MsSql" and "mssql" all
                // pick the SQL Server text.
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Emailed always starts at 0 and UID gets a fresh GUID, so every new row has
                    // both values. The readers below cast UID straight to Guid and rely on this.
                    // SCOPE_IDENTITY() returns the identity created by this statement only, not
                    // one created by a trigger, and it is handed back through the @TicketNo output
                    // parameter.
                    m_insertQRY = "INSERT INTO [CustomerComplaints] ([CustomerID], [VehicleID], [Subject], [Detail], [ContactNo], [Email], [ComplaintTypeID], [ComplaintTime], [WebID], [FleetAccountID], [MemberID], [Status], [Emailed], [UID]) VALUES (@CustomerID, @VehicleID, @Subject, @Detail, @ContactNo, @Email, @ComplaintTypeID, @ComplaintTime, @WebID, @FleetAccountID, @MemberID, @Status, 0, NEWID()); SET @TicketNo=SCOPE_IDENTITY();";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = "";
                }
                return m_insertQRY;
            }
        }

        /// <summary>
        /// The insert worker. It can be called directly to run on the current thread. Its steps
        /// are: bind all parameters, run the statement, read the new ticket number, then log
        /// history. Any database exception propagates to the caller, and the connection is closed
        /// in finally either way.
        /// </summary>
        public long xAddComplaint(long CustomerID, long? VehicleID, string Subject, string Detail, string ContactNo, string Email, string ComplaintTypeID, string WebID, string FleetAccountID, string MemberID, string Status)
        {
            // Declared outside the try so that the finally block can still reach the command and
            // close its connection after a failure.
            DbCommand cmd = null;
            try
            {
                // The database comes from DxUtil on every call, so a change there takes effect on
                // the next complaint without creating a new instance of this class.
                Database db = DxUtil.GetCoreDatabase();
                // Reading InsertQRY here checks the server type again, once for this call.
                cmd = db.GetSqlStringCommand(InsertQRY);

                // CustomerID is a non-nullable long, so it is always bound as a value. No check is
                // made that the customer exists, and the reads join Customers with LEFT OUTER
                // JOIN.
                db.AddInParameter(cmd, "@CustomerID", DbType.Int64, CustomerID);
                // A null VehicleID is stored as a database NULL. Such complaints have no vehicle,
                // so the vehicle and group queries never return them.
                if (!VehicleID.HasValue)
                {
                    db.AddInParameter(cmd, "@VehicleID", DbType.Int64, DBNull.Value);
                }
                else
                {
                    // The nullable long is passed with its value present, so it is stored as a
                    // normal Int64.
                    db.AddInParameter(cmd, "@VehicleID", DbType.Int64, VehicleID);
                }

                // Subject, Detail and Status are passed as given, without the null-to-DBNull
                // mapping used for the optional fields.
                db.AddInParameter(cmd, "@Subject", DbType.String, Subject);
                db.AddInParameter(cmd, "@Detail", DbType.String, Detail);
                // Only null becomes DBNull. An empty string is not null, so ContactNo "" is stored
                // as an empty string, not as NULL. The same rule holds for Email, ComplaintTypeID
                // and the three id fields below.
                if (ContactNo == null)
                {
                    db.AddInParameter(cmd, "@ContactNo", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(cmd, "@ContactNo", DbType.String, ContactNo);
                }
                if (Email == null)
                {
                    db.AddInParameter(cmd, "@Email", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(cmd, "@Email", DbType.String, Email);
                }
                // ComplaintTypeID is bound as a string. The read queries compare it with
                // ComplaintTypes.ComplaintTypeID in a LEFT OUTER JOIN, so an unknown id still
                // saves and reads back with an empty type title.
                if (ComplaintTypeID == null)
                {
                    db.AddInParameter(cmd, "@ComplaintTypeID", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(cmd, "@ComplaintTypeID", DbType.String, ComplaintTypeID);
                }

                // ComplaintTime is stored in UTC. Every time filter and sort in this class
                // compares against UTC values.
                db.AddInParameter(cmd, "@ComplaintTime", DbType.DateTime, DateTime.Now.ToUniversalTime());

                // WhoComplain takes the last non-null of WebID, FleetAccountID and MemberID, in
                // that order. MemberID therefore wins over FleetAccountID, and FleetAccountID wins
                // over WebID. For example, WebID "w1" with MemberID "m7" records "m7" as the
                // actor. If all three are null, the history actor is null.
                string WhoComplain = null;
                if (WebID == null)
                {
                    db.AddInParameter(cmd, "@WebID", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(cmd, "@WebID", DbType.String, WebID);
                    // WebID is the first candidate for the history actor. FleetAccountID or
                    // MemberID, when present, overwrite it below.
                    WhoComplain = WebID;
                }
                if (FleetAccountID == null)
                {
                    db.AddInParameter(cmd, "@FleetAccountID", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(cmd, "@FleetAccountID", DbType.String, FleetAccountID);
                    WhoComplain = FleetAccountID;
                }
                if (MemberID == null)
                {
                    db.AddInParameter(cmd, "@MemberID", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(cmd, "@MemberID", DbType.String, MemberID);
                    WhoComplain = MemberID;
                }
                // Status is stored as given. The list queries later match it with LIKE and join it
                // to ComplaintStatus.ComplaintStatusID for the status title.
                db.AddInParameter(cmd, "@Status", DbType.String, Status);

                // Holds the affected-row count. If the server type matches neither branch below,
                // nothing is executed, this stays 0, no history is written and -1 is returned.
                int iResult = 0;
                // -1 is the marker for no ticket number. It is returned when no identity was read
                // back.
                long TicketNo = -1;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The output parameter must be added before execution so the server can fill
                    // it. Size 8 matches a 64-bit integer.
                    db.AddOutParameter(cmd, "@TicketNo", DbType.Int64, 8);
                    // ExecuteNonQuery runs the INSERT and the SET together and returns the
                    // affected-row count. For a single-row insert the count is 1, and that count
                    // lets the history step run.
                    iResult = db.ExecuteNonQuery(cmd);
                    // If the identity comes back as DBNull, TicketNo keeps its initial -1. Callers
                    // can treat -1 as no ticket number.
                    if (cmd.Parameters["@TicketNo"].Value != DBNull.Value)
                    {
                        // Convert.ToInt64 takes whatever numeric type the provider puts in the
                        // output parameter and turns it into a long.
                        TicketNo = Convert.ToInt64(cmd.Parameters["@TicketNo"].Value);
                    }
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    // ExecuteScalar returns the first column of the first row the statement
                    // yields, or null when there is no row.
                    object dbResult = db.ExecuteScalar(cmd);
                    if (dbResult != null)
                    {
                        TicketNo = Convert.ToInt64(dbResult);
                    }
                    // ExecuteScalar gives no row count, so the count is set to 1 here. This lets
                    // the history step below run the same way for both server types.
                    iResult = 1;
                }

                // History is written only when exactly one row was inserted. Otherwise the ticket
                // number, possibly -1, is returned with no history entry.
                if (iResult == 1)
                {
                    // The time in this text comes from a second clock reading, so it can differ
                    // from the stored ComplaintTime by the few milliseconds spent between the two
                    // calls.
                    string strActionData = string.Format("CustomerID={0}, Subject={1}, Detail={2}, ContactNo={3}, Email={4}, ComplaintTypeID={5}, ComplaintTime={6}, WebID={7}, FleetWebID={8}, MemberID={9}, Status={10}", CustomerID, Subject, Detail, ContactNo, Email, ComplaintTypeID, DateTime.Now.ToUniversalTime(), WebID, FleetAccountID, MemberID, Status);
                    // Only the history call is wrapped. A failure there is logged and swallowed,
                    // so the insert stands and the caller still gets the ticket number.
                    try
                    {
                        // "i" marks an insert in the action history. Before the insert there is no
                        // record key, so the key argument is null and the new ticket number is
                        // passed as the record id.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("CustomerComplaints", null, TicketNo.ToString(), strActionData, "i", WhoComplain, null, null);
                    }
                    catch (Exception ex)
                    {
                        // The log line uses local time while the action data holds UTC times, so
                        // the two stamps in one entry differ by the server's UTC offset.
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), strActionData, ex.Message));
                    }
                }

                // This is a positive ticket number after a successful SQL Server insert, and -1
                // when no identity came back or no branch ran.
                return TicketNo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Cleanup runs after success and after failure. The empty catch keeps any error
                // from Close or Dispose from replacing the returned value or the exception already
                // in flight. It also absorbs the exception from reading Connection when the
                // command has none.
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

        #endregion

        #region Changes the status of complaint

        /// <summary>
        /// Starts xChangeStatus on a pool thread. The role check lives only in ChangeStatus, so
        /// neither this method nor xChangeStatus performs it.
        /// </summary>
        public IAsyncResult xBeginChangeStatus(string Status, long TicketNo, string TStamp, string ChangedBy, AsyncCallback cb)
        {
            try
            {
                dlg_ChangeStatus dlg = new dlg_ChangeStatus(xChangeStatus);
                IAsyncResult iResult = dlg.BeginInvoke(Status, TicketNo, TStamp, ChangedBy, cb, dlg);
                return iResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Yields true when exactly one row was updated. Exceptions raised in xChangeStatus are
        /// rethrown here by EndInvoke.
        /// </summary>
        public bool xEndChangeStatus(IAsyncResult iResult)
        {
            try
            {
                dlg_ChangeStatus dlg = (dlg_ChangeStatus)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The role check runs on the calling thread, before the work moves to a pool thread, so it
        /// is evaluated against Thread.CurrentPrincipal here.
        /// </summary>
        public bool ChangeStatus(string Status, long TicketNo, string TStamp, string ChangedBy)
        {
            try
            {
                // Access stays false unless one of two paths sets it: security is turned off, or
                // the current principal is in the role "complaints".
                bool hasAccess = false;
                // Check if security is enabled
                if (DxUtil.EnableSecurity)
                {
                    // Check if the current user belongs to the role complaints
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("complaints"))
                    {
                        // The role name is compared by IsInRole on the principal attached to this
                        // thread. A principal without that role leaves hasAccess false.
                        hasAccess = true;
                    }
                }
                else
                {
                    // With DxUtil.EnableSecurity false, every caller is let through without any
                    // role check.
                    hasAccess = true;
                }
                // Grant the user access if all the conditions are satisfied                
                if (hasAccess)
                {
                     // Only reached after access is granted, so the worker never starts for a
                     // denied caller.
                     System.IAsyncResult iResult = xBeginChangeStatus(Status, TicketNo, TStamp, ChangedBy, null);
                    while (!iResult.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    return xEndChangeStatus(iResult);                   
                }
                // Reached only when access was not granted. Calls that were allowed return from
                // inside the if.
                throw new Exception("Access is denied.");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The last update text chosen by UpdateQRY, shared by all calls on this instance.
        /// </summary>
        private string m_updateQRY = string.Empty;
        /// <summary>
        /// The same pattern as InsertQRY: the text is picked again on each read, and the previous
        /// value is kept when the server type is neither one.
        /// </summary>
        private string UpdateQRY
        {
            get
            {
                // Comparing the server type here and again in the workers keeps the query text and
                // the execution branch on the same server type.
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Optimistic concurrency check. TStamp is the row version, read as a decimal
                    // string by the select queries in this class. The update matches only while
                    // the row still carries the version the caller read. If anyone changed the row
                    // since then, zero rows are affected and xChangeStatus returns false without
                    // writing history. For example, if a read returned TStamp "2001" and another
                    // update has since run, the stored version no longer casts to "2001" and
                    // nothing is updated.
                    m_updateQRY = "UPDATE [CustomerComplaints] SET [Status] = @Status, [CompletionTime] = @CompletionTime WHERE [TicketNo] = @TicketNo AND CAST(CAST([TStamp] AS bigint) AS nvarchar(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_updateQRY = "";
                }
                return m_updateQRY;
            }
        }

        /// <summary>
        /// The status-change worker. It writes Status and CompletionTime in one UPDATE, guarded by
        /// TicketNo and the row version string, then logs history when one row changed.
        /// </summary>
        public bool xChangeStatus(string Status, long TicketNo, string TStamp, string ChangedBy)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                // The command is built from UpdateQRY, so its parameters must match the names in
                // that SQL: @Status, @CompletionTime, @TicketNo and @TStamp.
                cmd = db.GetSqlStringCommand(UpdateQRY);

                // CompletionTime is set to the current UTC time on every status change, whichever
                // status is set.
                DateTime CompletionTime = DateTime.Now.ToUniversalTime();

                // Status goes in as given, just as on insert, and becomes the value that the LIKE
                // filters in the list queries test.
                db.AddInParameter(cmd, "@Status", DbType.String, Status);
                db.AddInParameter(cmd, "@CompletionTime", DbType.DateTime, CompletionTime);
                db.AddInParameter(cmd, "@TicketNo", DbType.Int64, TicketNo);
                // TStamp is compared as text against the bigint cast of the stored row version. It
                // must therefore be the exact string a read returned, such as "2001", with no
                // spaces or leading zeros.
                db.AddInParameter(cmd, "@TStamp", DbType.String, TStamp);

                // A count of 0 means the ticket does not exist or its version has moved on. Counts
                // above 1 would need duplicate ticket numbers.
                int iResult = db.ExecuteNonQuery(cmd);

                // History is logged only when exactly one row matched. A stale TStamp or an
                // unknown TicketNo gives 0, and nothing is logged.
                if (iResult == 1)
                {
                    // Unlike the insert, the history text reuses the same CompletionTime that was
                    // written, so the logged time and the stored time match exactly.
                    string strActionData = string.Format("Status={0}, TicketNo={1}, CompletionTime={2}", Status, TicketNo, CompletionTime);
                    try
                    {
                        // "u" marks an update. The ticket number is passed both as record key and
                        // as record id, and ChangedBy is recorded as the actor.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("CustomerComplaints", TicketNo.ToString(), TicketNo.ToString(), strActionData, "u", ChangedBy, null, null);
                    }
                    catch (Exception ex)
                    {
                        // A history failure is logged with local time and then swallowed. The
                        // update stays committed and the method still returns true.
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), strActionData, ex.Message));
                    }
                }

                // Returns true only for exactly one updated row. Callers should read false as a
                // stale token or a missing ticket, and then re-read the complaint.
                return iResult == 1;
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

        #endregion

        #region Sets the complaint Emailed status
        /// <summary>
        /// Starts xEmailed on a pool thread. No role check runs on this path or in Emailed.
        /// </summary>
        public IAsyncResult xBeginEmailed(bool Emailed, long TicketNo, AsyncCallback cb)
        {
            try
            {
                dlg_Emailed dlg = new dlg_Emailed(xEmailed);
                IAsyncResult iResult = dlg.BeginInvoke(Emailed, TicketNo, cb, dlg);
                return iResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Yields whether exactly one row had its Emailed flag set. Errors from xEmailed are
        /// rethrown here.
        /// </summary>
        public bool xEndEmailed(IAsyncResult iResult)
        {
            try
            {
                dlg_Emailed dlg = (dlg_Emailed)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A blocking wrapper around xEmailed. Setting the flag to the value it already has still
        /// counts as one affected row, because SQL Server counts matched rows on UPDATE.
        /// </summary>
        public bool Emailed(bool Emailed, long TicketNo)
        {
            try
            {
                 System.IAsyncResult iResult = xBeginEmailed(Emailed, TicketNo, null);
                while (!iResult.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }
                return xEndEmailed(iResult);                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The last Emailed update text, shared by calls on this instance and refreshed on each
        /// read of EmailedQRY.
        /// </summary>
        private string m_emailedQRY = string.Empty;

        private string EmailedQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Only Emailed changes. TStamp is not checked, and no status or time column is
                    // touched.
                    m_emailedQRY = "UPDATE [CustomerComplaints] SET [Emailed] = @Emailed WHERE [TicketNo] = @TicketNo;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_emailedQRY = "";
                }
                return m_emailedQRY;
            }
        }

        /// <summary>
        /// Sets the Emailed flag only. Unlike the other writes it writes no action history and
        /// applies no row version check, so it always overwrites the flag.
        /// </summary>
        public bool xEmailed(bool Emailed, long TicketNo)
        {
            // The command is kept outside the try so that finally can close its connection.
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(EmailedQRY);

                // The bool goes to the server as a Boolean parameter, which SQL Server receives as
                // bit: true is 1, false is 0.
                db.AddInParameter(cmd, "@Emailed", DbType.Boolean, Emailed);
                db.AddInParameter(cmd, "@TicketNo", DbType.Int64, TicketNo);

                // The number of rows whose TicketNo matched.
                int iResult = db.ExecuteNonQuery(cmd);

                // Returns true when exactly one ticket matched, and false for an unknown TicketNo.
                return iResult == 1;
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

        #endregion

        /// <summary>
        /// Returns the raw scalar. This is null when no web account has this WebID, otherwise the
        /// CustomerID value as read from the database.
        /// </summary>
        public object GetCustomerID(string WebID)
        {
            // Runs synchronously and has no Begin/End pair, unlike the complaint operations.
            DbCommand cmd = null;
            try
            {
                // Stays empty when the server type is neither "mssql" nor "mysql".
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "SELECT CustomerID FROM WebAccounts WHERE WebID = @WebID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }

                DsCustomerComplaints ds = new DsCustomerComplaints();
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(qry);
                // WebID is bound as a string and compared with WebAccounts.WebID.
                db.AddInParameter(cmd, "@WebID", DbType.String, WebID);
                // ExecuteScalar returns the first column of the first row. If several accounts
                // share a WebID, the first row the server returns wins.
                return db.ExecuteScalar(cmd);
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

        #region Gets the specified complaint

        /// <summary>
        /// Starts xGetComplaint on a pool thread. The parameter is named TickeNo and carries the
        /// ticket number.
        /// </summary>
        public IAsyncResult xBeginGetComplaint(long TickeNo, AsyncCallback cb)
        {
            try
            {
                dlg_GetComplaint dlg = new dlg_GetComplaint(xGetComplaint);
                IAsyncResult iResult = dlg.BeginInvoke(TickeNo, cb, dlg);
                return iResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Yields the complaint, or null when no ticket matched. Errors from the worker are
        /// rethrown here.
        /// </summary>
        public CustomerComplaint xEndGetComplaint(IAsyncResult iResult)
        {
            try
            {
                dlg_GetComplaint dlg = (dlg_GetComplaint)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A blocking read of one complaint. The result carries the TStamp string needed for a
        /// later ChangeStatus.
        /// </summary>
        public CustomerComplaint GetComplaint(long TickeNo)
        {
            try
            {
                System.IAsyncResult iResult = xBeginGetComplaint(TickeNo, null);
                while (!iResult.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }
                return xEndGetComplaint(iResult); 
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns a single complaint with its customer name, type title and status title. The
        /// joins are LEFT OUTER, so a missing customer, type or status still returns the complaint,
        /// with those name fields taken from NULL.
        /// </summary>
        public CustomerComplaint xGetComplaint(long TickeNo)
        {
            // The command is kept outside the try so the finally block can close its connection
            // after a failure.
            DbCommand cmd = null;
            try
            {
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // TStamp is cast to bigint and then to nvarchar(20), the same way UpdateQRY
                    // casts it. The string returned here can therefore go straight back into
                    // ChangeStatus as its concurrency token. Changing either cast alone makes
                    // every status change fail to match.
                    qry = "SELECT TicketNo, CustomerComplaints.CustomerID, CustomerComplaints.VehicleID, Customers.FirstName + ' ' + Customers.LastName AS CustomerName,Subject, Detail, ContactNo, CustomerComplaints.Email, CustomerComplaints.ComplaintTypeID, ComplaintTypes.Title AS ComplaintTypeTitle, ComplaintTime, WebID, FleetAccountID, MemberID, Status, ComplaintStatus.Title AS StatusTitle, CompletionTime, Emailed, CustomerComplaints.UID, CAST(CAST(CustomerComplaints.[TStamp] AS bigint) AS nvarchar(20)) AS TStamp FROM CustomerComplaints LEFT OUTER JOIN Customers ON (CustomerComplaints.CustomerID = Customers.CustomerID) LEFT OUTER JOIN ComplaintTypes ON (CustomerComplaints.ComplaintTypeID = ComplaintTypes.ComplaintTypeID) LEFT OUTER JOIN ComplaintStatus ON (CustomerComplaints.Status = ComplaintStatus.ComplaintStatusID) WHERE (TicketNo = @TicketNo);";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }
                // Stays null unless a row is found, which is how a missing ticket reaches the
                // caller.
                CustomerComplaint com = null;
                // A typed DataSet. LoadDataSet fills its CustomerComplaints table, whose columns
                // line up with the aliases in the query.
                DsCustomerComplaints ds = new DsCustomerComplaints();
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(qry);
                // The ticket number is bound as Int64 to match the TicketNo filter.
                db.AddInParameter(cmd, "@TicketNo", DbType.Int64, TickeNo);
                db.LoadDataSet(cmd, ds, "CustomerComplaints");
                // A guard on the typed table before its rows are read.
                if (ds.CustomerComplaints != null)
                {
                    // Only Rows[0] is used, so if several rows come back, only the first is turned
                    // into a complaint.
                    if (ds.CustomerComplaints.Rows.Count > 0)
                    {
                        // UID is cast directly to Guid. Rows created by InsertQRY always have one
                        // because of NEWID().
                        com = new CustomerComplaint(Convert.ToInt64(ds.CustomerComplaints.Rows[0]["TicketNo"]), DxUtil.ConvertToInt64(ds.CustomerComplaints.Rows[0]["CustomerID"]), DxUtil.ConvertToInt64(ds.CustomerComplaints.Rows[0]["VehicleID"]), Convert.ToString(ds.CustomerComplaints.Rows[0]["CustomerName"]), Convert.ToString(ds.CustomerComplaints.Rows[0]["Subject"]), Convert.ToString(ds.CustomerComplaints.Rows[0]["Detail"]), Convert.ToString(ds.CustomerComplaints.Rows[0]["ContactNo"]), Convert.ToString(ds.CustomerComplaints.Rows[0]["Email"]), Convert.ToString(ds.CustomerComplaints.Rows[0]["ComplaintTypeID"]), Convert.ToString(ds.CustomerComplaints.Rows[0]["ComplaintTypeTitle"]), Convert.ToDateTime(ds.CustomerComplaints.Rows[0]["ComplaintTime"]), Convert.ToString(ds.CustomerComplaints.Rows[0]["WebID"]), Convert.ToString(ds.CustomerComplaints.Rows[0]["FleetAccountID"]), Convert.ToString(ds.CustomerComplaints.Rows[0]["MemberID"]), Convert.ToString(ds.CustomerComplaints.Rows[0]["Status"]), Convert.ToString(ds.CustomerComplaints.Rows[0]["StatusTitle"]), Convert.ToBoolean(ds.CustomerComplaints.Rows[0]["Emailed"]), DxUtil.ConvertToDateTime(ds.CustomerComplaints.Rows[0]["CompletionTime"]), ((Guid)(ds.CustomerComplaints.Rows[0]["UID"])).ToString(), Convert.ToString(ds.CustomerComplaints.Rows[0]["TStamp"]));
                    }
                }
                // Null when no ticket has this number.
                return com;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closes the connection after the DataSet is filled or after a failure. Errors
                // during the close are ignored.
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

        #endregion

        #region Gets a list of complaints by their Emailed status

        /// <summary>
        /// Starts xGetEmailedComplaints on a pool thread. cb, when given, runs after the list is
        /// built.
        /// </summary>
        public IAsyncResult xBeginGetEmailedComplaints(bool Emailed, AsyncCallback cb)
        {
            try
            {
                dlg_GetEmailedComplaints dlg = new dlg_GetEmailedComplaints(xGetEmailedComplaints);
                IAsyncResult iResult = dlg.BeginInvoke(Emailed, cb, dlg);
                return iResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Yields the array built by the worker. Errors from reading or mapping rows are rethrown
        /// here.
        /// </summary>
        public CustomerComplaint[] xEndGetEmailedComplaints(IAsyncResult iResult)
        {
            try
            {
                dlg_GetEmailedComplaints dlg = (dlg_GetEmailedComplaints)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// A blocking wrapper. Pass false to get complaints whose Emailed flag is still 0, and true
        /// for those already marked.
        /// </summary>
        public CustomerComplaint[] GetEmailedComplaints(bool Emailed)
        {
            try
            {
                System.IAsyncResult iResult = xBeginGetEmailedComplaints(Emailed, null);
                while (!iResult.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }
                return xEndGetEmailedComplaints(iResult);                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Lists complaints by Emailed flag, oldest first, so work picked from the front is handled
        /// in arrival order. All other lists in this class are newest first.
        /// </summary>
        public CustomerComplaint[] xGetEmailedComplaints(bool Emailed)
        {
            // The list exists before the query runs, so when no rows match, an empty array is
            // returned rather than null.
            DbCommand cmd = null;
            List<CustomerComplaint> lst = new List<CustomerComplaint>();
            try
            {
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // This query has no joins, so the name and title columns read below are not
                    // among the selected columns.
                    qry = "SELECT TicketNo, CustomerID, VehicleID, Subject, Detail, ContactNo, Email, ComplaintTypeID, ComplaintTime, WebID, FleetAccountID, MemberID, Status, CompletionTime, Emailed, UID, CAST(CAST([TStamp] AS bigint) AS nvarchar(20)) AS TStamp FROM CustomerComplaints WHERE (Emailed = @Emailed) ORDER BY ComplaintTime;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }

                // A new typed DataSet is made for each call, so results from earlier calls are
                // never mixed in.
                DsCustomerComplaints ds = new DsCustomerComplaints();
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(qry);
                // The flag is bound as Boolean to match the bit comparison in the WHERE clause.
                db.AddInParameter(cmd, "@Emailed", DbType.Boolean, Emailed);
                db.LoadDataSet(cmd, ds, "CustomerComplaints");

                // The same guard on the typed table as in xGetComplaint, followed by a row-by-row
                // mapping.
                if (ds.CustomerComplaints != null)
                {
                    if (ds.CustomerComplaints.Rows.Count > 0)
                    {
                        foreach (DataRow rw in ds.CustomerComplaints.Rows)
                        {
                            // Convert.ToString turns DBNull into an empty string, so a NULL
                            // ContactNo or Email comes back as "" rather than null.
                            CustomerComplaint com = new CustomerComplaint(Convert.ToInt64(rw["TicketNo"]), DxUtil.ConvertToInt64(rw["CustomerID"]), DxUtil.ConvertToInt64(rw["VehicleID"]), Convert.ToString(rw["CustomerName"]), Convert.ToString(rw["Subject"]), Convert.ToString(rw["Detail"]), Convert.ToString(rw["ContactNo"]), Convert.ToString(rw["Email"]), Convert.ToString(rw["ComplaintTypeID"]), Convert.ToString(rw["ComplaintTypeTitle"]), Convert.ToDateTime(rw["ComplaintTime"]), Convert.ToString(rw["WebID"]), Convert.ToString(rw["FleetAccountID"]), Convert.ToString(rw["MemberID"]), Convert.ToString(rw["Status"]), Convert.ToString(rw["StatusTitle"]),Convert.ToBoolean(rw["Emailed"]), DxUtil.ConvertToDateTime(rw["CompletionTime"]), ((Guid)rw["UID"]).ToString(), Convert.ToString(rw["TStamp"]));
                            lst.Add(com);
                        }
                    }
                }

                // The rows are copied into a new array in the query's order, oldest complaint
                // first.
                return lst.ToArray();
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

        #endregion

        #region Fetches the complaints from data which was retrieved from the database given criteria

        /// <summary>
        /// Builds complaints from a data reader. Used by the paged queries so rows stream directly
        /// instead of filling a DataSet. A null database or command yields an empty array.
        /// </summary>
        private CustomerComplaint[] FetchComplaintsFromReader(Database db, DbCommand cmd)
        {
            // Rows are collected here and returned as an array, which is empty when no row is
            // read.
            List<CustomerComplaint> cl = new List<CustomerComplaint>();
            IDataReader myreader = null;
            try
            {
                // A null database or command skips the query entirely and leaves the list empty.
                if (db != null)
                {
                    if (cmd != null)
                    {
                        // The reader streams rows from the command's connection. That connection
                        // stays open until the caller's finally block closes it.
                        myreader = db.ExecuteReader(cmd);
                        if (myreader != null)
                        {
                            // Each row is read by column name, so every paged query's outer SELECT
                            // must expose these exact aliases, including CustomerName,
                            // ComplaintTypeTitle, StatusTitle and TStamp.
                            while (myreader.Read())
                            {
                                // The same field mapping and order as the DataSet readers, so a
                                // complaint looks the same whichever path produced it.
                                CustomerComplaint com = new CustomerComplaint(Convert.ToInt64(myreader["TicketNo"]), DxUtil.ConvertToInt64(myreader["CustomerID"]), DxUtil.ConvertToInt64(myreader["VehicleID"]), Convert.ToString(myreader["CustomerName"]), Convert.ToString(myreader["Subject"]), Convert.ToString(myreader["Detail"]), Convert.ToString(myreader["ContactNo"]), Convert.ToString(myreader["Email"]), Convert.ToString(myreader["ComplaintTypeID"]), Convert.ToString(myreader["ComplaintTypeTitle"]), Convert.ToDateTime(myreader["ComplaintTime"]), Convert.ToString(myreader["WebID"]), Convert.ToString(myreader["FleetAccountID"]), Convert.ToString(myreader["MemberID"]), Convert.ToString(myreader["Status"]), Convert.ToString(myreader["StatusTitle"]), Convert.ToBoolean(myreader["Emailed"]), DxUtil.ConvertToDateTime(myreader["CompletionTime"]), ((Guid)myreader["UID"]).ToString(), Convert.ToString(myreader["TStamp"]));
                                cl.Add(com);
                            }
                        }
                    }
                }
                // Built only after the reader has run to its end, so a failure part-way through
                // returns no partial array.
                return cl.ToArray();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Only the reader is closed here. The command's connection is closed by the
                // caller's finally block, so this method must run inside such a block.
                if (myreader != null)
                {
                    // Close is only tried on a reader that is still open, and any error from it is
                    // ignored.
                    if (!myreader.IsClosed)
                    {
                        try
                        {
                            myreader.Close();
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        #endregion

        #region Gets a list of complaints of a specified customer

        /// <summary>
        /// Starts xGetComplaints on a pool thread with the customer and the status pattern.
        /// </summary>
        public IAsyncResult xBeginGetComplaints(long CustomerID, string Status, AsyncCallback cb)
        {
            try
            {
                dlg_GetComplaints dlg = new dlg_GetComplaints(xGetComplaints);
                IAsyncResult iResult = dlg.BeginInvoke(CustomerID, Status, cb, dlg);
                return iResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Yields the customer's complaints. Errors from the worker are rethrown here.
        /// </summary>
        public CustomerComplaint[] xEndGetComplaints(IAsyncResult iResult)
        {
            try
            {
                dlg_GetComplaints dlg = (dlg_GetComplaints)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

            /// <summary>
            /// The attribute lists this method as a select operation for design-time data source
            /// controls. false means it is not the default select method.
            /// </summary>
            [DataObjectMethod(DataObjectMethodType.Select, false)]
        public CustomerComplaint[] GetComplaints(long CustomerID, string Status)
        {
            try
            {
                // The status pattern is passed on unchanged. "%" lists every status, and a plain
                // value lists only that status.
                System.IAsyncResult iResult = xBeginGetComplaints(CustomerID, Status, null);
                while (!iResult.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }
                return xEndGetComplaints(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Lists one customer's complaints, newest first.
        /// </summary>
        public CustomerComplaint[] xGetComplaints(long CustomerID, string Status)
        {
            // The list is created first so that a query with no matches yields an empty array.
            DbCommand cmd = null;
            List<CustomerComplaint> lst = new List<CustomerComplaint>();
            try
            {
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Status is matched with LIKE. "%" returns every status, and a plain value
                    // without wildcards behaves as an exact match.
                    qry = "SELECT TicketNo, CustomerComplaints.CustomerID, CustomerComplaints.VehicleID, Customers.FirstName + ' ' + Customers.LastName AS CustomerName,Subject, Detail, ContactNo, CustomerComplaints.Email, CustomerComplaints.ComplaintTypeID, ComplaintTypes.Title AS ComplaintTypeTitle, ComplaintTime, WebID, FleetAccountID, MemberID, Status, ComplaintStatus.Title AS StatusTitle, CompletionTime, Emailed, CustomerComplaints.UID, CAST(CAST(CustomerComplaints.TStamp AS bigint) AS nvarchar(20)) AS TStamp FROM CustomerComplaints LEFT OUTER JOIN Customers ON (CustomerComplaints.CustomerID = Customers.CustomerID) LEFT OUTER JOIN ComplaintTypes ON (CustomerComplaints.ComplaintTypeID = ComplaintTypes.ComplaintTypeID) LEFT OUTER JOIN ComplaintStatus ON (CustomerComplaints.Status = ComplaintStatus.ComplaintStatusID) WHERE (CustomerComplaints.CustomerID = @CustomerID) AND Status LIKE @Status ORDER BY ComplaintTime DESC;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }
                DsCustomerComplaints ds = new DsCustomerComplaints();
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(qry);
                // CustomerID is bound as Int64 and compared with CustomerComplaints.CustomerID.
                db.AddInParameter(cmd, "@CustomerID", DbType.Int64, CustomerID);
                // Status is bound as a string and tested with LIKE, so a "_" in it matches any
                // single character and a "%" matches any run of characters.
                db.AddInParameter(cmd, "@Status", DbType.String, Status);
                // Fills the typed CustomerComplaints table with all of the customer's matching
                // complaints at once, newest first.
                db.LoadDataSet(cmd, ds, "CustomerComplaints");
                if (ds.CustomerComplaints != null)
                {
                    if (ds.CustomerComplaints.Rows.Count > 0)
                    {
                        foreach (DataRow rw in ds.CustomerComplaints.Rows)
                        {
                            // CustomerName comes from FirstName + ' ' + LastName. When the
                            // customer row is missing, that expression is NULL and arrives here as
                            // an empty string.
                            CustomerComplaint com = new CustomerComplaint(Convert.ToInt64(rw["TicketNo"]), DxUtil.ConvertToInt64(rw["CustomerID"]), DxUtil.ConvertToInt64(rw["VehicleID"]), Convert.ToString(rw["CustomerName"]), Convert.ToString(rw["Subject"]), Convert.ToString(rw["Detail"]), Convert.ToString(rw["ContactNo"]), Convert.ToString(rw["Email"]), Convert.ToString(rw["ComplaintTypeID"]), Convert.ToString(rw["ComplaintTypeTitle"]), Convert.ToDateTime(rw["ComplaintTime"]), Convert.ToString(rw["WebID"]), Convert.ToString(rw["FleetAccountID"]), Convert.ToString(rw["MemberID"]), Convert.ToString(rw["Status"]), Convert.ToString(rw["StatusTitle"]), Convert.ToBoolean(rw["Emailed"]), DxUtil.ConvertToDateTime(rw["CompletionTime"]), ((Guid)rw["UID"]).ToString(), Convert.ToString(rw["TStamp"]));
                            lst.Add(com);
                        }
                    }
                }

                // Returns the rows in the query's order, newest ComplaintTime first.
                return lst.ToArray();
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

        #endregion

        #region Gets a paged list of complaints of a specified customer

        /// <summary>
        /// Listed as a non-default select method for design-time data sources, for callers that
        /// page through one customer's complaints.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public CustomerComplaint[] GetComplaintsByPage(long CustomerID, string Status, int pagenum, int pagesize)
        {
            try
            {
                // pagenum is 1-based, as the paging arithmetic in xGetComplaintsByPage expects.
                System.IAsyncResult iResult = xBeginGetComplaintsByPage(CustomerID, Status, pagenum, pagesize, null);
                while (!iResult.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }
                return xEndGetComplaintsByPage(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Starts xGetComplaintsByPage on a pool thread, capturing the page number and the page
        /// size.
        /// </summary>
        public IAsyncResult xBeginGetComplaintsByPage(long CustomerID, string Status, int pagenum, int pagesize, AsyncCallback cb)
        {
            try
            {
                dlg_GetComplaintsByPage dlg = new dlg_GetComplaintsByPage(xGetComplaintsByPage);
                IAsyncResult iResult = dlg.BeginInvoke(CustomerID, Status, pagenum, pagesize, cb, dlg);
                return iResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Yields one page of complaints, or an empty array past the last page. Errors are rethrown
        /// here.
        /// </summary>
        public CustomerComplaint[] xEndGetComplaintsByPage(IAsyncResult iResult)
        {
            try
            {
                dlg_GetComplaintsByPage dlg = (dlg_GetComplaintsByPage)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The paged counterpart of xGetComplaints. It uses the same customer and status filter, so
        /// GetComplaintsCount gives the total to page over.
        /// </summary>
        public CustomerComplaint[] xGetComplaintsByPage(long CustomerID, string Status, int pagenum, int pagesize)
        {
            DbCommand cmd = null;
            try
            {
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Paging is 1-based. The inner query numbers rows newest first, and the outer
                    // filter keeps rows ((PageNumber - 1) * PageSize) + 1 through PageNumber *
                    // PageSize. With pagenum 3 and pagesize 10 that is rows 21 to 30. With pagenum
                    // 0 the range is -9 to 0, so the result is empty. The outer ORDER BY must stay
                    // the same as the ROW_NUMBER order, or rows within a page come back in a
                    // different order than they were numbered.
                    qry = "SELECT TicketNo, CustomerID, VehicleID, CustomerName,Subject, Detail, ContactNo, Email, ComplaintTypeID, ComplaintTypeTitle, ComplaintTime, WebID, FleetAccountID, MemberID, Status, StatusTitle, CompletionTime, Emailed, UID, CAST(CAST([TStamp] AS bigint) AS nvarchar(20)) AS TStamp FROM (SELECT ROW_NUMBER() OVER (ORDER BY ComplaintTime DESC) AS RNUMBER, TicketNo, CustomerComplaints.CustomerID, CustomerComplaints.VehicleID, Customers.FirstName + ' ' + Customers.LastName AS CustomerName,Subject, Detail, ContactNo, CustomerComplaints.Email, CustomerComplaints.ComplaintTypeID, ComplaintTypes.Title AS ComplaintTypeTitle, ComplaintTime, WebID, FleetAccountID, CustomerComplaints.MemberID, Status, ComplaintStatus.Title AS StatusTitle, CompletionTime, Emailed, CustomerComplaints.UID, CAST(CAST(CustomerComplaints.[TStamp] AS bigint) AS nvarchar(20)) AS TStamp FROM CustomerComplaints LEFT OUTER JOIN Customers ON (CustomerComplaints.CustomerID = Customers.CustomerID) LEFT OUTER JOIN ComplaintTypes ON (CustomerComplaints.ComplaintTypeID = ComplaintTypes.ComplaintTypeID) LEFT OUTER JOIN ComplaintStatus ON (CustomerComplaints.Status = ComplaintStatus.ComplaintStatusID) WHERE (CustomerComplaints.CustomerID = @CustomerID) AND Status LIKE @Status ) AS TBL4 WHERE RNUMBER BETWEEN (((@PageNumber - 1) * @PageSize)+1) AND (@PageNumber * @PageSize) ORDER BY ComplaintTime DESC;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }
                // No DataSet is used here. The rows are streamed by FetchComplaintsFromReader
                // instead.
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(qry);
                db.AddInParameter(cmd, "@CustomerID", DbType.Int64, CustomerID);
                db.AddInParameter(cmd, "@Status", DbType.String, Status);
                // Both paging values are bound as Int32 and multiplied inside SQL. With pagesize 0
                // the range becomes 1 to 0, so the page is empty.
                db.AddInParameter(cmd, "@PageNumber", DbType.Int32, pagenum);
                db.AddInParameter(cmd, "@PageSize", DbType.Int32, pagesize);
                // Returning from inside the try makes the finally below close the connection only
                // after the reader has finished and been closed.
                return FetchComplaintsFromReader(db, cmd);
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
                        // The connection used by the reader is closed here, which completes the
                        // cleanup that FetchComplaintsFromReader leaves to its caller.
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

        #endregion

        /// <summary>
        /// Total for the customer and status filter used by the paged list. With 25 matching
        /// complaints and a page size of 10 there are 3 pages, and page 3 holds rows 21 to 25.
        /// </summary>
        public int GetComplaintsCount(long CustomerID, string Status)
        {
            DbCommand cmd = null;
            try
            {
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // COUNT(0) counts every row, just as COUNT(*) does. The paged list adds only
                    // LEFT OUTER JOINs to this same WHERE clause, so the joins do not drop rows
                    // and the two totals agree.
                    qry = "SELECT COUNT(0) FROM CustomerComplaints WHERE CustomerID = @CustomerID AND Status LIKE @Status;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(qry);
                // The same parameters, with the same names and types, as the paged list, so both
                // queries see the same filter.
                db.AddInParameter(cmd, "@CustomerID", DbType.Int64, CustomerID);
                db.AddInParameter(cmd, "@Status", DbType.String, Status);
                int result = 0;
                Object dbResult = db.ExecuteScalar(cmd);
                // COUNT returns an int on SQL Server, so the boxed value unboxes to int. Null
                // appears only if no result set came back, and then 0 is used.
                result = dbResult == null ? 0 : (int)dbResult;
                return result;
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
                        // Errors while closing are ignored, so a close failure cannot hide the
                        // count.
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

        #region Gets a list of complaints of a specified vehicle

        /// <summary>
        /// Starts xGetComplaintsByVehicle on a pool thread with the vehicle id and the status
        /// pattern.
        /// </summary>
        public IAsyncResult xBeginGetComplaintsByVehicle(long VehicleID, string Status, AsyncCallback cb)
        {
            try
            {
                dlg_GetComplaintsByVehicle dlg = new dlg_GetComplaintsByVehicle(xGetComplaintsByVehicle);
                IAsyncResult iResult = dlg.BeginInvoke(VehicleID, Status, cb, dlg);
                return iResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Yields the vehicle's complaints. Errors from the worker are rethrown here.
        /// </summary>
        public CustomerComplaint[] xEndGetComplaintsByVehicle(IAsyncResult iResult)
        {
            try
            {
                dlg_GetComplaintsByVehicle dlg = (dlg_GetComplaintsByVehicle)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public CustomerComplaint[] GetComplaintsByVehicle(long VehicleID, string Status)
        {
            try
            {
                System.IAsyncResult iResult = xBeginGetComplaintsByVehicle(VehicleID, Status, null);
                while (!iResult.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }
                return xEndGetComplaintsByVehicle(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Lists one vehicle's complaints, newest first, with Status matched by LIKE as in
        /// xGetComplaints.
        /// </summary>
        public CustomerComplaint[] xGetComplaintsByVehicle(long VehicleID, string Status)
        {
            // The list is created first so that a vehicle with no matching complaints yields an
            // empty array.
            DbCommand cmd = null;
            List<CustomerComplaint> lst = new List<CustomerComplaint>();
            try
            {
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The same columns and joins as xGetComplaints. Only the WHERE clause differs,
                    // filtering on CustomerComplaints.VehicleID instead of CustomerID.
                    qry = "SELECT TicketNo, CustomerComplaints.CustomerID, CustomerComplaints.VehicleID, Customers.FirstName + ' ' + Customers.LastName AS CustomerName,Subject, Detail, ContactNo, CustomerComplaints.Email, CustomerComplaints.ComplaintTypeID, ComplaintTypes.Title AS ComplaintTypeTitle, ComplaintTime, WebID, FleetAccountID, MemberID, Status, ComplaintStatus.Title AS StatusTitle, CompletionTime, Emailed, CustomerComplaints.UID, CAST(CAST(CustomerComplaints.TStamp AS bigint) AS nvarchar(20)) AS TStamp FROM CustomerComplaints LEFT OUTER JOIN Customers ON (CustomerComplaints.CustomerID = Customers.CustomerID) LEFT OUTER JOIN ComplaintTypes ON (CustomerComplaints.ComplaintTypeID = ComplaintTypes.ComplaintTypeID) LEFT OUTER JOIN ComplaintStatus ON (CustomerComplaints.Status = ComplaintStatus.ComplaintStatusID) WHERE (CustomerComplaints.VehicleID = @VehicleID) AND Status LIKE @Status ORDER BY ComplaintTime DESC;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }

                DsCustomerComplaints ds = new DsCustomerComplaints();
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(qry);
                // VehicleID is bound as Int64, the same type xAddComplaint uses to store it.
                db.AddInParameter(cmd, "@VehicleID", DbType.Int64, VehicleID);
                db.AddInParameter(cmd, "@Status", DbType.String, Status);
                db.LoadDataSet(cmd, ds, "CustomerComplaints");
                if (ds.CustomerComplaints != null)
                {
                    if (ds.CustomerComplaints.Rows.Count > 0)
                    {
                        foreach (DataRow rw in ds.CustomerComplaints.Rows)
                        {
                            // The row mapping is the same as in the customer list, so the same
                            // column aliases must stay in this query.
                            CustomerComplaint com = new CustomerComplaint(Convert.ToInt64(rw["TicketNo"]), DxUtil.ConvertToInt64(rw["CustomerID"]), DxUtil.ConvertToInt64(rw["VehicleID"]), Convert.ToString(rw["CustomerName"]), Convert.ToString(rw["Subject"]), Convert.ToString(rw["Detail"]), Convert.ToString(rw["ContactNo"]), Convert.ToString(rw["Email"]), Convert.ToString(rw["ComplaintTypeID"]), Convert.ToString(rw["ComplaintTypeTitle"]), Convert.ToDateTime(rw["ComplaintTime"]), Convert.ToString(rw["WebID"]), Convert.ToString(rw["FleetAccountID"]), Convert.ToString(rw["MemberID"]), Convert.ToString(rw["Status"]), Convert.ToString(rw["StatusTitle"]),Convert.ToBoolean(rw["Emailed"]), DxUtil.ConvertToDateTime(rw["CompletionTime"]), ((Guid)(rw["UID"])).ToString(), Convert.ToString(rw["TStamp"]));
                            lst.Add(com);
                        }
                    }
                }

                // Returns the rows newest first.
                return lst.ToArray();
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

        #endregion

        #region Gets a paged list of complaints of a specified vehicle

        /// <summary>
        /// Starts xGetComplaintsByVehicleByPage on a pool thread, capturing the page number and the
        /// page size.
        /// </summary>
        public IAsyncResult xBeginGetComplaintsByVehicleByPage(long VehicleID, string Status, int pagenum, int pagesize, AsyncCallback cb)
        {
            try
            {
                dlg_GetComplaintsByVehicleByPage dlg = new dlg_GetComplaintsByVehicleByPage(xGetComplaintsByVehicleByPage);
                IAsyncResult iResult = dlg.BeginInvoke(VehicleID, Status, pagenum, pagesize, cb, dlg);
                return iResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Yields one page of the vehicle's complaints. Errors are rethrown here.
        /// </summary>
        public CustomerComplaint[] xEndGetComplaintsByVehicleByPage(IAsyncResult iResult)
        {
            try
            {
                dlg_GetComplaintsByVehicleByPage dlg = (dlg_GetComplaintsByVehicleByPage)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A blocking wrapper. Page 1 holds the newest pagesize complaints of the vehicle.
        /// </summary>
        public CustomerComplaint[] GetComplaintsByVehicleByPage(long VehicleID, string Status, int pagenum, int pagesize)
        {
            try
            {
                System.IAsyncResult iResult = xBeginGetComplaintsByVehicleByPage(VehicleID, Status, pagenum, pagesize, null);
                while (!iResult.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }
                return xEndGetComplaintsByVehicleByPage(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The paged counterpart of xGetComplaintsByVehicle. GetComplaintsByVehicleCount gives the
        /// total for the same filter.
        /// </summary>
        public CustomerComplaint[] xGetComplaintsByVehicleByPage(long VehicleID, string Status, int pagenum, int pagesize)
        {
            DbCommand cmd = null;
            try
            {
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The same paging form as xGetComplaintsByPage, with rows numbered newest
                    // first. For example, pagenum 2 with pagesize 5 gives rows 6 to 10. The outer
                    // CAST turns the inner TStamp string back through bigint, so "2001" comes out
                    // as "2001" again.
                    qry = "SELECT TicketNo, CustomerID, VehicleID, CustomerName,Subject, Detail, ContactNo, Email, ComplaintTypeID, ComplaintTypeTitle, ComplaintTime, WebID, FleetAccountID, MemberID, Status, StatusTitle, CompletionTime, Emailed, UID, CAST(CAST([TStamp] AS bigint) AS nvarchar(20)) AS TStamp FROM (SELECT ROW_NUMBER() OVER (ORDER BY ComplaintTime DESC) AS RNUMBER, TicketNo, CustomerComplaints.CustomerID, CustomerComplaints.VehicleID, Customers.FirstName + ' ' + Customers.LastName AS CustomerName,Subject, Detail, ContactNo, CustomerComplaints.Email, CustomerComplaints.ComplaintTypeID, ComplaintTypes.Title AS ComplaintTypeTitle, ComplaintTime, WebID, FleetAccountID, CustomerComplaints.MemberID, Status, ComplaintStatus.Title AS StatusTitle, CompletionTime, Emailed, CustomerComplaints.UID, CAST(CAST(CustomerComplaints.[TStamp] AS bigint) AS nvarchar(20)) AS TStamp FROM CustomerComplaints LEFT OUTER JOIN Customers ON (CustomerComplaints.CustomerID = Customers.CustomerID) LEFT OUTER JOIN ComplaintTypes ON (CustomerComplaints.ComplaintTypeID = ComplaintTypes.ComplaintTypeID) LEFT OUTER JOIN ComplaintStatus ON (CustomerComplaints.Status = ComplaintStatus.ComplaintStatusID) WHERE (CustomerComplaints.VehicleID = @VehicleID) AND Status LIKE @Status) AS TBL4 WHERE RNUMBER BETWEEN (((@PageNumber - 1) * @PageSize)+1) AND (@PageNumber * @PageSize) ORDER BY ComplaintTime DESC;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(qry);
                db.AddInParameter(cmd, "@VehicleID", DbType.Int64, VehicleID);
                db.AddInParameter(cmd, "@Status", DbType.String, Status);
                // Bound as Int32 for the BETWEEN arithmetic. A negative pagenum gives a range that
                // lies entirely below 1, so no rows come back.
                db.AddInParameter(cmd, "@PageNumber", DbType.Int32, pagenum);
                db.AddInParameter(cmd, "@PageSize", DbType.Int32, pagesize);
                // Rows stream through the shared reader helper, and this method's finally closes
                // the connection afterwards.
                return FetchComplaintsFromReader(db, cmd);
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

        #endregion

        /// <summary>
        /// Total for the vehicle and status filter used by the paged vehicle list.
        /// </summary>
        public int GetComplaintsByVehicleCount(long VehicleID, string Status)
        {
            DbCommand cmd = null;
            try
            {
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // COUNT(0) with the same vehicle and LIKE filter as the paged vehicle list.
                    // That list's joins are all LEFT OUTER, so this total and the pages agree.
                    qry = "SELECT COUNT(0) FROM CustomerComplaints WHERE VehicleID = @VehicleID AND Status LIKE @Status ";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(qry);
                db.AddInParameter(cmd, "@VehicleID", DbType.Int64, VehicleID);
                db.AddInParameter(cmd, "@Status", DbType.String, Status);
                int result = 0;
                Object dbResult = db.ExecuteScalar(cmd);
                // COUNT returns an int on SQL Server, which unboxes to int here. null becomes 0.
                result = dbResult == null ? 0 : (int)dbResult;
                return result;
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

        #region Gets a list of complaints of the specified groups

        /// <summary>
        /// Starts xGetComplaintsByStatus on a pool thread with the group ids and the status
        /// pattern.
        /// </summary>
        public IAsyncResult xBeginGetComplaintsByStatus(string[] groups, string Status, AsyncCallback cb)
        {
            try
            {
                dlg_GetComplaintsByStatus dlg = new dlg_GetComplaintsByStatus(xGetComplaintsByStatus);
                IAsyncResult iResult = dlg.BeginInvoke(groups, Status, cb, dlg);
                return iResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Yields the complaints for the groups. Errors from the worker, including a failure caused
        /// by a bad groups array, are rethrown here.
        /// </summary>
        public CustomerComplaint[] xEndGetComplaintsByStatus(IAsyncResult iResult)
        {
            try
            {
                dlg_GetComplaintsByStatus dlg = (dlg_GetComplaintsByStatus)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// groups must hold at least one id. A null array throws at groups.Length on the worker
        /// thread, and that exception comes back through EndInvoke.
        /// </summary>
        public CustomerComplaint[] GetComplaintsByStatus(string[] groups, string Status)
        {
            try
            {
                System.IAsyncResult iResult = xBeginGetComplaintsByStatus(groups, Status, null);
                while (!iResult.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }
                return xEndGetComplaintsByStatus(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Lists complaints whose vehicle belongs to any of the given groups, newest first,
        /// filtered by status with LIKE.
        /// </summary>
        public CustomerComplaint[] xGetComplaintsByStatus(string[] groups, string Status)
        {
            // The list is created first, so no matching rows give an empty array.
            DbCommand cmd = null;
            List<CustomerComplaint> lst = new List<CustomerComplaint>();
            try
            {

                // Builds one named placeholder per group so each group id is sent as its own
                // parameter rather than as text inside the SQL. Three groups give
                // "@Group0,@Group1,@Group2". The names must match those added in the loop below,
                // index for index.
                string strGroups = "";

                // Walks the array once to build the placeholder list, so the number of
                // placeholders always equals groups.Length.
                for (int i = 0; i < groups.Length; i++)
                {
                    if (i == 0)
                    {
                        // The first placeholder has no leading comma, which keeps the IN list well
                        // formed.
                        strGroups += string.Format("@Group{0}", i);
                    }
                    else
                    {

                        // Each later placeholder starts with a comma. Two groups give
                        // "@Group0,@Group1".
                        strGroups += string.Format(",@Group{0}", i);

                    }
                }
                // With an empty groups array, strGroups stays empty and the query contains IN (),
                // which SQL Server rejects as a syntax error.
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Vehicles is joined on VehicleID, so complaints without a vehicle get a NULL
                    // GroupID and never match the IN list.
                    qry = "SELECT TicketNo, CustomerComplaints.CustomerID, CustomerComplaints.VehicleID, Customers.FirstName + ' ' + Customers.LastName AS CustomerName,Subject, Detail, ContactNo, CustomerComplaints.Email, CustomerComplaints.ComplaintTypeID, ComplaintTypes.Title AS ComplaintTypeTitle, ComplaintTime, WebID, FleetAccountID, CustomerComplaints.MemberID, Status, ComplaintStatus.Title AS StatusTitle, CompletionTime, Emailed, CustomerComplaints.UID, CAST(CAST(CustomerComplaints.[TStamp] AS bigint) AS nvarchar(20)) AS TStamp FROM CustomerComplaints LEFT OUTER JOIN Customers ON (CustomerComplaints.CustomerID = Customers.CustomerID) LEFT OUTER JOIN ComplaintTypes ON (CustomerComplaints.ComplaintTypeID = ComplaintTypes.ComplaintTypeID) LEFT OUTER JOIN ComplaintStatus ON (CustomerComplaints.Status = ComplaintStatus.ComplaintStatusID) LEFT OUTER JOIN Vehicles ON (CustomerComplaints.VehicleID = Vehicles.VehicleID) WHERE Status LIKE @Status AND Vehicles.GroupID IN (" + strGroups + ") ORDER BY ComplaintTime DESC;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }

                DsCustomerComplaints ds = new DsCustomerComplaints();
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(qry);
                // Bound before the group parameters. Names, not positions, tie each parameter to
                // the SQL text.
                db.AddInParameter(cmd, "@Status", DbType.String, Status);
                // One parameter per placeholder built above, with the same names and indexes.
                for (int i = 0; i < groups.Length; i++)
                {
                    // Each id is bound as a string under the name the first loop gave it.
                    // groups[2] becomes @Group2.
                    db.AddInParameter(cmd, "@Group" + i, DbType.String, groups[i]);
                }
                // Fills the typed table with every matching complaint, newest first.
                db.LoadDataSet(cmd, ds, "CustomerComplaints");
                if (ds.CustomerComplaints != null)
                {
                    if (ds.CustomerComplaints.Rows.Count > 0)
                    {
                        foreach (DataRow rw in ds.CustomerComplaints.Rows)
                        {
                            // Each row is mapped the same way as in the other list readers.
                            // VehicleID is never NULL here, because the IN filter drops complaints
                            // without a vehicle.
                            CustomerComplaint com = new CustomerComplaint(Convert.ToInt64(rw["TicketNo"]), DxUtil.ConvertToInt64(rw["CustomerID"]), DxUtil.ConvertToInt64(rw["VehicleID"]), Convert.ToString(rw["CustomerName"]), Convert.ToString(rw["Subject"]), Convert.ToString(rw["Detail"]), Convert.ToString(rw["ContactNo"]), Convert.ToString(rw["Email"]), Convert.ToString(rw["ComplaintTypeID"]), Convert.ToString(rw["ComplaintTypeTitle"]), Convert.ToDateTime(rw["ComplaintTime"]), Convert.ToString(rw["WebID"]), Convert.ToString(rw["FleetAccountID"]), Convert.ToString(rw["MemberID"]), Convert.ToString(rw["Status"]), Convert.ToString(rw["StatusTitle"]),Convert.ToBoolean(rw["Emailed"]), DxUtil.ConvertToDateTime(rw["CompletionTime"]), ((Guid)rw["UID"]).ToString(), Convert.ToString(rw["TStamp"]));
                            lst.Add(com);
                        }
                    }
                }

                // The complaints come back in the query's order, newest first.
                return lst.ToArray();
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

        #endregion

        #region Gets a paged list of complaints of the specified member and status

        /// <summary>
        /// A blocking wrapper for one member's paged complaints. Unlike xGetComplaintsByStatus, it
        /// filters by member id and branch rather than by vehicle group.
        /// </summary>
        public CustomerComplaint[] GetComplaintsByStatusByPage(string memberID, string Status, int pagenum, int pagesize)
        {
            try
            {
                System.IAsyncResult iResult = xBeginGetComplaintsByStatusByPage(memberID, Status, pagenum, pagesize, null);
                while (!iResult.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }
                return xEndGetComplaintsByStatusByPage(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Starts xGetComplaintsByStatusByPage on a pool thread with the member id, status pattern,
        /// page number and page size.
        /// </summary>
        public IAsyncResult xBeginGetComplaintsByStatusByPage(string memberID, string Status, int pagenum, int pagesize, AsyncCallback cb)
        {
            try
            {
                dlg_GetComplaintsByStatusByPage dlg = new dlg_GetComplaintsByStatusByPage(xGetComplaintsByStatusByPage);
                IAsyncResult iResult = dlg.BeginInvoke(memberID, Status, pagenum, pagesize, cb, dlg);
                return iResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Yields one page for the member. Errors from the worker are rethrown here.
        /// </summary>
        public CustomerComplaint[] xEndGetComplaintsByStatusByPage(IAsyncResult iResult)
        {
            try
            {
                dlg_GetComplaintsByStatusByPage dlg = (dlg_GetComplaintsByStatusByPage)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    
        /// <summary>
        /// Pages one member's complaints by status, newest first. Members.BranchID =
        /// Customers.BranchID keeps only complaints whose member and customer share a branch. That
        /// condition also drops rows where either join found nothing.
        /// </summary>
        public CustomerComplaint[] xGetComplaintsByStatusByPage(string memberID, string Status, int pagenum, int pagesize)
        {
            DbCommand cmd = null;
            try
            {
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The WHERE clause tests Members and Customers columns, so rows whose LEFT
                    // OUTER JOINs found nothing are filtered out, just as an inner join would.
                    // Rows are numbered newest first, and for example pagenum 1 with pagesize 20
                    // gives rows 1 to 20.
                    qry = "SELECT TicketNo, CustomerID, VehicleID, CustomerName,Subject, Detail, ContactNo, Email, ComplaintTypeID, ComplaintTypeTitle, ComplaintTime, WebID, FleetAccountID, MemberID, Status, StatusTitle, CompletionTime, Emailed, UID, CAST(CAST([TStamp] AS bigint) AS nvarchar(20)) AS TStamp FROM (SELECT ROW_NUMBER() OVER (ORDER BY ComplaintTime DESC) AS RNUMBER, TicketNo, CustomerComplaints.CustomerID, CustomerComplaints.VehicleID, Customers.FirstName + ' ' + Customers.LastName AS CustomerName, Subject, Detail, ContactNo, CustomerComplaints.Email, CustomerComplaints.ComplaintTypeID, ComplaintTypes.Title AS ComplaintTypeTitle, ComplaintTime, WebID, FleetAccountID, CustomerComplaints.MemberID, Status, ComplaintStatus.Title AS StatusTitle, CompletionTime, Emailed, CustomerComplaints.UID, CAST(CAST(CustomerComplaints.[TStamp] AS bigint) AS nvarchar(20)) AS TStamp FROM CustomerComplaints LEFT OUTER JOIN Customers ON (CustomerComplaints.CustomerID = Customers.CustomerID) LEFT OUTER JOIN ComplaintTypes ON (CustomerComplaints.ComplaintTypeID = ComplaintTypes.ComplaintTypeID) LEFT OUTER JOIN ComplaintStatus ON (CustomerComplaints.Status = ComplaintStatus.ComplaintStatusID) LEFT OUTER JOIN Members ON (CustomerComplaints.MemberID = Members.MemberID) WHERE Members.BranchID = Customers.BranchID AND Status LIKE @Status AND Members.MemberID = @MemberID ) AS TBL4 WHERE RNUMBER BETWEEN (((@PageNumber - 1) * @PageSize)+1) AND (@PageNumber * @PageSize) ORDER BY ComplaintTime DESC;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(qry);
                // The status is bound as a string and tested with LIKE. "%" takes every status of
                // the member.
                db.AddInParameter(cmd, "@Status", DbType.String, Status);
                // The member id is bound as a string and compared with Members.MemberID.
                db.AddInParameter(cmd, "@MemberID", DbType.String, memberID);
                db.AddInParameter(cmd, "@PageNumber", DbType.Int32, pagenum);
                db.AddInParameter(cmd, "@PageSize", DbType.Int32, pagesize);
                // The page is streamed through FetchComplaintsFromReader. The finally below then
                // closes the connection.
                return FetchComplaintsFromReader(db, cmd);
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

        #endregion

        /// <summary>
        /// Same joins and filter as xGetComplaintsByStatusByPage, so this total matches the rows
        /// that paging can reach.
        /// </summary>
        public int GetComplaintsByStatusCount(string memberID, string Status)
        {
            DbCommand cmd = null;
            try
            {
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // COUNT(0) over the same joins and WHERE clause as the inner paged query. With
                    // 41 matching complaints and a page size of 20 there are 3 pages, and page 3
                    // holds only row 41.
                    qry = "SELECT COUNT(0) FROM CustomerComplaints LEFT OUTER JOIN Customers ON (CustomerComplaints.CustomerID = Customers.CustomerID) LEFT OUTER JOIN ComplaintTypes ON (CustomerComplaints.ComplaintTypeID = ComplaintTypes.ComplaintTypeID) LEFT OUTER JOIN ComplaintStatus ON (CustomerComplaints.Status = ComplaintStatus.ComplaintStatusID) LEFT OUTER JOIN Members ON (CustomerComplaints.MemberID = Members.MemberID) WHERE Members.BranchID = Customers.BranchID AND Status LIKE @Status AND Members.MemberID = @MemberID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(qry);
                db.AddInParameter(cmd, "@Status", DbType.String, Status);
                // The same two filter parameters as the paged query, bound with the same names.
                db.AddInParameter(cmd, "@MemberID", DbType.String, memberID);
                int result = 0;
                Object dbResult = db.ExecuteScalar(cmd);
                // The count unboxes to int. A null result, with no result set, becomes 0.
                result = dbResult == null ? 0 : (int)dbResult;
                return result;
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

        #region Gets a list of complaints of the specified groups and creation time

        /// <summary>
        /// Starts xGetComplaintsByTime on a pool thread with the group ids and the two time bounds.
        /// </summary>
        public IAsyncResult xBeginGetComplaintsByTime(string[] groups, DateTime startTime, DateTime endTime, AsyncCallback cb)
        {
            try
            {
                dlg_GetComplaintsByTime dlg = new dlg_GetComplaintsByTime(xGetComplaintsByTime);
                IAsyncResult iResult = dlg.BeginInvoke(groups, startTime, endTime, cb, dlg);
                return iResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Yields the complaints in the time span. Errors from the worker are rethrown here.
        /// </summary>
        public CustomerComplaint[] xEndGetComplaintsByTime(IAsyncResult iResult)
        {
            try
            {
                dlg_GetComplaintsByTime dlg = (dlg_GetComplaintsByTime)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// groups must hold at least one id, for the same reason as in GetComplaintsByStatus. This
        /// query applies no status filter.
        /// </summary>
        public CustomerComplaint[] GetComplaintsByTime(string[] groups, DateTime startTime, DateTime endTime)
        {
            try
            {
                System.IAsyncResult iResult = xBeginGetComplaintsByTime(groups, startTime, endTime, null);
                while (!iResult.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }
                return xEndGetComplaintsByTime(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Lists complaints in an inclusive time span for members in any of the given groups,
        /// newest first. Both bounds are compared with the stored UTC ComplaintTime.
        /// </summary>
        public CustomerComplaint[] xGetComplaintsByTime(string[] groups, DateTime startTime, DateTime endTime)
        {
            // The list is created first, so an empty span or groups with no members yield an empty
            // array.
            DbCommand cmd = null;
            List<CustomerComplaint> lst = new List<CustomerComplaint>();
            try
            {

                // The placeholders follow the same scheme as in xGetComplaintsByStatus. Here the
                // group ids are matched against MemberGroups.GroupID.
                string strGroups = "";

                // Builds one placeholder per group, with the first written without a leading
                // comma. Three groups give "@Group0,@Group1,@Group2".
                for (int i = 0; i < groups.Length; i++)
                {
                    if (i == 0)
                    {
                        strGroups += string.Format("@Group{0}", i);
                    }
                    else
                    {
                        strGroups += string.Format(",@Group{0}", i);
                    }
                }

                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The complaint's member must be in MemberGroups for one of the groups, so
                    // complaints without a member never match, and a member of several of the
                    // groups still gives each complaint once.
                    qry = "SELECT TicketNo, CustomerComplaints.CustomerID, CustomerComplaints.VehicleID, Customers.FirstName + ' ' + Customers.LastName AS CustomerName,Subject, Detail, ContactNo, CustomerComplaints.Email, CustomerComplaints.ComplaintTypeID, ComplaintTypes.Title AS ComplaintTypeTitle, ComplaintTime, WebID, FleetAccountID, CustomerComplaints.MemberID, Status, ComplaintStatus.Title AS StatusTitle, CompletionTime, Emailed, CustomerComplaints.UID, CAST(CAST(CustomerComplaints.[TStamp] AS bigint) AS nvarchar(20)) AS TStamp FROM CustomerComplaints LEFT OUTER JOIN Customers ON (CustomerComplaints.CustomerID = Customers.CustomerID) LEFT OUTER JOIN ComplaintTypes ON (CustomerComplaints.ComplaintTypeID = ComplaintTypes.ComplaintTypeID) LEFT OUTER JOIN ComplaintStatus ON (CustomerComplaints.Status = ComplaintStatus.ComplaintStatusID) WHERE ComplaintTime >= @StartTime AND ComplaintTime <= @EndTime AND CustomerComplaints.MemberID IN (SELECT MemberID FROM MemberGroups WHERE GroupID IN (" + strGroups + ")) ORDER BY ComplaintTime DESC;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }

                DsCustomerComplaints ds = new DsCustomerComplaints();
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(qry);
                // Both bounds are inclusive. A span from 00:00 to 23:59:59 includes complaints
                // stamped exactly at either end.
                db.AddInParameter(cmd, "@StartTime", DbType.DateTime, startTime);
                // startTime and endTime are sent as given, with no conversion. A start after the
                // end matches nothing.
                db.AddInParameter(cmd, "@EndTime", DbType.DateTime, endTime);
                // Each group id is bound under the placeholder name built above, index for index.
                for (int i = 0; i < groups.Length; i++)
                {
                    db.AddInParameter(cmd, "@Group" + i, DbType.String, groups[i]);
                }
                // Fills the typed table with every matching complaint in one call, newest first.
                db.LoadDataSet(cmd, ds, "CustomerComplaints");
                if (ds.CustomerComplaints != null)
                {
                    if (ds.CustomerComplaints.Rows.Count > 0)
                    {
                        foreach (DataRow rw in ds.CustomerComplaints.Rows)
                        {
                            // The same mapping as the other DataSet readers. The MemberID field is
                            // always filled here, because the filter needs a member.
                            CustomerComplaint com = new CustomerComplaint(Convert.ToInt64(rw["TicketNo"]), DxUtil.ConvertToInt64(rw["CustomerID"]), DxUtil.ConvertToInt64(rw["VehicleID"]), Convert.ToString(rw["CustomerName"]), Convert.ToString(rw["Subject"]), Convert.ToString(rw["Detail"]), Convert.ToString(rw["ContactNo"]), Convert.ToString(rw["Email"]), Convert.ToString(rw["ComplaintTypeID"]), Convert.ToString(rw["ComplaintTypeTitle"]), Convert.ToDateTime(rw["ComplaintTime"]), Convert.ToString(rw["WebID"]), Convert.ToString(rw["FleetAccountID"]), Convert.ToString(rw["MemberID"]), Convert.ToString(rw["Status"]), Convert.ToString(rw["StatusTitle"]),Convert.ToBoolean(rw["Emailed"]), DxUtil.ConvertToDateTime(rw["CompletionTime"]), ((Guid)rw["UID"]).ToString(), Convert.ToString(rw["TStamp"]));
                            lst.Add(com);
                        }
                    }
                }

                // Returns the complaints newest first.
                return lst.ToArray();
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

        #endregion

        #region Gets a paged list of complaints of the specified member and creation time

        /// <summary>
        /// Starts xGetComplaintsByTimeByPage on a pool thread with the member, the time span and
        /// the paging values.
        /// </summary>
        public IAsyncResult xBeginGetComplaintsByTimeByPage(string memberID, DateTime startTime, DateTime endTime, int pagenum, int pagesize, AsyncCallback cb)
        {
            try
            {
                dlg_GetComplaintsByTimeByPage dlg = new dlg_GetComplaintsByTimeByPage(xGetComplaintsByTimeByPage);
                IAsyncResult iResult = dlg.BeginInvoke(memberID, startTime, endTime, pagenum, pagesize, cb, dlg);
                return iResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Yields one page of the member's complaints in the span. Errors are rethrown here.
        /// </summary>
        public CustomerComplaint[] xEndGetComplaintsByTimeByPage(IAsyncResult iResult)
        {
            try
            {
                dlg_GetComplaintsByTimeByPage dlg = (dlg_GetComplaintsByTimeByPage)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A blocking wrapper. pagenum is 1-based, and GetComplaintsByTimeCount gives the total to
        /// page over.
        /// </summary>
        public CustomerComplaint[] GetComplaintsByTimeByPage(string memberID, DateTime startTime, DateTime endTime, int pagenum, int pagesize)
        {
            try
            {
                System.IAsyncResult iResult = xBeginGetComplaintsByTimeByPage(memberID, startTime, endTime, pagenum, pagesize, null);
                while (!iResult.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }
                return xEndGetComplaintsByTimeByPage(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Pages one member's complaints in a time span, newest first. It uses the same branch
        /// match as the status pages.
        /// </summary>
        public CustomerComplaint[] xGetComplaintsByTimeByPage(string memberID, DateTime startTime, DateTime endTime, int pagenum, int pagesize)
        {
            DbCommand cmd = null;
            try
            {
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The same form as the status page, with the LIKE filter swapped for an
                    // inclusive ComplaintTime range. Rows are numbered newest first within the
                    // span, and for example pagenum 2 with pagesize 25 gives rows 26 to 50.
                    qry = "SELECT TicketNo, CustomerID, VehicleID, CustomerName,Subject, Detail, ContactNo, Email, ComplaintTypeID, ComplaintTypeTitle, ComplaintTime, WebID, FleetAccountID, MemberID, Status, StatusTitle, CompletionTime, Emailed, UID, CAST(CAST([TStamp] AS bigint) AS nvarchar(20)) AS TStamp FROM (SELECT ROW_NUMBER() OVER (ORDER BY ComplaintTime DESC) AS RNUMBER, TicketNo, CustomerComplaints.CustomerID, CustomerComplaints.VehicleID, Customers.FirstName + ' ' + Customers.LastName AS CustomerName, Subject, Detail, ContactNo, CustomerComplaints.Email, CustomerComplaints.ComplaintTypeID, ComplaintTypes.Title AS ComplaintTypeTitle, ComplaintTime, WebID, FleetAccountID, CustomerComplaints.MemberID, Status, ComplaintStatus.Title AS StatusTitle, CompletionTime, Emailed, CustomerComplaints.UID, CAST(CAST(CustomerComplaints.[TStamp] AS bigint) AS nvarchar(20)) AS TStamp FROM CustomerComplaints LEFT OUTER JOIN Customers ON (CustomerComplaints.CustomerID = Customers.CustomerID) LEFT OUTER JOIN ComplaintTypes ON (CustomerComplaints.ComplaintTypeID = ComplaintTypes.ComplaintTypeID) LEFT OUTER JOIN ComplaintStatus ON (CustomerComplaints.Status = ComplaintStatus.ComplaintStatusID) LEFT OUTER JOIN Members ON (CustomerComplaints.MemberID = Members.MemberID) WHERE Members.BranchID = Customers.BranchID AND ComplaintTime >= @StartTime AND ComplaintTime <= @EndTime AND Members.MemberID = @MemberID) AS TBL4 WHERE RNUMBER BETWEEN (((@PageNumber - 1) * @PageSize)+1) AND (@PageNumber * @PageSize) ORDER BY ComplaintTime DESC;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(qry);
                // ComplaintTime is stored in UTC, so the bounds should be UTC too. A caller at
                // UTC+2 who wants complaints from local midnight passes 22:00 of the previous day
                // as startTime.
                db.AddInParameter(cmd, "@StartTime", DbType.DateTime, startTime);
                db.AddInParameter(cmd, "@EndTime", DbType.DateTime, endTime);
                // The member id is compared with Members.MemberID, and it also decides which
                // branch the Customers.BranchID must match.
                db.AddInParameter(cmd, "@MemberID", DbType.String, memberID);
                db.AddInParameter(cmd, "@PageNumber", DbType.Int32, pagenum);
                db.AddInParameter(cmd, "@PageSize", DbType.Int32, pagesize);
                // The page is streamed through the shared reader helper. The connection is closed
                // in the finally below.
                return FetchComplaintsFromReader(db, cmd);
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

        #endregion

        /// <summary>
        /// Same joins and filter as xGetComplaintsByTimeByPage, so this total matches the rows that
        /// paging can reach.
        /// </summary>
        public int GetComplaintsByTimeCount(string memberID, DateTime startTime, DateTime endTime)
        {
            DbCommand cmd = null;
            try
            {
                string qry = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // COUNT(0) over the same joins and WHERE clause as the inner paged query, so
                    // the pages and this total cover the same rows.
                    qry = "SELECT COUNT(0) FROM CustomerComplaints LEFT OUTER JOIN Customers ON (CustomerComplaints.CustomerID = Customers.CustomerID) LEFT OUTER JOIN ComplaintTypes ON (CustomerComplaints.ComplaintTypeID = ComplaintTypes.ComplaintTypeID) LEFT OUTER JOIN ComplaintStatus ON (CustomerComplaints.Status = ComplaintStatus.ComplaintStatusID) LEFT OUTER JOIN Members ON (CustomerComplaints.MemberID = Members.MemberID) WHERE Members.BranchID = Customers.BranchID AND ComplaintTime >= @StartTime AND ComplaintTime <= @EndTime AND Members.MemberID = @MemberID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(qry);
                db.AddInParameter(cmd, "@StartTime", DbType.DateTime, startTime);
                db.AddInParameter(cmd, "@EndTime", DbType.DateTime, endTime);
                // The same three filter parameters as the paged query. The paging values are not
                // needed here.
                db.AddInParameter(cmd, "@MemberID", DbType.String, memberID);
                int result = 0;
                Object dbResult = db.ExecuteScalar(cmd);
                // The count unboxes to int, and 0 is used when ExecuteScalar returns null.
                result = dbResult == null ? 0 : (int)dbResult;
                return result;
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
