using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Security.Principal;
using System.Security.Permissions;
using System.Threading;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BrariZa.VehiclesManagement.VehicleIO
{
    #region implementation...
    /// <summary>
    /// Each operation has a synchronous entry point that checks the caller's role and then runs the
    /// database method through a delegate. There is also a Begin/End pair for asynchronous callers,
    /// and an x-prefixed method that does the database work.
    /// </summary>
    public class DxVehicleIO : DaldaTra.VehiclesManagement.VehicleIO.IVehicleIO
    {
        #region "WCF Asynchronous Method Calls..."

        /// <summary>
        /// WCF Asynchronous Method Call used for <c>SetVehicleIO(long vehicleID, string din1, string din2, string din3, string din4, string dout1, string dout2, string dout3, string dout4, string ain1, string ain1val, string ain1unit, string ain2, string ain2val, string ain2unit, string ain3, string ain3val, string ain3unit, string ain4, string ain4val, string ain4unit, string ConfiguredBy, string TStamp)</c>
        /// Saves the VehicleIO settings of a vehicle using an SQL Server primary key, reference TStamp for concurrency comparison, 
        /// DINP1, 
        /// DINP2, 
        /// DINP3, 
        /// DINP4, 
        /// DOUT1, 
        /// DOUT2, 
        /// DOUT3, 
        /// DOUT4, 
        /// AINP1, 
        /// AINP1V2R, 
        /// AINP1Unit, 
        /// AINP2, 
        /// AINP2V2R, 
        /// AINP2Unit, 
        /// AINP3, 
        /// AINP3V2R, 
        /// AINP3Unit, 
        /// AINP4, 
        /// AINP4V2R, 
        /// AINP4Unit, 
        /// ConfiguredBy description..., 
        /// TStamp
        /// </summary>
        /// <param name="vehicleID">an <c>Int64</c> containing the VehicleID...<br />
        ///        - <c>NOT NULL</c></param>
        /// <param name="din1">a <c>String</c> containing the DINP1 value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="din2">a <c>String</c> containing the DINP2 value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="din3">a <c>String</c> containing the DINP3 value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="din4">a <c>String</c> containing the DINP4 value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="dout1">a <c>String</c> containing the DOUT1 value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="dout2">a <c>String</c> containing the DOUT2 value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="dout3">a <c>String</c> containing the DOUT3 value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="dout4">a <c>String</c> containing the DOUT4 value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="ain1">a <c>String</c> containing the AINP1 value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="ain1val">a <c>String</c> containing the AINP1V2R value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="ain1unit">a <c>String</c> containing the AINP1Unit value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="ain2">a <c>String</c> containing the AINP2 value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="ain2val">a <c>String</c> containing the AINP2V2R value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="ain2unit">a <c>String</c> containing the AINP2Unit value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="ain3">a <c>String</c> containing the AINP3 value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="ain3val">a <c>String</c> containing the AINP3V2R value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="ain3unit">a <c>String</c> containing the AINP3Unit value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="ain4">a <c>String</c> containing the AINP4 value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="ain4val">a <c>String</c> containing the AINP4V2R value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="ain4unit">a <c>String</c> containing the AINP4Unit value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="ConfiguredBy">a <c>String</c> containing the Username value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="TStamp">a <c>String</c> containing a reference TStamp for concurrency comparison...<br />
        ///        - <c>cannot</c> be set to <c><see langword="null"/></c></param>
        /// <param name="cb">a <c>AsyncCallback</c> value containing the name of the method to invoke when the operation is complete...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed if you are not going to implement a callback method.</param>
        /// <returns>an <c>IAsyncResult</c> object containing status information on the request as well as the resultant value of the operation...<br />
        ///        - <c>IAsyncResult.IsCompleted</c> is used to test for completion...<br />
        ///        - <c>IAsyncResult.AsyncWaitHandle</c> is used to block thread execution until one or more asynchronous requests complete.</returns>
        public IAsyncResult xBeginSetVehicleIO(long vehicleID, string din1, string din2, 
            string din3, string din4, string dout1, string dout2, string dout3, string dout4, 
            string ain1, string ain1val, string ain1unit, string ain2, string ain2val, 
            string ain2unit, string ain3, string ain3val, string ain3unit, string ain4, string ain4val, 
            string ain4unit, string ConfiguredBy, string TStamp, AsyncCallback cb)
        {
            try
            {
                // The delegate is bound to xSetVehicleIO, so the work runs on a thread-pool
                // thread. The role check in SetVehicleIO is not repeated there.
                dlg_SetVehicleIO dlg = new dlg_SetVehicleIO(xSetVehicleIO);
                // The delegate itself is passed as the state object, so xEndSetVehicleIO can cast
                // AsyncState back to it and call EndInvoke on the same instance.
                return dlg.BeginInvoke(vehicleID, din1, din2, din3, din4, dout1, dout2, dout3, dout4, ain1, ain1val, ain1unit, ain2, ain2val,
                    ain2unit, ain3, ain3val, ain3unit, ain4, ain4val, ain4unit, ConfiguredBy, TStamp, cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// WCF Asynchronous Method Call used to wait for remote asynchronous operation requested via <c>xBeginSetVehicleIO(long vehicleID, string din1, string din2, string din3, string din4, string dout1, string dout2, string dout3, string dout4, string ain1, string ain1val, string ain1unit, string ain2, string ain2val, string ain2unit, string ain3, string ain3val, string ain3unit, string ain4, string ain4val, string ain4unit, string ConfiguredBy, string TStamp, AsyncCallback cb)</c> to complete.
        /// This method blocks execution on the local thread until the remote operation completes.
        /// </summary>
        /// <param name="iResult">a <c>IAsyncResult</c> reference to the remote operation originally requested...<br />
        ///        - <c>cannot</c> be <c><see langword="null"/></c>.</param>
        /// <returns>a <c>Boolean</c> value containing <c><see langword="true"/></c> if the edit succeeded, 
        /// otherwise <c><see langword="false"/></c>.</returns>
        public bool xEndSetVehicleIO(IAsyncResult iResult)
        {
            try
            {
                // This cast only holds for results produced by xBeginSetVehicleIO. Any other
                // IAsyncResult fails with an invalid cast here.
                dlg_SetVehicleIO dlg = (dlg_SetVehicleIO)iResult.AsyncState;
                // EndInvoke blocks until xSetVehicleIO returns, and it rethrows any exception
                // raised on the worker thread.
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion //"WCF Asynchronous Method Calls..."

        /// <summary>
        /// WCF Synchronous Method Call used for <c>SetVehicleIO(long vehicleID, string din1, string din2, string din3, string din4, string dout1, string dout2, string dout3, string dout4, string ain1, string ain1val, string ain1unit, string ain2, string ain2val, string ain2unit, string ain3, string ain3val, string ain3unit, string ain4, string ain4val, string ain4unit, string ConfiguredBy, string TStamp)</c>
        /// Saves the VehicleIO settings of a vehicle using an SQL Server primary key, reference TStamp for concurrency comparison, 
        /// DINP1, 
        /// DINP2, 
        /// DINP3, 
        /// DINP4, 
        /// DOUT1, 
        /// DOUT2, 
        /// DOUT3, 
        /// DOUT4, 
        /// AINP1, 
        /// AINP1V2R, 
        /// AINP1Unit, 
        /// AINP2, 
        /// AINP2V2R, 
        /// AINP2Unit, 
        /// AINP3, 
        /// AINP3V2R, 
        /// AINP3Unit, 
        /// AINP4, 
        /// AINP4V2R, 
        /// AINP4Unit, 
        /// ConfiguredBy description..., 
        /// TStamp
        /// </summary>
        /// <param name="vehicleID">an <c>Int64</c> containing the VehicleID...<br />
        ///        - <c>NOT NULL</c></param>
        /// <param name="din1">a <c>String</c> containing the DINP1 value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="din2">a <c>String</c> containing the DINP2 value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="din3">a <c>String</c> containing the DINP3 value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="din4">a <c>String</c> containing the DINP4 value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="dout1">a <c>String</c> containing the DOUT1 value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="dout2">a <c>String</c> containing the DOUT2 value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="dout3">a <c>String</c> containing the DOUT3 value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="dout4">a <c>String</c> containing the DOUT4 value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="ain1">a <c>String</c> containing the AINP1 value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="ain1val">a <c>String</c> containing the AINP1V2R value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="ain1unit">a <c>String</c> containing the AINP1Unit value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="ain2">a <c>String</c> containing the AINP2 value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="ain2val">a <c>String</c> containing the AINP2V2R value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="ain2unit">a <c>String</c> containing the AINP2Unit value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="ain3">a <c>String</c> containing the AINP3 value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="ain3val">a <c>String</c> containing the AINP3V2R value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="ain3unit">a <c>String</c> containing the AINP3Unit value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="ain4">a <c>String</c> containing the AINP4 value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="ain4val">a <c>String</c> containing the AINP4V2R value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="ain4unit">a <c>String</c> containing the AINP4Unit value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="ConfiguredBy">a <c>String</c> containing the Username value...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed.</param>
        /// <param name="TStamp">a <c>String</c> containing a reference TStamp for concurrency comparison...<br />
        ///        - <c>cannot</c> be set to <c><see langword="null"/></c></param>
        /// <returns>a <c>Boolean</c> value containing <c><see langword="true"/></c> if the edit succeeded, otherwise <c><see langword="false"/></c>.</returns>
        public bool SetVehicleIO(long vehicleID, string din1, string din2, string din3, string din4, string dout1, string dout2, string dout3, string dout4, 
            string ain1, string ain1val, string ain1unit, string ain2, string ain2val, string ain2unit, string ain3, string ain3val, string ain3unit, 
            string ain4, string ain4val, string ain4unit, string ConfiguredBy, string TStamp)
        {
            try
            {
                // Access starts as denied. When security is on, only a principal in the
                // "device-settings" role is let through. When it is off, every caller is let
                // through.
                bool permitted = false;
                if (DxUtil.EnableSecurity)
                {
                    // The role is read from the principal attached to this calling thread, so the
                    // check must run before the work moves to the pool thread.
                    if (Thread.CurrentPrincipal.IsInRole("device-settings"))
                    {
                        permitted = true;
                    }
                }
                else
                {
                    permitted = true;
                }

                // The caller's thread is held until the save finishes. IsCompleted is polled every
                // 5 ms instead of waiting on AsyncWaitHandle, so the result arrives up to about 5
                // ms after the work ends.
                if (permitted)
                {
                    // 1. Make <b>outgoing WCF<b> request...
                    IAsyncResult iResult = xBeginSetVehicleIO(vehicleID, din1, din2, din3, din4, dout1, dout2, dout3, dout4, ain1,
                        ain1val, ain1unit, ain2, ain2val, ain2unit, ain3, ain3val, ain3unit, ain4, ain4val, ain4unit, ConfiguredBy, TStamp, null);

                    // 2. Asynchronous operation pending completion...
                    while (!iResult.IsCompleted)
                        Thread.Sleep(5);

                    // 2b. Asynchronous operation completed, get result...
                    return xEndSetVehicleIO(iResult);
                }
                else
                {
                    // A denied caller gets a plain Exception with this text, not a specific
                    // security exception type. Callers can only tell it apart by its message.
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region "Database Statements..."

        private string m_insertQRY = string.Empty;

        /// <summary>
        /// The text is rebuilt on every read from the current server type. A server type other than
        /// the two named here leaves the last value in place, which starts as an empty string.
        /// </summary>
        private string InsertQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // UID is filled by NEWID() on the server, so the caller never supplies it. The
                    // TStamp column is not listed, so the server assigns it on insert.
                    m_insertQRY =
                        "INSERT INTO VehicleIO(" +
                        "VehicleID, DINP1, DINP2, DINP3, DINP4, DOUT1, DOUT2, DOUT3, DOUT4, AINP1, AINP1V2R, AINP1Unit, AINP2, AINP2V2R, AINP2Unit, " +
                        "AINP3, AINP3V2R, AINP3Unit, AINP4, AINP4V2R, AINP4Unit, ConfiguredOn, ConfiguredBy, UID) " +
                        "SELECT " +
                        "@VehicleID, @DINP1, @DINP2, @DINP3, @DINP4, @DOUT1, @DOUT2, @DOUT3, @DOUT4, @AINP1, @AINP1V2R, @AINP1Unit, @AINP2, @AINP2V2R, @AINP2Unit, " +
                        "@AINP3, @AINP3V2R, @AINP3Unit, @AINP4, @AINP4V2R, @AINP4Unit, @ConfiguredOn, @ConfiguredBy, NEWID() " +
                        "WHERE NOT EXISTS (SELECT 1 FROM VehicleIO WHERE VehicleID=@VehicleID);";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    //This feature is not supported yet!
                    m_insertQRY = "";
                }
                return m_insertQRY;
            }
        }

        private string m_updateQRY = string.Empty;

        /// <summary>
        /// Used first by xSetVehicleIO. A changed row count of zero from this statement is what
        /// leads to the insert.
        /// </summary>
        private string UpdateQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The WHERE clause is the concurrency check. The row must belong to the
                    // vehicle, and its TStamp must still match the caller's copy. For example, a
                    // stored TStamp that casts to the number 2001 matches only when @TStamp is the
                    // text "2001". Leading zeros, spaces or any other formatting make the
                    // comparison fail, and no row changes.
                    m_updateQRY =
                        "UPDATE VehicleIO SET " +
                        "DINP1=@DINP1, DINP2=@DINP2, DINP3=@DINP3, DINP4=@DINP4, DOUT1=@DOUT1, DOUT2=@DOUT2, DOUT3=@DOUT3, DOUT4=@DOUT4, " +
                        "AINP1=@AINP1, AINP1V2R=@AINP1V2R, AINP1Unit=@AINP1Unit, AINP2=@AINP2, AINP2V2R=@AINP2V2R, AINP2Unit=@AINP2Unit, " +
                        "AINP3=@AINP3, AINP3V2R=@AINP3V2R, AINP3Unit=@AINP3Unit, AINP4=@AINP4, AINP4V2R=@AINP4V2R, AINP4Unit=@AINP4Unit, " +
                        "ConfiguredOn=@ConfiguredOn, ConfiguredBy=@ConfiguredBy WHERE VehicleID=@VehicleID AND CAST(CAST([TStamp] AS BIGINT) AS NVARCHAR(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    //This feature is not supported yet!
                    m_updateQRY = "";
                }
                return m_updateQRY;
            }
        }

        /// <summary>
        /// Saves the settings as an upsert. It tries the UPDATE guarded by TStamp first. If that
        /// changes no row, it runs the INSERT for the same vehicle. A missing row and a stale
        /// TStamp both give zero changed rows, so both lead to the insert attempt. It returns true
        /// when either statement changes at least one row, and false otherwise.
        /// </summary>
        public bool xSetVehicleIO(long vehicleID, string din1, string din2, string din3, string din4, string dout1, string dout2, string dout3, string dout4, 
            string ain1, string ain1val, string ain1unit, string ain2, string ain2val, string ain2unit, string ain3, string ain3val, string ain3unit, 
            string ain4, string ain4val, string ain4unit, string ConfiguredBy, string TStamp)
        {
            DbCommand dbCommand = null;
            DbCommand dbCommandInsert = null;
            // One UTC instant is taken once and reused for ConfiguredOn in both statements and in
            // the history text. The stored time and the logged time are therefore always the same
            // value.
            DateTime now = System.DateTime.Now.ToUniversalTime();
            try
            {
                Database database = DxUtil.GetCoreDatabase();

                // The UPDATE runs first, so an existing row is never duplicated by the insert when
                // the caller's TStamp is current.
                dbCommand = database.GetSqlStringCommand(UpdateQRY);
                //----------------------------------
                if (din1 == null)
                {
                    database.AddInParameter(dbCommand, "@DINP1", DbType.String, DBNull.Value);
                }
                else
                {
                    database.AddInParameter(dbCommand, "@DINP1", DbType.String, din1);
                }
                //----------------------------------
                if (din2 == null)
                {
                    database.AddInParameter(dbCommand, "@DINP2", DbType.String, DBNull.Value);
                }
                else
                {
                    database.AddInParameter(dbCommand, "@DINP2", DbType.String, din2);
                }
                //----------------------------------
                //----------------------------------
                if (din3 == null)
                {
                    database.AddInParameter(dbCommand, "@DINP3", DbType.String, DBNull.Value);
                }
                else
                {
                    database.AddInParameter(dbCommand, "@DINP3", DbType.String, din3);
                }
                //----------------------------------
                if (din4 == null)
                {
                    database.AddInParameter(dbCommand, "@DINP4", DbType.String, DBNull.Value);
                }
                else
                {
                    database.AddInParameter(dbCommand, "@DINP4", DbType.String, din4);
                }
                //----------------------------------
                if (dout1 == null)
                {
                    database.AddInParameter(dbCommand, "@DOUT1", DbType.String, DBNull.Value);
                }
                else
                {
                    database.AddInParameter(dbCommand, "@DOUT1", DbType.String, dout1);
                }
                //----------------------------------
                if (dout2 == null)
                {
                    database.AddInParameter(dbCommand, "@DOUT2", DbType.String, DBNull.Value);
                }
                else
                {
                    database.AddInParameter(dbCommand, "@DOUT2", DbType.String, dout2);
                }
                //----------------------------------
                if (dout3 == null)
                {
                    database.AddInParameter(dbCommand, "@DOUT3", DbType.String, DBNull.Value);
                }
                else
                {
                    database.AddInParameter(dbCommand, "@DOUT3", DbType.String, dout3);
                }
                //----------------------------------
                if (dout4 == null)
                {
                    database.AddInParameter(dbCommand, "@DOUT4", DbType.String, DBNull.Value);
                }
                else
                {
                    database.AddInParameter(dbCommand, "@DOUT4", DbType.String, dout4);
                }
                //----------------------------------
                if (ain1 == null)
                {
                    database.AddInParameter(dbCommand, "@AINP1", DbType.String, DBNull.Value);
                }
                else
                {
                    database.AddInParameter(dbCommand, "@AINP1", DbType.String, ain1);
                }
                //----------------------------------
                if (ain1val == null)
                {
                    database.AddInParameter(dbCommand, "@AINP1V2R", DbType.String, DBNull.Value);
                }
                else
                {
                    database.AddInParameter(dbCommand, "@AINP1V2R", DbType.String, ain1val);
                }
                //----------------------------------
                if (ain1unit == null)
                {
                    database.AddInParameter(dbCommand, "@AINP1Unit", DbType.String, DBNull.Value);
                }
                else
                {
                    database.AddInParameter(dbCommand, "@AINP1Unit", DbType.String, ain1unit);
                }
                //----------------------------------
                if (ain2 == null)
                {
                    database.AddInParameter(dbCommand, "@AINP2", DbType.String, DBNull.Value);
                }
                else
                {
                    database.AddInParameter(dbCommand, "@AINP2", DbType.String, ain2);
                }
                //----------------------------------
                if (ain2val == null)
                {
                    database.AddInParameter(dbCommand, "@AINP2V2R", DbType.String, DBNull.Value);
                }
                else
                {
                    database.AddInParameter(dbCommand, "@AINP2V2R", DbType.String, ain2val);
                }
                //----------------------------------
                if (ain2unit == null)
                {
                    database.AddInParameter(dbCommand, "@AINP2Unit", DbType.String, DBNull.Value);
                }
                else
                {
                    database.AddInParameter(dbCommand, "@AINP2Unit", DbType.String, ain2unit);
                }
                //----------------------------------
                if (ain3 == null)
                {
                    database.AddInParameter(dbCommand, "@AINP3", DbType.String, DBNull.Value);
                }
                else
                {
                    database.AddInParameter(dbCommand, "@AINP3", DbType.String, ain3);
                }
                //----------------------------------
                if (ain3val == null)
                {
                    database.AddInParameter(dbCommand, "@AINP3V2R", DbType.String, DBNull.Value);
                }
                else
                {
                    database.AddInParameter(dbCommand, "@AINP3V2R", DbType.String, ain3val);
                }
                //----------------------------------
                if (ain3unit == null)
                {
                    database.AddInParameter(dbCommand, "@AINP3Unit", DbType.String, DBNull.Value);
                }
                else
                {
                    database.AddInParameter(dbCommand, "@AINP3Unit", DbType.String, ain3unit);
                }
                //----------------------------------
                if (ain4 == null)
                {
                    database.AddInParameter(dbCommand, "@AINP4", DbType.String, DBNull.Value);
                }
                else
                {
                    database.AddInParameter(dbCommand, "@AINP4", DbType.String, ain4);
                }
                //----------------------------------
                if (ain4val == null)
                {
                    database.AddInParameter(dbCommand, "@AINP4V2R", DbType.String, DBNull.Value);
                }
                else
                {
                    database.AddInParameter(dbCommand, "@AINP4V2R", DbType.String, ain4val);
                }
                //----------------------------------
                if (ain4unit == null)
                {
                    database.AddInParameter(dbCommand, "@AINP4Unit", DbType.String, DBNull.Value);
                }
                else
                {
                    database.AddInParameter(dbCommand, "@AINP4Unit", DbType.String, ain4unit);
                }
                //----------------------------------
                //----------------------------------
                database.AddInParameter(dbCommand, "@ConfiguredOn", DbType.DateTime, now);
                // ConfiguredBy is passed as it is, without the null-to-DBNull step used for the
                // channel values.
                database.AddInParameter(dbCommand, "@ConfiguredBy", DbType.String, ConfiguredBy);
                //----------------------------------
                //----------------------------------
                database.AddInParameter(dbCommand, "@VehicleID", DbType.Int64, vehicleID);
                // TStamp is bound as a string because the query compares it against the decimal
                // text form of the stored value.
                database.AddInParameter(dbCommand, "@TStamp", DbType.String, TStamp);
                //----------------------------------
                Int32 rowsAffected = database.ExecuteNonQuery(dbCommand);

                // Any positive count counts as success here. The history entry is written only
                // after the row has actually changed.
                if (rowsAffected > 0)
                {
                    // 3.2. Log action...
                    String actionBrief = String.Format("VehicleID = {0}, DINP1 = {1}, DINP2 = {2}, DINP3 = {3}, DINP4 = {4}, DOUT1 = {5}, DOUT2 = {6}, DOUT3 = {7}, DOUT4 = {8}, AINP1 = {9}, AINP1V2R = {10}, AINP1Unit = {11}, AINP2 = {12}, AINP2V2R = {13}, AINP2Unit = {14}, AINP3 = {15}, AINP3V2R = {16}, AINP3Unit = {17}, AINP4 = {18}, AINP4V2R = {19}, AINP4Unit = {20}, ConfiguredOn = {21}, ConfiguredBy = {22}",
                        vehicleID, din1, din2, din3, din4, dout1, dout2, dout3, dout4, ain1, ain1val,
                        ain1unit, ain2, ain2val, ain2unit, ain3, ain3val, ain3unit, ain4, ain4val, ain4unit,
                        now, ConfiguredBy);
                    try
                    {
                        // The history call uses the Begin form, so this code does not wait for the
                        // history write to finish. Only an exception thrown while starting it
                        // reaches the catch below.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("VehicleIO", null, Convert.ToString(vehicleID), actionBrief, "i", ConfiguredBy, null, null);
                    }
                    catch (Exception Ex)
                    {
                        //Let the log fail without making a decission, but should report...
                        Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(String.Format("{0} - {1} - {2}", now, actionBrief, Ex.Message));
                    }

                    return true;
                }
                else
                {
                    // 1.1.2. perform SQL query...
                    dbCommandInsert = database.GetSqlStringCommand(InsertQRY);
                    //----------------------------------
                    database.AddInParameter(dbCommandInsert, "@VehicleID", DbType.Int64, vehicleID);
                    //----------------------------------
                    if (din1 == null)
                    {
                        database.AddInParameter(dbCommandInsert, "@DINP1", DbType.String, DBNull.Value);
                    }
                    else
                    {
                        database.AddInParameter(dbCommandInsert, "@DINP1", DbType.String, din1);
                    }
                    //----------------------------------
                    if (din2 == null)
                    {
                        database.AddInParameter(dbCommandInsert, "@DINP2", DbType.String, DBNull.Value);
                    }
                    else
                    {
                        database.AddInParameter(dbCommandInsert, "@DINP2", DbType.String, din2);
                    }
                    //----------------------------------
                    //----------------------------------
                    if (din3 == null)
                    {
                        database.AddInParameter(dbCommandInsert, "@DINP3", DbType.String, DBNull.Value);
                    }
                    else
                    {
                        database.AddInParameter(dbCommandInsert, "@DINP3", DbType.String, din3);
                    }
                    //----------------------------------
                    if (din4 == null)
                    {
                        database.AddInParameter(dbCommandInsert, "@DINP4", DbType.String, DBNull.Value);
                    }
                    else
                    {
                        database.AddInParameter(dbCommandInsert, "@DINP4", DbType.String, din4);
                    }
                    //----------------------------------
                    if (dout1 == null)
                    {
                        database.AddInParameter(dbCommandInsert, "@DOUT1", DbType.String, DBNull.Value);
                    }
                    else
                    {
                        database.AddInParameter(dbCommandInsert, "@DOUT1", DbType.String, dout1);
                    }
                    //----------------------------------
                    if (dout2 == null)
                    {
                        database.AddInParameter(dbCommandInsert, "@DOUT2", DbType.String, DBNull.Value);
                    }
                    else
                    {
                        database.AddInParameter(dbCommandInsert, "@DOUT2", DbType.String, dout2);
                    }
                    //----------------------------------
                    if (dout3 == null)
                    {
                        database.AddInParameter(dbCommandInsert, "@DOUT3", DbType.String, DBNull.Value);
                    }
                    else
                    {
                        database.AddInParameter(dbCommandInsert, "@DOUT3", DbType.String, dout3);
                    }
                    //----------------------------------
                    if (dout4 == null)
                    {
                        database.AddInParameter(dbCommandInsert, "@DOUT4", DbType.String, DBNull.Value);
                    }
                    else
                    {
                        database.AddInParameter(dbCommandInsert, "@DOUT4", DbType.String, dout4);
                    }
                    //----------------------------------
                    if (ain1 == null)
                    {
                        database.AddInParameter(dbCommandInsert, "@AINP1", DbType.String, DBNull.Value);
                    }
                    else
                    {
                        database.AddInParameter(dbCommandInsert, "@AINP1", DbType.String, ain1);
                    }
                    //----------------------------------
                    if (ain1val == null)
                    {
                        database.AddInParameter(dbCommandInsert, "@AINP1V2R", DbType.String, DBNull.Value);
                    }
                    else
                    {
                        database.AddInParameter(dbCommandInsert, "@AINP1V2R", DbType.String, ain1val);
                    }
                    //----------------------------------
                    if (ain1unit == null)
                    {
                        database.AddInParameter(dbCommandInsert, "@AINP1Unit", DbType.String, DBNull.Value);
                    }
                    else
                    {
                        database.AddInParameter(dbCommandInsert, "@AINP1Unit", DbType.String, ain1unit);
                    }
                    //----------------------------------
                    if (ain2 == null)
                    {
                        database.AddInParameter(dbCommandInsert, "@AINP2", DbType.String, DBNull.Value);
                    }
                    else
                    {
                        database.AddInParameter(dbCommandInsert, "@AINP2", DbType.String, ain2);
                    }
                    //----------------------------------
                    if (ain2val == null)
                    {
                        database.AddInParameter(dbCommandInsert, "@AINP2V2R", DbType.String, DBNull.Value);
                    }
                    else
                    {
                        database.AddInParameter(dbCommandInsert, "@AINP2V2R", DbType.String, ain2val);
                    }
                    //----------------------------------
                    if (ain2unit == null)
                    {
                        database.AddInParameter(dbCommandInsert, "@AINP2Unit", DbType.String, DBNull.Value);
                    }
                    else
                    {
                        database.AddInParameter(dbCommandInsert, "@AINP2Unit", DbType.String, ain2unit);
                    }
                    //----------------------------------
                    if (ain3 == null)
                    {
                        database.AddInParameter(dbCommandInsert, "@AINP3", DbType.String, DBNull.Value);
                    }
                    else
                    {
                        database.AddInParameter(dbCommandInsert, "@AINP3", DbType.String, ain3);
                    }
                    //----------------------------------
                    if (ain3val == null)
                    {
                        database.AddInParameter(dbCommandInsert, "@AINP3V2R", DbType.String, DBNull.Value);
                    }
                    else
                    {
                        database.AddInParameter(dbCommandInsert, "@AINP3V2R", DbType.String, ain3val);
                    }
                    //----------------------------------
                    if (ain3unit == null)
                    {
                        database.AddInParameter(dbCommandInsert, "@AINP3Unit", DbType.String, DBNull.Value);
                    }
                    else
                    {
                        database.AddInParameter(dbCommandInsert, "@AINP3Unit", DbType.String, ain3unit);
                    }
                    //----------------------------------
                    if (ain4 == null)
                    {
                        database.AddInParameter(dbCommandInsert, "@AINP4", DbType.String, DBNull.Value);
                    }
                    else
                    {
                        database.AddInParameter(dbCommandInsert, "@AINP4", DbType.String, ain4);
                    }
                    //----------------------------------
                    if (ain4val == null)
                    {
                        database.AddInParameter(dbCommandInsert, "@AINP4V2R", DbType.String, DBNull.Value);
                    }
                    else
                    {
                        database.AddInParameter(dbCommandInsert, "@AINP4V2R", DbType.String, ain4val);
                    }
                    //----------------------------------
                    if (ain4unit == null)
                    {
                        database.AddInParameter(dbCommandInsert, "@AINP4Unit", DbType.String, DBNull.Value);
                    }
                    else
                    {
                        database.AddInParameter(dbCommandInsert, "@AINP4Unit", DbType.String, ain4unit);
                    }
                    //----------------------------------
                    //----------------------------------
                    database.AddInParameter(dbCommandInsert, "@ConfiguredOn", DbType.DateTime, now);
                    database.AddInParameter(dbCommandInsert, "@ConfiguredBy", DbType.String, ConfiguredBy);
                    //----------------------------------
                    //----------------------------------
                    rowsAffected = database.ExecuteNonQuery(dbCommandInsert);
                    // If the insert also changes no row, control falls through to the final return
                    // false.
                    if (rowsAffected > 0)
                    {
                        // 3.2. Log action...
                        string actionBrief = string.Format("VehicleID = {0}, DINP1 = {1}, DINP2 = {2}, DINP3 = {3}, DINP4 = {4}, DOUT1 = {5}, DOUT2 = {6}, DOUT3 = {7}, DOUT4 = {8}, AINP1 = {9}, AINP1V2R = {10}, AINP1Unit = {11}, AINP2 = {12}, AINP2V2R = {13}, AINP2Unit = {14}, AINP3 = {15}, AINP3V2R = {16}, AINP3Unit = {17}, AINP4 = {18}, AINP4V2R = {19}, AINP4Unit = {20}, ConfiguredOn = {21}, ConfiguredBy = {22}, TStamp={23}",
                            vehicleID, din1, din2, din3, din4, dout1, dout2, dout3, dout4, ain1, ain1val,
                            ain1unit, ain2, ain2val, ain2unit, ain3, ain3val, ain3unit, ain4, ain4val, ain4unit,
                            now, ConfiguredBy, TStamp);
                        try
                        {
                            // The history entry for this path is written with the action code "u".
                            // The update path above uses "i".
                            DxUtil.ActionsHistory.xBeginLogActionHistory("VehicleIO", null, Convert.ToString(vehicleID), actionBrief, "u", ConfiguredBy, null, null);
                        }
                        catch (Exception Ex)
                        {
                            //Let the log fail without making a decission, but should report...
                            Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(String.Format("{0} - {1} - {2}", now, actionBrief, Ex.Message));
                        }

                        return true;
                    }
                }
                // Reached only when neither statement changed a row.
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Cleanup closes and disposes the connection attached to each command. Errors here
                // are swallowed so they cannot replace the result or the exception from the try
                // block.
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
                // The insert command exists only when the update changed nothing, so this command
                // is often null.
                if (dbCommandInsert != null)
                {
                    try
                    {
                        dbCommandInsert.Connection.Close();
                        dbCommandInsert.Connection.Dispose();
                    }
                    catch { }
                }
                dbCommandInsert = null;
            }
        }
        #endregion //"Database Statements...""

        #region "WCF Asynchronous Method Calls..."

        /// <summary>
        /// WCF Asynchronous Method Call used for <c>RemoveVehicleIO(long VehicleID, string TStamp, string DeletedBy)</c>
        /// Removes information related to a particular VehicleIO using an SQL Server primary key, reference TStamp for concurrency comparison
        /// </summary>
        /// <param name="VehicleID">an <c>Int64</c> containing the vehicleID primary key...<br />
        ///        - <c>cannot</c> be set to <c><see langword="null"/></c></param>
        /// <param name="TStamp">a <c>String</c> containing a reference TStamp for concurrency comparison...<br />
        ///        - <c>cannot</c> be set to <c><see langword="null"/></c></param>
        /// <param name="cb">a <c>AsyncCallback</c> value containing the name of the method to invoke when the operation is complete...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed if you are not going to implement a callback method.</param>
        /// <returns>an <c>IAsyncResult</c> object containing status information on the request as well as the resultant value of the operation...<br />
        ///        - <c>IAsyncResult.IsCompleted</c> is used to test for completion...<br />
        ///        - <c>IAsyncResult.AsyncWaitHandle</c> is used to block thread execution until one or more asynchronous requests complete.</returns>
        public IAsyncResult xBeginRemoveVehicleIO(long VehicleID, string TStamp, string DeletedBy, AsyncCallback cb)
        {
            try
            {
                // The delegate is bound to xRemoveVehicleIO and carried as the state object for
                // xEndRemoveVehicleIO, in the same way as the save.
                dlg_RemoveVehicleIO dlg = new dlg_RemoveVehicleIO(xRemoveVehicleIO);
                return dlg.BeginInvoke(VehicleID, TStamp, DeletedBy, cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// WCF Asynchronous Method Call used to wait for remote asynchronous operation requested via <c>xBeginRemoveVehicleIO(long VehicleID, string TStamp, string DeletedBy, AsyncCallback cb)</c> to complete.
        /// This method blocks execution on the local thread until the remote operation completes.
        /// </summary>
        /// <param name="iResult">a <c>IAsyncResult</c> reference to the remote operation originally requested...<br />
        ///        - <c>cannot</c> be <c><see langword="null"/></c>.</param>
        /// <returns>a <c>Boolean</c> value containing <c><see langword="true"/></c> if the removal succeeded, 
        /// otherwise <c><see langword="false"/></c>.</returns>
        public bool xEndRemoveVehicleIO(IAsyncResult iResult)
        {
            try
            {
                // Valid only for results returned by xBeginRemoveVehicleIO.
                dlg_RemoveVehicleIO dlg = (dlg_RemoveVehicleIO)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion //"WCF Asynchronous Method Calls..."

        /// <summary>
        /// WCF Synchronous Method Call used for <c>RemoveVehicleIO(long VehicleID, string TStamp, string DeletedBy)</c>
        /// Removes information related to a particular VehicleIO using an SQL Server primary key, reference TStamp for concurrency comparison
        /// </summary>
        /// <param name="VehicleID">an <c>Int64</c> containing the vehicleID primary key...<br />
        ///        - <c>cannot</c> be set to <c><see langword="null"/></c></param>
        /// <param name="TStamp">a <c>String</c> containing a reference TStamp for concurrency comparison...<br />
        ///        - <c>cannot</c> be set to <c><see langword="null"/></c></param>
        /// <returns>a <c>Boolean</c> value containing <c><see langword="true"/></c> if the removal succeeded, otherwise <c><see langword="false"/></c>.</returns>
        public bool RemoveVehicleIO(long VehicleID, string TStamp, string DeletedBy)
        {
            try
            {
                bool permitted = false;
                if (DxUtil.EnableSecurity)
                {
                    // This is the same "device-settings" role rule as for saving. Removal has no
                    // separate permission.
                    if (Thread.CurrentPrincipal.IsInRole("device-settings"))
                    {
                        permitted = true;
                    }
                }
                else
                {
                    permitted = true;
                }

                if (permitted)
                {
                    // 1. Make <b>outgoing WCF<b> request...
                    IAsyncResult iResult = xBeginRemoveVehicleIO(VehicleID, TStamp, DeletedBy, null);

                    // 2. Asynchronous operation pending completion...
                    while (!iResult.IsCompleted)
                        Thread.Sleep(5);

                    // 2b. Asynchronous operation completed, get result...
                    return xEndRemoveVehicleIO(iResult);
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

        #region "Database Statements..."

        private string m_deleteQRY = string.Empty;

        private string DeleteQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // A delete happens only when the caller's TStamp matches the stored value in
                    // its decimal text form. A row changed since the caller read it stays in
                    // place.
                    m_deleteQRY = "DELETE FROM VehicleIO WHERE VehicleID=@VehicleID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    //This feature is not supported yet!
                    m_deleteQRY = "";
                }
                return m_deleteQRY;
            }
        }

        /// <summary>
        /// Deletes the settings row of one vehicle. It returns true only when exactly one row was
        /// removed. A missing row or a stale TStamp both return false, and no history entry is
        /// written.
        /// </summary>
        public bool xRemoveVehicleIO(long VehicleID, string TStamp, string DeletedBy)
        {
            DbCommand dbCommand = null;
            try
            {
                Database database = DxUtil.GetCoreDatabase();

                dbCommand = database.GetSqlStringCommand(DeleteQRY);
                database.AddInParameter(dbCommand, "@VehicleID", DbType.Int64, VehicleID);
                database.AddInParameter(dbCommand, "@TStamp", DbType.String, TStamp);

                Int32 rowsAffected = database.ExecuteNonQuery(dbCommand);

                // Exactly one row is required here, where saving accepts any positive count.
                if (rowsAffected == 1)
                {
                    // 3.2. Log action...
                    String actionBrief = String.Format("VehicleID={0}, DeletedBy={1}", VehicleID, DeletedBy);
                    try
                    {
                        // Here the vehicle id goes in the second argument with null in the third,
                        // which is the reverse of the save calls.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("VehicleIO", VehicleID.ToString(), null, actionBrief, "d", DeletedBy, null, null);
                    }
                    catch (Exception Ex)
                    {
                        //Let the log fail without making a decission, but should report...
                        Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), actionBrief, Ex.Message));
                    }
                }

                return (rowsAffected == 1);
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
        #endregion //"Database Statements..."

        #region "WCF Asynchronous Method Calls..."
        /// <summary>
        /// WCF Asynchronous Method Call used for <c>GetVehicleIOs()</c>
        /// </summary>
        /// <param name="cb">a <c>AsyncCallback</c> value containing the name of the method to invoke when the operation is complete...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed if you are not going to implement a callback method.</param>
        /// <returns>an <c>IAsyncResult</c> object containing status information on the request as well as the resultant value of the operation...<br />
        ///        - <c>IAsyncResult.IsCompleted</c> is used to test for completion...<br />
        ///        - <c>IAsyncResult.AsyncWaitHandle</c> is used to block thread execution until one or more asynchronous requests complete.</returns>
        public IAsyncResult xBeginGetVehicleIOs(AsyncCallback cb)
        {
            try
            {
                // There are no arguments to pass, so only the callback and the delegate (as the
                // state object) are given to BeginInvoke.
                dlg_GetVehicleIOs dlg = new dlg_GetVehicleIOs(xGetVehicleIOs);
                return dlg.BeginInvoke(cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// WCF Asynchronous Method Call used to wait for remote asynchronous operation requested via <c>xBeginGetVehicleIOs(AsyncCallback cb)</c> to complete.
        /// This method blocks execution on the local thread until the remote operation completes.
        /// </summary>
        /// <param name="iResult">a <c>IAsyncResult</c> reference to the remote operation originally requested...<br />
        ///        - <c>cannot</c> be <c><see langword="null"/></c>.</param>
        /// <returns>a <c>DaldaTra.VehiclesManagement.VehicleIO.VehicleIO[]</c> value containing an array of <c>VehicleIO</c> values...<br />
        ///        - returns an empty array if there are no VehicleIO's yet...<br /></returns>
        public DaldaTra.VehiclesManagement.VehicleIO.VehicleIO[] xEndGetVehicleIOs(IAsyncResult iResult)
        {
            try
            {
                // Valid only for results returned by xBeginGetVehicleIOs.
                dlg_GetVehicleIOs dlg = (dlg_GetVehicleIOs)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion //"WCF Asynchronous Method Calls..."

        /// <summary>
        /// WCF Synchronous Method Call used for <c>GetVehicleIOs()</c>
        /// </summary>
        /// <returns>an array of <c>VehicleIO</c> values...<br />
        ///        - returns an empty array if there are no VehicleIO's yet...</returns>
        public DaldaTra.VehiclesManagement.VehicleIO.VehicleIO[] GetVehicleIOs()
        {
            try
            {
                bool permitted = false;
                if (DxUtil.EnableSecurity)
                {
                    // Reading the list requires the same "device-settings" role as writing.
                    if (Thread.CurrentPrincipal.IsInRole("device-settings"))
                    {
                        permitted = true;
                    }
                }
                else
                {
                    permitted = true;
                }

                if (permitted)
                {
                    // 1. Make <b>outgoing WCF<b> request...
                    IAsyncResult iResult = xBeginGetVehicleIOs(null);

                    // 2. Asynchronous operation pending completion...
                    while (!iResult.IsCompleted)
                        Thread.Sleep(5);

                    // 3. Asynchronous operation completed, get result...
                    return xEndGetVehicleIOs(iResult);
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

        #region "Database Statements..."

        /// <summary>
        /// Reads every settings row, ordered by VehicleID. It returns an empty array when the table
        /// has no rows.
        /// </summary>
        public DaldaTra.VehiclesManagement.VehicleIO.VehicleIO[] xGetVehicleIOs()
        {
            DbCommand dbCommand = null;
            IDataReader rdr = null;

            try
            {
                String strQuery = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // TStamp is returned as the decimal text of its BIGINT cast. This is the exact
                    // form the UPDATE and DELETE compare against, so a value read here can be
                    // passed back unchanged.
                    strQuery = "SELECT VehicleID, DINP1, DINP2, DINP3, DINP4, DOUT1, DOUT2, DOUT3, DOUT4, AINP1, AINP1V2R, AINP1Unit, AINP2, AINP2V2R, AINP2Unit, AINP3, AINP3V2R, AINP3Unit, AINP4, AINP4V2R, AINP4Unit, ConfiguredOn, ConfiguredBy, UID, CAST(CAST(TStamp AS BIGINT) AS NVARCHAR(20)) AS TStamp FROM VehicleIO ORDER BY VehicleID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    //This feature is not supported yet!
                    strQuery = "";
                }

                // The list starts empty, so a table with no rows returns an empty array and not
                // null.
                List<DaldaTra.VehiclesManagement.VehicleIO.VehicleIO> vehicleIOs = new List<DaldaTra.VehiclesManagement.VehicleIO.VehicleIO>();

                Database database = DxUtil.GetCoreDatabase();

                dbCommand = database.GetSqlStringCommand(strQuery);

                rdr = database.ExecuteReader(dbCommand);

                while (rdr.Read())
                {
                    // Convert.ToString turns a NULL column into an empty string. A channel saved
                    // as null therefore reads back as "", not null.
                    DaldaTra.VehiclesManagement.VehicleIO.VehicleIO VehicleIO = new DaldaTra.VehiclesManagement.VehicleIO.VehicleIO(
                        Convert.ToInt64(rdr["VehicleID"]), Convert.ToString(rdr["DINP1"]), Convert.ToString(rdr["DINP2"]), Convert.ToString(rdr["DINP3"]), Convert.ToString(rdr["DINP4"]),
                        Convert.ToString(rdr["DOUT1"]), Convert.ToString(rdr["DOUT2"]), Convert.ToString(rdr["DOUT3"]), Convert.ToString(rdr["DOUT4"]),
                        Convert.ToString(rdr["AINP1"]), Convert.ToString(rdr["AINP1V2R"]), Convert.ToString(rdr["AINP1Unit"]),
                        Convert.ToString(rdr["AINP2"]), Convert.ToString(rdr["AINP2V2R"]), Convert.ToString(rdr["AINP2Unit"]),
                        Convert.ToString(rdr["AINP3"]), Convert.ToString(rdr["AINP3V2R"]), Convert.ToString(rdr["AINP3Unit"]),
                        Convert.ToString(rdr["AINP4"]), Convert.ToString(rdr["AINP4V2R"]), Convert.ToString(rdr["AINP4Unit"]),
                        new Guid(Convert.ToString(rdr["UID"])), Convert.ToString(rdr["TStamp"]));

                    vehicleIOs.Add(VehicleIO);
                }

                return vehicleIOs.ToArray();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Only the command's connection is closed here. The reader is not closed in this
                // block.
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
        #endregion //"Database Statements..."

        #region "WCF Asynchronous Method Calls..."

        /// <summary>
        /// WCF Asynchronous Method Call used for <c>GetVehicleIO(long VehicleID)</c>
        /// </summary>
        /// <param name="VehicleID">a <c>Int64</c> containing an existing vehicle identifier...<br />
        ///        - <c>NOT NULL</c> and must exist in the <c>Vehicles</c> table</param>
        /// <param name="cb">a <c>AsyncCallback</c> value containing the name of the method to invoke when the operation is complete...<br />
        ///        - allow <c><see langword="null"/></c>
        ///          values to be passed if you are not going to implement a callback method.</param>
        /// <returns>an <c>IAsyncResult</c> object containing status information on the request as well as the resultant value of the operation...<br />
        ///        - <c>IAsyncResult.IsCompleted</c> is used to test for completion...<br />
        ///        - <c>IAsyncResult.AsyncWaitHandle</c> is used to block thread execution until one or more asynchronous requests complete.</returns>
        public IAsyncResult xBeginGetVehicleIO(long VehicleID, AsyncCallback cb)
        {
            try
            {
                // The delegate is bound to xGetVehicleIO, with the vehicle id as its only
                // argument.
                dlg_GetVehicleIO dlg = new dlg_GetVehicleIO(xGetVehicleIO);
                return dlg.BeginInvoke(VehicleID, cb, dlg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// WCF Asynchronous Method Call used to wait for remote asynchronous operation requested via <c>xBeginGetVehicleIO(long VehicleID, AsyncCallback cb)</c> to complete.
        /// This method blocks execution on the local thread until the remote operation completes.
        /// </summary>
        /// <param name="iResult">a <c>IAsyncResult</c> reference to the remote operation originally requested...<br />
        ///        - <c>cannot</c> be <c><see langword="null"/></c>.</param>
        /// <returns>a <c>VehicleIO</c> object containing information related to a particular VehicleIO...<br />
        ///        - returns <c><see langword="null"/></c> if not found!</returns>
        public DaldaTra.VehiclesManagement.VehicleIO.VehicleIO xEndGetVehicleIO(IAsyncResult iResult)
        {
            try
            {
                // Valid only for results returned by xBeginGetVehicleIO.
                dlg_GetVehicleIO dlg = (dlg_GetVehicleIO)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion //"WCF Asynchronous Method Calls..."

        /// <summary>
        /// WCF Synchronous Method Call used for <c>GetVehicleIO(long VehicleID)</c>
        /// </summary>
        /// <param name="VehicleID">a <c>Int64</c> containing an existing vehicle identifier...<br />
        ///        - <c>NOT NULL</c> and must exist in the <c>Vehicles</c> table</param>
        /// <returns>a <c>VehicleIO</c> object containing information related to a particular vehicleIO...<br />
        ///        - returns <c><see langword="null"/></c> if not found!</returns>
        public DaldaTra.VehiclesManagement.VehicleIO.VehicleIO GetVehicleIO(long VehicleID)
        {
            try
            {
                bool permitted = false;
                if (DxUtil.EnableSecurity)
                {
                    // This is the same "device-settings" role rule as for the other operations.
                    if (Thread.CurrentPrincipal.IsInRole("device-settings"))
                    {
                        permitted = true;
                    }
                }
                else
                {
                    permitted = true;
                }

                if (permitted)
                {
                    // 1. Make <b>outgoing WCF<b> request...
                    IAsyncResult iResult = xBeginGetVehicleIO(VehicleID, null);

                    // 2. Asynchronous operation pending completion...
                    while (!iResult.IsCompleted)
                        Thread.Sleep(5);

                    // 3. Asynchronous operation completed, get result...
                    return xEndGetVehicleIO(iResult);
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

        #region "Database Statements..."

        /// <summary>
        /// Resolve information related to a particular vehicleIO.
        /// </summary>
        /// <param name="VehicleID">a <c>Int64</c> containing an existing vehicle identifier...<br />
        ///        - <c>NOT NULL</c> and must exist in the <c>Vehicles</c> table</param>
        /// <returns>a <c>VehicleIO</c> object containing information related to a particular vehicleIO...<br />
        ///        - returns <c><see langword="null"/></c> if not found!</returns>
        public DaldaTra.VehiclesManagement.VehicleIO.VehicleIO xGetVehicleIO(long VehicleID)
        {
            DbCommand dbCommand = null;
            IDataReader rdr = null;

            try
            {
                String strQuery = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The TStamp text returned here is what a later save or removal must send back
                    // to pass the concurrency check.
                    strQuery = "SELECT VehicleID, DINP1, DINP2, DINP3, DINP4, DOUT1, DOUT2, DOUT3, DOUT4, AINP1, AINP1V2R, AINP1Unit, AINP2, AINP2V2R, AINP2Unit, AINP3, AINP3V2R, AINP3Unit, AINP4, AINP4V2R, AINP4Unit, ConfiguredOn, ConfiguredBy, UID, CAST(CAST(TStamp AS BIGINT) AS NVARCHAR(20)) AS TStamp FROM VehicleIO WHERE VehicleID=@VehicleID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    //This feature is not supported yet!
                    strQuery = "";
                }

                // This list is never filled. The method returns either the single row it builds or
                // null.
                List<DaldaTra.VehiclesManagement.VehicleIO.VehicleIO> vehicleIOs = new List<DaldaTra.VehiclesManagement.VehicleIO.VehicleIO>();

                Database database = DxUtil.GetCoreDatabase();

                dbCommand = database.GetSqlStringCommand(strQuery);
                database.AddInParameter(dbCommand, "@VehicleID", DbType.Int64, VehicleID);

                rdr = database.ExecuteReader(dbCommand);

                // Only the first row is read. Any further rows for the same VehicleID are ignored.
                if (rdr.Read())
                {
                    DaldaTra.VehiclesManagement.VehicleIO.VehicleIO VehicleIO = new DaldaTra.VehiclesManagement.VehicleIO.VehicleIO(
                        Convert.ToInt64(rdr["VehicleID"]), Convert.ToString(rdr["DINP1"]), Convert.ToString(rdr["DINP2"]), Convert.ToString(rdr["DINP3"]), Convert.ToString(rdr["DINP4"]),
                        Convert.ToString(rdr["DOUT1"]), Convert.ToString(rdr["DOUT2"]), Convert.ToString(rdr["DOUT3"]), Convert.ToString(rdr["DOUT4"]),
                        Convert.ToString(rdr["AINP1"]), Convert.ToString(rdr["AINP1V2R"]), Convert.ToString(rdr["AINP1Unit"]),
                        Convert.ToString(rdr["AINP2"]), Convert.ToString(rdr["AINP2V2R"]), Convert.ToString(rdr["AINP2Unit"]),
                        Convert.ToString(rdr["AINP3"]), Convert.ToString(rdr["AINP3V2R"]), Convert.ToString(rdr["AINP3Unit"]),
                        Convert.ToString(rdr["AINP4"]), Convert.ToString(rdr["AINP4V2R"]), Convert.ToString(rdr["AINP4Unit"]),
                        new Guid(Convert.ToString(rdr["UID"])), Convert.ToString(rdr["TStamp"]));

                    return VehicleIO;
                }

                // Null here means no settings row exists for this vehicle yet. A save for that
                // vehicle then goes through the insert path.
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
        #endregion //"Database Statements..."

    }
    #endregion //implementation...
}
