/*
 * Stores and reads GSM serial gateway records in the GsmSerialGateways table of the core database
 * that DxUtil supplies, and chooses the SQL text by server type on every call. Each operation has
 * a synchronous worker and a Begin/End pair. The Begin method runs the worker through a delegate
 * and passes that delegate as AsyncState, so the End method can collect the result or rethrow the
 * worker's exception. Updates and deletes match rows on GatewayID plus a string form of TStamp, so
 * callers must send back the TStamp they read. xSaveGsmSerialGateways writes a whole typed DataSet
 * in one adapter pass and then records each changed row in the action history.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using DaldaTra;
using DaldaTra.Interfaces;
using DaldaTra.GsmSerialGateways;

namespace BrariZa.GsmSerialGateways
{
    /// <summary>
    /// The DataObject attribute lets design-time data source tools list this class. The
    /// IEntityDataAccess members at the end forward the generic record calls to the
    /// gateway-specific methods.
    /// </summary>
    [System.ComponentModel.DataObject]
    public class DxGsmSerialGateways : IEntityDataAccess, IGsmSerialGateways
    {
        #region Defining New GSM Serial Gateways Operations

        /// <summary>
        /// Starts xDefineNewGsmSerialGateway on a thread-pool thread through the delegate's
        /// BeginInvoke and returns at once. The delegate itself goes in as the state object so that
        /// xEndDefineNewGsmSerialGateway can find it again. cb, when not null, runs after the
        /// insert finishes.
        /// </summary>
        public IAsyncResult xBeginDefineNewGsmSerialGateway(string GatewayID, string Title, string SimNo, string InterfaceType, string Port, int Baudrate, string Databits, string Paritybits, string Stopbits, string Mask, int TransmissionTime, int VerificationTime, string ResetScript, AsyncCallback cb)
        {
            try
            {
                dlg_DefineNewGsmSerialGateway mydel = new dlg_DefineNewGsmSerialGateway(xDefineNewGsmSerialGateway);
                return (mydel.BeginInvoke(GatewayID, Title, SimNo, InterfaceType, Port, Baudrate, Databits, Paritybits, Stopbits, Mask, TransmissionTime, VerificationTime, ResetScript, cb, mydel));
            }
            catch (Exception eX)
            {
                // Only failures in starting the call surface here. Exceptions thrown by the insert
                // itself surface later, from the End method.
                throw eX;
            }
        }

        /// <summary>
        /// Must receive the IAsyncResult returned by xBeginDefineNewGsmSerialGateway, because
        /// AsyncState is cast back to the insert delegate and a result from another Begin method
        /// fails that cast. EndInvoke blocks until the insert completes, then returns its
        /// true/false result or rethrows the exception the insert raised.
        /// </summary>
        public bool xEndDefineNewGsmSerialGateway(IAsyncResult iResult)
        {
            try
            {
                dlg_DefineNewGsmSerialGateway mydel = (dlg_DefineNewGsmSerialGateway)iResult.AsyncState;
                return (mydel.EndInvoke(iResult));
            }
            catch (Exception eX)
            {
                throw eX;
            }
        }

        #endregion

        #region Insert Operations

        /// <summary>
        /// Holds the last SQL text built by InsertQRY. The getter overwrites it on each read for
        /// the two known server types; any other server type gets whatever was stored before, which
        /// starts as the empty string.
        /// </summary>
        private string m_insertQRY = string.Empty;
        private string InsertQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // UID is filled on the server by NEWID(), so neither
                    // xDefineNewGsmSerialGateway nor the insert command in xSaveGsmSerialGateways
                    // binds a UID parameter. TStamp is not written by this statement.
                    m_insertQRY = "INSERT INTO GSMSerialGateways (GatewayID, Title, SimNo, InterfaceType, Port, Baudrate, Databits, Paritybits, Stopbits, Mask, TransmissionTime, VerificationTime, ResetScript, UID) VALUES (@GatewayID, @Title, @SimNo, @InterfaceType, @Port, @Baudrate, @Databits, @Paritybits, @Stopbits, @Mask, @TransmissionTime, @VerificationTime, @ResetScript, NEWID());";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = "";
                }

                return m_insertQRY;
            }
        }

        /// <summary>
        /// Inserts one gateway row from the given values and returns true only when exactly one row
        /// was affected. Each argument is bound as a named parameter of InsertQRY, so no value is
        /// spliced into the SQL text.
        /// </summary>
        public bool xDefineNewGsmSerialGateway(string GatewayID, string Title, string SimNo, string InterfaceType, string Port, int Baudrate, string Databits, string Paritybits, string Stopbits, string Mask, int TransmissionTime, int VerificationTime, string ResetScript)
        {
            DbCommand dbCmd = null;
            try
            {
                Database db;
                db = DxUtil.GetCoreDatabase();

                dbCmd = db.GetSqlStringCommand(InsertQRY);
                db.AddInParameter(dbCmd, "@GatewayID", DbType.String, GatewayID);
                db.AddInParameter(dbCmd, "@Title", DbType.String, Title);
                db.AddInParameter(dbCmd, "@SimNo", DbType.String, SimNo);
                db.AddInParameter(dbCmd, "@InterfaceType", DbType.String, InterfaceType);
                db.AddInParameter(dbCmd, "@Port", DbType.String, Port);
                db.AddInParameter(dbCmd, "@Baudrate", DbType.Int32, Baudrate);
                db.AddInParameter(dbCmd, "@Databits", DbType.Int16, Databits);
                db.AddInParameter(dbCmd, "@Paritybits", DbType.String, Paritybits);
                db.AddInParameter(dbCmd, "@Stopbits", DbType.String, Stopbits);
                db.AddInParameter(dbCmd, "@Mask", DbType.String, Mask);
                db.AddInParameter(dbCmd, "@TransmissionTime", DbType.Int32, TransmissionTime);
                db.AddInParameter(dbCmd, "@VerificationTime", DbType.Int32, VerificationTime);
                db.AddInParameter(dbCmd, "@ResetScript", DbType.String, ResetScript);

                int i = db.ExecuteNonQuery(dbCmd);

                // ExecuteNonQuery returns the number of rows affected, and a single-row INSERT
                // gives 1. Any other count is reported as false rather than thrown.
                return (i == 1);
            }
            catch (SqlException sX)
            {
                throw sX;
            }
            catch (Exception eX)
            {
                throw eX;
            }
            finally
            {
                // Closes and disposes the command's connection when a command was built. Errors
                // from this cleanup are swallowed so they cannot replace the exception or result
                // already on its way out.
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                }

                dbCmd = null;
            }
        }
        #endregion

        #region Update Operations

        /// <summary>
        /// Queues xUpdateGsmSerialGateway the same way the define pair does. The argument order
        /// puts GatewayID and TStamp last, following the update's WHERE clause rather than the
        /// insert's column order.
        /// </summary>
        public IAsyncResult xBeginUpdateGsmSerialGateway(string Title, string SimNo, string InterfaceType, string Port, int Baudrate, string Databits, string Paritybits, string Stopbits, string Mask, int TransmissionTime, int VerificationTime, string ResetScript, string GatewayID, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_UpdateGsmSerialGateway mydel = new dlg_UpdateGsmSerialGateway(xUpdateGsmSerialGateway);
                return (mydel.BeginInvoke(Title, SimNo, InterfaceType, Port, Baudrate, Databits, Paritybits, Stopbits, Mask, TransmissionTime, VerificationTime, ResetScript, GatewayID, TStamp, cb, mydel));
            }
            catch (Exception eX)
            {
                throw eX;
            }
        }

        /// <summary>
        /// Casts AsyncState back to the update delegate and blocks in EndInvoke. It returns false
        /// when no row matched both GatewayID and TStamp.
        /// </summary>
        public bool xEndUpdateGsmSerialGateway(IAsyncResult iResult)
        {
            try
            {
                dlg_UpdateGsmSerialGateway mydel = (dlg_UpdateGsmSerialGateway)iResult.AsyncState;
                return (mydel.EndInvoke(iResult));
            }
            catch (Exception eX)
            {
                throw eX;
            }
        }

        private string m_updateQRY = string.Empty;
        private string UpdateQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The WHERE clause is an optimistic concurrency check. TStamp is cast to
                    // BIGINT and then to nvarchar(20), giving a decimal string that must equal
                    // @TStamp. A row saved by someone else since it was read has a new TStamp, so
                    // the update touches 0 rows. nvarchar(20) holds any BIGINT, whose longest form
                    // is 19 digits plus a minus sign.
                    m_updateQRY = "UPDATE GSMSerialGateways SET Title = @Title, SimNo = @SimNo, InterfaceType = @InterfaceType, Port = @Port, Baudrate = @Baudrate, Databits = @Databits, Paritybits = @Paritybits, Stopbits = @Stopbits, Mask=@Mask, TransmissionTime=@TransmissionTime, VerificationTime=@VerificationTime, ResetScript = @ResetScript WHERE GatewayID = @GatewayID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20))=@TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_updateQRY = "";
                }

                return m_updateQRY;
            }
        }

        /// <summary>
        /// Overwrites every editable column of the gateway whose GatewayID and TStamp both match,
        /// and returns true only when exactly one row changed. False means the row is gone or its
        /// TStamp no longer equals the value passed in. Example: a read gives TStamp "2001",
        /// another writer saves and it becomes "2005", so an update passing "2001" affects 0 rows
        /// and returns false.
        /// </summary>
        public bool xUpdateGsmSerialGateway(string Title, string SimNo, string InterfaceType, string Port, int Baudrate, string Databits, string Paritybits, string Stopbits, string Mask, int TransmissionTime, int VerificationTime, string ResetScript, string GatewayID, string TStamp)
        {
            DbCommand dbCmd = null;
            try
            {
                Database db;
                db = DxUtil.GetCoreDatabase();

                dbCmd = db.GetSqlStringCommand(UpdateQRY);
                db.AddInParameter(dbCmd, "@Title", DbType.String, Title);
                db.AddInParameter(dbCmd, "@SimNo", DbType.String, SimNo);
                db.AddInParameter(dbCmd, "@InterfaceType", DbType.String, InterfaceType);
                db.AddInParameter(dbCmd, "@Port", DbType.String, Port);
                db.AddInParameter(dbCmd, "@Baudrate", DbType.Int32, Baudrate);
                db.AddInParameter(dbCmd, "@Databits", DbType.Int16, Databits);
                db.AddInParameter(dbCmd, "@Paritybits", DbType.String, Paritybits);
                db.AddInParameter(dbCmd, "@Stopbits", DbType.String, Stopbits);
                db.AddInParameter(dbCmd, "@Mask", DbType.String, Mask);
                db.AddInParameter(dbCmd, "@TransmissionTime", DbType.Int32, TransmissionTime);
                db.AddInParameter(dbCmd, "@VerificationTime", DbType.Int32, VerificationTime);
                db.AddInParameter(dbCmd, "@ResetScript", DbType.String, ResetScript);
                db.AddInParameter(dbCmd, "@GatewayID", DbType.String, GatewayID);
                // TStamp is bound as a string to compare against the nvarchar form built in the
                // WHERE clause.
                db.AddInParameter(dbCmd, "@TStamp", DbType.String, TStamp);

                int i = db.ExecuteNonQuery(dbCmd);

                return (i == 1);
            }
            catch (SqlException sX)
            {
                throw sX;
            }
            catch (Exception eX)
            {
                throw eX;
            }
            finally
            {
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                }

                dbCmd = null;
            }
        }
        #endregion

        #region Delete Operations

        /// <summary>
        /// Queues xDeleteGsmSerialGateway on a delegate; xEndDeleteGsmSerialGateway returns its
        /// result.
        /// </summary>
        public IAsyncResult xBeginDeleteGsmSerialGateway(string GatewayID, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_DeleteGsmSerialGateway mydel = new dlg_DeleteGsmSerialGateway(xDeleteGsmSerialGateway);
                return (mydel.BeginInvoke(GatewayID, TStamp, cb, mydel));
            }
            catch (Exception eX)
            {
                throw eX;
            }
        }

        /// <summary>
        /// Casts AsyncState back to the delete delegate and blocks in EndInvoke until the delete
        /// finishes.
        /// </summary>
        public bool xEndDeleteGsmSerialGateway(IAsyncResult iResult)
        {
            try
            {
                dlg_DeleteGsmSerialGateway mydel = (dlg_DeleteGsmSerialGateway)iResult.AsyncState;
                return (mydel.EndInvoke(iResult));
            }
            catch (Exception eX)
            {
                throw eX;
            }
        }

        private string m_deleteQRY = string.Empty;
        private string DeleteQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Uses the same GatewayID plus TStamp string match as UpdateQRY, so a row
                    // changed after it was read is not deleted.
                    m_deleteQRY = "DELETE FROM [GsmSerialGateways] WHERE GatewayID = @GatewayID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_deleteQRY = "";
                }

                return m_deleteQRY;
            }
        }

        /// <summary>
        /// Deletes the gateway matching both GatewayID and TStamp and returns true when exactly one
        /// row was removed. An unknown GatewayID or a stale TStamp gives false without an
        /// exception.
        /// </summary>
        public bool xDeleteGsmSerialGateway(string GatewayID, string TStamp)
        {
            DbCommand dbCmd = null;
            try
            {
                Database db;
                db = DxUtil.GetCoreDatabase();

                dbCmd = db.GetSqlStringCommand(DeleteQRY);
                db.AddInParameter(dbCmd, "@GatewayID", DbType.String, GatewayID);
                db.AddInParameter(dbCmd, "@TStamp", DbType.String, TStamp);

                int i = db.ExecuteNonQuery(dbCmd);

                return (i == 1);
            }
            catch (SqlException sX)
            {
                throw sX;
            }
            catch (Exception eX)
            {
                throw eX;
            }
            finally
            {
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                }

                dbCmd = null;
            }
        }

        #endregion

        #region Select GSM Serial Gateways Listing By Member Operations
        /// <summary>
        /// Queues xGetGsmSerialGatewaysListByMember for the given member; includeSelectItem is
        /// handed through to the worker.
        /// </summary>
        public IAsyncResult xBeginGetGsmSerialGatewaysListByMember(bool includeSelectItem, string memberID, AsyncCallback cb)
        {
            try
            {
                dlg_GetGsmSerialGatewaysListByMember mydel = new dlg_GetGsmSerialGatewaysListByMember(xGetGsmSerialGatewaysListByMember);
                return (mydel.BeginInvoke(includeSelectItem, memberID, cb, mydel));
            }
            catch (Exception eX)
            {
                throw eX;
            }
        }

        /// <summary>
        /// Returns the ClsListObject array built by the worker, or rethrows its exception.
        /// </summary>
        public ClsListObject[] xEndGetGsmSerialGatewaysListByMember(IAsyncResult iResult)
        {
            try
            {
                dlg_GetGsmSerialGatewaysListByMember mydel = (dlg_GetGsmSerialGatewaysListByMember)iResult.AsyncState;
                return (mydel.EndInvoke(iResult));
            }
            catch (Exception eX)
            {
                throw eX;
            }
        }
        /// <summary>
        /// Blocks the calling thread until the member's gateway list is read, polling IsCompleted
        /// every 5 ms, then appends the rows after the optional placeholder. With includeSelectItem
        /// true and two matching gateways the result has three entries, the first with value "NA".
        /// With no matches it holds only the placeholder, or nothing when includeSelectItem is
        /// false.
        /// </summary>
        public ClsListObject[] GetGsmSerialGatewaysListByMember(bool includeSelectItem, string memberID)
        {
            List<ClsListObject> myLOs = new List<ClsListObject>();
            if (includeSelectItem)
            {
                // The placeholder is added before the query runs, so it always comes first.
                myLOs.Add(new ClsListObject("NA", "Select Gateway"));
            }

            try
            {
                // No callback is passed, so the polling loop below is the only thing that detects
                // completion.
                IAsyncResult iRes = xBeginGetGsmSerialGatewaysListByMember(includeSelectItem, memberID, null);
                while (!iRes.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }
                ClsListObject[] tmpLOs = xEndGetGsmSerialGatewaysListByMember(iRes);
                foreach (ClsListObject item in tmpLOs)
                {
                    myLOs.Add(item);
                }
            }
            catch (Exception eX)
            {
                throw eX;
            }

            return myLOs.ToArray();
        }
        /// <summary>
        /// Reads the distinct Title and SimNo pairs of gateways that sit in any gateway group the
        /// member belongs to, joining GsmGatewayGroups and filtering through MemberGroups. DISTINCT
        /// keeps a gateway from appearing once per shared group. Each pair becomes a ClsListObject
        /// with SimNo first and Title second, so SimNo, not GatewayID, is the value this list
        /// carries.
        /// </summary>
        public ClsListObject[] xGetGsmSerialGatewaysListByMember(bool includeSelectItem, string memberID)
        {
            DbCommand dbCmd = null;
            IDataReader iRdr = null;

            try
            {
                string QRY = string.Empty;

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    QRY = "SELECT DISTINCT Title, SimNo From GsmSerialGateways JOIN GsmGatewayGroups ON (GsmSerialGateways.GatewayID = GsmGatewayGroups.GatewayID) " +
                           "WHERE GsmGatewayGroups.GroupID IN (SELECT MemberGroups.GroupID FROM MemberGroups WHERE MemberGroups.MemberID = @MemberID);";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    QRY = "";
                }

                List<ClsListObject> myLOs = new List<ClsListObject>();

                Database db;
                db = DxUtil.GetCoreDatabase();

                dbCmd = db.GetSqlStringCommand(QRY);
                db.AddInParameter(dbCmd, "@MemberID", DbType.String, memberID);

                // The query has no ORDER BY, so rows arrive in whatever order the server returns
                // them.
                iRdr = db.ExecuteReader(dbCmd);
                while (iRdr.Read())
                {

                    myLOs.Add(new ClsListObject(Convert.ToString(iRdr["SimNo"]), Convert.ToString(iRdr["Title"])));
                }

                return myLOs.ToArray();
            }
            catch (Exception eX)
            {
                throw eX;
            }
            finally
            {
                // The reader is closed before the connection. A reader that is already closed is
                // left alone, and errors while closing it are ignored.
                if (iRdr != null)
                {
                    if (!iRdr.IsClosed)
                    {
                        try
                        {
                            iRdr.Close();
                        }
                        catch { }

                        iRdr = null;
                    }
                }

                // Any exception while closing the connection is swallowed by the empty catch,
                // including a NullReferenceException when no command was built.
                try
                {
                    dbCmd.Connection.Close();
                    dbCmd.Connection.Dispose();
                }
                catch { }

                dbCmd = null;
            }
        }
        #endregion

        #region Select GSM Serial Gateways Listing Operations
        /// <summary>
        /// Queues xGetGsmSerialGatewaysList, which in turn starts and polls
        /// xBeginGetGsmSerialGateways. While it runs, the call therefore holds two pool threads.
        /// </summary>
        public IAsyncResult xBeginGetGsmSerialGatewaysList(bool includeSelectItem, AsyncCallback cb)
        {
            try
            {
                dlg_GetGsmSerialGatewaysList mydel = new dlg_GetGsmSerialGatewaysList(xGetGsmSerialGatewaysList);
                return (mydel.BeginInvoke(includeSelectItem, cb, mydel));
            }
            catch (Exception eX)
            {
                throw eX;
            }
        }

        /// <summary>
        /// Returns the untyped ArrayList of ClsListObject items built by the worker, or rethrows
        /// its exception.
        /// </summary>
        public ArrayList xEndGetGsmSerialGatewaysList(IAsyncResult iResult)
        {
            try
            {
                dlg_GetGsmSerialGatewaysList mydel = (dlg_GetGsmSerialGatewaysList)iResult.AsyncState;
                return (mydel.EndInvoke(iResult));
            }
            catch (Exception eX)
            {
                throw eX;
            }
        }

        #endregion

        #region Translated Select GSM Serial Gateways Listing Operations

        /// <summary>
        /// Builds a value/text list of every gateway for list controls, using GatewayID as the
        /// value and Title as the text, in the Title order from xGetGsmSerialGateways. It blocks by
        /// polling the full-table read every 5 ms, and every other column is dropped.
        /// </summary>
        public ClsListObject[] GetGsmSerialGatewaysList(bool includeSelectItem)
        {
            List<ClsListObject> myLOs = new List<ClsListObject>();
            if (includeSelectItem)
            {
                myLOs.Add(new ClsListObject("NA", "Select Mobile Operator"));
            }

            try
            {
                IAsyncResult iRes = xBeginGetGsmSerialGateways(null);
                while (!iRes.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }
                DsGsmSerialGateways.GSMSerialGatewaysDataTable iDT = xEndGetGsmSerialGateways(iRes);
                foreach (DataRow item in iDT.Rows)
                {
                    myLOs.Add(new ClsListObject(Convert.ToString(item["GatewayID"]), Convert.ToString(item["Title"])));
                }
            }
            catch (Exception eX)
            {
                throw eX;
            }

            return myLOs.ToArray();
        }

        /// <summary>
        /// Produces the same entries as GetGsmSerialGatewaysList but as an ArrayList. The attribute
        /// offers it to design-time data source tools as a Select method, though not as the default
        /// one.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public ArrayList xGetGsmSerialGatewaysList(bool includeSelectItem)
        {
            ArrayList myLOs = new ArrayList();
            if (includeSelectItem)
            {
                myLOs.Add(new ClsListObject("NA", "Select Mobile Operator"));
            }

            try
            {
                IAsyncResult iRes = xBeginGetGsmSerialGateways(null);
                while (!iRes.IsCompleted)
                {
                    System.Threading.Thread.Sleep(5);
                }
                DsGsmSerialGateways.GSMSerialGatewaysDataTable iDT = xEndGetGsmSerialGateways(iRes);
                foreach (DataRow item in iDT.Rows)
                {
                    myLOs.Add(new ClsListObject(Convert.ToString(item["GatewayID"]), Convert.ToString(item["Title"])));
                }
            }
            catch (Exception eX)
            {
                throw eX;
            }

            return myLOs;
        }
        #endregion

        #region Select GSM Serial Gateways Operations

        /// <summary>
        /// Queues the full-table read xGetGsmSerialGateways. xBeginGetAllRecords in the interface
        /// region routes here too.
        /// </summary>
        public IAsyncResult xBeginGetGsmSerialGateways(AsyncCallback cb)
        {
            try
            {
                dlg_GetGsmSerialGateways mydel = new dlg_GetGsmSerialGateways(xGetGsmSerialGateways);
                return (mydel.BeginInvoke(cb, mydel));
            }
            catch (Exception eX)
            {
                throw eX;
            }
        }

        /// <summary>
        /// Returns the typed table filled by the worker, or rethrows its exception.
        /// </summary>
        public DsGsmSerialGateways.GSMSerialGatewaysDataTable xEndGetGsmSerialGateways(IAsyncResult iResult)
        {
            try
            {
                dlg_GetGsmSerialGateways mydel = (dlg_GetGsmSerialGateways)iResult.AsyncState;
                return (mydel.EndInvoke(iResult));
            }
            catch (Exception eX)
            {
                throw eX;
            }
        }
        /// <summary>
        /// Loads every gateway row, ordered by Title, into a new typed DsGsmSerialGateways and
        /// returns its GSMSerialGateways table. TStamp comes back in the same decimal-string form
        /// the update and delete WHERE clauses compare against, so a row's TStamp can be passed
        /// back unchanged. UID, which NEWID() set at insert, is read here as well.
        /// </summary>
        public DsGsmSerialGateways.GSMSerialGatewaysDataTable xGetGsmSerialGateways()
        {
            DbCommand dbCmd = null;
            try
            {
                string QRY = string.Empty;

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    QRY = "SELECT GatewayID, Title, SimNo, InterfaceType, Port, Baudrate, Databits, Paritybits, Stopbits, Mask, TransmissionTime, VerificationTime, ResetScript, UID, CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM GsmSerialGateways ORDER BY Title;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    QRY = "";
                }

                DsGsmSerialGateways ds = new DsGsmSerialGateways();
                Database db;
                db = DxUtil.GetCoreDatabase();
                dbCmd = db.GetSqlStringCommand(QRY);
                // The table name passed here matches the typed table, so the rows fill
                // ds.GSMSerialGateways, which is then returned.
                db.LoadDataSet(dbCmd, ds, "GSMSerialGateways");

                return (ds.GSMSerialGateways);
            }
            catch (SqlException sX)
            {
                throw sX;
            }
            catch (Exception eX)
            {
                throw eX;
            }
            finally
            {
                if (dbCmd != null)
                {
                    try
                    {
                        dbCmd.Connection.Close();
                        dbCmd.Connection.Dispose();
                    }
                    catch { }
                }

                dbCmd = null;
            }
        }
        #endregion

        #region Save GSM Serial Gateways Operations

        /// <summary>
        /// Queues xSaveGsmSerialGateways for the given typed DataSet. The worker thread uses the
        /// same DataSet object, so it should not be edited until the End method returns.
        /// </summary>
        public IAsyncResult xBeginSaveGsmSerialGateways(DsGsmSerialGateways ds, AsyncCallback cb)
        {
            try
            {
                dlg_SaveGsmSerialGateways mydel = new dlg_SaveGsmSerialGateways(xSaveGsmSerialGateways);
                return (mydel.BeginInvoke(ds, cb, mydel));
            }
            catch (Exception eX)
            {
                throw eX;
            }
        }

        /// <summary>
        /// Returns the number of rows the adapter wrote, or rethrows the save's exception.
        /// </summary>
        public int xEndSaveGsmSerialGateways(IAsyncResult iResult)
        {
            try
            {
                dlg_SaveGsmSerialGateways mydel = (dlg_SaveGsmSerialGateways)iResult.AsyncState;
                return (mydel.EndInvoke(iResult));
            }
            catch (Exception eX)
            {
                throw eX;
            }
        }

        /// <summary>
        /// Writes all pending inserts, updates and deletes in the GSMSerialGateways table of ds in
        /// one UpdateDataSet pass and returns the number of rows affected. The commands are built
        /// from InsertQRY, UpdateQRY and DeleteQRY with parameters mapped to source columns. After
        /// a successful pass the adapter has accepted the written rows in ds, and one
        /// action-history entry is logged per changed row.
        /// </summary>
        public int xSaveGsmSerialGateways(DsGsmSerialGateways ds)
        {
            DbCommand dbCmdI = null;
            DbCommand dbCmdU = null;
            DbCommand dbCmdD = null;

            try
            {
                var fds = (DsGsmSerialGateways)ds.Clone();
                // The changes are copied before UpdateDataSet because the adapter accepts each row
                // it writes. That turns Added and Modified rows into Unchanged and removes Deleted
                // ones, so fds is what keeps the states and values for the history log. If ds has
                // no changes, GetChanges returns null, but then no row is written, i is 0, and fds
                // is never read.
                fds = (DsGsmSerialGateways)ds.GetChanges();

                Database db = DxUtil.GetCoreDatabase();

                dbCmdI = db.GetSqlStringCommand(InsertQRY);
                // These parameters are bound to source columns, not to values. For each row, the
                // adapter copies the Current value of the named column into the parameter before
                // running the statement.
                db.AddInParameter(dbCmdI, "@GatewayID", DbType.String, "GatewayID", DataRowVersion.Current);
                db.AddInParameter(dbCmdI, "@Title", DbType.String, "Title", DataRowVersion.Current);
                db.AddInParameter(dbCmdI, "@SimNo", DbType.String, "SimNo", DataRowVersion.Current);
                db.AddInParameter(dbCmdI, "@InterfaceType", DbType.String, "InterfaceType", DataRowVersion.Current);
                db.AddInParameter(dbCmdI, "@Port", DbType.String, "Port", DataRowVersion.Current);
                db.AddInParameter(dbCmdI, "@Baudrate", DbType.Int32, "Baudrate", DataRowVersion.Current);
                db.AddInParameter(dbCmdI, "@Databits", DbType.Int16, "Databits", DataRowVersion.Current);
                db.AddInParameter(dbCmdI, "@Paritybits", DbType.String, "Paritybits", DataRowVersion.Current);
                db.AddInParameter(dbCmdI, "@Stopbits", DbType.String, "Stopbits", DataRowVersion.Current);
                db.AddInParameter(dbCmdI, "@Mask", DbType.String, "Mask", DataRowVersion.Current);
                db.AddInParameter(dbCmdI, "@TransmissionTime", DbType.Int32, "TransmissionTime", DataRowVersion.Current);
                db.AddInParameter(dbCmdI, "@VerificationTime", DbType.Int32, "VerificationTime", DataRowVersion.Current);
                db.AddInParameter(dbCmdI, "@ResetScript", DbType.String, "ResetScript", DataRowVersion.Current);

                dbCmdU = db.GetSqlStringCommand(UpdateQRY);
                db.AddInParameter(dbCmdU, "@Title", DbType.String, "Title", DataRowVersion.Current);
                db.AddInParameter(dbCmdU, "@SimNo", DbType.String, "SimNo", DataRowVersion.Current);
                db.AddInParameter(dbCmdU, "@InterfaceType", DbType.String, "InterfaceType", DataRowVersion.Current);
                db.AddInParameter(dbCmdU, "@Port", DbType.String, "Port", DataRowVersion.Current);
                db.AddInParameter(dbCmdU, "@Baudrate", DbType.Int32, "Baudrate", DataRowVersion.Current);
                db.AddInParameter(dbCmdU, "@Databits", DbType.Int16, "Databits", DataRowVersion.Current);
                db.AddInParameter(dbCmdU, "@Paritybits", DbType.String, "Paritybits", DataRowVersion.Current);
                db.AddInParameter(dbCmdU, "@Stopbits", DbType.String, "Stopbits", DataRowVersion.Current);
                db.AddInParameter(dbCmdU, "@Mask", DbType.String, "Mask", DataRowVersion.Current);
                db.AddInParameter(dbCmdU, "@TransmissionTime", DbType.Int32, "TransmissionTime", DataRowVersion.Current);
                db.AddInParameter(dbCmdU, "@VerificationTime", DbType.Int32, "VerificationTime", DataRowVersion.Current);
                db.AddInParameter(dbCmdU, "@ResetScript", DbType.String, "ResetScript", DataRowVersion.Current);
                db.AddInParameter(dbCmdU, "@GatewayID", DbType.String, "GatewayID", DataRowVersion.Current);
                // Each modified row's TStamp goes out with its update. A row changed in the
                // database since ds was filled matches nothing, and the adapter then raises a
                // DBConcurrencyException for it.
                db.AddInParameter(dbCmdU, "@TStamp", DbType.String, "TStamp", DataRowVersion.Current);

                dbCmdD = db.GetSqlStringCommand(DeleteQRY);
                db.AddInParameter(dbCmdD, "@GatewayID", DbType.String, "GatewayID", DataRowVersion.Current);
                db.AddInParameter(dbCmdD, "@TStamp", DbType.String, "TStamp", DataRowVersion.Current);

                // Standard behavior writes rows one by one without a transaction. When a row
                // fails, the rows already written stay in the database, and the exception leaves
                // through the catch blocks below before any history is logged.
                int i = db.UpdateDataSet(ds, "GSMSerialGateways", dbCmdI, dbCmdU, dbCmdD, Microsoft.Practices.EnterpriseLibrary.Data.UpdateBehavior.Standard);

                // History is logged only when at least one row was written.
                if (i > 0)
                {
                    // GatewayID is the key column, and its value is passed to the history log
                    // separately from the summary text.
                    string iKey = "GatewayID";
                    string iKeyVal = string.Empty;
                    int CC = 0;
                    string actionQRY = string.Empty;

                    // Builds a composite format with one numbered placeholder per column except
                    // TStamp, in column order. For columns GatewayID, Title and TStamp this gives
                    // "GatewayID={0}, Title={1}" and leaves CC at 2. The tripled braces in the
                    // format string output a literal brace, the index, and a closing brace.
                    foreach (DataColumn item in fds.GSMSerialGateways.Columns)
                    {
                        if (!item.ColumnName.Equals("TStamp"))
                        {
                            if (0 == CC)
                            {
                                actionQRY = string.Format("{0}={{{1}}}", item.ColumnName, CC);
                            }
                            else
                            {
                                actionQRY += string.Format(", {0}={{{1}}}", item.ColumnName, CC);
                            }

                            CC += 1;
                        }
                    }

                    foreach (DataRow iRow in fds.GSMSerialGateways.Rows)
                    {
                        // The array is sized from CC while it still holds the column count from
                        // the previous loop. CC is reset only afterwards and climbs back to that
                        // same count for every row, so each row gets an array of the right length.
                        object[] pVals = new object[CC];
                        CC = 0;
                        iKeyVal = string.Empty;
                        foreach (DataColumn item in fds.GSMSerialGateways.Columns)
                        {
                            if (!item.ColumnName.Equals("TStamp"))
                            {
                                if (item.ColumnName.Equals(iKey))
                                {
                                    // Deleted rows have no Current version, so their key and
                                    // values come from the Original version. Added and Modified
                                    // rows are read from Current.
                                    if ((DataRowState.Added == iRow.RowState) || (DataRowState.Modified == iRow.RowState))
                                    {
                                        iKeyVal = Convert.ToString(iRow[item.ColumnName, DataRowVersion.Current]);
                                    }
                                    else if (DataRowState.Deleted == iRow.RowState)
                                    {
                                        iKeyVal = Convert.ToString(iRow[item.ColumnName, DataRowVersion.Original]);
                                    }
                                }

                                if ((DataRowState.Added == iRow.RowState) || (DataRowState.Modified == iRow.RowState))
                                {
                                    pVals[CC] = Convert.ToString(iRow[item.ColumnName, DataRowVersion.Current]);
                                }
                                else if (DataRowState.Deleted == iRow.RowState)
                                {
                                    pVals[CC] = Convert.ToString(iRow[item.ColumnName, DataRowVersion.Original]);
                                }

                                CC += 1;
                            }
                        }

                        // Fills the placeholders with this row's values. A row with GatewayID G1
                        // and Title Port A gives "GatewayID=G1, Title=Port A".
                        string actionSQL = string.Format(actionQRY, pVals);

                        try
                        {

                            // The row state picks the action code: "i" for added, "d" for deleted
                            // and "m" for modified.
                            if (DataRowState.Added == iRow.RowState)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("GsmSerialGateways", null, iKeyVal, actionSQL, "i", DxUtil.CoreUser, null, null);
                            }
                            else if (DataRowState.Deleted == iRow.RowState)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("GsmSerialGateways", null, iKeyVal, actionSQL, "d", DxUtil.CoreUser, null, null);
                            }
                            else if (DataRowState.Modified == iRow.RowState)
                            {
                                DxUtil.ActionsHistory.xBeginLogActionHistory("GsmSerialGateways", null, iKeyVal, actionSQL, "m", DxUtil.CoreUser, null, null);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure to log one row goes to the Enterprise Library log with the
                            // time, the row summary and the message, and the loop moves on. A
                            // logging error therefore never fails a save whose rows are already in
                            // the database.
                            Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), actionSQL, ex.Message));
                        }
                    }
                }

                return (i);
            }
            catch (SqlException sX)
            {
                throw sX;
            }
            catch (Exception eX)
            {
                throw eX;
            }
            finally
            {
                // Each command's connection is closed in its own try. A failure or a null command
                // in one step does not skip the others.
                try
                {
                    dbCmdI.Connection.Close();
                    dbCmdI.Connection.Dispose();
                }
                catch { }

                try
                {
                    dbCmdU.Connection.Close();
                    dbCmdU.Connection.Dispose();
                }
                catch { }

                try
                {
                    dbCmdD.Connection.Close();
                    dbCmdD.Connection.Dispose();
                }
                catch { }

                dbCmdI = null;
                dbCmdU = null;
                dbCmdD = null;
            }
        }
        #endregion
        #region IDataAccess Implementation

        /// <summary>
        /// The IEntityDataAccess members forward to the gateway-specific methods and hand the typed
        /// table out as a plain DataTable.
        /// </summary>
        public DataTable xGetAllRecords()
        {
            return xGetGsmSerialGateways();
        }
        public IAsyncResult xBeginGetAllRecords(AsyncCallback cb)
        {
            return xBeginGetGsmSerialGateways(cb);
        }
        public DataTable xEndGetAllRecords(IAsyncResult iResult)
        {
            return xEndGetGsmSerialGateways(iResult);
        }
        /// <summary>
        /// The cast requires a DsGsmSerialGateways; any other DataSet type raises
        /// InvalidCastException before anything is saved.
        /// </summary>
        public int xSaveRecords(DataSet ds)
        {
            return xSaveGsmSerialGateways((DsGsmSerialGateways)ds);
        }
        /// <summary>
        /// The cast runs on the caller's thread, so a wrong DataSet type fails before the save is
        /// queued.
        /// </summary>
        public IAsyncResult xBeginSaveRecords(DataSet ds, AsyncCallback cb)
        {
            return xBeginSaveGsmSerialGateways((DsGsmSerialGateways)ds, cb);
        }
        /// <summary>
        /// Collects the row count from a save started by xBeginSaveRecords or
        /// xBeginSaveGsmSerialGateways, since both use the same save delegate.
        /// </summary>
        public int xEndSaveRecords(IAsyncResult iResult)
        {
            return xEndSaveGsmSerialGateways(iResult);
        }
        #endregion
    }
}
