/*
 * Stores and reads vehicle records in the core database: registration, edits, deletion, status
 * changes, lookups, searches, and checks of PINs or group membership. Each query is SQL text with
 * Enterprise Library parameters. Most operations have three layers. A public method checks a role
 * on Thread.CurrentPrincipal when DxUtil.EnableSecurity is on, starts the matching xBegin method,
 * and sleeps 5 ms between IsCompleted checks before calling xEnd. xEnd casts AsyncState back to
 * the delegate and calls EndInvoke. The x-prefixed worker picks its query from
 * DxUtil.CoreDBServerType on each call and closes the command's connection in finally. Inserts,
 * full updates, deletes, the maintenance and AutoSMS updates and every verification attempt are
 * sent to DxUtil.ActionsHistory, with Logger as fallback, while shared Fetch helpers turn reader
 * rows into Vehicle, VehicleTag or VehicleParsingID objects.
 */
#region "Imports"
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Threading;
#endregion

namespace BrariZa.VehiclesManagement.Vehicles
{
    /// <summary>
    /// DataObject lets design-time data-source tools offer this class. The WCF PerCall behavior
    /// gives each service call a new instance, so the cached query fields and any evtException
    /// handlers belong to that one instance only.
    /// </summary>
    [global::System.ComponentModel.DataObject()]
    [global::System.ServiceModel.ServiceBehavior(InstanceContextMode = global::System.ServiceModel.InstanceContextMode.PerCall)]
    public class DxVehicles : global::DaldaTra.VehiclesManagement.Vehicles.IVehicles
    {
        #region Begin/End RegisterVehicle

        /// <summary>
        /// Starts xRegisterVehicle on a thread-pool thread through delegate BeginInvoke and returns
        /// at once. The delegate itself is passed as AsyncState, and xEndRegisterVehicle relies on
        /// that: any IAsyncResult it receives must come from this method. No role is checked on
        /// this path. When cb is given, it runs on the worker thread after xRegisterVehicle returns
        /// or throws.
        /// </summary>
        public IAsyncResult xBeginRegisterVehicle(long CustomerID, string AccountID, string GroupID, string BranchID, string FinancerID, string PackageID, string RegNo, string EngineNo, string ChasisNo, string BrandID, int ModelYear, string ColorID, string PinCode, DateTime InstallationDate, DateTime ServiceExpiryDate, string EmgPinCode, string EmgContactNo1, string EmgContactNo2, string EmgCellNo1, string EmgCellNo2, string Email, string SmsGateway, string DefaultRouteID, string DriverName, string Comments, string ServiceStatusID, string LocationStatus, Boolean AutoSMS, string Alerts, Boolean AutoEmail, string EmailAlerts, long MaintenanceThreshold, long NextMaintenanceAlert, string RegisteredBy, AsyncCallback cb)
        {
            try
            {
                dlg_RegisterVehicle mDelegate = new dlg_RegisterVehicle(xRegisterVehicle);

                // The arguments must follow dlg_RegisterVehicle's parameter order exactly, then
                // the callback and the state object. Most of them are strings, so two swapped
                // values still compile and silently land in each other's columns.
                return mDelegate.BeginInvoke(CustomerID, AccountID, GroupID, BranchID, FinancerID, PackageID, RegNo, EngineNo, ChasisNo, BrandID, ModelYear, ColorID, PinCode, InstallationDate, ServiceExpiryDate, EmgPinCode, EmgContactNo1, EmgContactNo2, EmgCellNo1, EmgCellNo2, Email, SmsGateway, DefaultRouteID, DriverName, Comments, ServiceStatusID, LocationStatus, AutoSMS, Alerts, AutoEmail, EmailAlerts, MaintenanceThreshold, NextMaintenanceAlert, RegisteredBy, cb, mDelegate);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Completes a call started by xBeginRegisterVehicle. EndInvoke blocks until the worker is
        /// done and rethrows any exception xRegisterVehicle raised. The result is the new
        /// VehicleID, or -1 when no identity came back. EndInvoke may be called only once per
        /// IAsyncResult.
        /// </summary>
        public long xEndRegisterVehicle(IAsyncResult iResult)
        {
            try
            {
                // A result from any other Begin method carries a different delegate type, and this
                // cast then throws InvalidCastException.
                dlg_RegisterVehicle mDelegate = (dlg_RegisterVehicle)iResult.AsyncState;
                return mDelegate.EndInvoke(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Synchronous entry point for a full vehicle record. With DxUtil.EnableSecurity on, the
        /// current principal must be in the "vehicles" role; with it off, every caller passes. The
        /// insert still runs on a pool thread while this thread waits. The caller therefore blocks
        /// for the whole insert and the start of the history record, and a worker exception
        /// surfaces here through xEndRegisterVehicle.
        /// </summary>
        public long RegisterVehicle(long CustomerID, string AccountID, string GroupID, string BranchID, string FinancerID, string PackageID, string RegNo, string EngineNo, string ChasisNo, string BrandID, int ModelYear, string ColorID, string PinCode, DateTime InstallationDate, DateTime ServiceExpiryDate, string EmgPinCode, string EmgContactNo1, string EmgContactNo2, string EmgCellNo1, string EmgCellNo2, string Email, string SmsGateway, string DefaultRouteID, string DriverName, string Comments, string ServiceStatusID, string LocationStatus, Boolean AutoSMS, string Alerts, Boolean AutoEmail, string EmailAlerts, long MaintenanceThreshold, long NextMaintenanceAlert, string RegisteredBy)
        {
            try
            {
                // authorized starts false, so under security only a positive IsInRole answer opens
                // the path. Any other role the principal holds is not enough.
                Boolean authorized = false;
                if (DxUtil.EnableSecurity)
                {
                    // The role is read from Thread.CurrentPrincipal on the calling thread before
                    // the worker starts, so the decision reflects the identity that made this
                    // call.
                    if (Thread.CurrentPrincipal.IsInRole("vehicles"))
                    {
                        authorized = true;
                    }
                }
                else
                {
                    authorized = true;
                }

                if (authorized)
                {
                    // A null callback means nothing runs on completion; this thread collects the
                    // result itself below.
                    IAsyncResult ar = xBeginRegisterVehicle(CustomerID, AccountID, GroupID, BranchID, FinancerID, PackageID, RegNo, EngineNo, ChasisNo, BrandID, ModelYear, ColorID, PinCode, InstallationDate, ServiceExpiryDate, EmgPinCode, EmgContactNo1, EmgContactNo2, EmgCellNo1, EmgCellNo2, Email, SmsGateway, DefaultRouteID, DriverName, Comments, ServiceStatusID, LocationStatus, AutoSMS, Alerts, AutoEmail, EmailAlerts, MaintenanceThreshold, NextMaintenanceAlert, RegisteredBy, null);
                    // The wait sleeps 5 ms between checks. The method cannot return before the
                    // worker finishes, and it may return a few milliseconds after the worker
                    // completes.
                    while (!ar.IsCompleted)
                        Thread.Sleep(5);
                    return xEndRegisterVehicle(ar);
                }
                else
                {
                    // Denial is a plain Exception with a fixed message. The surrounding catch
                    // rethrows it, so callers can only tell it apart from a database error by its
                    // message, not by its type.
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        /// <summary>
        /// Holds the text InsertQRY produced last. The getter overwrites it on every read, so it
        /// keeps nothing from one server type to the next.
        /// </summary>
        private string m_insertQRY = String.Empty;
        private string InsertQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Every @ name in VALUES needs a matching AddInParameter call in
                    // xRegisterVehicle under the same name. A column added here without one fails
                    // at execution, because SQL Server reports the variable as undeclared. UID is
                    // generated by NEWID() on the server. RegisteredOn comes from the
                    // application's clock.
                    m_insertQRY = "INSERT INTO [Vehicles] ([CustomerID], [AccountID], [GroupID], [BranchID], [FinancerID], [PackageID], [RegNo], [EngineNo], [ChasisNo], [BrandID], [ModelYear], [ColorID], [PinCode], [InstallationDate], [ServiceExpiryDate], [EmgPinCode], [EmgContactNo1], [EmgContactNo2], [EmgCellNo1], [EmgCellNo2], [Email], [SmsGateway], [DefaultRouteID], [DriverName], [Comments], [ServiceStatusID], [LocationStatus], [AutoSMS], [Alerts], [AutoEmail], [EmailAlerts], [MaintenanceThreshold], [NextMaintenanceAlert], [RegisteredOn], [RegisteredBy], [UID]) VALUES (@CustomerID, @AccountID, @GroupID, @BranchID, @FinancerID, @PackageID, @RegNo, @EngineNo, @ChasisNo, @BrandID, @ModelYear, @ColorID, @PinCode, @InstallationDate, @ServiceExpiryDate, @EmgPinCode, @EmgContactNo1, @EmgContactNo2, @EmgCellNo1, @EmgCellNo2, @Email, @SmsGateway, @DefaultRouteID, @DriverName, @Comments, @ServiceStatusID, @LocationStatus, @AutoSMS, @Alerts, @AutoEmail, @EmailAlerts, @MaintenanceThreshold, @NextMaintenanceAlert, @RegisteredOn, @RegisteredBy, NEWID()); SET @VehicleID=SCOPE_IDENTITY();";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = "";
                }
                return m_insertQRY;
            }
        }

        /// <summary>
        /// Marks xRegisterVehicle as the default insert method for design-time data-source binding.
        /// Called directly, it runs synchronously on the caller's thread with no role check and
        /// returns the new VehicleID or -1.
        /// </summary>
        [global::System.ComponentModel.DataObjectMethod(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public long xRegisterVehicle(long CustomerID, string AccountID, string GroupID, string BranchID, string FinancerID, string PackageID, string RegNo, string EngineNo, string ChasisNo, string BrandID, int ModelYear, string ColorID, string PinCode, DateTime InstallationDate, DateTime ServiceExpiryDate, string EmgPinCode, string EmgContactNo1, string EmgContactNo2, string EmgCellNo1, string EmgCellNo2, string Email, string SmsGateway, string DefaultRouteID, string DriverName, string Comments, string ServiceStatusID, string LocationStatus, Boolean AutoSMS, string Alerts, Boolean AutoEmail, string EmailAlerts, long MaintenanceThreshold, long NextMaintenanceAlert, string RegisteredBy)
        {
            // vCmd is declared before try so finally can reach it. It stays null if
            // GetCoreDatabase or GetSqlStringCommand throws, and the finally block then skips the
            // close.
            DbCommand vCmd = null;
            try
            {
                // A Database object is fetched from DxUtil on every call. The command is built
                // against it, and ExecuteNonQuery below runs the command through that same object.
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(InsertQRY);
                vDb.AddInParameter(vCmd, "@CustomerID", DbType.Int64, CustomerID);
                // Optional strings that are blank become SQL NULL. Trim runs first, so "   "
                // counts as empty and is stored as NULL, while " A1 " is stored with its spaces
                // because the untrimmed value is passed on. AccountID must not be null: Trim on
                // null throws NullReferenceException, which leaves the method before the database
                // is touched.
                if (AccountID.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@AccountID", DbType.String, AccountID);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@AccountID", DbType.String, DBNull.Value);
                }
                // GroupID through ColorID go in without a blank check, so an empty string is
                // stored as an empty string, not as NULL.
                vDb.AddInParameter(vCmd, "@GroupID", DbType.String, GroupID);
                vDb.AddInParameter(vCmd, "@BranchID", DbType.String, BranchID);
                vDb.AddInParameter(vCmd, "@FinancerID", DbType.String, FinancerID);
                vDb.AddInParameter(vCmd, "@PackageID", DbType.String, PackageID);
                vDb.AddInParameter(vCmd, "@RegNo", DbType.String, RegNo);
                vDb.AddInParameter(vCmd, "@EngineNo", DbType.String, EngineNo);
                vDb.AddInParameter(vCmd, "@ChasisNo", DbType.String, ChasisNo);
                vDb.AddInParameter(vCmd, "@BrandID", DbType.String, BrandID);
                // ModelYear is written as Int32, but the Fetch helpers read it back with
                // Convert.ToInt16. A stored year above 32767 would therefore fail on read with
                // OverflowException.
                vDb.AddInParameter(vCmd, "@ModelYear", DbType.Int32, ModelYear);
                vDb.AddInParameter(vCmd, "@ColorID", DbType.String, ColorID);
                // PinCode and EmgPinCode are stored exactly as given. The verification methods
                // later compare them by plain equality, and the history text written below shows
                // **** in place of both.
                vDb.AddInParameter(vCmd, "@PinCode", DbType.String, PinCode);
                // Both dates are stored as received, with no time-zone conversion, unlike
                // RegisteredOn further down.
                vDb.AddInParameter(vCmd, "@InstallationDate", DbType.DateTime, InstallationDate);
                vDb.AddInParameter(vCmd, "@ServiceExpiryDate", DbType.DateTime, ServiceExpiryDate);
                vDb.AddInParameter(vCmd, "@EmgPinCode", DbType.String, EmgPinCode);
                vDb.AddInParameter(vCmd, "@EmgContactNo1", DbType.String, EmgContactNo1);
                // Only the second contact number and the second cell number are optional here.
                // EmgContactNo1 above, and EmgCellNo1 below, are passed without a blank check.
                if (EmgContactNo2.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@EmgContactNo2", DbType.String, EmgContactNo2);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@EmgContactNo2", DbType.String, DBNull.Value);
                }
                vDb.AddInParameter(vCmd, "@EmgCellNo1", DbType.String, EmgCellNo1);
                // A NULL EmgCellNo2 becomes the empty part after "|" in xGetSmsContactNumbers. It
                // can never equal a cell number in xVerifyMobileUser.
                if (EmgCellNo2.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@EmgCellNo2", DbType.String, EmgCellNo2);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@EmgCellNo2", DbType.String, DBNull.Value);
                }
                // Email, SmsGateway, DefaultRouteID and DriverName all follow the same
                // blank-to-NULL rule, and each of the four must be non-null for its Trim call.
                if (Email.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@Email", DbType.String, Email);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@Email", DbType.String, DBNull.Value);
                }
                if (SmsGateway.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@SmsGateway", DbType.String, SmsGateway);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@SmsGateway", DbType.String, DBNull.Value);
                }
                if (DefaultRouteID.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@DefaultRouteID", DbType.String, DefaultRouteID);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@DefaultRouteID", DbType.String, DBNull.Value);
                }
                if (DriverName.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@DriverName", DbType.String, DriverName);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@DriverName", DbType.String, DBNull.Value);
                }
                // Comments and ServiceStatusID are passed unchecked, so an empty Comments stays an
                // empty string and a null one is handed to AddInParameter as it is.
                vDb.AddInParameter(vCmd, "@Comments", DbType.String, Comments);
                vDb.AddInParameter(vCmd, "@ServiceStatusID", DbType.String, ServiceStatusID);
                // A NULL LocationStatus matters to the status passes later. The candidate pass
                // treats NULL like "Normal", while the NOT IN test in
                // xUpdateNRLocationStatusByVehicleID never matches it.
                if (LocationStatus.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@LocationStatus", DbType.String, LocationStatus);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@LocationStatus", DbType.String, DBNull.Value);

                }
                vDb.AddInParameter(vCmd, "@AutoSMS", DbType.Boolean, AutoSMS);
                // Alerts and EmailAlerts use the blank-to-NULL rule; the two Boolean flags around
                // them are stored as given.
                if (Alerts.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@Alerts", DbType.String, Alerts);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@Alerts", DbType.String, DBNull.Value);
                }
                vDb.AddInParameter(vCmd, "@AutoEmail", DbType.Boolean, AutoEmail);
                if (EmailAlerts.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@EmailAlerts", DbType.String, EmailAlerts);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@EmailAlerts", DbType.String, DBNull.Value);
                }
                // A value of zero or below means not set. For example, 0 or -1 stores NULL, while
                // 500 stores 500. FetchVPIDFromReader maps that NULL back to -1, so writing -1
                // reads back as -1, while writing 0 also reads back as -1.
                if (MaintenanceThreshold > 0)
                {
                    vDb.AddInParameter(vCmd, "@MaintenanceThreshold", DbType.Int64, MaintenanceThreshold);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@MaintenanceThreshold", DbType.Int64, DBNull.Value);
                }
                // NextMaintenanceAlert uses the same rule, so a caller that wants to clear a
                // pending alert sends 0 or a negative number.
                if (NextMaintenanceAlert > 0)
                {
                    vDb.AddInParameter(vCmd, "@NextMaintenanceAlert", DbType.Int64, NextMaintenanceAlert);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@NextMaintenanceAlert", DbType.Int64, DBNull.Value);
                }

                // RegisteredOn is the application server's clock converted to UTC. Records written
                // from servers in different time zones therefore share one time base.
                vDb.AddInParameter(vCmd, "@RegisteredOn", DbType.DateTime, DateTime.Now.ToUniversalTime());
                vDb.AddInParameter(vCmd, "@RegisteredBy", DbType.String, RegisteredBy);
                // r_VehicleID starts at -1 and is returned whenever no identity can be read, so
                // callers must treat -1 as "no vehicle created". vRetVal stays 0 on any path that
                // runs no insert.
                Int32 vRetVal = 0;
                Int64 r_VehicleID = -1;

                // The server type is read again here and must agree with what InsertQRY saw a
                // moment earlier. The output parameter is added only on this branch, to match the
                // SET @VehicleID in the mssql text.
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // @VehicleID is an 8-byte Int64 output. SQL Server fills it from
                    // SCOPE_IDENTITY, which takes only the identity made by this INSERT in this
                    // batch, so rows created by triggers or by other sessions are not picked up.
                    vDb.AddOutParameter(vCmd, "@VehicleID", DbType.Int64, 8);
                    // ExecuteNonQuery returns the number of rows the INSERT affected, 1 for a
                    // normal insert. The SET statement adds nothing to that count, which is why
                    // the test below compares with exactly 1.
                    vRetVal = vDb.ExecuteNonQuery(vCmd);

                    // The output value is DBNull when no identity was produced, and r_VehicleID
                    // then stays -1.
                    if (vCmd.Parameters["@VehicleID"].Value != DBNull.Value)
                    {
                        r_VehicleID = Convert.ToInt64(vCmd.Parameters["@VehicleID"].Value);
                    }
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Object r_ID = vDb.ExecuteScalar(vCmd);
                    if (r_ID != null)
                    {
                        vRetVal = 1;
                        r_VehicleID = Convert.ToInt64(r_ID);
                    }
                }
                // The history record is written only when exactly one row was inserted. The
                // vehicle ID is returned either way, so a -1 return with no history record marks
                // an insert that did not happen.
                if (vRetVal == 1)
                {
                    // PinCode and EmgPinCode are replaced by the literal ****, and Email,
                    // AutoEmail and EmailAlerts do not appear. Placeholders {0} to {30} must stay
                    // in step with the 31 arguments. An index past the last argument throws
                    // FormatException outside the logging try, which fails the call after the row
                    // is already stored.
                    String logData = String.Format("CustomerID={0}, AccountID={1}, GroupID={2}, BranchID={3}, FinancerID={4}, PackageID={5}, RegNo={6}, EngineNo={7}, ChasisNo={8}, BrandID={9}, ModelYear={10}, ColorID={11}, PinCode={12}, InstallationDate={13}, EmgPinCode={14}, EmgContactNo1={15}, EmgContactNo2={16}, EmgCellNo1={17}, EmgCellNo2={18}, DefaultRouteID={19}, DriverName={20}, Comments={21}, ServiceStatusID={22}, LocationStatus={23}, RegisteredBy={24}, SmsGateway={25}, AutoSMS={26}, ServiceExpiryDate={27}, Alerts={28}, NextMaintenanceAlert={29}, MaintenanceThreshold={30}", CustomerID, AccountID, GroupID, BranchID, FinancerID, PackageID, RegNo, EngineNo, ChasisNo, BrandID, ModelYear, ColorID, "****", InstallationDate, "****", EmgContactNo1, EmgContactNo2, EmgCellNo1, EmgCellNo2, DefaultRouteID, DriverName, Comments, ServiceStatusID, LocationStatus, RegisteredBy, SmsGateway, AutoSMS, ServiceExpiryDate, Alerts, NextMaintenanceAlert, MaintenanceThreshold);
                    try
                    {
                        // The history call gets the table name "Vehicles", action letter "i" and
                        // RegisteredBy as the user. Inserts pass the ID as text in the third
                        // argument with null in the second; the update, delete and verification
                        // calls use the reverse order. No End call follows, so this method does
                        // not collect the history result.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("Vehicles", null, Convert.ToString(r_VehicleID), logData, "i", RegisteredBy, null, null);
                    }
                    catch (Exception ex)
                    {
                        // Only an exception from starting the history call lands here. It is
                        // written to the Enterprise Library Logger with the local time, the log
                        // text and the message, and the insert result is still returned.
                        Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), logData, ex.Message));
                    }
                }
                return r_VehicleID;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The close runs whatever happened above. Errors from Close or Dispose are
                // swallowed so they never replace the method's return value or the exception
                // already on its way out.
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        #region Begin/End NewVehicleTransaction

        /// <summary>
        /// Starts xNewVehicleTransaction through the dlg_QuickRegisterVehicle delegate type.
        /// Because that name differs from the method's, xEndNewVehicleTransaction must cast
        /// AsyncState to dlg_QuickRegisterVehicle too.
        /// </summary>
        public IAsyncResult xBeginNewVehicleTransaction(long CustomerID, string GroupID, string BranchID, string FinancerID, string PackageID, string RegNo, string BrandID, int ModelYear, string ColorID, DateTime InstallationDate, DateTime ServiceExpiryDate, string EmgCellNo1, string Email, string SmsGateway, string ServiceStatusID, Boolean AutoSMS, Boolean AutoEmail, String TrackerType, String TrackerIMEI, String SimNo, String BaseSimNo, String GprsTag, string RegisteredBy, AsyncCallback cb)
        {
            try
            {
                dlg_QuickRegisterVehicle mDelegate = new dlg_QuickRegisterVehicle(xNewVehicleTransaction);
                // Twenty-three values are forwarded in the delegate's parameter order. The tracker
                // fields come last, before the callback and state, and the worker uses them for
                // the second insert.
                return mDelegate.BeginInvoke(CustomerID, GroupID, BranchID, FinancerID, PackageID, RegNo, BrandID, ModelYear, ColorID, InstallationDate, ServiceExpiryDate, EmgCellNo1, Email, SmsGateway, ServiceStatusID, AutoSMS, AutoEmail, TrackerType, TrackerIMEI, SimNo, BaseSimNo, GprsTag, RegisteredBy, cb, mDelegate);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the new VehicleID, or -1. EndInvoke rethrows whatever xNewVehicleTransaction
        /// threw, and by then that method has already rolled its transaction back.
        /// </summary>
        public long xEndNewVehicleTransaction(IAsyncResult iResult)
        {
            try
            {
                dlg_QuickRegisterVehicle mDelegate = (dlg_QuickRegisterVehicle)iResult.AsyncState;
                return mDelegate.EndInvoke(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Synchronous entry point for the short registration form, which also records tracker
        /// details. It uses the same "vehicles" role test as RegisterVehicle and blocks until both
        /// inserts have been committed or rolled back.
        /// </summary>
        public long NewVehicleTransaction(long CustomerID, string GroupID, string BranchID, string FinancerID, string PackageID, string RegNo, string BrandID, int ModelYear, string ColorID, DateTime InstallationDate, DateTime ServiceExpiryDate, string EmgCellNo1, string Email, string SmsGateway, string ServiceStatusID, Boolean AutoSMS, Boolean AutoEmail, String TrackerType, String TrackerIMEI, String SimNo, String BaseSimNo, String GprsTag, string RegisteredBy)
        {
            try
            {
                Boolean authorized = false;
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("vehicles"))
                    {
                        authorized = true;
                    }
                }
                else
                {
                    authorized = true;
                }

                if (authorized)
                {
                    // The tracker fields travel with the vehicle fields in one call, so the worker
                    // can put both rows into one transaction.
                    IAsyncResult ar = xBeginNewVehicleTransaction(CustomerID, GroupID, BranchID, FinancerID, PackageID, RegNo, BrandID, ModelYear, ColorID, InstallationDate, ServiceExpiryDate, EmgCellNo1, Email, SmsGateway, ServiceStatusID, AutoSMS, AutoEmail, TrackerType, TrackerIMEI, SimNo, BaseSimNo, GprsTag, RegisteredBy, null);
                    while (!ar.IsCompleted)
                        Thread.Sleep(5);
                    return xEndNewVehicleTransaction(ar);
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

        #endregion

        /// <summary>
        /// Holds the text WizardQRY1 produced last; the getter rebuilds it on every read.
        /// </summary>
        private string m_wizardQRY1 = String.Empty;
        private string WizardQRY1
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    m_wizardQRY1 = "INSERT INTO Vehicles (CustomerID, GroupID, BranchID, FinancerID, PackageID, RegNo, BrandID, ModelYear, ColorID, InstallationDate, ServiceExpiryDate, EmgCellNo1, Email, SmsGateway, ServiceStatusID, AutoSMS, AutoEmail, RegisteredOn, RegisteredBy, UID) VALUES (@CustomerID, @GroupID, @BranchID, @FinancerID, @PackageID, @RegNo, @BrandID, @ModelYear, @ColorID, @InstallationDate, @ServiceExpiryDate, @EmgCellNo1, @Email, @SmsGateway, @ServiceStatusID, @AutoSMS, @AutoEmail, @RegisteredOn, @RegisteredBy, NEWID()); SET @VehicleID=SCOPE_IDENTITY();";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_wizardQRY1 = "";
                }
                return m_wizardQRY1;
            }
        }

        private string m_wizardQRY2 = String.Empty;
        private string WizardQRY2
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    m_wizardQRY2 = "INSERT INTO VehicleConfiguration (VehicleID, TrackerType, TrackerIMEI, SimNo, BaseSimNo, GprsTag, UID) VALUES (@VehicleID, @TrackerType, @TrackerIMEI, @SimNo, @BaseSimNo, @GprsTag, NEWID());";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_wizardQRY2 = "";
                }
                return m_wizardQRY2;
            }
        }

        /// <summary>
        /// Writes a Vehicles row and its VehicleConfiguration row on one connection inside one
        /// transaction, so both rows are kept or neither is. The identity from the first insert
        /// becomes the VehicleID of the second. The method returns that ID, or -1 if none came
        /// back, and writes a history record only when each insert reported exactly one row.
        /// </summary>
        [global::System.ComponentModel.DataObjectMethod(global::System.ComponentModel.DataObjectMethodType.Insert, false)]
        public long xNewVehicleTransaction(long CustomerID, string GroupID, string BranchID, string FinancerID, string PackageID, string RegNo, string BrandID, int ModelYear, string ColorID, DateTime InstallationDate, DateTime ServiceExpiryDate, string EmgCellNo1, string Email, string SmsGateway, string ServiceStatusID, Boolean AutoSMS, Boolean AutoEmail, String TrackerType, String TrackerIMEI, String SimNo, String BaseSimNo, String GprsTag, string RegisteredBy)
        {
            // The connection and transaction are declared before try so catch can roll back and
            // finally can close. vTrans stays null if Open or BeginTransaction fails, and catch
            // then skips Rollback.
            DbConnection vDBCon = null;
            DbTransaction vTrans = null;
            try
            {
                Database vDb = DxUtil.GetCoreDatabase();
                // Unlike the single-statement methods, this one creates and opens its own
                // connection. A transaction belongs to one connection, and both inserts must run
                // on it.
                vDBCon = vDb.CreateConnection();
                vDBCon.Open();
                vTrans = vDBCon.BeginTransaction();

                DbCommand vCmd = null;
                DbCommand vCmd2 = null;

                vCmd = vDb.GetSqlStringCommand(WizardQRY1);
                vDb.AddInParameter(vCmd, "@CustomerID", DbType.Int64, CustomerID);
                vDb.AddInParameter(vCmd, "@GroupID", DbType.String, GroupID);
                vDb.AddInParameter(vCmd, "@BranchID", DbType.String, BranchID);
                vDb.AddInParameter(vCmd, "@FinancerID", DbType.String, FinancerID);
                vDb.AddInParameter(vCmd, "@PackageID", DbType.String, PackageID);
                vDb.AddInParameter(vCmd, "@RegNo", DbType.String, RegNo);
                vDb.AddInParameter(vCmd, "@BrandID", DbType.String, BrandID);
                vDb.AddInParameter(vCmd, "@ModelYear", DbType.Int32, ModelYear);
                vDb.AddInParameter(vCmd, "@ColorID", DbType.String, ColorID);
                vDb.AddInParameter(vCmd, "@InstallationDate", DbType.DateTime, InstallationDate);
                vDb.AddInParameter(vCmd, "@ServiceExpiryDate", DbType.DateTime, ServiceExpiryDate);
                // Here EmgCellNo1 is optional and a blank value becomes NULL. RegisterVehicle
                // passes EmgCellNo1 unchecked, so the two registration paths store a blank first
                // cell number differently.
                if (EmgCellNo1.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@EmgCellNo1", DbType.String, EmgCellNo1);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@EmgCellNo1", DbType.String, DBNull.Value);
                }
                // Email and SmsGateway follow the blank-to-NULL rule; ServiceStatusID and the
                // flags after them go in as given.
                if (Email.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@Email", DbType.String, Email);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@Email", DbType.String, DBNull.Value);
                }
                if (SmsGateway.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@SmsGateway", DbType.String, SmsGateway);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@SmsGateway", DbType.String, DBNull.Value);
                }
                vDb.AddInParameter(vCmd, "@ServiceStatusID", DbType.String, ServiceStatusID);
                vDb.AddInParameter(vCmd, "@AutoSMS", DbType.Boolean, AutoSMS);
                vDb.AddInParameter(vCmd, "@AutoEmail", DbType.Boolean, AutoEmail);

                // RegisteredOn is stamped in UTC, as in xRegisterVehicle, just before the first
                // insert runs.
                vDb.AddInParameter(vCmd, "@RegisteredOn", DbType.DateTime, DateTime.Now.ToUniversalTime());
                vDb.AddInParameter(vCmd, "@RegisteredBy", DbType.String, RegisteredBy);
                Int32 vRetVal = 0;
                Int64 r_VehicleID = -1;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    vDb.AddOutParameter(vCmd, "@VehicleID", DbType.Int64, 8);
                    // Passing vTrans makes the insert run on the transaction's connection. Without
                    // it, the command would run on a separate connection outside the transaction,
                    // and a later rollback would not undo it.
                    vRetVal = vDb.ExecuteNonQuery(vCmd, vTrans);

                    // If the identity output is DBNull, r_VehicleID stays -1, and the
                    // configuration insert below would receive -1 as its VehicleID.
                    if (vCmd.Parameters["@VehicleID"].Value != DBNull.Value)
                    {
                        r_VehicleID = Convert.ToInt64(vCmd.Parameters["@VehicleID"].Value);
                    }
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Object r_ID = vDb.ExecuteScalar(vCmd, vTrans);
                    if (r_ID != null)
                    {
                        vRetVal = 1;
                        r_VehicleID = Convert.ToInt64(r_ID);
                    }
                }
                // The configuration row is inserted only after the vehicle insert reported exactly
                // one row, and it uses r_VehicleID from that insert. When the count is not 1, no
                // second insert runs, vRetVal stays below 2, and the commit below still runs with
                // whatever the first statement did.
                if (vRetVal == 1)
                {

                    // The tracker fields go in exactly as given, with no blank-to-NULL rule. An
                    // empty TrackerIMEI, SimNo or GprsTag is stored as an empty string, and the
                    // lookups by SimNo and GprsTag later compare against it by equality.
                    vCmd2 = vDb.GetSqlStringCommand(WizardQRY2);
                    vDb.AddInParameter(vCmd2, "@VehicleID", DbType.Int64, r_VehicleID);
                    vDb.AddInParameter(vCmd2, "@TrackerType", DbType.String, TrackerType);
                    vDb.AddInParameter(vCmd2, "@TrackerIMEI", DbType.String, TrackerIMEI);
                    vDb.AddInParameter(vCmd2, "@SimNo", DbType.String, SimNo);
                    vDb.AddInParameter(vCmd2, "@BaseSimNo", DbType.String, BaseSimNo);
                    vDb.AddInParameter(vCmd2, "@GprsTag", DbType.String, GprsTag);
                    // vRetVal adds this insert's row count: 1 + 1 = 2 when both rows are written,
                    // and 2 is the only value that triggers the history record below.
                    vRetVal += vDb.ExecuteNonQuery(vCmd2, vTrans);
                }
                // Commit runs whether or not the second insert happened. If Commit throws, the
                // catch below attempts Rollback and then rethrows.
                vTrans.Commit();
                if (vRetVal == 2)
                {
                    // Twenty-one values fill placeholders {0} to {20}. Email and AutoEmail are
                    // left out, and the tracker fields appear under the labels Tracker, IMEI,
                    // GPRSTag, SimNo and Base.
                    String logData = String.Format("CustomerID={0}, GroupID={1}, BranchID={2}, FinancerID={3}, PackageID={4}, RegNo={5}, BrandID={6}, ModelYear={7}, ColorID={8}, InstallationDate={9}, EmgCellNo1={10}, ServiceStatusID={11}, RegisteredBy={12}, SmsGateway={13}, AutoSMS={14}, ServiceExpiryDate={15}, Tracker={16}, IMEI={17}, GPRSTag={18}, SimNo={19}, Base={20}", CustomerID, GroupID, BranchID, FinancerID, PackageID, RegNo, BrandID, ModelYear, ColorID, InstallationDate, EmgCellNo1, ServiceStatusID, RegisteredBy, SmsGateway, AutoSMS, ServiceExpiryDate, TrackerType, TrackerIMEI, GprsTag, SimNo, BaseSimNo);
                    try
                    {
                        // The history record is started after Commit, so it only follows data that
                        // is already stored, and a failure in it cannot roll the vehicle back.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("Vehicles", null, Convert.ToString(r_VehicleID), logData, "i", RegisteredBy, null, null);
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), logData, ex.Message));
                    }
                }
                return r_VehicleID;
            }
            catch (Exception ex)
            {
                // Any exception from building the parameters, from either insert or from Commit
                // reaches here. Rollback is tried only when a transaction was begun. If Rollback
                // itself throws, that exception replaces the original one on its way to the
                // caller.
                if (vTrans != null)
                {
                    vTrans.Rollback();
                }
                throw ex;
            }
            finally
            {
                // The connection opened above is closed and disposed whether the transaction
                // committed or rolled back; close errors are ignored.
                if (vDBCon != null)
                {
                    try
                    {
                        vDBCon.Close();
                        vDBCon.Dispose();
                    }
                    catch { }

                }
                vDBCon = null;
            }
        }

        #region Begin/End UpdateVehicle

        /// <summary>
        /// Starts xUpdateVehicle asynchronously. OldCustomerID and OwnershipComments travel with
        /// the record so the worker can decide whether an ownership change must be recorded.
        /// </summary>
        public IAsyncResult xBeginUpdateVehicle(long CustomerID, long OldCustomerID, string OwnershipComments, string AccountID, string GroupID, string BranchID, string FinancerID, string PackageID, string RegNo, string EngineNo, string ChasisNo, string BrandID, int ModelYear, string ColorID, string PinCode, DateTime InstallationDate, DateTime ServiceExpiryDate, string EmgPinCode, string EmgContactNo1, string EmgContactNo2, string EmgCellNo1, string EmgCellNo2, string Email, string SmsGateway, string DefaultRouteID, string DriverName, string Comments, string ServiceStatusID, string LocationStatus, Boolean AutoSMS, string Alerts, Boolean AutoEmail, string EmailAlerts, long MaintenanceThreshold, long NextMaintenanceAlert, string ModifiedBy, long VehicleID, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_UpdateVehicle mDelegate = new dlg_UpdateVehicle(xUpdateVehicle);

                return mDelegate.BeginInvoke(CustomerID, OldCustomerID, OwnershipComments, AccountID, GroupID, BranchID, FinancerID, PackageID, RegNo, EngineNo, ChasisNo, BrandID, ModelYear, ColorID, PinCode, InstallationDate, ServiceExpiryDate, EmgPinCode, EmgContactNo1, EmgContactNo2, EmgCellNo1, EmgCellNo2, Email, SmsGateway, DefaultRouteID, DriverName, Comments, ServiceStatusID, LocationStatus, AutoSMS, Alerts, AutoEmail, EmailAlerts, MaintenanceThreshold, NextMaintenanceAlert, ModifiedBy, VehicleID, TStamp, cb, mDelegate);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns true when the update, plus the ownership insert if one ran, touched at least one
        /// row. EndInvoke rethrows any database error after the worker has rolled back its
        /// transaction.
        /// </summary>
        public Boolean xEndUpdateVehicle(IAsyncResult iResult)
        {
            try
            {
                dlg_UpdateVehicle mDelegate = (dlg_UpdateVehicle)iResult.AsyncState;
                return mDelegate.EndInvoke(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Synchronous edit entry point, guarded by the "vehicles" role like registration. It waits
        /// for the worker and returns its Boolean result.
        /// </summary>
        public Boolean UpdateVehicle(long CustomerID, long OldCustomerID, string OwnershipComments, string AccountID, string GroupID, string BranchID, string FinancerID, string PackageID, string RegNo, string EngineNo, string ChasisNo, string BrandID, int ModelYear, string ColorID, string PinCode, DateTime InstallationDate, DateTime ServiceExpiryDate, string EmgPinCode, string EmgContactNo1, string EmgContactNo2, string EmgCellNo1, string EmgCellNo2, string Email, string SmsGateway, string DefaultRouteID, string DriverName, string Comments, string ServiceStatusID, string LocationStatus, Boolean AutoSMS, string Alerts, Boolean AutoEmail, string EmailAlerts, long MaintenanceThreshold, long NextMaintenanceAlert, string ModifiedBy, long VehicleID, string TStamp)
        {
            try
            {
                Boolean authorized = false;
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("vehicles"))
                    {
                        authorized = true;
                    }
                }
                else
                {
                    authorized = true;
                }
                if (authorized)
                {
                    IAsyncResult ar = xBeginUpdateVehicle(CustomerID, OldCustomerID, OwnershipComments, AccountID, GroupID, BranchID, FinancerID, PackageID, RegNo, EngineNo, ChasisNo, BrandID, ModelYear, ColorID, PinCode, InstallationDate, ServiceExpiryDate, EmgPinCode, EmgContactNo1, EmgContactNo2, EmgCellNo1, EmgCellNo2, Email, SmsGateway, DefaultRouteID, DriverName, Comments, ServiceStatusID, LocationStatus, AutoSMS, Alerts, AutoEmail, EmailAlerts, MaintenanceThreshold, NextMaintenanceAlert, ModifiedBy, VehicleID, TStamp, null);
                    while (!ar.IsCompleted)
                        Thread.Sleep(5);
                    return xEndUpdateVehicle(ar);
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

        #endregion

        /// <summary>
        /// Returns its text directly instead of caching it in a field. The history row takes its
        /// change time from GETUTCDATE() on the database server, while ModifiedOn in the vehicle
        /// update comes from the application's UTC clock, so the two times can differ slightly.
        /// </summary>
        private string OwnershipQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    return @"INSERT INTO [VehicleOwnerShipHistory]([UID], [OwnerShipChangeTime], [VehicleID], [prevCustomerID], [newCustomerID], [Comments], [ChangedBy]) VALUES(NEWID(), GETUTCDATE(), @OwnerVehicleID, @prevCustomerID, @newCustomerID, @OwnerComments, @ChangedBy);";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    return @"";
                }
                else return null;
            }
        }

        private string m_updateQRY = String.Empty;
        /// <summary>
        /// Rewrites every editable column of one vehicle, keyed only by VehicleID. RegisteredOn,
        /// RegisteredBy and UID are not in the SET list and keep their values. Every listed column
        /// is overwritten, so callers must send the full current record, not just the changed
        /// fields.
        /// </summary>
        private string UpdateQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    m_updateQRY = "UPDATE [Vehicles] SET [CustomerID] = @CustomerID, [AccountID] = @AccountID, [GroupID] = @GroupID, [BranchID] = @BranchID, [FinancerID] = @FinancerID, [PackageID] = @PackageID, [RegNo] = @RegNo, [EngineNo] = @EngineNo, [ChasisNo] = @ChasisNo, [BrandID] = @BrandID, [ModelYear] = @ModelYear, [ColorID] = @ColorID, [PinCode] = @PinCode, [InstallationDate] = @InstallationDate, [ServiceExpiryDate] = @ServiceExpiryDate, [EmgPinCode] = @EmgPinCode, [EmgContactNo1] = @EmgContactNo1, [EmgContactNo2] = @EmgContactNo2, [EmgCellNo1] = @EmgCellNo1, [EmgCellNo2] = @EmgCellNo2, [Email] = @Email, [SmsGateway] = @SmsGateway, [DefaultRouteID] = @DefaultRouteID, [DriverName] = @DriverName, [Comments] = @Comments, [ServiceStatusID] = @ServiceStatusID, [LocationStatus] = @LocationStatus, [AutoSMS] = @AutoSMS, [Alerts] = @Alerts, [AutoEmail] = @AutoEmail, [EmailAlerts] = @EmailAlerts, [MaintenanceThreshold] = @MaintenanceThreshold, [NextMaintenanceAlert] = @NextMaintenanceAlert, [ModifiedOn] = @ModifiedOn, [ModifiedBy] = @ModifiedBy WHERE [VehicleID] = @VehicleID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_updateQRY = "";
                }
                return m_updateQRY;
            }
        }

        /// <summary>
        /// Builds the full UPDATE with the same blank-to-NULL and zero-or-below-to-NULL rules as
        /// xRegisterVehicle. When the owner is unchanged, the update runs alone. When CustomerID
        /// differs from OldCustomerID, it runs together with an ownership-history insert in one
        /// transaction. The result is true when the summed row count is at least 1, and the new
        /// values are logged under action "u".
        /// </summary>
        public Boolean xUpdateVehicle(long CustomerID, long OldCustomerID, string OwnershipComments, string AccountID, string GroupID, string BranchID, string FinancerID, string PackageID, string RegNo, string EngineNo, string ChasisNo, string BrandID, int ModelYear, string ColorID, string PinCode, DateTime InstallationDate, DateTime ServiceExpiryDate, string EmgPinCode, string EmgContactNo1, string EmgContactNo2, string EmgCellNo1, string EmgCellNo2, string Email, string SmsGateway, string DefaultRouteID, string DriverName, string Comments, string ServiceStatusID, string LocationStatus, Boolean AutoSMS, string Alerts, Boolean AutoEmail, string EmailAlerts, long MaintenanceThreshold, long NextMaintenanceAlert, string ModifiedBy, long VehicleID, string TStamp)
        {
            DbCommand vCmd = null;
            try
            {
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(UpdateQRY);
                vDb.AddInParameter(vCmd, "@CustomerID", DbType.Int64, CustomerID);
                // The same null rule as in xRegisterVehicle applies: every string passed through
                // Trim must be non-null, or NullReferenceException ends the call before the
                // database is touched.
                if (AccountID.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@AccountID", DbType.String, AccountID);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@AccountID", DbType.String, DBNull.Value);
                }
                vDb.AddInParameter(vCmd, "@GroupID", DbType.String, GroupID);
                vDb.AddInParameter(vCmd, "@BranchID", DbType.String, BranchID);
                vDb.AddInParameter(vCmd, "@FinancerID", DbType.String, FinancerID);
                vDb.AddInParameter(vCmd, "@PackageID", DbType.String, PackageID);
                vDb.AddInParameter(vCmd, "@RegNo", DbType.String, RegNo);
                vDb.AddInParameter(vCmd, "@EngineNo", DbType.String, EngineNo);
                vDb.AddInParameter(vCmd, "@ChasisNo", DbType.String, ChasisNo);
                vDb.AddInParameter(vCmd, "@BrandID", DbType.String, BrandID);
                vDb.AddInParameter(vCmd, "@ModelYear", DbType.Int32, ModelYear);
                vDb.AddInParameter(vCmd, "@ColorID", DbType.String, ColorID);
                vDb.AddInParameter(vCmd, "@PinCode", DbType.String, PinCode);
                vDb.AddInParameter(vCmd, "@InstallationDate", DbType.DateTime, InstallationDate);
                vDb.AddInParameter(vCmd, "@ServiceExpiryDate", DbType.DateTime, ServiceExpiryDate);
                vDb.AddInParameter(vCmd, "@EmgPinCode", DbType.String, EmgPinCode);
                vDb.AddInParameter(vCmd, "@EmgContactNo1", DbType.String, EmgContactNo1);
                if (EmgContactNo2.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@EmgContactNo2", DbType.String, EmgContactNo2);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@EmgContactNo2", DbType.String, DBNull.Value);
                }
                vDb.AddInParameter(vCmd, "@EmgCellNo1", DbType.String, EmgCellNo1);
                if (EmgCellNo2.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@EmgCellNo2", DbType.String, EmgCellNo2);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@EmgCellNo2", DbType.String, DBNull.Value);
                }
                if (Email.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@Email", DbType.String, Email);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@Email", DbType.String, DBNull.Value);
                }
                if (SmsGateway.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@SmsGateway", DbType.String, SmsGateway);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@SmsGateway", DbType.String, DBNull.Value);
                }
                if (DefaultRouteID.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@DefaultRouteID", DbType.String, DefaultRouteID);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@DefaultRouteID", DbType.String, DBNull.Value);
                }
                if (DriverName.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@DriverName", DbType.String, DriverName);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@DriverName", DbType.String, DBNull.Value);
                }
                vDb.AddInParameter(vCmd, "@Comments", DbType.String, Comments);
                vDb.AddInParameter(vCmd, "@ServiceStatusID", DbType.String, ServiceStatusID);
                if (LocationStatus.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@LocationStatus", DbType.String, LocationStatus);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@LocationStatus", DbType.String, DBNull.Value);
                }
                vDb.AddInParameter(vCmd, "@AutoSMS", DbType.Boolean, AutoSMS);
                if (Alerts.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@Alerts", DbType.String, Alerts);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@Alerts", DbType.String, DBNull.Value);
                }
                vDb.AddInParameter(vCmd, "@AutoEmail", DbType.Boolean, AutoEmail);
                if (EmailAlerts.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@EmailAlerts", DbType.String, EmailAlerts);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@EmailAlerts", DbType.String, DBNull.Value);
                }
                if (MaintenanceThreshold > 0)
                {
                    vDb.AddInParameter(vCmd, "@MaintenanceThreshold", DbType.Int64, MaintenanceThreshold);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@MaintenanceThreshold", DbType.Int64, DBNull.Value);
                }
                if (NextMaintenanceAlert > 0)
                {
                    vDb.AddInParameter(vCmd, "@NextMaintenanceAlert", DbType.Int64, NextMaintenanceAlert);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@NextMaintenanceAlert", DbType.Int64, DBNull.Value);
                }

                // ModifiedOn is the application's current time in UTC; ModifiedBy is the
                // caller-supplied name.
                vDb.AddInParameter(vCmd, "@ModifiedOn", DbType.DateTime, DateTime.Now.ToUniversalTime());
                vDb.AddInParameter(vCmd, "@ModifiedBy", DbType.String, ModifiedBy);
                // @VehicleID is the only key in the WHERE clause, so a VehicleID that matches no
                // row makes the UPDATE count 0.
                vDb.AddInParameter(vCmd, "@VehicleID", DbType.Int64, VehicleID);
                // vRetVal has no initial value, so any branch added below must assign it or the
                // method stops compiling.
                Int32 vRetVal;

                // An owner change is detected by comparing the incoming CustomerID with the
                // OldCustomerID the caller supplies; the stored CustomerID is never read. For
                // example, OldCustomerID 7 with CustomerID 9 writes a 7-to-9 history row, while 9
                // and 9 writes only the update.
                if (CustomerID != OldCustomerID)
                {
                    // The history command uses its own parameter names and records ModifiedBy as
                    // ChangedBy, so the editor of the record is also recorded as the one who
                    // changed the owner.
                    DbCommand ucmd = vDb.GetSqlStringCommand(OwnershipQRY);
                    vDb.AddInParameter(ucmd, "@OwnerVehicleID", DbType.Int64, VehicleID);
                    vDb.AddInParameter(ucmd, "@prevCustomerID", DbType.Int64, OldCustomerID);
                    vDb.AddInParameter(ucmd, "@newCustomerID", DbType.Int64, CustomerID);
                    vDb.AddInParameter(ucmd, "@OwnerComments", DbType.String, OwnershipComments);
                    vDb.AddInParameter(ucmd, "@ChangedBy", DbType.String, ModifiedBy);

                    // A dedicated connection carries the transaction so the update and the history
                    // insert commit or roll back together. The using block disposes the connection
                    // even if the inner close fails.
                    using (DbConnection vDBCon = vDb.CreateConnection())
                    {
                        vDBCon.Open();
                        DbTransaction vTrans = vDBCon.BeginTransaction();

                        try
                        {
                            // vRetVal sums both counts: 1 + 1 = 2 for an ordinary ownership
                            // change. The final test needs only at least 1.
                            vRetVal = vDb.ExecuteNonQuery(vCmd, vTrans);
                            vRetVal += vDb.ExecuteNonQuery(ucmd, vTrans);
                            vTrans.Commit();
                        }
                        catch (Exception ex)
                        {
                            // On failure both statements are undone. The exception then passes
                            // through the outer catch to the caller, and no history record is
                            // written.
                            vTrans.Rollback();
                            throw ex;
                        }
                        finally
                        {
                            try
                            {
                                vCmd.Connection.Close();
                                vCmd.Connection.Dispose();
                            }
                            catch { }
                            // vCmd is set to null after its close so the outer finally does not
                            // close it a second time. Each close sits in its own try so that one
                            // failure does not stop the next.
                            vCmd = null;
                            try
                            {
                                ucmd.Connection.Close();
                                ucmd.Connection.Dispose();
                            }
                            catch { }
                            ucmd = null;
                            try
                            {
                                vDBCon.Close();
                                vDBCon.Dispose();
                            }
                            catch { }
                        }
                    }
                }
                else
                {
                    // Without an owner change, the update runs on its own, outside any
                    // transaction, through the Database object's own connection handling.
                    vRetVal = vDb.ExecuteNonQuery(vCmd);
                }
                if (vRetVal >= 1)
                {
                    // The log has the same field layout as the insert log plus VehicleID, with
                    // both PINs shown as ****. OldCustomerID and OwnershipComments are not written
                    // here; they go only into the ownership row.
                    String logData = String.Format("CustomerID={0}, AccountID={1}, GroupID={2}, BranchID={3}, FinancerID={4}, PackageID={5}, RegNo={6}, EngineNo={7}, ChasisNo={8}, BrandID={9}, ModelYear={10}, ColorID={11}, PinCode={12}, InstallationDate={13}, EmgPinCode={14}, EmgContactNo1={15}, EmgContactNo2={16}, EmgCellNo1={17}, EmgCellNo2={18}, DefaultRouteID={19}, DriverName={20}, Comments={21}, ServiceStatusID={22}, LocationStatus={23}, ModifiedBy={24}, VehicleID={25}, SmsGateway={26}, AutoSMS={27}, ServiceExpiryDate={28}, Alerts={29}, NextMaintenanceAlert={30}, MaintenanceThreshold={31}", CustomerID, AccountID, GroupID, BranchID, FinancerID, PackageID, RegNo, EngineNo, ChasisNo, BrandID, ModelYear, ColorID, "****", InstallationDate, "****", EmgContactNo1, EmgContactNo2, EmgCellNo1, EmgCellNo2, DefaultRouteID, DriverName, Comments, ServiceStatusID, LocationStatus, ModifiedBy, VehicleID, SmsGateway, AutoSMS, ServiceExpiryDate, Alerts, NextMaintenanceAlert, MaintenanceThreshold);
                    try
                    {
                        // The vehicle ID goes in the second argument and the third is null, the
                        // reverse of the insert call.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("Vehicles", VehicleID.ToString(), null, logData, "u", ModifiedBy, null, null);
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), logData, ex.Message));
                    }
                }
                return vRetVal >= 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        #region Begin/End UpdateNextMaintenanceAlert

        /// <summary>
        /// Starts xUpdateNextMaintenanceAlert. The two values go to the worker in the order alert
        /// first, vehicle second.
        /// </summary>
        public IAsyncResult xBeginUpdateNextMaintenanceAlert(long NextMaintenanceAlert, long VehicleID, AsyncCallback cb)
        {
            try
            {
                dlg_UpdateNextMaintenanceAlert mDelegate = new dlg_UpdateNextMaintenanceAlert(xUpdateNextMaintenanceAlert);

                return mDelegate.BeginInvoke(NextMaintenanceAlert, VehicleID, cb, mDelegate);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Int32 xEndUpdateNextMaintenanceAlert(IAsyncResult iResult)
        {
            try
            {
                dlg_UpdateNextMaintenanceAlert mDelegate = (dlg_UpdateNextMaintenanceAlert)iResult.AsyncState;
                return mDelegate.EndInvoke(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Synchronous entry point under the "vehicles" role. It returns the raw row count, not a
        /// Boolean: 1 for a found vehicle and 0 otherwise.
        /// </summary>
        public Int32 UpdateNextMaintenanceAlert(long NextMaintenanceAlert, long VehicleID)
        {
            try
            {
                Boolean authorized = false;
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("vehicles"))
                    {
                        authorized = true;
                    }
                }
                else
                {
                    authorized = true;
                }

                if (authorized)
                {
                    IAsyncResult ar = xBeginUpdateNextMaintenanceAlert(NextMaintenanceAlert, VehicleID, null);
                    while (!ar.IsCompleted)
                        Thread.Sleep(5);
                    return xEndUpdateNextMaintenanceAlert(ar);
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

        #endregion

        /// <summary>
        /// Writes only the NextMaintenanceAlert column of one vehicle and returns the affected row
        /// count. The SQL text is fixed and does not depend on the server type. A value of 0 or
        /// below clears the column to NULL. The change is logged with "Auto" as the user, because
        /// no caller name is passed in.
        /// </summary>
        public Int32 xUpdateNextMaintenanceAlert(long NextMaintenanceAlert, long VehicleID)
        {
            DbCommand vCmd = null;
            try
            {
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand("UPDATE Vehicles SET NextMaintenanceAlert = @NextMaintenanceAlert WHERE VehicleID = @VehicleID;");
                if (NextMaintenanceAlert > 0)
                {
                    vDb.AddInParameter(vCmd, "@NextMaintenanceAlert", DbType.Int64, NextMaintenanceAlert);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@NextMaintenanceAlert", DbType.Int64, DBNull.Value);
                }
                vDb.AddInParameter(vCmd, "@VehicleID", DbType.Int64, VehicleID);
                Int32 vRetVal = 0;
                vRetVal = vDb.ExecuteNonQuery(vCmd);
                if (vRetVal > 0)
                {
                    // The log records the value that was requested, not the value that was stored:
                    // a request of 0 is logged as 0 while NULL is written.
                    String logData = String.Format("NextMaintenanceAlert={0}", NextMaintenanceAlert);
                    try
                    {
                        DxUtil.ActionsHistory.xBeginLogActionHistory("Vehicles", VehicleID.ToString(), null, logData, "u", "Auto", null, null);
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), logData, ex.Message));
                    }
                }
                return vRetVal;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        #region Begin/End UpdateAutoSMS

        /// <summary>
        /// Starts xUpdateAutoSMS. Neither this pair nor xUpdateAutoSMS checks a role.
        /// </summary>
        public IAsyncResult xBeginUpdateAutoSMS(Boolean SendAlerts, long VehicleID, String CellNo, AsyncCallback cb)
        {
            try
            {
                dlg_UpdateAutoSMS mDelegate = new dlg_UpdateAutoSMS(xUpdateAutoSMS);

                return mDelegate.BeginInvoke(SendAlerts, VehicleID, CellNo, cb, mDelegate);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Int32 xEndUpdateAutoSMS(IAsyncResult iResult)
        {
            try
            {
                dlg_UpdateAutoSMS mDelegate = (dlg_UpdateAutoSMS)iResult.AsyncState;
                return mDelegate.EndInvoke(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Turns automatic SMS alerts on or off for one vehicle and returns the affected row count.
        /// CellNo does not enter the SQL; it appears only in the log text under the label
        /// MobileAccess, and the recorded user is "Auto".
        /// </summary>
        public Int32 xUpdateAutoSMS(Boolean SendAlerts, long VehicleID, String CellNo)
        {
            DbCommand vCmd = null;
            try
            {
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand("UPDATE Vehicles SET AutoSMS = @AutoSMS WHERE VehicleID = @VehicleID;");
                vDb.AddInParameter(vCmd, "@AutoSMS", DbType.Boolean, SendAlerts);
                vDb.AddInParameter(vCmd, "@VehicleID", DbType.Int64, VehicleID);
                Int32 vRetVal = 0;
                vRetVal = vDb.ExecuteNonQuery(vCmd);
                if (vRetVal > 0)
                {
                    String logData = String.Format("AutoSMS={0}, MobileAccess={1}", SendAlerts, CellNo);
                    try
                    {
                        DxUtil.ActionsHistory.xBeginLogActionHistory("Vehicles", VehicleID.ToString(), null, logData, "u", "Auto", null, null);
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), logData, ex.Message));
                    }
                }
                return vRetVal;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        #region Begin/End UpdateNRLocationStatusByVehicleID

        /// <summary>
        /// Starts xUpdateNRLocationStatusByVehicleID with the dlg_UpdateLocationStatus delegate
        /// type, the same type the fire-and-forget status update uses.
        /// </summary>
        public IAsyncResult xBeginUpdateNRLocationStatusByVehicleID(String LocationStatus, long VehicleID, AsyncCallback cb)
        {
            try
            {
                dlg_UpdateLocationStatus mDelegate = new dlg_UpdateLocationStatus(xUpdateNRLocationStatusByVehicleID);

                return mDelegate.BeginInvoke(LocationStatus, VehicleID, cb, mDelegate);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Boolean xEndUpdateNRLocationStatusByVehicleID(IAsyncResult iResult)
        {
            try
            {
                dlg_UpdateLocationStatus mDelegate = (dlg_UpdateLocationStatus)iResult.AsyncState;
                return mDelegate.EndInvoke(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Sets one vehicle's LocationStatus unless it is already 'NR' or 'NR-Candidate', so this
        /// update cannot overwrite those two values. A row whose LocationStatus is NULL fails NOT
        /// IN under SQL's three-valued logic and also stays unchanged. False therefore covers an
        /// unknown VehicleID, a protected status and a NULL status. Nothing is logged.
        /// </summary>
        public Boolean xUpdateNRLocationStatusByVehicleID(String LocationStatus, long VehicleID)
        {
            DbCommand vCmd = null;
            try
            {
                String vQRY = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    vQRY = "UPDATE Vehicles SET LocationStatus = @LocationStatus WHERE VehicleID = @VehicleID AND LocationStatus NOT IN ('NR','NR-Candidate');";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    vQRY = "";
                }
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(vQRY);
                // A blank status is written as NULL, and after that the NOT IN test keeps this
                // method from changing the vehicle again.
                if (LocationStatus.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@LocationStatus", DbType.String, LocationStatus);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@LocationStatus", DbType.String, DBNull.Value);

                }
                vDb.AddInParameter(vCmd, "@VehicleID", DbType.Int64, VehicleID);
                Int32 vRetVal = vDb.ExecuteNonQuery(vCmd);
                return vRetVal >= 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        #region Begin/End UpdateNRCandidateLocationStatus

        /// <summary>
        /// Both NR passes use the dlg_UpdateNRStatus delegate type, so either pass's End method
        /// accepts a result from the other.
        /// </summary>
        public IAsyncResult xBeginUpdateNRCandidateLocationStatus(String LocationStatus, Int32 NrHours, AsyncCallback cb)
        {
            try
            {
                dlg_UpdateNRStatus mDelegate = new dlg_UpdateNRStatus(xUpdateNRCandidateLocationStatus);

                return mDelegate.BeginInvoke(LocationStatus, NrHours, cb, mDelegate);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Boolean xEndUpdateNRCandidateLocationStatus(IAsyncResult iResult)
        {
            try
            {
                dlg_UpdateNRStatus mDelegate = (dlg_UpdateNRStatus)iResult.AsyncState;
                return mDelegate.EndInvoke(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// A bulk pass over all vehicles. A vehicle whose status is 'Normal', 'Undershed' or NULL
        /// gets the given status when its RecentValidLocation GPSTime is at least NrHours old, or
        /// when it has no RecentValidLocation row at all. The result is true if at least one row
        /// changed, and no history record is written.
        /// </summary>
        public Boolean xUpdateNRCandidateLocationStatus(String LocationStatus, Int32 NrHours)
        {
            DbCommand vCmd = null;
            try
            {
                String vQRY = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // DATEDIFF(hour, ...) counts hour boundaries crossed, not hours elapsed. With
                    // NrHours 24, a GPSTime of 10:59 and a server UTC time of 10:01 the next day
                    // gives 24, so the row matches after only 23 hours 2 minutes. GPSTime is
                    // compared with GETUTCDATE(), so it must be stored in UTC for the count to
                    // mean hours since the last fix.
                    vQRY = @"UPDATE [Vehicles] SET [LocationStatus] = @LocationStatus WHERE (LocationStatus IN ('Normal','Undershed') OR LocationStatus IS NULL) AND (VehicleID IN (SELECT VehicleID FROM RecentValidLocation WHERE DATEDIFF(hour,GPSTime,GETUTCDATE()) >= @MinHours) OR VehicleID NOT IN (SELECT VehicleID FROM RecentValidLocation));";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    vQRY = "";
                }
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(vQRY);
                if (LocationStatus.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@LocationStatus", DbType.String, LocationStatus);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@LocationStatus", DbType.String, DBNull.Value);

                }
                // NrHours 0 matches every listed-status vehicle with a past GPSTime, since
                // DATEDIFF is never negative for a past time.
                vDb.AddInParameter(vCmd, "@MinHours", DbType.Int32, NrHours);
                Int32 vRetVal = vDb.ExecuteNonQuery(vCmd);
                return vRetVal >= 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        #region Begin/End UpdateNRLocationStatus

        public IAsyncResult xBeginUpdateNRLocationStatus(String LocationStatus, Int32 NrHours, AsyncCallback cb)
        {
            try
            {
                dlg_UpdateNRStatus mDelegate = new dlg_UpdateNRStatus(xUpdateNRLocationStatus);

                return mDelegate.BeginInvoke(LocationStatus, NrHours, cb, mDelegate);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Boolean xEndUpdateNRLocationStatus(IAsyncResult iResult)
        {
            try
            {
                dlg_UpdateNRStatus mDelegate = (dlg_UpdateNRStatus)iResult.AsyncState;
                return mDelegate.EndInvoke(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// The second stage: only rows already at 'NR-Candidate' move to the given status, and only
        /// when their GPSTime is still at least NrHours old. A vehicle with no RecentValidLocation
        /// row fails this IN test, so it stays at 'NR-Candidate'. A vehicle that has reported again
        /// since becoming a candidate fails the hour test and keeps its status.
        /// </summary>
        public Boolean xUpdateNRLocationStatus(String LocationStatus, Int32 NrHours)
        {
            DbCommand vCmd = null;
            try
            {
                String vQRY = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    vQRY = @"UPDATE [Vehicles] SET [LocationStatus] = @LocationStatus WHERE LocationStatus = 'NR-Candidate' AND VehicleID IN (SELECT VehicleID FROM RecentValidLocation WHERE DATEDIFF(hour,GPSTime,GETUTCDATE()) >= @MinHours);";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    vQRY = "";
                }
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(vQRY);
                if (LocationStatus.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@LocationStatus", DbType.String, LocationStatus);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@LocationStatus", DbType.String, DBNull.Value);

                }
                // The same boundary-counting DATEDIFF as the candidate pass applies. Callers that
                // run both passes with the same NrHours compare one time threshold in each.
                vDb.AddInParameter(vCmd, "@MinHours", DbType.Int32, NrHours);
                Int32 vRetVal = vDb.ExecuteNonQuery(vCmd);
                return vRetVal >= 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        #region Begin/End UpdateLocationStatus

        /// <summary>
        /// A fire-and-forget update with no callback parameter, whose result never reaches the
        /// caller. xEndUpdateLocationStatus is wired in as the callback, so it runs on the worker
        /// thread when the update ends and calls EndInvoke itself. The caller must not call
        /// EndInvoke again on the returned IAsyncResult, since EndInvoke may run only once.
        /// </summary>
        public IAsyncResult xBeginUpdateLocationStatus(string LocationStatus, long VehicleID)
        {
            try
            {
                dlg_UpdateLocationStatus mDelegate = new dlg_UpdateLocationStatus(xUpdateLocationStatus);
                // The state object carries the delegate, which the callback needs for EndInvoke,
                // and the vehicle ID.
                VehicleSyncState state = new VehicleSyncState(mDelegate, VehicleID);

                return mDelegate.BeginInvoke(LocationStatus, VehicleID, new AsyncCallback(xEndUpdateLocationStatus), state);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passed as AsyncState on the fire-and-forget path. The other Begin methods pass the bare
        /// delegate, but this one wraps it, so only xEndUpdateLocationStatus can read an
        /// IAsyncResult from xBeginUpdateLocationStatus.
        /// </summary>
        private class VehicleSyncState
        {
            public dlg_UpdateLocationStatus m_Delegate;
            public long m_VehicleID;
            public VehicleSyncState(dlg_UpdateLocationStatus dlg, long vehiID)
            {
                this.m_Delegate = dlg;
                this.m_VehicleID = vehiID;
            }
        }

        /// <summary>
        /// Runs as the AsyncCallback on the worker thread. The update's Boolean result is dropped,
        /// so a VehicleID that matches no row goes unreported; only exceptions are reported,
        /// through evtException. Nothing is rethrown, because an exception escaping a thread-pool
        /// callback ends the process.
        /// </summary>
        public void xEndUpdateLocationStatus(IAsyncResult iResult)
        {
            VehicleSyncState state = (VehicleSyncState)iResult.AsyncState;
            try
            {
                // EndInvoke rethrows anything xUpdateLocationStatus threw; that is how database
                // errors reach the catch below.
                state.m_Delegate.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                // The message includes ex.Message, and the exception object is passed along, so
                // handlers keep the full details.
                this.xFireExceptionEvent(String.Format("Failed to update vehicle location status. Exception {0}", ex.Message), ex);
            }
        }
        #endregion

        /// <summary>
        /// Sets LocationStatus for one vehicle with no guard on its current value, so unlike
        /// xUpdateNRLocationStatusByVehicleID it can also overwrite 'NR' and 'NR-Candidate'. A
        /// blank input stores NULL. The result is true when a row was found.
        /// </summary>
        public Boolean xUpdateLocationStatus(string LocationStatus, long VehicleID)
        {
            DbCommand vCmd = null;
            try
            {
                String vQRY = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    vQRY = "UPDATE [Vehicles] SET [LocationStatus] = @LocationStatus WHERE [VehicleID] = @VehicleID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    vQRY = "";
                }
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(vQRY);
                if (LocationStatus.Trim().Length > 0)
                {
                    vDb.AddInParameter(vCmd, "@LocationStatus", DbType.String, LocationStatus);
                }
                else
                {
                    vDb.AddInParameter(vCmd, "@LocationStatus", DbType.String, DBNull.Value);

                }
                vDb.AddInParameter(vCmd, "@VehicleID", DbType.Int64, VehicleID);
                Int32 vRetVal = vDb.ExecuteNonQuery(vCmd);
                return vRetVal > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }
        #region Begin/End UnRegisterVehicle

        /// <summary>
        /// Starts xUnRegisterVehicle. The TStamp passed here must be the text form the read methods
        /// return, or the delete will match nothing.
        /// </summary>
        public IAsyncResult xBeginUnRegisterVehicle(long vehicleID, string TStamp, string DeletedBy, AsyncCallback cb)
        {
            try
            {
                dlg_DeleteVehicle mDelegate = new dlg_DeleteVehicle(xUnRegisterVehicle);

                return mDelegate.BeginInvoke(vehicleID, TStamp, DeletedBy, cb, mDelegate);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Boolean xEndUnRegisterVehicle(IAsyncResult iResult)
        {
            try
            {
                dlg_DeleteVehicle mDelegate = (dlg_DeleteVehicle)iResult.AsyncState;
                return mDelegate.EndInvoke(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Synchronous delete entry point under the "vehicles" role. It returns true only when
        /// exactly one vehicle row was removed.
        /// </summary>
        public Boolean UnRegisterVehicle(long VehicleID, string TStamp, string DeletedBy)
        {
            try
            {
                Boolean authorized = false;
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("vehicles"))
                    {
                        authorized = true;
                    }
                }
                else
                {
                    authorized = true;
                }

                if (authorized)
                {
                    IAsyncResult ar = xBeginUnRegisterVehicle(VehicleID, TStamp, DeletedBy, null);
                    while (!ar.IsCompleted)
                        Thread.Sleep(5);
                    return xEndUnRegisterVehicle(ar);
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

        #endregion

        /// <summary>
        /// The delete matches on both VehicleID and TStamp, with TStamp cast to BIGINT and then to
        /// text, the same form xGetVehicleByID and xFindVehicles return. The caller passes back the
        /// TStamp string it read. If the stored value has changed since, no row matches and the
        /// delete reports false instead of removing a record that was edited in between.
        /// </summary>
        private string DeleteQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    m_deleteQRY = "DELETE FROM [Vehicles] WHERE [VehicleID] = @VehicleID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_deleteQRY = "";
                }
                return m_deleteQRY;
            }
        }

        private string m_deleteQRY = String.Empty;
        /// <summary>
        /// Marks xUnRegisterVehicle as the default delete method for design-time data binding. It
        /// deletes the vehicle when its TStamp still matches, then removes history rows for
        /// registration numbers no longer in Vehicles, and logs action "d" under DeletedBy.
        /// </summary>
        [global::System.ComponentModel.DataObjectMethod(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public Boolean xUnRegisterVehicle(long VehicleID, string TStamp, string DeletedBy)
        {
            DbCommand vCmd = null;
            try
            {
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(DeleteQRY);
                vDb.AddInParameter(vCmd, "@VehicleID", DbType.Int64, VehicleID);
                // TStamp is bound as text and compared with the nvarchar(20) cast, so it must be
                // exactly the decimal digits, with no spaces or leading zeros.
                vDb.AddInParameter(vCmd, "@TStamp", DbType.String, TStamp);
                Int32 vRetVal = vDb.ExecuteNonQuery(vCmd);
                // Only exactly one deleted row counts as success; the cleanup, the history record
                // and the true result all depend on it.
                if (vRetVal == 1)
                {
                    // The orphaned history goes in its own command after the vehicle, so its rows
                    // no longer count in vRetVal and the removed vehicle's own history goes too.
                    DbCommand hCmd = vDb.GetSqlStringCommand("DELETE FROM VehicleHistory WHERE RegNo NOT IN (SELECT DISTINCT RegNo FROM Vehicles);");
                    // The cleanup runs as a separate call with no shared transaction. If it
                    // throws, the exception leaves through the outer catch although the vehicle
                    // row is already deleted, and the history record below is skipped. Its
                    // connection is closed in the inline finally either way.
                    try { vDb.ExecuteNonQuery(hCmd); }
                    finally { try { hCmd.Connection.Close(); hCmd.Connection.Dispose(); } catch { } }
                    String logData = String.Format("VehicleID={0}, DeletedBy={1}", VehicleID, DeletedBy);
                    try
                    {
                        // Logged with the vehicle ID in the second argument, action "d" and
                        // DeletedBy as the user.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("Vehicles", VehicleID.ToString(), null, logData, "d", DeletedBy, null, null);
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), logData, ex.Message));
                    }
                }
                return vRetVal == 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        #region Fire Exception Event

        /// <summary>
        /// An exception event for gracefull error handling
        /// </summary>
        public event dlg_Exception evtException;

        /// <summary>
        /// Fires exception event
        /// </summary>
        private void xFireExceptionEvent(String message, Exception ex)
        {
            // When no handler is attached, the message and exception are dropped. Handlers run on
            // the calling thread, which on the fire-and-forget path is the worker thread.
            if (evtException != null)
            {
                evtException(message, ex);
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Runs cmd through db.ExecuteReader and maps each row to a Vehicle. A null db or cmd
        /// yields an empty array rather than an exception. Column names must match the SELECT lists
        /// in xFindVehicles and xGetVehicleByID, and the reader is closed in finally on every path.
        /// </summary>
        private DaldaTra.VehiclesManagement.Vehicles.Vehicle[] FetchFromReader(Database db, DbCommand cmd)
        {
            List<global::DaldaTra.VehiclesManagement.Vehicles.Vehicle> lstVehicles = new List<global::DaldaTra.VehiclesManagement.Vehicles.Vehicle>();
            // reader is declared before try so finally can close it even when the mapping throws
            // part-way through.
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
                                // Convert.ToString turns DBNull into an empty string, so NULL text
                                // columns come back as "", and the blank checks write them back as
                                // NULL on the next update. Other columns are stricter: a NULL
                                // VehicleID, CustomerID, ModelYear, date, AutoSMS, AutoEmail or
                                // UID throws InvalidCastException and aborts the whole read. A
                                // NULL ModifiedOn becomes DateTime.Now, the local time of the
                                // read.
                                global::DaldaTra.VehiclesManagement.Vehicles.Vehicle aVehicle = new global::DaldaTra.VehiclesManagement.Vehicles.Vehicle(Convert.ToInt64(reader["VehicleID"]), Convert.ToInt64(reader["CustomerID"]), Convert.ToString(reader["AccountID"]), Convert.ToString(reader["GroupID"]), Convert.ToString(reader["BranchID"]), Convert.ToString(reader["FinancerID"]), Convert.ToString(reader["PackageID"]), Convert.ToString(reader["RegNo"]), Convert.ToString(reader["TrackerIMEI"]), Convert.ToString(reader["GPRSTag"]), Convert.ToString(reader["EngineNo"]), Convert.ToString(reader["ChasisNo"]), Convert.ToString(reader["BrandID"]), Convert.ToInt16(reader["ModelYear"]), Convert.ToString(reader["ColorID"]), Convert.ToString(reader["PinCode"]), Convert.ToDateTime(reader["InstallationDate"]), Convert.ToDateTime(reader["ServiceExpiryDate"]), Convert.ToString(reader["EmgPinCode"]), Convert.ToString(reader["EmgContactNo1"]), Convert.ToString(reader["EmgContactNo2"]), Convert.ToString(reader["EmgCellNo1"]), Convert.ToString(reader["EmgCellNo2"]), Convert.ToString(reader["Email"]), Convert.ToString(reader["SmsGateway"]), Convert.ToString(reader["DefaultRouteID"]), Convert.ToString(reader["DriverName"]), Convert.ToString(reader["Comments"]), Convert.ToString(reader["ServiceStatusID"]), Convert.ToString(reader["LocationStatus"]), Convert.ToBoolean(reader["AutoSMS"]), Convert.ToString(reader["Alerts"]), Convert.ToBoolean(reader["AutoEmail"]), Convert.ToString(reader["EmailAlerts"]), DxUtil.ConvertToInt64(reader["MaintenanceThreshold"]), DxUtil.ConvertToInt64(reader["NextMaintenanceAlert"]), Convert.ToDateTime(reader["RegisteredOn"]), Convert.ToString(reader["RegisteredBy"]), ((reader["ModifiedOn"] == DBNull.Value) ? DateTime.Now : Convert.ToDateTime(reader["ModifiedOn"])), Convert.ToString(reader["ModifiedBy"]), (Guid)reader["UID"], Convert.ToString(reader["TStamp"]));
                                lstVehicles.Add(aVehicle);
                            }
                        }
                    }
                }
                // A query that finds nothing returns an empty array, not null.
                return lstVehicles.ToArray();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (reader != null)
                {
                    // Close is called only on a reader that is still open, and a failure while
                    // closing is swallowed so it cannot replace the result.
                    if (!reader.IsClosed)
                    {
                        try
                        {
                            reader.Close();
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same mapping as FetchFromReader for the first row only. It returns null when
        /// the query finds nothing, so callers must handle null for an unknown ID. Any further rows
        /// are never read.
        /// </summary>
        private DaldaTra.VehiclesManagement.Vehicles.Vehicle FetchSingleFromReader(Database db, DbCommand cmd)
        {
            global::DaldaTra.VehiclesManagement.Vehicles.Vehicle aVehicle = null;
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
                            if (reader.Read())
                            {
                                aVehicle = new global::DaldaTra.VehiclesManagement.Vehicles.Vehicle(Convert.ToInt64(reader["VehicleID"]), Convert.ToInt64(reader["CustomerID"]), Convert.ToString(reader["AccountID"]), Convert.ToString(reader["GroupID"]), Convert.ToString(reader["BranchID"]), Convert.ToString(reader["FinancerID"]), Convert.ToString(reader["PackageID"]), Convert.ToString(reader["RegNo"]), Convert.ToString(reader["TrackerIMEI"]), Convert.ToString(reader["GPRSTag"]), Convert.ToString(reader["EngineNo"]), Convert.ToString(reader["ChasisNo"]), Convert.ToString(reader["BrandID"]), Convert.ToInt16(reader["ModelYear"]), Convert.ToString(reader["ColorID"]), Convert.ToString(reader["PinCode"]), Convert.ToDateTime(reader["InstallationDate"]), Convert.ToDateTime(reader["ServiceExpiryDate"]), Convert.ToString(reader["EmgPinCode"]), Convert.ToString(reader["EmgContactNo1"]), Convert.ToString(reader["EmgContactNo2"]), Convert.ToString(reader["EmgCellNo1"]), Convert.ToString(reader["EmgCellNo2"]), Convert.ToString(reader["Email"]), Convert.ToString(reader["SmsGateway"]), Convert.ToString(reader["DefaultRouteID"]), Convert.ToString(reader["DriverName"]), Convert.ToString(reader["Comments"]), Convert.ToString(reader["ServiceStatusID"]), Convert.ToString(reader["LocationStatus"]), Convert.ToBoolean(reader["AutoSMS"]), Convert.ToString(reader["Alerts"]), Convert.ToBoolean(reader["AutoEmail"]), Convert.ToString(reader["EmailAlerts"]), DxUtil.ConvertToInt64(reader["MaintenanceThreshold"]), DxUtil.ConvertToInt64(reader["NextMaintenanceAlert"]), Convert.ToDateTime(reader["RegisteredOn"]), Convert.ToString(reader["RegisteredBy"]), ((reader["ModifiedOn"] == DBNull.Value) ? DateTime.Now : Convert.ToDateTime(reader["ModifiedOn"])), Convert.ToString(reader["ModifiedBy"]), (Guid)reader["UID"], Convert.ToString(reader["TStamp"]));
                            }
                        }
                    }
                }
                return aVehicle;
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
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Maps rows to VehicleTag for the tracking lists. CustomerID is read as text and Speed is
        /// narrowed from double to float. Ignition, Speed and Alert come from ISNULL-wrapped
        /// expressions, so a vehicle with no VehicleHistory row reads as ignition off, speed 0 and
        /// no alert instead of failing.
        /// </summary>
        private DaldaTra.VehiclesManagement.Vehicles.VehicleTag[] FetchVTagsFromReader(Database db, DbCommand cmd)
        {
            List<global::DaldaTra.VehiclesManagement.Vehicles.VehicleTag> lstVehicles = new List<global::DaldaTra.VehiclesManagement.Vehicles.VehicleTag>();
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
                                // Alert is the bitwise OR of seven flag columns in the queries, so
                                // it is true when any one of them is set; Convert.ToBoolean turns
                                // any non-zero value into true.
                                global::DaldaTra.VehiclesManagement.Vehicles.VehicleTag aVehicle = new global::DaldaTra.VehiclesManagement.Vehicles.VehicleTag(Convert.ToInt64(reader["VehicleID"]), Convert.ToString(reader["RegNo"]), Convert.ToString(reader["CustomerID"]), Convert.ToString(reader["GroupID"]), Convert.ToString(reader["Name"]), Convert.ToString(reader["BranchID"]), Convert.ToString(reader["PackageID"]), Convert.ToString(reader["ServiceStatusID"]), Convert.ToString(reader["LocationStatus"]), Convert.ToBoolean(reader["Ignition"]), (float)Convert.ToDouble(reader["Speed"]), Convert.ToBoolean(reader["Alert"]));
                                lstVehicles.Add(aVehicle);
                            }
                        }
                    }
                }
                return lstVehicles.ToArray();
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
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Reads only the first row into a VehicleParsingID, or returns null when there is none.
        /// The three numeric columns that may be NULL become -1: a vehicle with no SpeedLimit reads
        /// -1, while one with SpeedLimit 80 reads 80. The second constructor argument is always
        /// null.
        /// </summary>
        private DaldaTra.VehiclesManagement.Vehicles.VehicleParsingID FetchVPIDFromReader(Database db, DbCommand cmd)
        {
            global::DaldaTra.VehiclesManagement.Vehicles.VehicleParsingID lstVehicles = null;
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
                            if (reader.Read())
                            {
                                // Email and EmailAlerts go through Convert.ToString, so NULL reads
                                // as "", but AutoSMS and AutoEmail must not be NULL or
                                // Convert.ToBoolean throws.
                                lstVehicles = new global::DaldaTra.VehiclesManagement.Vehicles.VehicleParsingID(Convert.ToInt64(reader["VehicleID"]), null, Convert.ToString(reader["RegNo"]), Convert.ToString(reader["GroupID"]), Convert.ToString(reader["SimNo"]), Convert.ToString(reader["Alerts"]), Convert.ToBoolean(reader["AutoSMS"]), Convert.ToString(reader["Email"]), Convert.ToString(reader["EmailAlerts"]), Convert.ToBoolean(reader["AutoEmail"]), reader["MaintenanceThreshold"] == DBNull.Value ? -1 : Convert.ToInt64(reader["MaintenanceThreshold"]), reader["NextMaintenanceAlert"] == DBNull.Value ? -1 : Convert.ToInt64(reader["NextMaintenanceAlert"]), reader["SpeedLimit"] == DBNull.Value ? -1 : Convert.ToInt32(reader["SpeedLimit"]));
                            }
                        }
                    }
                }
                return lstVehicles;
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
                        catch { }
                    }
                }
            }
        }

        #endregion

        #region Begin/End GetVehicleByID

        /// <summary>
        /// Starts xGetVehicleByID; xEndGetVehicleByID hands back the Vehicle, or null for an
        /// unknown ID.
        /// </summary>
        public IAsyncResult xBeginGetVehicleByID(long VehicleID, AsyncCallback cb)
        {
            try
            {
                dlg_GetVehicleByID mDelegate = new dlg_GetVehicleByID(xGetVehicleByID);

                return mDelegate.BeginInvoke(VehicleID, cb, mDelegate);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public global::DaldaTra.VehiclesManagement.Vehicles.Vehicle xEndGetVehicleByID(IAsyncResult iResult)
        {
            try
            {
                dlg_GetVehicleByID mDelegate = (dlg_GetVehicleByID)iResult.AsyncState;
                return mDelegate.EndInvoke(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Synchronous read under the "vehicles" role. It returns null, not an exception, when the
        /// VehicleID does not exist.
        /// </summary>
        public global::DaldaTra.VehiclesManagement.Vehicles.Vehicle GetVehicleByID(long VehicleID)
        {
            try
            {
                Boolean authorized = false;
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("vehicles"))
                    {
                        authorized = true;
                    }
                }
                else
                {
                    authorized = true;
                }

                if (authorized)
                {
                    IAsyncResult ar = xBeginGetVehicleByID(VehicleID, null);
                    while (!ar.IsCompleted)
                        Thread.Sleep(5);
                    return xEndGetVehicleByID(ar);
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

        #endregion

        /// <summary>
        /// Loads one full vehicle record with its tracker fields. The LEFT OUTER JOIN keeps
        /// vehicles that have no VehicleConfiguration row; their TrackerIMEI and GPRSTag then read
        /// as empty strings. TStamp comes back as the decimal text of its BIGINT cast, the form
        /// xUnRegisterVehicle expects.
        /// </summary>
        [global::System.ComponentModel.DataObjectMethod(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public global::DaldaTra.VehiclesManagement.Vehicles.Vehicle xGetVehicleByID(long VehicleID)
        {
            DbCommand vCmd = null;
            try
            {
                String Query = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // If a vehicle had several VehicleConfiguration rows, the join would return
                    // several rows, and FetchSingleFromReader keeps only the first.
                    Query = "SELECT Vehicles.VehicleID,CustomerID,AccountID,GroupID,BranchID,FinancerID,PackageID,RegNo,TrackerIMEI,GPRSTag,EngineNo,ChasisNo,BrandID,ModelYear,ColorID,PinCode,InstallationDate,EmgPinCode,EmgContactNo1,EmgContactNo2,EmgCellNo1,EmgCellNo2,Email,SmsGateway,DefaultRouteID,DriverName,Comments,ServiceStatusID,LocationStatus,AutoSMS,Alerts,AutoEmail,EmailAlerts,MaintenanceThreshold,NextMaintenanceAlert,ServiceExpiryDate,RegisteredOn,RegisteredBy,ModifiedOn,ModifiedBy,Vehicles.UID,CAST(CAST(Vehicles.TStamp AS Bigint) AS nvarchar(20)) AS TStamp FROM Vehicles LEFT OUTER JOIN VehicleConfiguration ON (Vehicles.VehicleID = VehicleConfiguration.VehicleID) WHERE Vehicles.VehicleID = @VehicleID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "";
                }

                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(Query);
                vDb.AddInParameter(vCmd, "@VehicleID", DbType.Int64, VehicleID);
                return FetchSingleFromReader(vDb, vCmd);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        /// <summary>
        /// Tracking list for a set of groups, guarded by the "track-vehicles" role. It builds the
        /// delegate inline instead of using a Begin/End pair and passes null as state. It then
        /// calls EndInvoke on the same delegate instance it still holds.
        /// </summary>
        public DaldaTra.VehiclesManagement.Vehicles.VehicleTag[] GetGroupsVehicles(string[] groups)
        {

            try
            {
                Boolean authorized = false;
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("track-vehicles"))
                    {
                        authorized = true;
                    }
                }
                else
                {
                    authorized = true;
                }
                if (authorized)
                {
                    dlg_GetGroupsVehicles mDelegate = new dlg_GetGroupsVehicles(xGetGroupsVehicles);
                    IAsyncResult ar = mDelegate.BeginInvoke(groups, null, null);
                    while (!ar.IsCompleted)
                        Thread.Sleep(5);
                    DaldaTra.VehiclesManagement.Vehicles.VehicleTag[] vehs = mDelegate.EndInvoke(ar);
                    return vehs;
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

        public DaldaTra.VehiclesManagement.Vehicles.VehicleTag[] xGetGroupsVehicles(string[] groups)
        {
            DbCommand vCmd = null;
            try
            {
                string groupIDs = "";
                // The first name gets no leading comma and each later one does, so the list has no
                // stray separator.
                for (int i = 0; i < groups.Length; i++)
                {
                    if (i == 0)
                    {
                        groupIDs += String.Format("@GroupID{0}", i);
                    }
                    else
                    {
                        groupIDs += String.Format(",@GroupID{0}", i);
                    }
                }
                String Query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Rows are ordered by group ID, then registration number. Because
                    // VehicleHistory is joined on VehicleID, each VehicleHistory row a vehicle has
                    // adds a row to the result.
                    Query = "SELECT Vehicles.VehicleID, Vehicles.RegNo, CustomerID, Vehicles.GroupID, Groups.Name, BranchID, PackageID, ServiceStatusID, LocationStatus, ISNULL(VehicleHistory.DINP1,0) AS Ignition, ISNULL(VehicleHistory.Speed,0.0) AS Speed, ISNULL(Geofence | LowBattery | PowerRemoved | OverSpeed | Idle | SOS | Jammer,0) AS Alert FROM Vehicles LEFT OUTER JOIN VehicleHistory ON (Vehicles.VehicleID = VehicleHistory.VehicleID) LEFT OUTER JOIN Groups ON (Vehicles.GroupID=Groups.GroupID) WHERE Vehicles.GroupID IN (" + groupIDs + ") ORDER BY Vehicles.GroupID,Vehicles.RegNo;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "";
                }

                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(Query);
                // The names here must be built with the same format as above; a mismatch leaves a
                // placeholder unbound and the command fails.
                for (int i = 0; i < groups.Length; i++)
                {
                    vDb.AddInParameter(vCmd, String.Format("@GroupID{0}", i), DbType.String, groups[i]);
                }
                return this.FetchVTagsFromReader(vDb, vCmd);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        /// <summary>
        /// Tracking list for the vehicles a user can see, under the "track-vehicles" role, using
        /// the same inline-delegate wait as GetGroupsVehicles.
        /// </summary>
        public DaldaTra.VehiclesManagement.Vehicles.VehicleTag[] GetUserVehicles(String userID)
        {
            try
            {
                Boolean authorized = false;
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("track-vehicles"))
                    {
                        authorized = true;
                    }
                }
                else
                {
                    authorized = true;
                }
                if (authorized)
                {
                    dlg_GetUserVehicles mDelegate = new dlg_GetUserVehicles(xGetUserVehicles);
                    IAsyncResult ar = mDelegate.BeginInvoke(userID, null, null);
                    while (!ar.IsCompleted)
                        Thread.Sleep(5);
                    global::DaldaTra.VehiclesManagement.Vehicles.VehicleTag[] uVehs = mDelegate.EndInvoke(ar);
                    return uVehs;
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
        /// Uses the same columns and joins as xGetGroupsVehicles, but the group list comes from the
        /// member's MemberGroups rows. A member with no rows there gets an empty array, not an
        /// error.
        /// </summary>
        public DaldaTra.VehiclesManagement.Vehicles.VehicleTag[] xGetUserVehicles(String userID)
        {
            DbCommand vCmd = null;
            try
            {
                String Query = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "SELECT Vehicles.VehicleID, Vehicles.RegNo, CustomerID, Vehicles.GroupID, Groups.Name, BranchID, PackageID, ServiceStatusID, LocationStatus, ISNULL(VehicleHistory.DINP1,0) AS Ignition, ISNULL(VehicleHistory.Speed,0.0) AS Speed, ISNULL(Geofence | LowBattery | PowerRemoved | OverSpeed | Idle | SOS | Jammer,0) AS Alert FROM Vehicles LEFT OUTER JOIN VehicleHistory ON (Vehicles.VehicleID = VehicleHistory.VehicleID) LEFT OUTER JOIN Groups ON (Vehicles.GroupID=Groups.GroupID) WHERE Vehicles.GroupID IN (SELECT GroupID FROM MemberGroups WHERE MemberID=@MemberID) ORDER BY Vehicles.GroupID,Vehicles.RegNo;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "";
                }

                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(Query);
                vDb.AddInParameter(vCmd, "@MemberID", DbType.String, userID);

                return this.FetchVTagsFromReader(vDb, vCmd);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        /// <summary>
        /// Fills a typed DsVehicleTag data set with the vehicles in the groups linked to one web ID
        /// through WebGroups and returns its Vehicles table. Rows are loaded under the table name
        /// "Vehicles" and read back through ds.Vehicles. No role is checked.
        /// </summary>
        public global::DaldaTra.VehiclesManagement.Vehicles.DsVehicleTag.VehiclesDataTable xGetWebUserVehicles(string webID)
        {
            DbCommand vCmd = null;
            try
            {
                String Query = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "SELECT [VehicleID], [RegNo], [CustomerID], [GroupID], [BranchID], [PackageID], [ServiceStatusID], [LocationStatus] FROM [Vehicles] WHERE GroupID IN (SELECT GroupID FROM WebGroups WHERE WebID=@WebID) ORDER BY [GroupID],[RegNo];";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "";
                }
                global::DaldaTra.VehiclesManagement.Vehicles.DsVehicleTag ds = new global::DaldaTra.VehiclesManagement.Vehicles.DsVehicleTag();
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(Query);
                vDb.AddInParameter(vCmd, "@WebID", DbType.String, webID);
                vDb.LoadDataSet(vCmd, ds, "Vehicles");
                return ds.Vehicles;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        /// <summary>
        /// Lists one group's vehicles, ordered by RegNo, with an Icon column from VehicleBrands.
        /// The LEFT OUTER JOIN keeps vehicles whose BrandID has no brand row; their Icon is then
        /// NULL in the table.
        /// </summary>
        public global::DaldaTra.VehiclesManagement.Vehicles.DsVehicleTag.VehiclesDataTable xGetUserVehiclesByGroup(string userID, string groupID)
        {
            DbCommand vCmd = null;
            try
            {
                String Query = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "SELECT [VehicleID], [RegNo], [CustomerID], [GroupID], [BranchID], [PackageID], [ServiceStatusID], [LocationStatus], [IconType] AS Icon FROM Vehicles LEFT OUTER JOIN VehicleBrands ON (VehicleBrands.BrandID = Vehicles.BrandID) WHERE GroupID=@GroupID ORDER BY [RegNo];";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "";
                }
                global::DaldaTra.VehiclesManagement.Vehicles.DsVehicleTag ds = new global::DaldaTra.VehiclesManagement.Vehicles.DsVehicleTag();
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(Query);
                vDb.AddInParameter(vCmd, "@GroupID", DbType.String, groupID);
                vDb.LoadDataSet(vCmd, ds, "Vehicles");
                return ds.Vehicles;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }


        /// <summary>
        /// Takes only the group and runs the same query text as the two-argument version and
        /// xGetWebUserVehiclesByGroup. Each of the three holds its own copy of the text, so a
        /// change to one does not reach the others.
        /// </summary>
        public global::DaldaTra.VehiclesManagement.Vehicles.DsVehicleTag.VehiclesDataTable xGetUserVehiclesByGroup(string groupID)
        {
            DbCommand vCmd = null;
            try
            {
                String Query = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "SELECT [VehicleID], [RegNo], [CustomerID], [GroupID], [BranchID], [PackageID], [ServiceStatusID], [LocationStatus], [IconType] AS Icon FROM Vehicles LEFT OUTER JOIN VehicleBrands ON (VehicleBrands.BrandID = Vehicles.BrandID) WHERE GroupID=@GroupID ORDER BY [RegNo];";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "";
                }
                global::DaldaTra.VehiclesManagement.Vehicles.DsVehicleTag ds = new global::DaldaTra.VehiclesManagement.Vehicles.DsVehicleTag();
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(Query);
                vDb.AddInParameter(vCmd, "@GroupID", DbType.String, groupID);
                vDb.LoadDataSet(vCmd, ds, "Vehicles");
                return ds.Vehicles;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        /// <summary>
        /// Returns the same one-group vehicle table as xGetUserVehiclesByGroup, built from its own
        /// copy of the same query.
        /// </summary>
        public global::DaldaTra.VehiclesManagement.Vehicles.DsVehicleTag.VehiclesDataTable xGetWebUserVehiclesByGroup(string groupID)
        {
            DbCommand vCmd = null;
            try
            {
                String Query = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "SELECT [VehicleID], [RegNo], [CustomerID], [GroupID], [BranchID], [PackageID], [ServiceStatusID], [LocationStatus], [IconType] AS Icon FROM Vehicles LEFT OUTER JOIN VehicleBrands ON (VehicleBrands.BrandID = Vehicles.BrandID) WHERE GroupID=@GroupID ORDER BY [RegNo];";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "";
                }
                global::DaldaTra.VehiclesManagement.Vehicles.DsVehicleTag ds = new global::DaldaTra.VehiclesManagement.Vehicles.DsVehicleTag();
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(Query);
                vDb.AddInParameter(vCmd, "@GroupID", DbType.String, groupID);
                vDb.LoadDataSet(vCmd, ds, "Vehicles");
                return ds.Vehicles;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        /// <summary>
        /// Guarded by the "nr-vehicles" role. It reuses the dlg_GetUserVehicles delegate type,
        /// pointed at xGetUserNRVehicles, since both take a user ID and return tags.
        /// </summary>
        public DaldaTra.VehiclesManagement.Vehicles.VehicleTag[] GetUserNRVehicles(String userID)
        {
            try
            {
                Boolean authorized = false;
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("nr-vehicles"))
                    {
                        authorized = true;
                    }
                }
                else
                {
                    authorized = true;
                }
                if (authorized)
                {
                    dlg_GetUserVehicles mDelegate = new dlg_GetUserVehicles(xGetUserNRVehicles);
                    IAsyncResult ar = mDelegate.BeginInvoke(userID, null, null);
                    while (!ar.IsCompleted)
                        Thread.Sleep(5);
                    DaldaTra.VehiclesManagement.Vehicles.VehicleTag[] uVehs = mDelegate.EndInvoke(ar);
                    return uVehs;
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
        /// Narrows the member's vehicles to those with ServiceStatusID 'Active' and LocationStatus
        /// 'NR' or 'NR-Candidate'. These are the two values that xUpdateNRLocationStatusByVehicleID
        /// leaves untouched and that xUpdateNRLocationStatus reads.
        /// </summary>
        public DaldaTra.VehiclesManagement.Vehicles.VehicleTag[] xGetUserNRVehicles(String userID)
        {
            DbCommand vCmd = null;
            try
            {
                string Query = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "SELECT Vehicles.VehicleID, Vehicles.RegNo, CustomerID, Vehicles.GroupID, Groups.Name, BranchID, PackageID, ServiceStatusID, LocationStatus, ISNULL(VehicleHistory.DINP1,0) AS Ignition, ISNULL(VehicleHistory.Speed,0.0) AS Speed, ISNULL(Geofence | LowBattery | PowerRemoved | OverSpeed | Idle | SOS | Jammer,0) AS Alert FROM Vehicles LEFT OUTER JOIN VehicleHistory ON (Vehicles.VehicleID = VehicleHistory.VehicleID) LEFT OUTER JOIN Groups ON (Vehicles.GroupID=Groups.GroupID) WHERE ServiceStatusID='Active' AND LocationStatus IN ('NR','NR-Candidate') AND Vehicles.GroupID IN (SELECT GroupID FROM MemberGroups WHERE MemberID=@MemberID) ORDER BY Vehicles.GroupID,Vehicles.RegNo;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "";
                }

                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(Query);
                vDb.AddInParameter(vCmd, "@MemberID", DbType.String, userID);

                return this.FetchVTagsFromReader(vDb, vCmd);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }


        /// <summary>
        /// Either the "vehicles" role or the "web-accounts" role is enough.
        /// </summary>
        public DaldaTra.ClsListObject[] GetCustomerVehiclesList(long customerID, String userID, string webID)
        {
            try
            {
                Boolean authorized = false;
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("vehicles"))
                    {
                        authorized = true;
                    }
                    else if (Thread.CurrentPrincipal.IsInRole("web-accounts"))
                    {
                        authorized = true;
                    }
                }
                else
                {
                    authorized = true;
                }
                if (authorized)
                {
                    dlg_GetCustomerVehiclesList mDelegate = new dlg_GetCustomerVehiclesList(xGetCustomerVehiclesList);
                    IAsyncResult ar = mDelegate.BeginInvoke(customerID, userID, webID, null, null);
                    while (!ar.IsCompleted)
                        Thread.Sleep(5);
                    return mDelegate.EndInvoke(ar);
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
        /// Returns the customer's vehicles that the member can see through MemberGroups and that
        /// are not yet linked to webID in WebVehicles. Each is a ClsListObject holding the
        /// VehicleID as text and the RegNo. For example, a customer with vehicles 1, 2 and 3, where
        /// 2 is already linked to webID, yields 1 and 3 if both are in the member's groups.
        /// </summary>
        public DaldaTra.ClsListObject[] xGetCustomerVehiclesList(long customerID, String userID, string webID)
        {
            DbCommand vCmd = null;
            try
            {
                String Query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "SELECT [VehicleID], [RegNo] FROM [Vehicles] WHERE GroupID IN (SELECT GroupID FROM MemberGroups WHERE MemberID=@MemberID) AND [VehicleID] NOT IN (SELECT VehicleID FROM WebVehicles WHERE WebID=@WebID) AND CustomerID=@CustomerID ORDER BY [RegNo];";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "";
                }
                List<global::DaldaTra.ClsListObject> lstobj = new List<global::DaldaTra.ClsListObject>();
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(Query);
                vDb.AddInParameter(vCmd, "@MemberID", DbType.String, userID);
                vDb.AddInParameter(vCmd, "@WebID", DbType.String, webID);
                vDb.AddInParameter(vCmd, "@CustomerID", DbType.Int64, customerID);
                IDataReader reader = vDb.ExecuteReader(vCmd);
                while (reader.Read())
                {
                    global::DaldaTra.ClsListObject obj = new global::DaldaTra.ClsListObject(Convert.ToString(reader["VehicleID"]), Convert.ToString(reader["RegNo"]));
                    lstobj.Add(obj);
                }
                return lstobj.ToArray();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        /// <summary>
        /// Returns all vehicles of one customer, ordered by RegNo, with no member or group filter
        /// and no role check; IDs come back as text.
        /// </summary>
        [global::System.ComponentModel.DataObjectMethod(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public global::DaldaTra.ClsListObject[] xGetCustomerVehiclesListByCustomerID(long customerID)
        {
            DbCommand vCmd = null;
            try
            {
                String Query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "SELECT [VehicleID], [RegNo] FROM [Vehicles] WHERE CustomerID=@CustomerID ORDER BY [RegNo];";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "";
                }
                List<global::DaldaTra.ClsListObject> lstobj = new List<global::DaldaTra.ClsListObject>();
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(Query);
                vDb.AddInParameter(vCmd, "@CustomerID", DbType.Int64, customerID);
                IDataReader reader = vDb.ExecuteReader(vCmd);
                while (reader.Read())
                {
                    global::DaldaTra.ClsListObject obj = new global::DaldaTra.ClsListObject(Convert.ToString(reader["VehicleID"]), Convert.ToString(reader["RegNo"]));
                    lstobj.Add(obj);
                }
                return lstobj.ToArray();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        #region "Chip ID Search"
        /// <summary>
        /// Starts xFindVehicles; the End method returns the array of matching Vehicle records.
        /// </summary>
        public IAsyncResult xBeginFindVehicles(String Vehicle, String EngineNo, String ChasisNo, String TrackerIMEI, String GPRSTag, String MemberID, AsyncCallback cb)
        {
            try
            {
                dlg_FindVehicles mDelegate = new dlg_FindVehicles(xFindVehicles);

                return mDelegate.BeginInvoke(Vehicle, EngineNo, ChasisNo, TrackerIMEI, GPRSTag, MemberID, cb, mDelegate);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public global::DaldaTra.VehiclesManagement.Vehicles.Vehicle[] xEndFindVehicles(IAsyncResult iResult)
        {
            try
            {
                dlg_FindVehicles mDelegate = (dlg_FindVehicles)iResult.AsyncState;
                return mDelegate.EndInvoke(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Synchronous search under the "vehicles" role. It returns an empty array when nothing
        /// matches.
        /// </summary>
        public global::DaldaTra.VehiclesManagement.Vehicles.Vehicle[] FindVehicles(String Vehicle, String EngineNo, String ChasisNo, String TrackerIMEI, String GPRSTag, String MemberID)
        {
            try
            {
                Boolean authorized = false;
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("vehicles"))
                    {
                        authorized = true;
                    }
                }
                else
                {
                    authorized = true;
                }

                if (authorized)
                {
                    IAsyncResult ar = xBeginFindVehicles(Vehicle, EngineNo, ChasisNo, TrackerIMEI, GPRSTag, MemberID, null);
                    while (!ar.IsCompleted)
                        Thread.Sleep(5);
                    return xEndFindVehicles(ar);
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
        /// Pattern search over registration, engine, chassis, IMEI and GPRS tag, limited to the
        /// member's groups. Each value is a LIKE pattern, so callers supply the wildcards: "%"
        /// leaves a field open and "AB%" matches values starting with AB. A NULL column passes its
        /// test whatever the pattern, so a vehicle without a VehicleConfiguration row still matches
        /// on the tracker fields.
        /// </summary>
        public global::DaldaTra.VehiclesManagement.Vehicles.Vehicle[] xFindVehicles(String Vehicle, String EngineNo, String ChasisNo, String TrackerIMEI, String GPRSTag, String MemberID)
        {
            DbCommand vCmd = null;
            try
            {
                String Query = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "SELECT Vehicles.VehicleID,CustomerID,AccountID,GroupID,BranchID,FinancerID,PackageID,RegNo,TrackerIMEI,GPRSTag,EngineNo,ChasisNo,BrandID,ModelYear,ColorID,PinCode,InstallationDate,EmgPinCode,EmgContactNo1,EmgContactNo2,EmgCellNo1,EmgCellNo2,Email,SmsGateway,DefaultRouteID,DriverName,Comments,ServiceStatusID,LocationStatus,AutoSMS,Alerts,AutoEmail,EmailAlerts,MaintenanceThreshold,NextMaintenanceAlert,ServiceExpiryDate,RegisteredOn,RegisteredBy,ModifiedOn,ModifiedBy,Vehicles.UID,CAST(CAST(Vehicles.TStamp AS Bigint) AS nvarchar(20)) AS TStamp FROM Vehicles LEFT OUTER JOIN VehicleConfiguration ON (Vehicles.VehicleID = VehicleConfiguration.VehicleID) WHERE (RegNo LIKE @RegNo OR RegNo IS NULL) AND (EngineNo LIKE @EngineNo OR EngineNo IS NULL) AND (ChasisNo LIKE @ChasisNo OR ChasisNo IS NULL) AND (TrackerIMEI LIKE @TrackerIMEI OR TrackerIMEI IS NULL) AND (GprsTag LIKE @GprsTag OR GprsTag IS NULL) AND GroupID IN (SELECT GroupID From MemberGroups WHERE MemberID=@MemberID);";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "";
                }

                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(Query);
                vDb.AddInParameter(vCmd, "@RegNo", DbType.String, Vehicle);
                vDb.AddInParameter(vCmd, "@EngineNo", DbType.String, EngineNo);
                vDb.AddInParameter(vCmd, "@ChasisNo", DbType.String, ChasisNo);
                vDb.AddInParameter(vCmd, "@TrackerIMEI", DbType.String, TrackerIMEI);
                vDb.AddInParameter(vCmd, "@GPRSTag", DbType.String, GPRSTag);
                vDb.AddInParameter(vCmd, "@MemberID", DbType.String, MemberID);
                return FetchFromReader(vDb, vCmd);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }
        #endregion
        #region "Device Settings"

        /// <summary>
        /// Starts xSearchVehicles for the device-settings screen; the End method returns
        /// VehicleTechListItem rows.
        /// </summary>
        public IAsyncResult xBeginSearchVehicles(String EnginNo, String ChasisNo, String SimNo, String ImeiNo, String GprsTag, String BranchID, String MemberID, AsyncCallback cb)
        {
            try
            {
                dlg_SearchVehicles mDelegate = new dlg_SearchVehicles(xSearchVehicles);

                return mDelegate.BeginInvoke(EnginNo, ChasisNo, SimNo, ImeiNo, GprsTag, BranchID, MemberID, cb, mDelegate);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DaldaTra.VehiclesManagement.Vehicles.VehicleTechListItem[] xEndSearchVehicles(IAsyncResult iResult)
        {
            try
            {
                dlg_SearchVehicles mDelegate = (dlg_SearchVehicles)iResult.AsyncState;
                return mDelegate.EndInvoke(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Guarded by the "device-settings" role, not "vehicles", so a technician can search
        /// without general vehicle rights.
        /// </summary>
        public DaldaTra.VehiclesManagement.Vehicles.VehicleTechListItem[] SearchVehicles(String EnginNo, String ChasisNo, String SimNo, String ImeiNo, String GprsTag, String BranchID, String MemberID)
        {
            try
            {
                Boolean authorized = false;
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("device-settings"))
                    {
                        authorized = true;
                    }
                }
                else
                {
                    authorized = true;
                }

                if (authorized)
                {
                    IAsyncResult ar = xBeginSearchVehicles(EnginNo, ChasisNo, SimNo, ImeiNo, GprsTag, BranchID, MemberID, null);
                    while (!ar.IsCompleted)
                        Thread.Sleep(5);
                    DaldaTra.VehiclesManagement.Vehicles.VehicleTechListItem[] vehs = xEndSearchVehicles(ar);
                    return vehs;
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
        /// Technician search returning VehicleTechListItem rows. Every condition is a plain LIKE
        /// with no IS NULL alternative, unlike xFindVehicles, so a NULL column never matches, even
        /// with "%". A vehicle without a VehicleConfiguration row has NULL SimNo, TrackerIMEI and
        /// GprsTag from the join and never appears here.
        /// </summary>
        public DaldaTra.VehiclesManagement.Vehicles.VehicleTechListItem[] xSearchVehicles(String EnginNo, String ChasisNo, String SimNo, String ImeiNo, String GprsTag, String BranchID, String MemberID)
        {
            DbCommand vCmd = null;
            IDataReader rReader = null;
            try
            {
                string Query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {

                    // VehicleID is cast to text in SQL, so the list item receives it as a string;
                    // BranchID is also a LIKE pattern, so "%" covers all branches.
                    Query = "SELECT CAST(Vehicles.VehicleID AS nvarchar(20)) AS VehicleID, RegNo, EngineNo, ChasisNo, SimNo, TrackerIMEI, GprsTag FROM Vehicles LEFT OUTER JOIN VehicleConfiguration ON (Vehicles.VehicleID = VehicleConfiguration.VehicleID) WHERE (SimNo LIKE @SimNo) AND (TrackerIMEI LIKE @TrackerIMEI) AND (GprsTag LIKE @GprsTag) AND (EngineNo LIKE @EngineNo) AND (ChasisNo LIKE @ChasisNo) AND (BranchID LIKE @BranchID) AND GroupID IN (SELECT GroupID From MemberGroups WHERE MemberID =@MemberID);";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "";
                }

                List<global::DaldaTra.VehiclesManagement.Vehicles.VehicleTechListItem> lstVehs = new List<global::DaldaTra.VehiclesManagement.Vehicles.VehicleTechListItem>();
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(Query);
                vDb.AddInParameter(vCmd, "@SimNo", DbType.String, SimNo);
                vDb.AddInParameter(vCmd, "@TrackerIMEI", DbType.String, ImeiNo);
                vDb.AddInParameter(vCmd, "@GprsTag", DbType.String, GprsTag);
                vDb.AddInParameter(vCmd, "@EngineNo", DbType.String, EnginNo);
                vDb.AddInParameter(vCmd, "@ChasisNo", DbType.String, ChasisNo);
                vDb.AddInParameter(vCmd, "@BranchID", DbType.String, BranchID);
                vDb.AddInParameter(vCmd, "@MemberID", DbType.String, MemberID);

                rReader = vDb.ExecuteReader(vCmd);
                while (rReader.Read())
                {
                    lstVehs.Add(new DaldaTra.VehiclesManagement.Vehicles.VehicleTechListItem(Convert.ToString(rReader["VehicleID"]), Convert.ToString(rReader["RegNo"]), Convert.ToString(rReader["EngineNo"]), Convert.ToString(rReader["ChasisNo"]), Convert.ToString(rReader["SimNo"]), Convert.ToString(rReader["TrackerIMEI"]), Convert.ToString(rReader["GprsTag"])));
                }
                return lstVehs.ToArray();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }
        #endregion
        /// <summary>
        /// Counts matching vehicles through the xFindVehicleCount stored procedure, passing every
        /// filter as text; how the filters are applied is decided inside the procedure.
        /// ExecuteScalar's result goes through Convert.ToInt32, so a null result reads as 0.
        /// </summary>
        public Int32 xFindVehicleCount(String VehicleID, String CustomerID, String AccountID, String GroupID, String BranchID, String FinancerID, String PackageID, String RegNo, String EngineNo, String ChasisNo, String BrandID, String InstallationDate, String ServiceStatusID, String LocationStatus)
        {
            DbCommand vCmd = null;
            try
            {
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetStoredProcCommand("xFindVehicleCount");
                // InstallationDate "%" passes through untouched. Any other text is parsed with the
                // current culture and rewritten as year-month-day without leading zeros; under
                // en-US, "03/05/2021" becomes "2021-3-5". Text that does not parse leaves "%" in
                // place. A null InstallationDate throws at Equals.
                string date = "%";
                if (!InstallationDate.Equals("%"))
                {
                    try
                    {
                        date = DateTime.Parse(InstallationDate).ToString("yyyy-M-d");
                    }
                    catch { }
                }
                vDb.AddInParameter(vCmd, "@VehicleID", DbType.String, VehicleID);
                vDb.AddInParameter(vCmd, "@CustomerID", DbType.String, CustomerID);
                vDb.AddInParameter(vCmd, "@AccountID", DbType.String, AccountID);
                vDb.AddInParameter(vCmd, "@GroupID", DbType.String, GroupID);
                vDb.AddInParameter(vCmd, "@BranchID", DbType.String, BranchID);
                vDb.AddInParameter(vCmd, "@FinancerID", DbType.String, FinancerID);
                vDb.AddInParameter(vCmd, "@PackageID", DbType.String, PackageID);
                vDb.AddInParameter(vCmd, "@RegNo", DbType.String, RegNo);
                vDb.AddInParameter(vCmd, "@EngineNo", DbType.String, EngineNo);
                vDb.AddInParameter(vCmd, "@ChasisNo", DbType.String, ChasisNo);
                vDb.AddInParameter(vCmd, "@BrandID", DbType.String, BrandID);
                vDb.AddInParameter(vCmd, "@InstallationDate", DbType.String, date);
                vDb.AddInParameter(vCmd, "@ServiceStatusID", DbType.String, ServiceStatusID);
                vDb.AddInParameter(vCmd, "@LocationStatus", DbType.String, LocationStatus);

                Int32 r_Count = Convert.ToInt32(vDb.ExecuteScalar(vCmd));
                return r_Count;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }
        #region Begin/End GetVehicleHistoryIDByVehicleID

        /// <summary>
        /// Starts xGetVehicleHistoryIDByVehicleID; no role is checked on this pair.
        /// </summary>
        public IAsyncResult xBeginGetVehicleHistoryIDByVehicleID(long vehicleID, AsyncCallback cb)
        {
            try
            {
                dlg_GetVehicleHistoryIDByVehicleID mDelegate = new dlg_GetVehicleHistoryIDByVehicleID(xGetVehicleHistoryIDByVehicleID);

                return mDelegate.BeginInvoke(vehicleID, cb, mDelegate);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public global::DaldaTra.VehiclesManagement.Vehicles.VehicleParsingID xEndGetVehicleHistoryIDByVehicleID(IAsyncResult iResult)
        {
            try
            {
                dlg_GetVehicleHistoryIDByVehicleID mDelegate = (dlg_GetVehicleHistoryIDByVehicleID)iResult.AsyncState;
                return mDelegate.EndInvoke(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Reads the alert, maintenance and configuration fields a VehicleParsingID holds, by
        /// VehicleID. The LEFT OUTER JOIN supplies SimNo and SpeedLimit, so a vehicle without
        /// configuration gets an empty SimNo and a SpeedLimit of -1. An unknown ID returns null.
        /// </summary>
        public global::DaldaTra.VehiclesManagement.Vehicles.VehicleParsingID xGetVehicleHistoryIDByVehicleID(long vehicleID)
        {
            DbCommand vCmd = null;
            try
            {
                string Query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "SELECT Vehicles.VehicleID, RegNo, GroupID, SimNo, AutoSMS, Alerts, MaintenanceThreshold, NextMaintenanceAlert, AutoEmail, EmailAlerts, Email, SpeedLimit FROM Vehicles LEFT OUTER JOIN VehicleConfiguration ON Vehicles.VehicleID = VehicleConfiguration.VehicleID WHERE Vehicles.VehicleID = @VehicleID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "";
                }
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(Query);
                vDb.AddInParameter(vCmd, "@VehicleID", DbType.Int64, vehicleID);
                return FetchVPIDFromReader(vDb, vCmd);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        #region Begin/End GetVehicleHistoryIDByGprsTag

        /// <summary>
        /// The Begin and End methods use the name ByTag, while the worker they wrap is
        /// xGetVehicleHistoryIDByGprsTag.
        /// </summary>
        public IAsyncResult xBeginGetVehicleHistoryIDByTag(string gprsTag, AsyncCallback cb)
        {
            try
            {
                dlg_GetVehicleHistoryIDByGprsTag mDelegate = new dlg_GetVehicleHistoryIDByGprsTag(xGetVehicleHistoryIDByGprsTag);

                return mDelegate.BeginInvoke(gprsTag, cb, mDelegate);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public global::DaldaTra.VehiclesManagement.Vehicles.VehicleParsingID xEndGetVehicleHistoryIDByTag(IAsyncResult iResult)
        {
            try
            {
                dlg_GetVehicleHistoryIDByGprsTag mDelegate = (dlg_GetVehicleHistoryIDByGprsTag)iResult.AsyncState;
                return mDelegate.EndInvoke(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// GprsTag is matched by equality, not LIKE. If several configuration rows share a tag, the
        /// reader's first row wins, and SQL Server guarantees no order without ORDER BY. An unknown
        /// tag returns null.
        /// </summary>
        public global::DaldaTra.VehiclesManagement.Vehicles.VehicleParsingID xGetVehicleHistoryIDByGprsTag(string gprsTag)
        {
            DbCommand vCmd = null;
            try
            {
                string Query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "SELECT Vehicles.VehicleID, RegNo, GroupID, SimNo, AutoSMS, Alerts, MaintenanceThreshold, NextMaintenanceAlert, AutoEmail, EmailAlerts, Email, SpeedLimit FROM Vehicles LEFT OUTER JOIN VehicleConfiguration ON Vehicles.VehicleID = VehicleConfiguration.VehicleID WHERE GprsTag = @GprsTag;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "";
                }
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(Query);
                vDb.AddInParameter(vCmd, "@GprsTag", DbType.String, gprsTag);
                return FetchVPIDFromReader(vDb, vCmd);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        #region Begin/End GetVehicleHistoryIDBySimNo

        /// <summary>
        /// Starts the lookup by SIM number; the End method returns the VehicleParsingID or null.
        /// </summary>
        public IAsyncResult xBeginGetVehicleHistoryIDBySimNo(string simNo, AsyncCallback cb)
        {
            try
            {
                dlg_GetVehicleHistoryIDBySimNo mDelegate = new dlg_GetVehicleHistoryIDBySimNo(xGetVehicleHistoryIDBySimNo);

                return mDelegate.BeginInvoke(simNo, cb, mDelegate);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public global::DaldaTra.VehiclesManagement.Vehicles.VehicleParsingID xEndGetVehicleHistoryIDBySimNo(IAsyncResult iResult)
        {
            try
            {
                dlg_GetVehicleHistoryIDBySimNo mDelegate = (dlg_GetVehicleHistoryIDBySimNo)iResult.AsyncState;
                return mDelegate.EndInvoke(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Same lookup keyed on SimNo by equality. A SIM shared by several rows returns whichever
        /// row the reader yields first.
        /// </summary>
        public global::DaldaTra.VehiclesManagement.Vehicles.VehicleParsingID xGetVehicleHistoryIDBySimNo(string simNo)
        {
            DbCommand vCmd = null;
            try
            {
                string Query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "SELECT Vehicles.VehicleID, RegNo, GroupID, SimNo, AutoSMS, Alerts, MaintenanceThreshold, NextMaintenanceAlert, AutoEmail, EmailAlerts, Email, SpeedLimit FROM Vehicles LEFT OUTER JOIN VehicleConfiguration ON Vehicles.VehicleID = VehicleConfiguration.VehicleID WHERE SimNo = @SimNo;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "";
                }
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(Query);
                vDb.AddInParameter(vCmd, "@SimNo", DbType.String, simNo);
                return FetchVPIDFromReader(vDb, vCmd);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        #region Begin/End GetVehicleCount

        /// <summary>
        /// Only the callback and the delegate are passed, since the worker takes no arguments.
        /// </summary>
        public IAsyncResult xBeginGetVehicleCount(AsyncCallback cb)
        {
            try
            {
                dlg_VehicleCount mDelegate = new dlg_VehicleCount(xGetVehicleCount);

                return mDelegate.BeginInvoke(cb, mDelegate);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string xEndGetVehicleCount(IAsyncResult iResult)
        {
            try
            {
                dlg_VehicleCount mDelegate = (dlg_VehicleCount)iResult.AsyncState;
                return mDelegate.EndInvoke(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Counts every Vehicles row, with no group or member filter, and returns the number as
        /// text; 42 rows come back as "42".
        /// </summary>
        public string xGetVehicleCount()
        {
            DbCommand vCmd = null;
            try
            {
                string Query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "SELECT COUNT(VehicleID) FROM Vehicles;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "";
                }
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(Query);
                return Convert.ToString(vDb.ExecuteScalar(vCmd));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        #region Begin/End GetSMSContactNumbers

        /// <summary>
        /// Starts xGetSmsContactNumbers; the End method returns the joined number string or null.
        /// </summary>
        public IAsyncResult xBeginGetSmsContactNumbers(long VehicleID, AsyncCallback cb)
        {
            try
            {
                dlg_GetSMSContactNumbers mDelegate = new dlg_GetSMSContactNumbers(xGetSmsContactNumbers);

                return mDelegate.BeginInvoke(VehicleID, cb, mDelegate);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string xEndGetSmsContactNumbers(IAsyncResult iResult)
        {
            try
            {
                dlg_GetSMSContactNumbers mDelegate = (dlg_GetSMSContactNumbers)iResult.AsyncState;
                return mDelegate.EndInvoke(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Returns both emergency cell numbers joined by "|": "A|B" when both are set and "A|" when
        /// EmgCellNo2 is NULL. ExecuteScalar yields DBNull for a NULL expression and null when no
        /// row matches, and "as string" turns both into null. Under SQL Server's default
        /// concatenation setting, a NULL EmgCellNo1 makes the whole expression NULL.
        /// </summary>
        public string xGetSmsContactNumbers(long VehicleID)
        {
            DbCommand vCmd = null;
            try
            {
                string Query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "SELECT EmgCellNo1 + '|' + ISNULL(EmgCellNo2, '') FROM Vehicles WHERE VehicleID = @VehicleID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "";
                }
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(Query);
                vDb.AddInParameter(vCmd, "@VehicleID", DbType.Int64, VehicleID);
                return vDb.ExecuteScalar(vCmd) as string;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        #region Begin/End VerifyPinCode

        /// <summary>
        /// Starts xVerifyPinCode; the End method returns whether the PIN matched.
        /// </summary>
        public IAsyncResult xBeginVerifyPinCode(string pinCode, long VehicleID, String user, AsyncCallback cb)
        {
            try
            {
                dlg_VerifyPinCode mDelegate = new dlg_VerifyPinCode(xVerifyPinCode);

                return mDelegate.BeginInvoke(pinCode, VehicleID, user, cb, mDelegate);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool xEndVerifyPinCode(IAsyncResult iResult)
        {
            try
            {
                dlg_VerifyPinCode mDelegate = (dlg_VerifyPinCode)iResult.AsyncState;
                return mDelegate.EndInvoke(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Guarded by the "pincodes" role. The check and its history record both happen in the
        /// worker, so a denied caller leaves no history record.
        /// </summary>
        public bool VerifyPinCode(string pinCode, long vehicleID, String user)
        {
            try
            {
                Boolean authorized = false;
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("pincodes"))
                    {
                        authorized = true;
                    }
                }
                else
                {
                    authorized = true;
                }

                if (authorized)
                {
                    IAsyncResult ar = xBeginVerifyPinCode(pinCode, vehicleID, user, null);
                    while (!ar.IsCompleted)
                        Thread.Sleep(5);
                    return xEndVerifyPinCode(ar);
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
        #endregion

        /// <summary>
        /// Checks a PIN against one vehicle by asking for its RegNo where both VehicleID and
        /// PinCode match. Any returned value counts as a match, including DBNull for a NULL RegNo;
        /// only a missing row gives false. Every attempt, successful or not, is logged under
        /// "PinCodesHistory" with action "s", and the PIN itself is masked.
        /// </summary>
        public bool xVerifyPinCode(string pinCode, long vehicleID, String user)
        {
            DbCommand vCmd = null;
            try
            {
                string Query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Equality follows the column's collation, so under a case-insensitive
                    // collation "abc" matches a stored "ABC".
                    Query = "SELECT RegNo FROM Vehicles WHERE VehicleID = @VehicleID AND PinCode=@PinCode;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "";
                }
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(Query);
                vDb.AddInParameter(vCmd, "@VehicleID", DbType.Int64, vehicleID);
                vDb.AddInParameter(vCmd, "@PinCode", DbType.String, pinCode);
                Object r_Obj = vDb.ExecuteScalar(vCmd);
                // Verified is the raw scalar: the RegNo on success, and an empty field when no row
                // matched, because String.Format writes null as an empty string.
                String logData = String.Format("VehicleID={0}, PinCode={1}, User={2}, Verified={3}", vehicleID, "****", user, r_Obj);
                try
                {
                    DxUtil.ActionsHistory.xBeginLogActionHistory("PinCodesHistory", vehicleID.ToString(), null, logData, "s", user, null, null);
                }
                catch (Exception ex)
                {
                    // A failure in the history call is only written to Logger; the verification
                    // result returned below is unaffected.
                    Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), logData, ex.Message));
                }
                return r_Obj != null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        #region Begin/End VerifyEmgPinCode

        /// <summary>
        /// Reuses dlg_VerifyPinCode, because the emergency check takes the same parameters; its End
        /// method casts to that type too.
        /// </summary>
        public IAsyncResult xBeginVerifyEmgPinCode(string emgPinCode, long VehicleID, String user, AsyncCallback cb)
        {
            try
            {
                dlg_VerifyPinCode mDelegate = new dlg_VerifyPinCode(xVerifyEmgPinCode);

                return mDelegate.BeginInvoke(emgPinCode, VehicleID, user, cb, mDelegate);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool xEndVerifyEmgPinCode(IAsyncResult iResult)
        {
            try
            {
                dlg_VerifyPinCode mDelegate = (dlg_VerifyPinCode)iResult.AsyncState;
                return mDelegate.EndInvoke(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same "pincodes" role guard as VerifyPinCode, applied to the emergency PIN.
        /// </summary>
        public bool VerifyEmgPinCode(string emgPinCode, long vehicleID, String user)
        {
            try
            {
                Boolean authorized = false;
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("pincodes"))
                    {
                        authorized = true;
                    }
                }
                else
                {
                    authorized = true;
                }

                if (authorized)
                {
                    IAsyncResult ar = xBeginVerifyEmgPinCode(emgPinCode, vehicleID, user, null);
                    while (!ar.IsCompleted)
                        Thread.Sleep(5);
                    return xEndVerifyEmgPinCode(ar);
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
        #endregion

        /// <summary>
        /// Checks the emergency PIN the same way xVerifyPinCode checks the normal one: any returned
        /// RegNo, even DBNull, means a match. Each attempt is logged under "EmgPinCodesHistory"
        /// with the PIN masked.
        /// </summary>
        public bool xVerifyEmgPinCode(string emgPinCode, long vehicleID, String user)
        {
            DbCommand vCmd = null;
            try
            {
                string Query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "SELECT RegNo FROM Vehicles WHERE VehicleID = @VehicleID AND EmgPinCode=@EmgPinCode;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "";
                }
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(Query);
                vDb.AddInParameter(vCmd, "@VehicleID", DbType.Int64, vehicleID);
                vDb.AddInParameter(vCmd, "@EmgPinCode", DbType.String, emgPinCode);
                Object r_Obj = vDb.ExecuteScalar(vCmd);
                String logData = String.Format("VehicleID={0}, EmgPinCode={1}, User={2}, Verified={3}", vehicleID, "****", user, r_Obj);
                try
                {
                    DxUtil.ActionsHistory.xBeginLogActionHistory("EmgPinCodesHistory", vehicleID.ToString(), null, logData, "s", user, null, null);
                }
                catch (Exception ex)
                {
                    Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), logData, ex.Message));
                }
                return r_Obj != null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        #region Begin/End VerifyMobileUser

        /// <summary>
        /// Starts xVerifyMobileUser; note that the vehicle ID comes first here, unlike the PIN
        /// checks.
        /// </summary>
        public IAsyncResult xBeginVerifyMobileUser(long VehicleID, string pinCode, string cellNo, AsyncCallback cb)
        {
            try
            {
                dlg_VerifyMobileUser mDelegate = new dlg_VerifyMobileUser(xVerifyMobileUser);

                return mDelegate.BeginInvoke(VehicleID, pinCode, cellNo, cb, mDelegate);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool xEndVerifyMobileUser(IAsyncResult iResult)
        {
            try
            {
                dlg_VerifyMobileUser mDelegate = (dlg_VerifyMobileUser)iResult.AsyncState;
                return mDelegate.EndInvoke(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Guarded by the "pincodes" role, like the other PIN checks.
        /// </summary>
        public bool VerifyMobileUser(long vehicleID, string pinCode, string cellNo)
        {
            try
            {
                Boolean authorized = false;
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("pincodes"))
                    {
                        authorized = true;
                    }
                }
                else
                {
                    authorized = true;
                }

                if (authorized)
                {
                    IAsyncResult ar = xBeginVerifyMobileUser(vehicleID, pinCode, cellNo, null);
                    while (!ar.IsCompleted)
                        Thread.Sleep(5);
                    return xEndVerifyMobileUser(ar);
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
        #endregion

        /// <summary>
        /// A mobile caller passes when the PIN matches and the given cell number equals either
        /// emergency cell number of that vehicle. A NULL EmgCellNo2 never equals anything, so only
        /// EmgCellNo1 can match when the second is unset. The cell number is logged both in the
        /// text and as the acting user under "MobileAccessHistory".
        /// </summary>
        public bool xVerifyMobileUser(long vehicleID, string pinCode, string cellNo)
        {
            DbCommand vCmd = null;
            try
            {
                string Query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "SELECT RegNo FROM Vehicles WHERE VehicleID = @VehicleID AND PinCode=@PinCode AND (EmgCellNo1=@CellNo OR EmgCellNo2=@CellNo);";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "";
                }
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(Query);
                vDb.AddInParameter(vCmd, "@VehicleID", DbType.Int64, vehicleID);
                vDb.AddInParameter(vCmd, "@PinCode", DbType.String, pinCode);
                vDb.AddInParameter(vCmd, "@CellNo", DbType.String, cellNo);
                Object r_Obj = vDb.ExecuteScalar(vCmd);
                String logData = String.Format("VehicleID={0}, PinCode={1}, CellNo={2}, Verified={3}", vehicleID, "****", cellNo, r_Obj);
                try
                {
                    DxUtil.ActionsHistory.xBeginLogActionHistory("MobileAccessHistory", vehicleID.ToString(), null, logData, "s", cellNo, null, null);
                }
                catch (Exception ex)
                {
                    Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), logData, ex.Message));
                }
                return r_Obj != null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        #region Begin/End GetVehicleSummaryByID

        /// <summary>
        /// Starts xGetVehicleSummaryByID; the End method returns the summary or null.
        /// </summary>
        public IAsyncResult xBeginGetVehicleSummaryByID(long VehicleID, AsyncCallback cb)
        {
            try
            {
                dlg_GetVehicleSummaryByID mDelegate = new dlg_GetVehicleSummaryByID(xGetVehicleSummaryByID);

                return mDelegate.BeginInvoke(VehicleID, cb, mDelegate);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public global::DaldaTra.VehiclesManagement.Vehicles.VehicleSummary xEndGetVehicleSummaryByID(IAsyncResult iResult)
        {
            try
            {
                dlg_GetVehicleSummaryByID mDelegate = (dlg_GetVehicleSummaryByID)iResult.AsyncState;
                return mDelegate.EndInvoke(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Guarded by its own "vehicle-summary" role, separate from "vehicles", because the summary
        /// adds the owner's personal details.
        /// </summary>
        public DaldaTra.VehiclesManagement.Vehicles.VehicleSummary GetVehicleSummaryByID(long VehicleID)
        {
            try
            {
                Boolean authorized = false;
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("vehicle-summary"))
                    {
                        authorized = true;
                    }
                }
                else
                {
                    authorized = true;
                }

                if (authorized)
                {
                    IAsyncResult ar = xBeginGetVehicleSummaryByID(VehicleID, null);
                    while (!ar.IsCompleted)
                        Thread.Sleep(5);
                    return xEndGetVehicleSummaryByID(ar);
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

        #endregion

        /// <summary>
        /// Builds a VehicleSummary that replaces IDs with display names from Groups,
        /// BusinessBranches, Financers, Packages and BusinessTypes, and adds the owner's details
        /// from Customers, all through LEFT OUTER JOINs. Text from a missing join reads as "".
        /// IsCorporate goes through Convert.ToBoolean, so the vehicle needs a Customers row with a
        /// non-NULL IsCorporate, or the read throws InvalidCastException. An unknown VehicleID
        /// returns null.
        /// </summary>
        [global::System.ComponentModel.DataObjectMethod(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public global::DaldaTra.VehiclesManagement.Vehicles.VehicleSummary xGetVehicleSummaryByID(long VehicleID)
        {
            DbCommand vCmd = null;
            IDataReader reader = null;
            try
            {
                String QRY = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // AutoSMS is wrapped in ISNULL so a NULL reads as false. The Email and CellNo
                    // selected here are the customer's, not the vehicle's alert address.
                    QRY = "SELECT VehicleID, Vehicles.CustomerID, Vehicles.AccountID, Groups.Name AS GroupName, BusinessBranches.Name AS Branch, Financers.Name AS Financer, Packages.Name AS PackageName, RegNo, EngineNo, ChasisNo, BrandID, ModelYear, ColorID, InstallationDate, ServiceExpiryDate, EmgContactNo1, EmgContactNo2, EmgCellNo1, EmgCellNo2, DriverName, ServiceStatusID, LocationStatus, ISNULL(AutoSMS,0) AS AutoSMS, NIC, FirstName, LastName, Sex, Address, CityID, CountryID, Contact1, Contact2, Customers.CellNo, Customers.Email, IsCorporate, CompanyName, BusinessTypes.Title AS BusinessType, CompanyContact1, CompanyContact2, CompanyEmail FROM [Vehicles] LEFT OUTER JOIN Customers ON (Vehicles.CustomerID = Customers.CustomerID) LEFT OUTER JOIN Groups ON (Vehicles.GroupID = Groups.GroupID) LEFT OUTER JOIN BusinessBranches ON (Vehicles.BranchID = BusinessBranches.BranchID) LEFT OUTER JOIN Financers ON (Vehicles.FinancerID = Financers.FinancerID) LEFT OUTER JOIN Packages ON (Vehicles.PackageID = Packages.PackageID) LEFT OUTER JOIN BusinessTypes ON (Customers.BusinessTypeID = BusinessTypes.BusinessTypeID) WHERE VehicleID=@VehicleID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    QRY = "";
                }
                global::DaldaTra.VehiclesManagement.Vehicles.VehicleSummary aVehicleSummary = null;

                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(QRY);
                vDb.AddInParameter(vCmd, "@VehicleID", DbType.Int64, VehicleID);
                reader = vDb.ExecuteReader(vCmd);

                if (reader.Read())
                {
                    aVehicleSummary = new global::DaldaTra.VehiclesManagement.Vehicles.VehicleSummary(Convert.ToInt64(reader["VehicleID"]), Convert.ToInt64(reader["CustomerID"]), Convert.ToString(reader["AccountID"]), Convert.ToString(reader["GroupName"]), Convert.ToString(reader["Branch"]), Convert.ToString(reader["Financer"]), Convert.ToString(reader["PackageName"]), Convert.ToString(reader["RegNo"]), Convert.ToString(reader["EngineNo"]), Convert.ToString(reader["ChasisNo"]), Convert.ToString(reader["BrandID"]), Convert.ToInt16(reader["ModelYear"]), Convert.ToString(reader["ColorID"]), Convert.ToDateTime(reader["InstallationDate"]), Convert.ToDateTime(reader["ServiceExpiryDate"]), Convert.ToString(reader["EmgContactNo1"]), Convert.ToString(reader["EmgContactNo2"]), Convert.ToString(reader["EmgCellNo1"]), Convert.ToString(reader["EmgCellNo2"]), Convert.ToString(reader["DriverName"]), Convert.ToString(reader["ServiceStatusID"]), Convert.ToString(reader["LocationStatus"]), Convert.ToBoolean(reader["AutoSMS"]), Convert.ToString(reader["NIC"]), Convert.ToString(reader["FirstName"]), Convert.ToString(reader["LastName"]), Convert.ToString(reader["Sex"]), Convert.ToString(reader["Address"]), Convert.ToString(reader["CityID"]), Convert.ToString(reader["CountryID"]), Convert.ToString(reader["Contact1"]), Convert.ToString(reader["Contact2"]), Convert.ToString(reader["CellNo"]), Convert.ToString(reader["Email"]), Convert.ToBoolean(reader["IsCorporate"]), Convert.ToString(reader["CompanyName"]), Convert.ToString(reader["BusinessType"]), Convert.ToString(reader["CompanyContact1"]), Convert.ToString(reader["CompanyContact2"]), Convert.ToString(reader["CompanyEmail"]));
                }
                return aVehicleSummary;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The reader is closed and disposed before the command's connection, on every
                // path, including exceptions.
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        try
                        {
                            reader.Close();
                            reader.Dispose();
                        }
                        catch { }
                    }
                    reader = null;
                }
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        #region Begin/End VerifyMemberVehicle

        /// <summary>
        /// The three membership checks all use dlg_AuthenticateVehicle, so their End methods differ
        /// only in name.
        /// </summary>
        public IAsyncResult xBeginVerifyMemberVehicle(long VehicleID, String memberID, AsyncCallback cb)
        {
            try
            {
                dlg_AuthenticateVehicle mDelegate = new dlg_AuthenticateVehicle(xVerifyMemberVehicle);

                return mDelegate.BeginInvoke(VehicleID, memberID, cb, mDelegate);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool xEndVerifyMemberVehicle(IAsyncResult iResult)
        {
            try
            {
                dlg_AuthenticateVehicle mDelegate = (dlg_AuthenticateVehicle)iResult.AsyncState;
                return mDelegate.EndInvoke(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        /// <summary>
        /// True when the vehicle's group is one of the member's MemberGroups groups. Every check is
        /// logged under "ControlAuthentication", with the member as the acting user and either the
        /// matched VehicleID or nothing as Verified.
        /// </summary>
        public bool xVerifyMemberVehicle(long vehicleID, String memberid)
        {
            DbCommand vCmd = null;
            try
            {
                string Query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "SELECT VehicleID FROM Vehicles WHERE VehicleID = @VehicleID AND GroupID IN (SELECT GroupID FROM MemberGroups WHERE MemberID = @MemberID);";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "";
                }
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(Query);
                vDb.AddInParameter(vCmd, "@VehicleID", DbType.Int64, vehicleID);
                vDb.AddInParameter(vCmd, "@MemberID", DbType.String, memberid);
                Object r_Obj = vDb.ExecuteScalar(vCmd);
                String logData = String.Format("VehicleID={0}, MemberID={1}, Verified={2}", vehicleID, memberid, r_Obj);
                try
                {
                    DxUtil.ActionsHistory.xBeginLogActionHistory("ControlAuthentication", vehicleID.ToString(), null, logData, "s", memberid, null, null);
                }
                catch (Exception ex)
                {
                    Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), logData, ex.Message));
                }
                return r_Obj != null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        #region Begin/End VerifyWebGroupVehicle

        /// <summary>
        /// Starts the web-group check; the second argument is a web ID, not a member ID.
        /// </summary>
        public IAsyncResult xBeginVerifyWebGroupVehicle(long VehicleID, String webID, AsyncCallback cb)
        {
            try
            {
                dlg_AuthenticateVehicle mDelegate = new dlg_AuthenticateVehicle(xVerifyWebGroupVehicle);

                return mDelegate.BeginInvoke(VehicleID, webID, cb, mDelegate);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool xEndVerifyWebGroupVehicle(IAsyncResult iResult)
        {
            try
            {
                dlg_AuthenticateVehicle mDelegate = (dlg_AuthenticateVehicle)iResult.AsyncState;
                return mDelegate.EndInvoke(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Applies the same test through WebGroups: the vehicle's group must be assigned to the web
        /// ID. Each check is logged under "WebGroupAuthentication" with the web ID as the user.
        /// </summary>
        public bool xVerifyWebGroupVehicle(long vehicleID, String webid)
        {
            DbCommand vCmd = null;
            try
            {
                string Query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "SELECT VehicleID FROM Vehicles WHERE VehicleID = @VehicleID AND GroupID IN (SELECT GroupID FROM WebGroups WHERE WebID = @WebID);";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "";
                }
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(Query);
                vDb.AddInParameter(vCmd, "@VehicleID", DbType.Int64, vehicleID);
                vDb.AddInParameter(vCmd, "@WebID", DbType.String, webid);
                Object r_Obj = vDb.ExecuteScalar(vCmd);
                String logData = String.Format("VehicleID={0}, WebGroupID={1}, Verified={2}", vehicleID, webid, r_Obj);
                try
                {
                    DxUtil.ActionsHistory.xBeginLogActionHistory("WebGroupAuthentication", vehicleID.ToString(), null, logData, "s", webid, null, null);
                }
                catch (Exception ex)
                {
                    Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), logData, ex.Message));
                }
                return r_Obj != null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }
        #region Begin/End VerifyWebVehicle

        /// <summary>
        /// Starts the direct web-vehicle check, using the same delegate type as the two group-based
        /// checks.
        /// </summary>
        public IAsyncResult xBeginVerifyWebVehicle(long VehicleID, String webID, AsyncCallback cb)
        {
            try
            {
                dlg_AuthenticateVehicle mDelegate = new dlg_AuthenticateVehicle(xVerifyWebVehicle);

                return mDelegate.BeginInvoke(VehicleID, webID, cb, mDelegate);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool xEndVerifyWebVehicle(IAsyncResult iResult)
        {
            try
            {
                dlg_AuthenticateVehicle mDelegate = (dlg_AuthenticateVehicle)iResult.AsyncState;
                return mDelegate.EndInvoke(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        /// <summary>
        /// Checks for a direct WebVehicles link between the web ID and the vehicle, ignoring
        /// groups; the row must match the VehicleID and appear in that web ID's list. It is logged
        /// under "WebAuthentication", with the web ID as the user and under the label WebVehicleID.
        /// </summary>
        public bool xVerifyWebVehicle(long vehicleID, String webid)
        {
            DbCommand vCmd = null;
            try
            {
                string Query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "SELECT VehicleID FROM Vehicles WHERE VehicleID = @VehicleID AND VehicleID IN (SELECT VehicleID FROM WebVehicles WHERE WebID = @WebID);";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "";
                }
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(Query);
                vDb.AddInParameter(vCmd, "@VehicleID", DbType.Int64, vehicleID);
                vDb.AddInParameter(vCmd, "@WebID", DbType.String, webid);
                Object r_Obj = vDb.ExecuteScalar(vCmd);
                String logData = String.Format("VehicleID={0}, WebVehicleID={1}, Verified={2}", vehicleID, webid, r_Obj);
                try
                {
                    DxUtil.ActionsHistory.xBeginLogActionHistory("WebAuthentication", vehicleID.ToString(), null, logData, "s", webid, null, null);
                }
                catch (Exception ex)
                {
                    Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), logData, ex.Message));
                }
                return r_Obj != null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }

        #region Begin/End GetMemberVehicles

        /// <summary>
        /// Starts xGetMemberVehicles; the End method returns the list, including its placeholder
        /// entry.
        /// </summary>
        public IAsyncResult xBeginGetMemberVehicles(string memberID, AsyncCallback cb)
        {
            try
            {
                dlg_GetMemberVehicles mDelegate = new dlg_GetMemberVehicles(xGetMemberVehicles);

                return mDelegate.BeginInvoke(memberID, cb, mDelegate);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public global::DaldaTra.ClsListObject[] xEndGetMemberVehicles(IAsyncResult iResult)
        {
            try
            {
                dlg_GetMemberVehicles mDelegate = (dlg_GetMemberVehicles)iResult.AsyncState;
                return mDelegate.EndInvoke(iResult);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Either the "track-events" role or the "maintenance" role is enough.
        /// </summary>
        public DaldaTra.ClsListObject[] GetMemberVehicles(string memberID)
        {
            try
            {
                Boolean authorized = false;
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("track-events") || Thread.CurrentPrincipal.IsInRole("maintenance"))
                    {
                        authorized = true;
                    }
                }
                else
                {
                    authorized = true;
                }

                if (authorized)
                {
                    IAsyncResult ar = xBeginGetMemberVehicles(memberID, null);
                    while (!ar.IsCompleted)
                        Thread.Sleep(5);
                    return xEndGetMemberVehicles(ar);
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

        #endregion

        /// <summary>
        /// Returns a list for a selection control. Item 0 is always the placeholder, with value
        /// "NA" and text "Select Vehicle", followed by the member's vehicles ordered by RegNo. A
        /// member with two vehicles gets three items, and one with none still gets the placeholder,
        /// so callers must skip "NA" when collecting real IDs.
        /// </summary>
        [global::System.ComponentModel.DataObjectMethod(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public global::DaldaTra.ClsListObject[] xGetMemberVehicles(string memberID)
        {
            DbCommand vCmd = null;
            try
            {
                string Query = string.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "SELECT VehicleID, RegNo FROM Vehicles WHERE GroupID IN (SELECT GroupID FROM MemberGroups WHERE MemberGroups.MemberID=@MemberID) ORDER BY RegNo;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    Query = "";
                }
                List<global::DaldaTra.ClsListObject> vehs = new List<global::DaldaTra.ClsListObject>();
                vehs.Add(new global::DaldaTra.ClsListObject("NA", "Select Vehicle"));
                Database vDb = DxUtil.GetCoreDatabase();
                vCmd = vDb.GetSqlStringCommand(Query);
                vDb.AddInParameter(vCmd, "@MemberID", DbType.String, memberID);
                IDataReader reader = vDb.ExecuteReader(vCmd);
                while (reader.Read())
                {
                    global::DaldaTra.ClsListObject obj = new global::DaldaTra.ClsListObject(Convert.ToString(reader["VehicleID"]), Convert.ToString(reader["RegNo"]));
                    vehs.Add(obj);
                }
                return vehs.ToArray();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (vCmd != null)
                {
                    try
                    {
                        vCmd.Connection.Close();
                        vCmd.Connection.Dispose();
                    }
                    catch { }
                }
                vCmd = null;
            }
        }
    }
}
