/*
 * Stores, changes, deletes and reads per-vehicle tracker configuration rows in a SQL Server table
 * named VehicleConfiguration, using the Enterprise Library Data block. Each operation has three
 * layers. A public method checks roles when DxUtil.EnableSecurity is true. A Begin/End pair runs
 * the worker through a delegate's asynchronous invocation. An x-prefixed worker builds the SQL,
 * binds parameters and runs the command. The public method calls Begin, polls IsCompleted every 5
 * ms and then calls End, so its caller blocks until the worker finishes. Writes add an audit entry
 * only when exactly one row changed, and updates and deletes match rows on TStamp text that an
 * earlier read produced.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using DaldaTra.VehiclesManagement.VehicleConfiguration;

namespace BrariZa.VehiclesManagement.VehicleConfiguration
{
    /// <summary>
    /// Holds no state between calls apart from three query-text fields. Every worker gets its
    /// Database from DxUtil.GetCoreDatabase and chooses its SQL by comparing
    /// DxUtil.CoreDBServerType with "mssql" and "mysql", ignoring case. Only the "mssql" branches
    /// contain query text.
    /// </summary>
    public class DxVehicleConfiguration : IVehicleConfiguration
    {
        //	Constructor(s)
        //	------------------------------------------------------------------------------
        public DxVehicleConfiguration()
        {
        }

        //	Methods
        //  ------------------------------------------------------------------------------
        public IAsyncResult xBeginConfigureVehicle(Int64? VehicleID, string TrackerType, string TrackerIMEI, string SimNo, string ContactNo1, string ContactNo2, string ContactNo3, string BaseSimNo, string SmscNo, string GprsDialNo, string ApnID, string ApnUID, string ApnPassword, string GprsTag, string BaseIP, Int32? BaseIPPort, string AlternateBaseIP, Int32? AlternateBaseIPPort, string Servicepwd, Int32? SpeedLimit, string ConfiguredBy, AsyncCallback cb)
        {
            try
            {
                // The delegate is passed as the last BeginInvoke argument, which becomes
                // IAsyncResult.AsyncState. That is how xEndConfigureVehicle gets back the same
                // delegate instance, whose EndInvoke must be called.
                dlg_ConfigureVehicle iAsync = new dlg_ConfigureVehicle(xConfigureVehicle);
                // BeginInvoke returns at once and runs xConfigureVehicle with these arguments in
                // the same order. If cb is not null, it is called when the worker completes, and
                // it receives this same IAsyncResult.
                return iAsync.BeginInvoke(VehicleID, TrackerType, TrackerIMEI, SimNo, ContactNo1, ContactNo2, ContactNo3, BaseSimNo, SmscNo, GprsDialNo, ApnID, ApnUID, ApnPassword, GprsTag, BaseIP, BaseIPPort, AlternateBaseIP, AlternateBaseIPPort, Servicepwd, SpeedLimit, ConfiguredBy, cb, iAsync);
            }
            catch (Exception X)
            {
                throw X;
            }
        }
        /// <summary>
        /// Accepts only an IAsyncResult returned by xBeginConfigureVehicle, because the cast of
        /// AsyncState to dlg_ConfigureVehicle fails for any other state object. EndInvoke waits for
        /// the worker if it is still running and rethrows any exception the worker raised.
        /// </summary>
        public bool xEndConfigureVehicle(IAsyncResult iResult)
        {
            try
            {
                dlg_ConfigureVehicle iAsync = (dlg_ConfigureVehicle)iResult.AsyncState;
                return iAsync.EndInvoke(iResult);
            }
            catch (Exception X)
            {
                throw X;
            }
        }
        /// <summary>
        /// Synchronous entry point for inserting one configuration row. It returns true only when
        /// the INSERT reports exactly one affected row. A denied role and any database error reach
        /// the caller as exceptions, not as a false result.
        /// </summary>
        public bool ConfigureVehicle(Int64? VehicleID, string TrackerType, string TrackerIMEI, string SimNo, string ContactNo1, string ContactNo2, string ContactNo3, string BaseSimNo, string SmscNo, string GprsDialNo, string ApnID, string ApnUID, string ApnPassword, string GprsTag, string BaseIP, Int32? BaseIPPort, string AlternateBaseIP, Int32? AlternateBaseIPPort, string Servicepwd, Int32? SpeedLimit, string ConfiguredBy)
        {
            try
            {
                bool blnAllow = false;
                // With security off, every caller is allowed. With security on, only a principal
                // in the device-settings role is allowed, and every other caller reaches the
                // "Access is denied." exception below.
                if (DxUtil.EnableSecurity == true)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("device-settings"))
                    {
                        blnAllow = true;
                    }
                }
                else
                {
                    blnAllow = true;
                }


                if (blnAllow == true)
                {
                    // No callback is given, because this method waits for completion itself by
                    // polling the returned IAsyncResult.
                    IAsyncResult iResult = this.xBeginConfigureVehicle(VehicleID, TrackerType, TrackerIMEI, SimNo, ContactNo1, ContactNo2, ContactNo3, BaseSimNo, SmscNo, GprsDialNo, ApnID, ApnUID, ApnPassword, GprsTag, BaseIP, BaseIPPort, AlternateBaseIP, AlternateBaseIPPort, Servicepwd, SpeedLimit, ConfiguredBy, null);
                    // The calling thread sleeps in 5 ms steps until the worker has finished. For
                    // example, a database call that takes 200 ms keeps the caller here for about
                    // forty iterations.
                    while (iResult.IsCompleted == false)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    // Calling End after the loop collects the worker's bool result, and it is also
                    // the point where an exception thrown inside xConfigureVehicle surfaces on
                    // this thread.
                    return this.xEndConfigureVehicle(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception X)
            {
                throw X;
            }
        }

        /// <summary>
        /// Stores the chosen INSERT text in m_insertQRY and then returns that field. "mysql"
        /// produces an empty text. Any server type other than "mssql" or "mysql" leaves the field
        /// as it was, and it starts as an empty string. The comparison ignores case, so "MSSQL"
        /// also selects the SQL Server text.
        /// </summary>
        private string InsertQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Twenty of the columns take values from parameters that xConfigureVehicle
                    // binds under the same names, so adding a column here needs a matching
                    // AddInParameter call there. UID is generated by SQL Server's NEWID() on each
                    // insert. TStamp is not listed, so any value it has comes from the table
                    // definition.
                    this.m_insertQRY = "INSERT INTO [VehicleConfiguration] ([VehicleID], [TrackerType], [TrackerIMEI], [SimNo], [ContactNo1], [ContactNo2], [ContactNo3], [BaseSimNo], [SmscNo], [GprsDialNo], [ApnID], [ApnUID], [ApnPassword], [GprsTag], [BaseIP], [BaseIPPort], [AlternateBaseIP], [AlternateBaseIPPort], [Servicepwd], [SpeedLimit], [ConfiguredOn], [ConfiguredBy], [UID]) VALUES (@VehicleID, @TrackerType, @TrackerIMEI, @SimNo, @ContactNo1, @ContactNo2, @ContactNo3, @BaseSimNo, @SmscNo, @GprsDialNo, @ApnID, @ApnUID, @ApnPassword, @GprsTag, @BaseIP, @BaseIPPort, @AlternateBaseIP, @AlternateBaseIPPort, @Servicepwd, @SpeedLimit, @ConfiguredOn, @ConfiguredBy, NEWID());";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    this.m_insertQRY = "";
                }
                return this.m_insertQRY;
            }
        }
        /// <summary>
        /// Worker that inserts one configuration row and audits it. Every nullable argument is
        /// bound as DBNull.Value when it is absent, because ADO.NET treats a parameter whose value
        /// is plain null as not supplied rather than as SQL NULL. It returns true only for exactly
        /// one affected row.
        /// </summary>
        public bool xConfigureVehicle(Int64? VehicleID, string TrackerType, string TrackerIMEI, string SimNo, string ContactNo1, string ContactNo2, string ContactNo3, string BaseSimNo, string SmscNo, string GprsDialNo, string ApnID, string ApnUID, string ApnPassword, string GprsTag, string BaseIP, Int32? BaseIPPort, string AlternateBaseIP, Int32? AlternateBaseIPPort, string Servicepwd, Int32? SpeedLimit, string ConfiguredBy)
        {
            DbCommand dbCom = null;
            try
            {
                // A Database object is fetched on every call, so no connection or command is
                // shared between concurrent workers.
                Database db = DxUtil.GetCoreDatabase();
                dbCom = db.GetSqlStringCommand(this.InsertQRY);
                // A missing VehicleID is sent as SQL NULL, not as 0. Whether such a row is
                // accepted depends on the table's own constraints.
                if (VehicleID.HasValue == false)
                {
                    db.AddInParameter(dbCom, "@VehicleID", DbType.Int64, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@VehicleID", DbType.Int64, VehicleID);
                }
                // Each string column follows the same pattern: null becomes DBNull.Value, and any
                // other value, including an empty string, is sent unchanged as DbType.String.
                if (TrackerType == null)
                {
                    db.AddInParameter(dbCom, "@TrackerType", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@TrackerType", DbType.String, TrackerType);
                }
                if (TrackerIMEI == null)
                {
                    db.AddInParameter(dbCom, "@TrackerIMEI", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@TrackerIMEI", DbType.String, TrackerIMEI);
                }
                if (SimNo == null)
                {
                    db.AddInParameter(dbCom, "@SimNo", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@SimNo", DbType.String, SimNo);
                }
                if (ContactNo1 == null)
                {
                    db.AddInParameter(dbCom, "@ContactNo1", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@ContactNo1", DbType.String, ContactNo1);
                }
                if (ContactNo2 == null)
                {
                    db.AddInParameter(dbCom, "@ContactNo2", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@ContactNo2", DbType.String, ContactNo2);
                }
                if (ContactNo3 == null)
                {
                    db.AddInParameter(dbCom, "@ContactNo3", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@ContactNo3", DbType.String, ContactNo3);
                }
                if (BaseSimNo == null)
                {
                    db.AddInParameter(dbCom, "@BaseSimNo", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@BaseSimNo", DbType.String, BaseSimNo);
                }
                if (SmscNo == null)
                {
                    db.AddInParameter(dbCom, "@SmscNo", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@SmscNo", DbType.String, SmscNo);
                }
                if (GprsDialNo == null)
                {
                    db.AddInParameter(dbCom, "@GprsDialNo", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@GprsDialNo", DbType.String, GprsDialNo);
                }
                if (ApnID == null)
                {
                    db.AddInParameter(dbCom, "@ApnID", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@ApnID", DbType.String, ApnID);
                }
                if (ApnUID == null)
                {
                    db.AddInParameter(dbCom, "@ApnUID", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@ApnUID", DbType.String, ApnUID);
                }
                if (ApnPassword == null)
                {
                    db.AddInParameter(dbCom, "@ApnPassword", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@ApnPassword", DbType.String, ApnPassword);
                }
                if (GprsTag == null)
                {
                    db.AddInParameter(dbCom, "@GprsTag", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@GprsTag", DbType.String, GprsTag);
                }
                if (BaseIP == null)
                {
                    db.AddInParameter(dbCom, "@BaseIP", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@BaseIP", DbType.String, BaseIP);
                }
                // Port numbers are bound as Int32 values. A missing port becomes NULL instead of
                // 0, so a read-back can tell "not set" apart from port 0 only through the table's
                // NULL.
                if (BaseIPPort.HasValue == false)
                {
                    db.AddInParameter(dbCom, "@BaseIPPort", DbType.Int32, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@BaseIPPort", DbType.Int32, BaseIPPort);
                }
                if (AlternateBaseIP == null)
                {
                    db.AddInParameter(dbCom, "@AlternateBaseIP", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@AlternateBaseIP", DbType.String, AlternateBaseIP);
                }
                if (AlternateBaseIPPort.HasValue == false)
                {
                    db.AddInParameter(dbCom, "@AlternateBaseIPPort", DbType.Int32, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@AlternateBaseIPPort", DbType.Int32, AlternateBaseIPPort);
                }
                if (Servicepwd == null)
                {
                    db.AddInParameter(dbCom, "@Servicepwd", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@Servicepwd", DbType.String, Servicepwd);
                }
                // SpeedLimit follows the same nullable-Int32 pattern as the two port parameters.
                if (SpeedLimit.HasValue == false)
                {
                    db.AddInParameter(dbCom, "@SpeedLimit", DbType.Int32, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@SpeedLimit", DbType.Int32, SpeedLimit);
                }
                // ConfiguredOn always comes from this machine's clock, converted to UTC, and never
                // from the caller. For example, a call at 14:30 local time on a server at UTC+5
                // stores 09:30.
                db.AddInParameter(dbCom, "@ConfiguredOn", DbType.DateTime, DateTime.Now.ToUniversalTime());

                // ConfiguredBy is stored in the row and is also passed to the audit call below as
                // the acting user, so a null here produces both a NULL column and a null user in
                // the history entry.
                if (ConfiguredBy == null)
                {
                    db.AddInParameter(dbCom, "@ConfiguredBy", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@ConfiguredBy", DbType.String, ConfiguredBy);
                }
                // ExecuteNonQuery returns the number of rows the statement affected. A single-row
                // INSERT normally reports 1, and that count drives both the audit decision and the
                // return value.
                int ret = db.ExecuteNonQuery(dbCom);
                //Audit
                if (ret == 1)
                {
                    // Builds the audit text from the arguments as passed. ApnPassword and
                    // Servicepwd are replaced by "****" so that password values never reach the
                    // history. string.Format renders a null argument as nothing, so VehicleID 7
                    // with a null TrackerType gives "VehicleID=7, TrackerType=, ...".
                    string strNewValuesAud = string.Format("VehicleID={0}, TrackerType={1}, TrackerIMEI={2}, SimNo={3}, ContactNo1={4}, ContactNo2={5}, ContactNo3={6}, BaseSimNo={7}, SmscNo={8}, GprsDialNo={9}, ApnID={10}, ApnUID={11}, ApnPassword={12}, GprsTag={13}, BaseIP={14}, BaseIPPort={15}, AlternateBaseIP={16}, AlternateBaseIPPort={17}, Servicepwd={18}, ConfiguredBy={19}, SpeedLimit={20}", VehicleID, TrackerType, TrackerIMEI, SimNo, ContactNo1, ContactNo2, ContactNo3, BaseSimNo, SmscNo, GprsDialNo, ApnID, ApnUID, "****", GprsTag, BaseIP, BaseIPPort, AlternateBaseIP, AlternateBaseIPPort, "****", ConfiguredBy, SpeedLimit);
                    try
                    {
                        // Insert entries put the vehicle ID, as text, in the third argument, leave
                        // the second null and use action code "i". Convert.ToString of a null
                        // VehicleID yields an empty string here.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("VehicleConfiguration", null, Convert.ToString(VehicleID), strNewValuesAud, "i", ConfiguredBy, null, null);
                    }
                    catch (Exception audX)
                    {
                        // An audit failure is only logged, with local time, the audit text and the
                        // error message. The insert has already been executed, so the method still
                        // returns true.
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), strNewValuesAud, audX.Message));
                    }
                }

                // Any count other than 1, including 0, produces false without an exception.
                return ret == 1 ? true : false;
            }
            catch (Exception X)
            {
                throw X;
            }
            finally
            {
                // dbCom is still null if getting the database or building the command failed, and
                // then there is nothing to clean up. Otherwise, whatever connection the command
                // references is closed and disposed.
                if (dbCom != null)
                {
                    try
                    {
                        // The empty catch swallows any cleanup error, including a null Connection,
                        // so cleanup can never replace the method's return value or the exception
                        // already propagating.
                        dbCom.Connection.Close();
                        dbCom.Connection.Dispose();
                    }
                    catch { }
                }
                dbCom = null;
            }
        }
        /// <summary>
        /// Unlike xBeginConfigureVehicle, this method takes VehicleID and TStamp as the last two
        /// data arguments, after ConfiguredBy. Callers that change the argument list must keep this
        /// order in line with dlg_ReConfigureVehicle and xReConfigureVehicle.
        /// </summary>
        public IAsyncResult xBeginReConfigureVehicle(string TrackerType, string TrackerIMEI, string SimNo, string ContactNo1, string ContactNo2, string ContactNo3, string BaseSimNo, string SmscNo, string GprsDialNo, string ApnID, string ApnUID, string ApnPassword, string GprsTag, string BaseIP, Int32? BaseIPPort, string AlternateBaseIP, Int32? AlternateBaseIPPort, string Servicepwd, Int32? SpeedLimit, string ConfiguredBy, Int64? VehicleID, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_ReConfigureVehicle iAsync = new dlg_ReConfigureVehicle(xReConfigureVehicle);
                // The delegate travels as AsyncState so that xEndReConfigureVehicle can cast it
                // back and call EndInvoke on the same instance.
                return iAsync.BeginInvoke(TrackerType, TrackerIMEI, SimNo, ContactNo1, ContactNo2, ContactNo3, BaseSimNo, SmscNo, GprsDialNo, ApnID, ApnUID, ApnPassword, GprsTag, BaseIP, BaseIPPort, AlternateBaseIP, AlternateBaseIPPort, Servicepwd, SpeedLimit, ConfiguredBy, VehicleID, TStamp, cb, iAsync);
            }
            catch (Exception X)
            {
                throw X;
            }
        }
        /// <summary>
        /// Must receive the IAsyncResult returned by xBeginReConfigureVehicle. EndInvoke waits for
        /// the worker and rethrows any exception it raised.
        /// </summary>
        public bool xEndReConfigureVehicle(IAsyncResult iResult)
        {
            try
            {
                dlg_ReConfigureVehicle iAsync = (dlg_ReConfigureVehicle)iResult.AsyncState;
                return iAsync.EndInvoke(iResult);
            }
            catch (Exception X)
            {
                throw X;
            }
        }
        /// <summary>
        /// Synchronous update of one vehicle's configuration. It returns false, not an exception,
        /// when no row matched. That covers a VehicleID with no configuration row and a TStamp that
        /// no longer equals the stored one.
        /// </summary>
        public bool ReConfigureVehicle(string TrackerType, string TrackerIMEI, string SimNo, string ContactNo1, string ContactNo2, string ContactNo3, string BaseSimNo, string SmscNo, string GprsDialNo, string ApnID, string ApnUID, string ApnPassword, string GprsTag, string BaseIP, Int32? BaseIPPort, string AlternateBaseIP, Int32? AlternateBaseIPPort, string Servicepwd, Int32? SpeedLimit, string ConfiguredBy, Int64? VehicleID, string TStamp)
        {
            try
            {
                bool blnAllow = false;
                // This method uses the same rule as ConfigureVehicle: with security on, only the
                // device-settings role may change a configuration.
                if (DxUtil.EnableSecurity == true)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("device-settings"))
                    {
                        blnAllow = true;
                    }
                }
                else
                {
                    blnAllow = true;
                }


                if (blnAllow == true)
                {
                    // The null callback means completion is detected only by the polling loop that
                    // follows.
                    IAsyncResult iResult = this.xBeginReConfigureVehicle(TrackerType, TrackerIMEI, SimNo, ContactNo1, ContactNo2, ContactNo3, BaseSimNo, SmscNo, GprsDialNo, ApnID, ApnUID, ApnPassword, GprsTag, BaseIP, BaseIPPort, AlternateBaseIP, AlternateBaseIPPort, Servicepwd, SpeedLimit, ConfiguredBy, VehicleID, TStamp, null);
                    // The caller blocks here, sleeping 5 ms at a time, until the worker finishes.
                    // xEndReConfigureVehicle then returns the result or rethrows the worker's
                    // exception.
                    while (iResult.IsCompleted == false)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    return this.xEndReConfigureVehicle(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception X)
            {
                throw X;
            }
        }

        /// <summary>
        /// Stores the chosen UPDATE text in m_updateQRY and returns it. The rules are the same as
        /// InsertQRY: "mssql" gives SQL text, "mysql" gives an empty text, and any other type keeps
        /// the field's previous value.
        /// </summary>
        private string UpdateQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Overwrites every configurable column, so a null argument clears that column.
                    // The WHERE clause converts the stored TStamp to BIGINT and then to
                    // NVARCHAR(20) text, and requires that text to equal @TStamp. NVARCHAR(20)
                    // fits any bigint, which has at most 19 digits plus a sign. If a caller read
                    // "123456" but the stored value now converts to "123460", no row matches and
                    // the update reports 0.
                    this.m_updateQRY = "UPDATE [VehicleConfiguration] SET [TrackerType] = @TrackerType, [TrackerIMEI] = @TrackerIMEI, [SimNo] = @SimNo, [ContactNo1] = @ContactNo1, [ContactNo2] = @ContactNo2, [ContactNo3] = @ContactNo3, [BaseSimNo] = @BaseSimNo, [SmscNo] = @SmscNo, [GprsDialNo] = @GprsDialNo, [ApnID] = @ApnID, [ApnUID] = @ApnUID, [ApnPassword] = @ApnPassword, [GprsTag] = @GprsTag, [BaseIP] = @BaseIP, [BaseIPPort] = @BaseIPPort, [AlternateBaseIP] = @AlternateBaseIP, [AlternateBaseIPPort] = @AlternateBaseIPPort, [Servicepwd] = @Servicepwd, [SpeedLimit] = @SpeedLimit, [ConfiguredOn] = @ConfiguredOn, [ConfiguredBy] = @ConfiguredBy WHERE [VehicleID] = @VehicleID AND CAST(CAST([TStamp] AS BIGINT) AS NVARCHAR(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    this.m_updateQRY = "";
                }
                return this.m_updateQRY;
            }
        }
        /// <summary>
        /// Worker for the update. It binds all columns with the same null-to-DBNull rule as the
        /// insert, and then binds the two WHERE values. The parameter names must match UpdateQRY
        /// exactly, because the command text refers to them by name.
        /// </summary>
        public bool xReConfigureVehicle(string TrackerType, string TrackerIMEI, string SimNo, string ContactNo1, string ContactNo2, string ContactNo3, string BaseSimNo, string SmscNo, string GprsDialNo, string ApnID, string ApnUID, string ApnPassword, string GprsTag, string BaseIP, Int32? BaseIPPort, string AlternateBaseIP, Int32? AlternateBaseIPPort, string Servicepwd, Int32? SpeedLimit, string ConfiguredBy, Int64? VehicleID, string TStamp)
        {
            DbCommand dbCom = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                dbCom = db.GetSqlStringCommand(this.UpdateQRY);
                if (TrackerType == null)
                {
                    db.AddInParameter(dbCom, "@TrackerType", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@TrackerType", DbType.String, TrackerType);
                }
                if (TrackerIMEI == null)
                {
                    db.AddInParameter(dbCom, "@TrackerIMEI", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@TrackerIMEI", DbType.String, TrackerIMEI);
                }
                if (SimNo == null)
                {
                    db.AddInParameter(dbCom, "@SimNo", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@SimNo", DbType.String, SimNo);
                }
                if (ContactNo1 == null)
                {
                    db.AddInParameter(dbCom, "@ContactNo1", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@ContactNo1", DbType.String, ContactNo1);
                }
                if (ContactNo2 == null)
                {
                    db.AddInParameter(dbCom, "@ContactNo2", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@ContactNo2", DbType.String, ContactNo2);
                }
                if (ContactNo3 == null)
                {
                    db.AddInParameter(dbCom, "@ContactNo3", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@ContactNo3", DbType.String, ContactNo3);
                }
                if (BaseSimNo == null)
                {
                    db.AddInParameter(dbCom, "@BaseSimNo", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@BaseSimNo", DbType.String, BaseSimNo);
                }
                if (SmscNo == null)
                {
                    db.AddInParameter(dbCom, "@SmscNo", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@SmscNo", DbType.String, SmscNo);
                }
                if (GprsDialNo == null)
                {
                    db.AddInParameter(dbCom, "@GprsDialNo", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@GprsDialNo", DbType.String, GprsDialNo);
                }
                if (ApnID == null)
                {
                    db.AddInParameter(dbCom, "@ApnID", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@ApnID", DbType.String, ApnID);
                }
                if (ApnUID == null)
                {
                    db.AddInParameter(dbCom, "@ApnUID", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@ApnUID", DbType.String, ApnUID);
                }
                if (ApnPassword == null)
                {
                    db.AddInParameter(dbCom, "@ApnPassword", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@ApnPassword", DbType.String, ApnPassword);
                }
                if (GprsTag == null)
                {
                    db.AddInParameter(dbCom, "@GprsTag", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@GprsTag", DbType.String, GprsTag);
                }
                if (BaseIP == null)
                {
                    db.AddInParameter(dbCom, "@BaseIP", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@BaseIP", DbType.String, BaseIP);
                }
                if (BaseIPPort.HasValue == false)
                {
                    db.AddInParameter(dbCom, "@BaseIPPort", DbType.Int32, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@BaseIPPort", DbType.Int32, BaseIPPort);
                }
                if (AlternateBaseIP == null)
                {
                    db.AddInParameter(dbCom, "@AlternateBaseIP", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@AlternateBaseIP", DbType.String, AlternateBaseIP);
                }
                if (AlternateBaseIPPort.HasValue == false)
                {
                    db.AddInParameter(dbCom, "@AlternateBaseIPPort", DbType.Int32, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@AlternateBaseIPPort", DbType.Int32, AlternateBaseIPPort);
                }
                if (Servicepwd == null)
                {
                    db.AddInParameter(dbCom, "@Servicepwd", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@Servicepwd", DbType.String, Servicepwd);
                }
                if (SpeedLimit.HasValue == false)
                {
                    db.AddInParameter(dbCom, "@SpeedLimit", DbType.Int32, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@SpeedLimit", DbType.Int32, SpeedLimit);
                }
                // ConfiguredOn is refreshed to the current UTC time on every successful update, so
                // it always records the latest change, not the first insert.
                db.AddInParameter(dbCom, "@ConfiguredOn", DbType.DateTime, DateTime.Now.ToUniversalTime());

                if (ConfiguredBy == null)
                {
                    db.AddInParameter(dbCom, "@ConfiguredBy", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@ConfiguredBy", DbType.String, ConfiguredBy);
                }
                // A missing VehicleID is bound as NULL. Under SQL Server's default ANSI_NULLS
                // behaviour, "[VehicleID] = NULL" is never true, so no row matches and the method
                // returns false without changing data.
                if (VehicleID.HasValue == false)
                {
                    db.AddInParameter(dbCom, "@VehicleID", DbType.Int64, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@VehicleID", DbType.String, VehicleID);
                }
                // A null TStamp is sent as NULL, which matches nothing in the same way. Callers
                // must pass the TStamp text obtained from one of the read methods.
                if (TStamp == null)
                {
                    db.AddInParameter(dbCom, "@TStamp", DbType.String, DBNull.Value);
                }
                else
                {
                    db.AddInParameter(dbCom, "@TStamp", DbType.String, TStamp);
                }
                // The affected-row count is 1 when the VehicleID and TStamp pair matched a single
                // row. It is 0 when either one did not match.
                int ret = db.ExecuteNonQuery(dbCom);
                //Audit
                if (ret == 1)
                {
                    // The update's audit text has TStamp as placeholder 20 and SpeedLimit as
                    // placeholder 21, one position later than in the insert text. Both passwords
                    // are again replaced by "****".
                    string strNewValuesAud = string.Format("VehicleID={0}, TrackerType={1}, TrackerIMEI={2}, SimNo={3}, ContactNo1={4}, ContactNo2={5}, ContactNo3={6}, BaseSimNo={7}, SmscNo={8}, GprsDialNo={9}, ApnID={10}, ApnUID={11}, ApnPassword={12}, GprsTag={13}, BaseIP={14}, BaseIPPort={15}, AlternateBaseIP={16}, AlternateBaseIPPort={17}, Servicepwd={18}, ConfiguredBy={19}, TStamp={20}, SpeedLimit={21}", VehicleID, TrackerType, TrackerIMEI, SimNo, ContactNo1, ContactNo2, ContactNo3, BaseSimNo, SmscNo, GprsDialNo, ApnID, ApnUID, "****", GprsTag, BaseIP, BaseIPPort, AlternateBaseIP, AlternateBaseIPPort, "****", ConfiguredBy, TStamp, SpeedLimit);
                    try
                    {
                        // This call uses action code "u", and like the insert it puts the vehicle
                        // ID in the third argument. A null VehicleID would appear there as an
                        // empty string, but in that case no row matches and this branch is not
                        // reached.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("VehicleConfiguration", null, Convert.ToString(VehicleID), strNewValuesAud, "u", ConfiguredBy, null, null);
                    }
                    catch (Exception audX)
                    {
                        // The update is already applied when logging runs, so an audit failure is
                        // only written to the log and does not change the result.
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), strNewValuesAud, audX.Message));
                    }
                }

                // True means that exactly one row carried the expected TStamp and was overwritten.
                // False means that nothing was written and no audit entry was made.
                return ret == 1 ? true : false;
            }
            catch (Exception X)
            {
                throw X;
            }
            finally
            {
                if (dbCom != null)
                {
                    try
                    {
                        dbCom.Connection.Close();
                        dbCom.Connection.Dispose();
                    }
                    catch { }
                }
                dbCom = null;
            }
        }
        /// <summary>
        /// VehicleID is a non-nullable Int64 here, unlike the configure methods, so a delete always
        /// targets a concrete ID.
        /// </summary>
        public IAsyncResult xBeginRemoveConfiguration(Int64 VehicleID, string TStamp, string DeletedBy, AsyncCallback cb)
        {
            try
            {
                dlg_RemoveConfiguration iAsync = new dlg_RemoveConfiguration(xRemoveConfiguration);
                // Passing the delegate as state lets xEndRemoveConfiguration retrieve it from
                // AsyncState.
                return iAsync.BeginInvoke(VehicleID, TStamp, DeletedBy, cb, iAsync);
            }
            catch (Exception X)
            {
                throw X;
            }
        }
        /// <summary>
        /// Must receive the IAsyncResult from xBeginRemoveConfiguration. EndInvoke returns the
        /// worker's bool or rethrows its exception.
        /// </summary>
        public bool xEndRemoveConfiguration(IAsyncResult iResult)
        {
            try
            {
                dlg_RemoveConfiguration iAsync = (dlg_RemoveConfiguration)iResult.AsyncState;
                return iAsync.EndInvoke(iResult);
            }
            catch (Exception X)
            {
                throw X;
            }
        }
        /// <summary>
        /// Synchronous delete of one vehicle's configuration row. It returns false when the
        /// VehicleID has no row or when TStamp no longer matches, and it throws when the role check
        /// fails.
        /// </summary>
        public bool RemoveConfiguration(Int64 VehicleID, string TStamp, string DeletedBy)
        {
            try
            {
                bool blnAllow = false;
                // Deleting requires the device-settings role when security is on, which is the
                // same rule as inserting and updating.
                if (DxUtil.EnableSecurity == true)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("device-settings"))
                    {
                        blnAllow = true;
                    }
                }
                else
                {
                    blnAllow = true;
                }


                if (blnAllow == true)
                {
                    // The delete runs on the delegate's worker thread, while this thread polls for
                    // completion in 5 ms sleeps.
                    IAsyncResult iResult = this.xBeginRemoveConfiguration(VehicleID, TStamp, DeletedBy, null);
                    while (iResult.IsCompleted == false)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    return this.xEndRemoveConfiguration(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception X)
            {
                throw X;
            }
        }

        /// <summary>
        /// Stores the chosen DELETE text in m_deleteQRY and returns it. "mssql" gives SQL text,
        /// "mysql" gives empty text, and any other server type keeps the field's previous value.
        /// </summary>
        private string DeleteQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Uses the same TStamp text comparison as UpdateQRY, so a delete succeeds only
                    // for the row version the caller last read. For example, a VehicleID of 42
                    // with a stale TStamp of "900" deletes nothing if the stored value now reads
                    // "905".
                    this.m_deleteQRY = "DELETE FROM [VehicleConfiguration] WHERE [VehicleID] = @VehicleID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    this.m_deleteQRY = "";
                }
                return this.m_deleteQRY;
            }
        }
        /// <summary>
        /// Worker for the delete. Both values are bound directly, with no null-to-DBNull step for
        /// TStamp, unlike the update. DeletedBy is not sent to the database and is used only for
        /// the audit entry.
        /// </summary>
        public bool xRemoveConfiguration(Int64 VehicleID, string TStamp, string DeletedBy)
        {
            DbCommand dbCom = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                dbCom = db.GetSqlStringCommand(this.DeleteQRY);
                db.AddInParameter(dbCom, "@VehicleID", DbType.Int64, VehicleID);
                db.AddInParameter(dbCom, "@TStamp", DbType.String, TStamp);
                // A configuration row is removed only when both the VehicleID and the TStamp text
                // match, so a result of 0 means that nothing was deleted.
                int ret = db.ExecuteNonQuery(dbCom);
                //Audit
                if (ret == 1)
                {
                    // The delete audit records only the VehicleID and the DeletedBy value, because
                    // the worker does not read the row's columns before removing it.
                    string strOldValuesAud = string.Format("VehicleID={0}, DeletedBy={1}", VehicleID, DeletedBy);
                    try
                    {
                        // For deletes, the vehicle ID goes in the second argument and the third is
                        // null. This is the reverse of the insert and update calls, and it uses
                        // action code "d".
                        DxUtil.ActionsHistory.xBeginLogActionHistory("VehicleConfiguration", VehicleID.ToString(), null, strOldValuesAud, "d", DeletedBy, null, null);
                    }
                    catch (Exception audX)
                    {
                        // A failed audit call is written to the log together with the audit text.
                        // The deletion has already happened, so the method still reports success.
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), strOldValuesAud, audX.Message));
                    }
                }
                return ret == 1 ? true : false;
            }
            catch (Exception X)
            {
                throw X;
            }
            finally
            {
                if (dbCom != null)
                {
                    try
                    {
                        dbCom.Connection.Close();
                        dbCom.Connection.Dispose();
                    }
                    catch { }
                }
                dbCom = null;
            }
        }
        /// <summary>
        /// Starts the unfiltered read on the delegate's worker thread. The delegate is its own
        /// state, so xEndGetVehicleConfigurations can call EndInvoke on it.
        /// </summary>
        public IAsyncResult xBeginGetVehicleConfigurations(AsyncCallback cb)
        {
            try
            {
                dlg_GetVehicleConfigurations iAsync = new dlg_GetVehicleConfigurations(xGetVehicleConfigurations);
                return iAsync.BeginInvoke(cb, iAsync);
            }
            catch (Exception X)
            {
                throw X;
            }
        }
        /// <summary>
        /// Returns the array built by xGetVehicleConfigurations, or rethrows its exception, once
        /// the asynchronous call has finished.
        /// </summary>
        public DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration[] xEndGetVehicleConfigurations(IAsyncResult iResult)
        {
            try
            {
                dlg_GetVehicleConfigurations iAsync = (dlg_GetVehicleConfigurations)iResult.AsyncState;
                return iAsync.EndInvoke(iResult);
            }
            catch (Exception X)
            {
                throw X;
            }
        }
        /// <summary>
        /// Returns every configuration row, mapped to VehicleConfiguration objects. It requires the
        /// device-settings role when security is on, and it returns an empty array when the table
        /// has no rows.
        /// </summary>
        public DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration[] GetVehicleConfigurations()
        {
            try
            {
                bool blnAllow = false;
                if (DxUtil.EnableSecurity == true)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("device-settings"))
                    {
                        blnAllow = true;
                    }
                }
                else
                {
                    blnAllow = true;
                }


                if (blnAllow == true)
                {
                    List<DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration> lRet = new List<DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration>();
                    // The read runs on the worker thread, while this thread waits in 5 ms sleeps
                    // until IsCompleted becomes true.
                    IAsyncResult iResult = this.xBeginGetVehicleConfigurations(null);
                    while (iResult.IsCompleted == false)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    return this.xEndGetVehicleConfigurations(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception X)
            {
                throw X;
            }
        }
        /// <summary>
        /// Worker that reads every configuration row with no filter and no ORDER BY, so the array
        /// follows whatever row order the server returns.
        /// </summary>
        public DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration[] xGetVehicleConfigurations()
        {
            DbCommand dbCom = null;
            try
            {
                string strQRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The LEFT OUTER JOIN keeps configuration rows that have no matching Vehicles
                    // row, and their RegNo arrives as NULL. TStamp is returned through the same
                    // BIGINT-to-NVARCHAR(20) conversion that the UPDATE and DELETE statements
                    // compare against, so the text can be passed straight back to them.
                    strQRY = "SELECT VehicleConfiguration.VehicleID, Vehicles.RegNo, TrackerType, TrackerIMEI, SimNo, ContactNo1, ContactNo2, ContactNo3, BaseSimNo, SmscNo, GprsDialNo, ApnID, ApnUID, ApnPassword, GprsTag, BaseIP, BaseIPPort, AlternateBaseIP, AlternateBaseIPPort, Servicepwd, SpeedLimit, ConfiguredOn, ConfiguredBy, VehicleConfiguration.UID, CAST(CAST(VehicleConfiguration.TStamp AS bigint) AS nvarchar(20)) AS TStamp FROM VehicleConfiguration LEFT OUTER JOIN Vehicles ON (VehicleConfiguration.VehicleID = Vehicles.VehicleID)";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    strQRY = "";
                }
                List<DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration> lRet = new List<DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration>();
                // A typed DataSet is filled by LoadDataSet into its table named
                // "VehicleConfiguration", which is the table read back below as
                // dsRet.VehicleConfiguration.
                DaldaTra.VehiclesManagement.VehicleConfiguration.DsVehicleConfiguration dsRet = new DaldaTra.VehiclesManagement.VehicleConfiguration.DsVehicleConfiguration();
                Database db = DxUtil.GetCoreDatabase();
                dbCom = db.GetSqlStringCommand(strQRY);
                db.LoadDataSet(dbCom, dsRet, "VehicleConfiguration");

                // When the table is missing or empty, nothing is added, and the method returns an
                // empty array, never null.
                if (dsRet.VehicleConfiguration != null)
                {
                    if (dsRet.VehicleConfiguration.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dsRet.VehicleConfiguration.Rows)
                        {
                            // Each row becomes one object, with constructor arguments in a fixed
                            // order. A NULL string column becomes "" through Convert.ToString, so
                            // a missing RegNo reads as an empty string. The numeric and date
                            // columns go through the DxUtil conversion helpers instead.
                            lRet.Add
                            (
                                new DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration
                                (
                                    DxUtil.ConvertToInt64(dr["VehicleID"])
                                    , Convert.ToString(dr["RegNo"])
                                    , Convert.ToString(dr["TrackerType"])
                                    , Convert.ToString(dr["TrackerIMEI"])
                                    , Convert.ToString(dr["SimNo"])
                                    , Convert.ToString(dr["ContactNo1"])
                                    , Convert.ToString(dr["ContactNo2"])
                                    , Convert.ToString(dr["ContactNo3"])
                                    , Convert.ToString(dr["BaseSimNo"])
                                    , Convert.ToString(dr["SmscNo"])
                                    , Convert.ToString(dr["GprsDialNo"])
                                    , Convert.ToString(dr["ApnID"])
                                    , Convert.ToString(dr["ApnUID"])
                                    , Convert.ToString(dr["ApnPassword"])
                                    , Convert.ToString(dr["GprsTag"])
                                    , Convert.ToString(dr["BaseIP"])
                                    , DxUtil.ConvertToInt32(dr["BaseIPPort"])
                                    , Convert.ToString(dr["AlternateBaseIP"])
                                    , DxUtil.ConvertToInt32(dr["AlternateBaseIPPort"])
                                    , Convert.ToString(dr["ServicePwd"])
                                    , DxUtil.ConvertToInt32(dr["SpeedLimit"])
                                    , DxUtil.ConvertToDateTime(dr["ConfiguredOn"])
                                    , Convert.ToString(dr["ConfiguredBy"])
                                    , Convert.ToString(dr["UID"])
                                    , Convert.ToString(dr["TStamp"])
                                )
                            );
                        }
                    }
                }
                // The list is copied to an array before the finally block closes the connection.
                return lRet.ToArray();
            }
            catch (Exception X)
            {
                throw X;
            }
            finally
            {
                if (dbCom != null)
                {
                    try
                    {
                        dbCom.Connection.Close();
                        dbCom.Connection.Dispose();
                    }
                    catch { }
                }
                dbCom = null;
            }
        }
        /// <summary>
        /// Starts the filtered read with minHours on the delegate's worker thread, and the delegate
        /// is its own AsyncState.
        /// </summary>
        public IAsyncResult xBeginGetNRVehicleConfigurations(int minHours, AsyncCallback cb)
        {
            try
            {
                dlg_GetNRVehicleConfigurations iAsync = new dlg_GetNRVehicleConfigurations(xGetNRVehicleConfigurations);
                return iAsync.BeginInvoke(minHours, cb, iAsync);
            }
            catch (Exception X)
            {
                throw X;
            }
        }
        /// <summary>
        /// Collects the filtered array from xGetNRVehicleConfigurations, or rethrows its exception.
        /// </summary>
        public DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration[] xEndGetNRVehicleConfigurations(IAsyncResult iResult)
        {
            try
            {
                dlg_GetNRVehicleConfigurations iAsync = (dlg_GetNRVehicleConfigurations)iResult.AsyncState;
                return iAsync.EndInvoke(iResult);
            }
            catch (Exception X)
            {
                throw X;
            }
        }
        /// <summary>
        /// Returns configurations of vehicles that match the status filters and whose GPSTime is at
        /// least minHours hours old. It requires the device-settings role when security is on.
        /// </summary>
        public DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration[] GetNRVehicleConfigurations(int minHours)
        {
            try
            {
                bool blnAllow = false;
                if (DxUtil.EnableSecurity == true)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("device-settings"))
                    {
                        blnAllow = true;
                    }
                }
                else
                {
                    blnAllow = true;
                }


                if (blnAllow == true)
                {
                    List<DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration> lRet = new List<DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration>();
                    // The filtered read runs asynchronously, while this thread polls for
                    // completion every 5 ms.
                    IAsyncResult iResult = this.xBeginGetNRVehicleConfigurations(minHours, null);
                    while (iResult.IsCompleted == false)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    return this.xEndGetNRVehicleConfigurations(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception X)
            {
                throw X;
            }
        }
        /// <summary>
        /// Worker for the minHours-filtered list. It binds minHours as an Int32 parameter and maps
        /// rows in the same way as xGetVehicleConfigurations.
        /// </summary>
        public DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration[] xGetNRVehicleConfigurations(int minHours)
        {
            DbCommand dbCom = null;
            try
            {
                string strQRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Keeps rows where ServiceStatusID is 'Active', LocationStatus is 'Normal' or
                    // 'Undershed', and DATEDIFF(hour, GPSTime, GETUTCDATE()) is at least
                    // @MinHours. With minHours 24, a GPSTime 30 hours ago passes and one 10 hours
                    // ago does not. DATEDIFF counts hour boundaries crossed, so 10:59 to 11:01
                    // counts as 1. A row where any compared column is NULL fails its comparison
                    // and is dropped.
                    strQRY = "SELECT VehicleConfiguration.VehicleID, Vehicles.RegNo, TrackerType, TrackerIMEI, SimNo, ContactNo1, ContactNo2, ContactNo3, BaseSimNo, SmscNo, GprsDialNo, ApnID, ApnUID, ApnPassword, GprsTag, BaseIP, BaseIPPort, AlternateBaseIP, AlternateBaseIPPort, Servicepwd, SpeedLimit, ConfiguredOn, ConfiguredBy, VehicleConfiguration.UID, CAST(CAST(VehicleConfiguration.TStamp AS bigint) AS nvarchar(20)) AS TStamp FROM VehicleConfiguration LEFT OUTER JOIN RecentValidLocation ON (VehicleConfiguration.VehicleID = RecentValidLocation.VehicleID) LEFT OUTER JOIN Vehicles ON (VehicleConfiguration.VehicleID = Vehicles.VehicleID) WHERE ServiceStatusID = 'Active' AND LocationStatus IN ('Normal','Undershed') AND DATEDIFF(hour,GPSTime,GETUTCDATE()) >= @MinHours;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    strQRY = "";
                }
                List<DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration> lRet = new List<DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration>();
                DaldaTra.VehiclesManagement.VehicleConfiguration.DsVehicleConfiguration dsRet = new DaldaTra.VehiclesManagement.VehicleConfiguration.DsVehicleConfiguration();
                Database db = DxUtil.GetCoreDatabase();
                dbCom = db.GetSqlStringCommand(strQRY);
                // Because GPSTime is compared with GETUTCDATE(), minHours is measured against UTC.
                // With minHours 0, any row whose GPSTime hour is not later than the current UTC
                // hour qualifies.
                db.AddInParameter(dbCom, "@MinHours", DbType.Int32, minHours);
                db.LoadDataSet(dbCom, dsRet, "VehicleConfiguration");

                if (dsRet.VehicleConfiguration != null)
                {
                    if (dsRet.VehicleConfiguration.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dsRet.VehicleConfiguration.Rows)
                        {
                            // The mapping matches the unfiltered list, so both methods return
                            // objects with the same shape and the same TStamp text.
                            lRet.Add
                            (
                                new DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration
                                (
                                    DxUtil.ConvertToInt64(dr["VehicleID"])
                                    , Convert.ToString(dr["RegNo"])
                                    , Convert.ToString(dr["TrackerType"])
                                    , Convert.ToString(dr["TrackerIMEI"])
                                    , Convert.ToString(dr["SimNo"])
                                    , Convert.ToString(dr["ContactNo1"])
                                    , Convert.ToString(dr["ContactNo2"])
                                    , Convert.ToString(dr["ContactNo3"])
                                    , Convert.ToString(dr["BaseSimNo"])
                                    , Convert.ToString(dr["SmscNo"])
                                    , Convert.ToString(dr["GprsDialNo"])
                                    , Convert.ToString(dr["ApnID"])
                                    , Convert.ToString(dr["ApnUID"])
                                    , Convert.ToString(dr["ApnPassword"])
                                    , Convert.ToString(dr["GprsTag"])
                                    , Convert.ToString(dr["BaseIP"])
                                    , DxUtil.ConvertToInt32(dr["BaseIPPort"])
                                    , Convert.ToString(dr["AlternateBaseIP"])
                                    , DxUtil.ConvertToInt32(dr["AlternateBaseIPPort"])
                                    , Convert.ToString(dr["ServicePwd"])
                                    , DxUtil.ConvertToInt32(dr["SpeedLimit"])
                                    , DxUtil.ConvertToDateTime(dr["ConfiguredOn"])
                                    , Convert.ToString(dr["ConfiguredBy"])
                                    , Convert.ToString(dr["UID"])
                                    , Convert.ToString(dr["TStamp"])
                                )
                            );
                        }
                    }
                }
                // Returns an empty array when no vehicle meets the filter.
                return lRet.ToArray();
            }
            catch (Exception X)
            {
                throw X;
            }
            finally
            {
                if (dbCom != null)
                {
                    try
                    {
                        dbCom.Connection.Close();
                        dbCom.Connection.Dispose();
                    }
                    catch { }
                }
                dbCom = null;
            }
        }
        /// <summary>
        /// Starts the single-vehicle read. Its End method returns the raw typed DataTable, not a
        /// mapped object.
        /// </summary>
        public IAsyncResult xBeginGetVehicleConfiguration(Int64 vehicleID, AsyncCallback cb)
        {
            try
            {
                dlg_GetVehicleConfiguration iAsync = new dlg_GetVehicleConfiguration(xGetVehicleConfiguration);
                return iAsync.BeginInvoke(vehicleID, cb, iAsync);
            }
            catch (Exception X)
            {
                throw X;
            }
        }
        /// <summary>
        /// Returns the DataTable filled by xGetVehicleConfiguration, which may hold zero rows. The
        /// caller is responsible for mapping it.
        /// </summary>
        public DaldaTra.VehiclesManagement.VehicleConfiguration.DsVehicleConfiguration.VehicleConfigurationDataTable xEndGetVehicleConfiguration(IAsyncResult iResult)
        {
            try
            {
                dlg_GetVehicleConfiguration iAsync = (dlg_GetVehicleConfiguration)iResult.AsyncState;
                return iAsync.EndInvoke(iResult);
            }
            catch (Exception X)
            {
                throw X;
            }
        }
        /// <summary>
        /// Returns one vehicle's configuration, or null when that vehicle has no row. Unlike the
        /// write methods, it also admits the track-vehicles role.
        /// </summary>
        public DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration GetVehicleConfiguration(Int64 vehicleID)
        {
            try
            {
                bool blnAllow = false;
                // With security on, either device-settings or track-vehicles grants access. Only a
                // principal in neither role reaches the exception.
                if (DxUtil.EnableSecurity == true)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("device-settings"))
                    {
                        blnAllow = true;
                    }
                    else if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-vehicles"))
                    {
                        blnAllow = true;
                    }
                }
                else
                {
                    blnAllow = true;
                }


                if (blnAllow == true)
                {
                    // The table read runs asynchronously, and this thread polls until it
                    // completes.
                    IAsyncResult iResult = this.xBeginGetVehicleConfiguration(vehicleID, null);
                    while (iResult.IsCompleted == false)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    // The mapping from DataTable to object happens here on the calling thread,
                    // after the worker has already closed its connection.
                    DaldaTra.VehiclesManagement.VehicleConfiguration.DsVehicleConfiguration.VehicleConfigurationDataTable dtRet = this.xEndGetVehicleConfiguration(iResult);
                    if (dtRet != null)
                    {
                        // Only the first row is used. If no row exists, control falls through to
                        // the final return null.
                        if (dtRet.Rows.Count > 0)
                        {
                            return new DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration
                            (
                                DxUtil.ConvertToInt64(dtRet.Rows[0]["VehicleID"])
                                , Convert.ToString(dtRet.Rows[0]["RegNo"])
                                , Convert.ToString(dtRet.Rows[0]["TrackerType"])
                                , Convert.ToString(dtRet.Rows[0]["TrackerIMEI"])
                                , Convert.ToString(dtRet.Rows[0]["SimNo"])
                                , Convert.ToString(dtRet.Rows[0]["ContactNo1"])
                                , Convert.ToString(dtRet.Rows[0]["ContactNo2"])
                                , Convert.ToString(dtRet.Rows[0]["ContactNo3"])
                                , Convert.ToString(dtRet.Rows[0]["BaseSimNo"])
                                , Convert.ToString(dtRet.Rows[0]["SmscNo"])
                                , Convert.ToString(dtRet.Rows[0]["GprsDialNo"])
                                , Convert.ToString(dtRet.Rows[0]["ApnID"])
                                , Convert.ToString(dtRet.Rows[0]["ApnUID"])
                                , Convert.ToString(dtRet.Rows[0]["ApnPassword"])
                                , Convert.ToString(dtRet.Rows[0]["GprsTag"])
                                , Convert.ToString(dtRet.Rows[0]["BaseIP"])
                                , DxUtil.ConvertToInt32(dtRet.Rows[0]["BaseIPPort"])
                                , Convert.ToString(dtRet.Rows[0]["AlternateBaseIP"])
                                , DxUtil.ConvertToInt32(dtRet.Rows[0]["AlternateBaseIPPort"])
                                , Convert.ToString(dtRet.Rows[0]["ServicePwd"])
                                , DxUtil.ConvertToInt32(dtRet.Rows[0]["SpeedLimit"])
                                , DxUtil.ConvertToDateTime(dtRet.Rows[0]["ConfiguredOn"])
                                , Convert.ToString(dtRet.Rows[0]["ConfiguredBy"])
                                , Convert.ToString(dtRet.Rows[0]["UID"])
                                , Convert.ToString(dtRet.Rows[0]["TStamp"])
                            );
                        }
                    }
                }
                else
                {
                    // A denied caller gets an exception, not null, so null from this method always
                    // means that no configuration row was found.
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception X)
            {
                throw X;
            }
            // Reached only on the allowed path when the table was null or empty.
            return null;
        }
        /// <summary>
        /// Worker that fills and returns the typed table for one VehicleID without mapping it,
        /// leaving that to GetVehicleConfiguration.
        /// </summary>
        public DaldaTra.VehiclesManagement.VehicleConfiguration.DsVehicleConfiguration.VehicleConfigurationDataTable xGetVehicleConfiguration(Int64 vehicleID)
        {
            DbCommand dbCom = null;
            try
            {
                string strQRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Uses the same column list and TStamp conversion as the full list, restricted
                    // to one VehicleID. Configurations without a Vehicles row still appear, with a
                    // NULL RegNo.
                    strQRY = "SELECT VehicleConfiguration.VehicleID, Vehicles.RegNo, TrackerType, TrackerIMEI, SimNo, ContactNo1, ContactNo2, ContactNo3, BaseSimNo, SmscNo, GprsDialNo, ApnID, ApnUID, ApnPassword, GprsTag, BaseIP, BaseIPPort, AlternateBaseIP, AlternateBaseIPPort, Servicepwd, SpeedLimit, ConfiguredOn, ConfiguredBy, VehicleConfiguration.UID, CAST(CAST(VehicleConfiguration.TStamp AS bigint) AS nvarchar(20)) AS TStamp FROM VehicleConfiguration LEFT OUTER JOIN Vehicles ON (VehicleConfiguration.VehicleID = Vehicles.VehicleID) WHERE  VehicleConfiguration.VehicleID = @VehicleID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    strQRY = "";
                }
                DaldaTra.VehiclesManagement.VehicleConfiguration.DsVehicleConfiguration dsRet = new DaldaTra.VehiclesManagement.VehicleConfiguration.DsVehicleConfiguration();
                Database db = DxUtil.GetCoreDatabase();
                dbCom = db.GetSqlStringCommand(strQRY);
                db.AddInParameter(dbCom, "@VehicleID", DbType.Int64, vehicleID);
                db.LoadDataSet(dbCom, dsRet, "VehicleConfiguration");
                // The table is returned even when it is empty. Any closing of the connection in
                // the finally block does not affect the rows already loaded into it.
                return dsRet.VehicleConfiguration;
            }
            catch (Exception X)
            {
                throw X;
            }
            finally
            {
                if (dbCom != null)
                {
                    try
                    {
                        dbCom.Connection.Close();
                        dbCom.Connection.Dispose();
                    }
                    catch { }
                }
                dbCom = null;
            }
        }
        /// <summary>
        /// Starts xGetConfiguration on the delegate's worker thread, and the delegate is its own
        /// AsyncState.
        /// </summary>
        public IAsyncResult xBeginGetConfiguration(Int64 vehicleID, AsyncCallback cb)
        {
            try
            {
                dlg_GetConfiguration iAsync = new dlg_GetConfiguration(xGetConfiguration);
                return iAsync.BeginInvoke(vehicleID, cb, iAsync);
            }
            catch (Exception X)
            {
                throw X;
            }
        }
        /// <summary>
        /// Returns the mapped object or null from xGetConfiguration, or rethrows its exception.
        /// </summary>
        public DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration xEndGetConfiguration(IAsyncResult iResult)
        {
            try
            {
                dlg_GetConfiguration iAsync = (dlg_GetConfiguration)iResult.AsyncState;
                return iAsync.EndInvoke(iResult);
            }
            catch (Exception X)
            {
                throw X;
            }
        }
        /// <summary>
        /// Runs the same single-vehicle query as xGetVehicleConfiguration but maps the first row
        /// inside the worker. It returns null when no row exists. It performs no role check of its
        /// own, unlike GetVehicleConfiguration.
        /// </summary>
        public DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration xGetConfiguration(Int64 vehicleID)
        {
            DbCommand dbCom = null;
            try
            {
                string strQRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    strQRY = "SELECT VehicleConfiguration.VehicleID, Vehicles.RegNo, TrackerType, TrackerIMEI, SimNo, ContactNo1, ContactNo2, ContactNo3, BaseSimNo, SmscNo, GprsDialNo, ApnID, ApnUID, ApnPassword, GprsTag, BaseIP, BaseIPPort, AlternateBaseIP, AlternateBaseIPPort, Servicepwd, SpeedLimit, ConfiguredOn, ConfiguredBy, VehicleConfiguration.UID, CAST(CAST(VehicleConfiguration.TStamp AS bigint) AS nvarchar(20)) AS TStamp FROM VehicleConfiguration LEFT OUTER JOIN Vehicles ON (VehicleConfiguration.VehicleID = Vehicles.VehicleID) WHERE  VehicleConfiguration.VehicleID = @VehicleID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    strQRY = "";
                }
                DaldaTra.VehiclesManagement.VehicleConfiguration.DsVehicleConfiguration dsRet = new DaldaTra.VehiclesManagement.VehicleConfiguration.DsVehicleConfiguration();
                Database db = DxUtil.GetCoreDatabase();
                dbCom = db.GetSqlStringCommand(strQRY);
                db.AddInParameter(dbCom, "@VehicleID", DbType.Int64, vehicleID);
                db.LoadDataSet(dbCom, dsRet, "VehicleConfiguration");

                //Validate
                if (dsRet.VehicleConfiguration != null)
                {
                    // Only the first row is mapped, so if several rows shared a VehicleID, the
                    // others would be ignored.
                    if (dsRet.VehicleConfiguration.Rows.Count > 0)
                    {
                        return new DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration
                        (
                            DxUtil.ConvertToInt64(dsRet.VehicleConfiguration.Rows[0]["VehicleID"])
                            , Convert.ToString(dsRet.VehicleConfiguration.Rows[0]["RegNo"])
                            , Convert.ToString(dsRet.VehicleConfiguration.Rows[0]["TrackerType"])
                            , Convert.ToString(dsRet.VehicleConfiguration.Rows[0]["TrackerIMEI"])
                            , Convert.ToString(dsRet.VehicleConfiguration.Rows[0]["SimNo"])
                            , Convert.ToString(dsRet.VehicleConfiguration.Rows[0]["ContactNo1"])
                            , Convert.ToString(dsRet.VehicleConfiguration.Rows[0]["ContactNo2"])
                            , Convert.ToString(dsRet.VehicleConfiguration.Rows[0]["ContactNo3"])
                            , Convert.ToString(dsRet.VehicleConfiguration.Rows[0]["BaseSimNo"])
                            , Convert.ToString(dsRet.VehicleConfiguration.Rows[0]["SmscNo"])
                            , Convert.ToString(dsRet.VehicleConfiguration.Rows[0]["GprsDialNo"])
                            , Convert.ToString(dsRet.VehicleConfiguration.Rows[0]["ApnID"])
                            , Convert.ToString(dsRet.VehicleConfiguration.Rows[0]["ApnUID"])
                            , Convert.ToString(dsRet.VehicleConfiguration.Rows[0]["ApnPassword"])
                            , Convert.ToString(dsRet.VehicleConfiguration.Rows[0]["GprsTag"])
                            , Convert.ToString(dsRet.VehicleConfiguration.Rows[0]["BaseIP"])
                            , DxUtil.ConvertToInt32(dsRet.VehicleConfiguration.Rows[0]["BaseIPPort"])
                            , Convert.ToString(dsRet.VehicleConfiguration.Rows[0]["AlternateBaseIP"])
                            , DxUtil.ConvertToInt32(dsRet.VehicleConfiguration.Rows[0]["AlternateBaseIPPort"])
                            , Convert.ToString(dsRet.VehicleConfiguration.Rows[0]["ServicePwd"])
                            , DxUtil.ConvertToInt32(dsRet.VehicleConfiguration.Rows[0]["SpeedLimit"])
                            , DxUtil.ConvertToDateTime(dsRet.VehicleConfiguration.Rows[0]["ConfiguredOn"])
                            , Convert.ToString(dsRet.VehicleConfiguration.Rows[0]["ConfiguredBy"])
                            , Convert.ToString(dsRet.VehicleConfiguration.Rows[0]["UID"])
                            , Convert.ToString(dsRet.VehicleConfiguration.Rows[0]["TStamp"])
                        );
                    }
                }
            }
            catch (Exception X)
            {
                throw X;
            }
            finally
            {
                if (dbCom != null)
                {
                    try
                    {
                        dbCom.Connection.Close();
                        dbCom.Connection.Dispose();
                    }
                    catch { }
                }
                dbCom = null;
            }
            // Reached when the table is null or empty. The finally block has already run by this
            // point.
            return null;//failed
        }
        /// <summary>
        /// Starts xGetSimNo on the delegate's worker thread, with the delegate as AsyncState.
        /// </summary>
        public IAsyncResult xBeginGetSimNo(Int64 vehicleID, AsyncCallback cb)
        {
            try
            {
                dlg_GetSimNo iAsync = new dlg_GetSimNo(xGetSimNo);
                return iAsync.BeginInvoke(vehicleID, cb, iAsync);
            }
            catch (Exception X)
            {
                throw X;
            }
        }
        /// <summary>
        /// Collects the SIM number string from the worker, or rethrows its exception. It must
        /// receive the IAsyncResult returned by xBeginGetSimNo.
        /// </summary>
        public string xEndGetGetSimNo(IAsyncResult iResult)
        {
            try
            {
                dlg_GetSimNo iAsync = (dlg_GetSimNo)iResult.AsyncState;
                return iAsync.EndInvoke(iResult);
            }
            catch (Exception X)
            {
                throw X;
            }
        }
        /// <summary>
        /// Returns only the SimNo column for one vehicle. It admits three roles: device-settings,
        /// track-vehicles and maintenance.
        /// </summary>
        public string GetSimNo(Int64 vehicleID)
        {
            try
            {
                bool blnAllow = false;
                // The roles are checked in order, and the first match grants access. A principal
                // in none of the three roles gets the "Access is denied." exception.
                if (DxUtil.EnableSecurity == true)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("device-settings"))
                    {
                        blnAllow = true;
                    }
                    else if (System.Threading.Thread.CurrentPrincipal.IsInRole("track-vehicles"))
                    {
                        blnAllow = true;
                    }
                    else if (System.Threading.Thread.CurrentPrincipal.IsInRole("maintenance"))
                    {
                        blnAllow = true;
                    }
                }
                else
                {
                    blnAllow = true;
                }

                if (blnAllow == true)
                {
                    // The scalar query runs asynchronously, while this thread polls every 5 ms.
                    IAsyncResult iResult = this.xBeginGetSimNo(vehicleID, null);
                    while (iResult.IsCompleted == false)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    return this.xEndGetGetSimNo(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception X)
            {
                throw X;
            }
        }
        /// <summary>
        /// Worker that reads a single SimNo value with ExecuteScalar instead of filling a DataSet.
        /// </summary>
        public string xGetSimNo(Int64 vehicleID)
        {
            DbCommand dbCom = null;
            try
            {
                string strQRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    strQRY = "SELECT SimNo FROM VehicleConfiguration WHERE (VehicleID = @VehicleID)";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    strQRY = "";
                }

                Database db = DxUtil.GetCoreDatabase();
                dbCom = db.GetSqlStringCommand(strQRY);
                db.AddInParameter(dbCom, "@VehicleID", DbType.Int64, vehicleID);
                // ExecuteScalar returns the first column of the first row. That is null when no
                // row exists and DBNull when SimNo is NULL, and Convert.ToString turns both into
                // "". Callers therefore cannot tell a missing configuration from an empty SIM
                // number.
                return Convert.ToString(db.ExecuteScalar(dbCom));
            }
            catch (Exception X)
            {
                throw X;
            }
            finally
            {
                if (dbCom != null)
                {
                    try
                    {
                        dbCom.Connection.Close();
                        dbCom.Connection.Dispose();
                    }
                    catch { }
                }
                dbCom = null;
            }
        }
        /// <summary>
        /// Starts xGetConfirmNRVehicleConfigurations on the delegate's worker thread, with the
        /// delegate as AsyncState.
        /// </summary>
        public IAsyncResult xBeginGetConfirmNRVehicleConfigurations(AsyncCallback cb)
        {
            try
            {
                dlg_GetConfirmNRVehicleConfigurations iAsync = new dlg_GetConfirmNRVehicleConfigurations(xGetConfirmNRVehicleConfigurations);
                return iAsync.BeginInvoke(cb, iAsync);
            }
            catch (Exception X)
            {
                throw X;
            }
        }
        /// <summary>
        /// Returns the array from the worker, or rethrows its exception, once the call has
        /// completed.
        /// </summary>
        public DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration[] xEndGetConfirmNRVehicleConfigurations(IAsyncResult iResult)
        {
            try
            {
                dlg_GetConfirmNRVehicleConfigurations iAsync = (dlg_GetConfirmNRVehicleConfigurations)iResult.AsyncState;
                return iAsync.EndInvoke(iResult);
            }
            catch (Exception X)
            {
                throw X;
            }
        }
        /// <summary>
        /// Lists configurations of active vehicles that the NR marking has confirmed as not
        /// reporting (LocationStatus 'NR'). Requires the device-settings role when security is on.
        /// </summary>
        public DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration[] GetConfirmNRVehicleConfigurations()
        {
            try
            {
                bool blnAllow = false;
                // Only device-settings is accepted when security is on, so track-vehicles and
                // maintenance users are refused here.
                if (DxUtil.EnableSecurity == true)
                {
                    if (System.Threading.Thread.CurrentPrincipal.IsInRole("device-settings"))
                    {
                        blnAllow = true;
                    }
                }
                else
                {
                    blnAllow = true;
                }

                if (blnAllow == true)
                {
                    // The read runs asynchronously, and this thread blocks in 5 ms sleeps until it
                    // completes.
                    IAsyncResult iResult = this.xBeginGetConfirmNRVehicleConfigurations(null);
                    while (iResult.IsCompleted == false)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    return this.xEndGetConfirmNRVehicleConfigurations(iResult);
                }
                else
                {
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception X)
            {
                throw X;
            }
        }
        /// <summary>
        /// Worker that lists active configurations with LocationStatus 'NR', binding both filter
        /// values as parameters instead of embedding them in the SQL.
        /// </summary>
        public DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration[] xGetConfirmNRVehicleConfigurations()
        {
            DbCommand dbCom = null;
            try
            {
                string strQRY = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Uses an INNER JOIN with Vehicles, unlike the other reads, so configuration
                    // rows with no matching vehicle are left out of this list.
                    strQRY = "SELECT VehicleConfiguration.VehicleID, Vehicles.RegNo, TrackerType, TrackerIMEI, SimNo, ContactNo1, ContactNo2, ContactNo3, BaseSimNo, SmscNo, GprsDialNo, ApnID, ApnUID, ApnPassword, GprsTag, BaseIP, BaseIPPort, AlternateBaseIP, AlternateBaseIPPort, Servicepwd, SpeedLimit, ConfiguredOn, ConfiguredBy, VehicleConfiguration.UID, CAST(CAST(VehicleConfiguration.TStamp AS bigint) AS nvarchar(20)) AS TStamp FROM VehicleConfiguration INNER JOIN Vehicles ON (VehicleConfiguration.VehicleID = Vehicles.VehicleID) WHERE ServiceStatusID = @ServiceStatusID AND LocationStatus = @LocationStatus;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    strQRY = "";
                }
                List<DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration> lRet = new List<DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration>();
                DaldaTra.VehiclesManagement.VehicleConfiguration.DsVehicleConfiguration dsRet = new DaldaTra.VehiclesManagement.VehicleConfiguration.DsVehicleConfiguration();
                Database db = DxUtil.GetCoreDatabase();
                dbCom = db.GetSqlStringCommand(strQRY);
                // "Active" and "NR" are bound as strings and compared exactly as the database
                // collation compares text.
                db.AddInParameter(dbCom, "@ServiceStatusID", DbType.String, "Active");
                db.AddInParameter(dbCom, "@LocationStatus", DbType.String, "NR");
                db.LoadDataSet(dbCom, dsRet, "VehicleConfiguration");

                // Iterates the rows directly, and an empty result produces an empty array.
                foreach (DataRow dr in dsRet.VehicleConfiguration.Rows)
                {
                    // The constructor arguments follow the same order as the other read methods,
                    // so all of them return objects with the same fields and TStamp text.
                    lRet.Add(new DaldaTra.VehiclesManagement.VehicleConfiguration.VehicleConfiguration(
                        DxUtil.ConvertToInt64(dr["VehicleID"]), Convert.ToString(dr["RegNo"]), Convert.ToString(dr["TrackerType"]),
                        Convert.ToString(dr["TrackerIMEI"]), Convert.ToString(dr["SimNo"]), Convert.ToString(dr["ContactNo1"]),
                        Convert.ToString(dr["ContactNo2"]), Convert.ToString(dr["ContactNo3"]), Convert.ToString(dr["BaseSimNo"]),
                        Convert.ToString(dr["SmscNo"]), Convert.ToString(dr["GprsDialNo"]), Convert.ToString(dr["ApnID"]),
                        Convert.ToString(dr["ApnUID"]), Convert.ToString(dr["ApnPassword"]), Convert.ToString(dr["GprsTag"]),
                        Convert.ToString(dr["BaseIP"]), DxUtil.ConvertToInt32(dr["BaseIPPort"]), Convert.ToString(dr["AlternateBaseIP"]),
                        DxUtil.ConvertToInt32(dr["AlternateBaseIPPort"]), Convert.ToString(dr["ServicePwd"]), DxUtil.ConvertToInt32(dr["SpeedLimit"]),
                        DxUtil.ConvertToDateTime(dr["ConfiguredOn"]), Convert.ToString(dr["ConfiguredBy"]), Convert.ToString(dr["UID"]),
                        Convert.ToString(dr["TStamp"])));
                }
                return lRet.ToArray();
            }
            catch (Exception X)
            {
                throw X;
            }
            finally
            {
                if (dbCom != null)
                {
                    try
                    {
                        dbCom.Connection.Close();
                        dbCom.Connection.Dispose();
                    }
                    catch { }
                }
                dbCom = null;
            }
        }
        // VehicleConfiguration end

        //  Class's Variables
        //  ------------------------------------------------------------------------
        private string m_insertQRY = string.Empty;
        /// <summary>
        /// Written only by the UpdateQRY getter just before being returned. It starts empty, and
        /// any server type other than "mssql" or "mysql" leaves it unchanged.
        /// </summary>
        private string m_updateQRY = string.Empty;
        /// <summary>
        /// Written only by the DeleteQRY getter. It starts empty and keeps its last value when the
        /// server type matches neither branch.
        /// </summary>
        private string m_deleteQRY = string.Empty;
    }
}
