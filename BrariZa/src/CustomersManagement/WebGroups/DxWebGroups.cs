/*
 * Exposes the links between web accounts and vehicle groups: adding and removing a link, listing
 * the groups linked to a web account, and listing the vehicles those groups contain. Each public
 * Add/Delete/Get method first checks the caller's role when security is enabled, then runs its
 * matching x-prefixed worker through a delegate's BeginInvoke, polls until it completes and
 * returns EndInvoke's result. The workers choose SQL text by DxUtil.CoreDBServerType, open a
 * command on the core database, map rows into DaldaTra objects and always close the command's
 * connection in a finally block. Successful inserts and deletes are also written to the actions
 * history, with failures there only logged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Threading;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace BrariZa.CustomersManagement.WebGroups
{
    /// <summary>
    /// Marks the class as a data object so design-time data source tools can list it and its
    /// DataObjectMethod-tagged select methods.
    /// </summary>
    [DataObject]
    public class DxWebGroups : DaldaTra.CustomersManagement.WebGroups.IWebGroup
    {
        /// <summary>
        /// Returns true only if exactly one WebGroups row was inserted; throws "Access is denied."
        /// when security is on and the current principal lacks the "web-accounts" role.
        /// </summary>
        public bool AddWebGroup(string WebID, string GroupID, string CreatedBy)
        {
            try
            {
                // Starts denied, so access is granted only by one of the two branches below.
                bool _hasAccess = false;

                // With security disabled every caller is let through; with it enabled only members
                // of the "web-accounts" role on Thread.CurrentPrincipal are.
                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("web-accounts"))
                    {
                        _hasAccess = true;
                    }
                }
                else
                {
                    _hasAccess = true;
                }

                if (_hasAccess)
                {
                    // Binds the delegate to xAddWebGroup so the insert runs on a thread-pool
                    // thread while this thread waits for it.
                    dlg_AddWebGroup _dlg = new dlg_AddWebGroup(xAddWebGroup);
                    IAsyncResult _asyncResult = _dlg.BeginInvoke(WebID, GroupID, CreatedBy, null, null);
                    // Checks completion every 5 ms; the calling thread stays blocked until the
                    // worker finishes, so the call is synchronous for the caller.
                    while (_asyncResult.IsCompleted == false)
                    {
                        Thread.Sleep(5);
                    }
                    // EndInvoke returns the worker's bool and rethrows any exception the worker
                    // raised, so database errors surface here.
                    return _dlg.EndInvoke(_asyncResult);
                }
                else
                {
                    // Thrown inside the try, so it passes through the catch below and reaches the
                    // caller unchanged in type and message.
                    throw new Exception("Access is denied.");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Holds the text last built by InsertQRY; the getter overwrites it on each read rather
        /// than caching it.
        /// </summary>
        private string m_insertQRY = String.Empty;
        /// <summary>
        /// Rebuilds the INSERT text on each read. When the server type matches neither branch, the
        /// previously stored text, initially empty, is returned.
        /// </summary>
        private string InsertQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The UID column is filled by NEWID() on the server, so callers never supply
                    // it; TStamp is not listed and is left to the database.
                    m_insertQRY = "INSERT INTO"
                                + " [WebGroups] ([WebID], [GroupID], [CreatedOn], [CreatedBy], UID)"
                                + " VALUES (@WebID, @GroupID, @CreatedOn, @CreatedBy, NEWID());";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = String.Empty;
                }
                return m_insertQRY;
            }
        }

        /// <summary>
        /// Inserts one WebGroups row and returns true only when ExecuteNonQuery reports exactly one
        /// affected row. It can be called directly, which skips the role check done by AddWebGroup.
        /// </summary>
        public bool xAddWebGroup(string WebID, string GroupID, string CreatedBy)
        {
            // Declared outside the try so the finally block can reach the command's connection
            // even when a later step throws.
            DbCommand _dbCommand = null;
            try
            {
                Database _database = DxUtil.GetCoreDatabase();

                _dbCommand = _database.GetSqlStringCommand(InsertQRY);
                _database.AddInParameter(_dbCommand, "@WebID", DbType.String, WebID);
                _database.AddInParameter(_dbCommand, "@GroupID", DbType.String, GroupID);
                // CreatedOn is stored in UTC, matching the UTC value used as the expiry cutoff in
                // xGetActiveWebVehicles.
                _database.AddInParameter(_dbCommand, "@CreatedOn", DbType.DateTime, DateTime.Now.ToUniversalTime());
                _database.AddInParameter(_dbCommand, "@CreatedBy", DbType.String, CreatedBy);

                int _ret = _database.ExecuteNonQuery(_dbCommand);

                // The history entry is written only after a confirmed single-row insert; a result
                // of 0 skips logging and the method returns false.
                if (_ret == 1)
                {
                    var _description = String.Format("WebID={0}, GroupID={1}, CreatedBy={2}", WebID, GroupID, CreatedBy);
                    // ACTIONS HISTORY
                    try 
                    { 
                        // The composite key "WebID,GroupID" goes in the third argument with action
                        // "i", whereas xDeleteWebGroup puts it in the second with "d". For
                        // example, WebID "w1" and GroupID "g7" give the key "w1,g7".
                        DxUtil.ActionsHistory.xBeginLogActionHistory("WebGroups", null, WebID + "," + GroupID.ToString(), _description, "i", CreatedBy, null, null); 
                    } 
                    catch (Exception ex) 
                    { 
                        // A history failure is only written to the Enterprise Library logger, so
                        // the insert that already succeeded still returns true.
                        Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), _description, ex.Message)); 
                    }
                }

                return _ret == 1;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closes and then disposes the connection behind the command; errors here are
                // swallowed so cleanup never replaces the method's result or its exception.
                if (_dbCommand != null)
                {
                    try
                    {
                        _dbCommand.Connection.Close();
                        _dbCommand.Connection.Dispose();
                    }
                    catch { }
                }
                _dbCommand = null;
            }
        }

        /// <summary>
        /// Deletes one web-to-group link, guarded by the same "web-accounts" role check as
        /// AddWebGroup. TStamp must be the string returned by GetWebGroups for that row.
        /// </summary>
        public bool DeleteWebGroup(string WebID, string GroupID, string TStamp, string DeletedBy)
        {
            try
            {
                bool _hasAccess = false;

                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("web-accounts"))
                    {
                        _hasAccess = true;
                    }
                }
                else
                {
                    _hasAccess = true;
                }

                if (_hasAccess)
                {
                    // Runs xDeleteWebGroup on a thread-pool thread and waits for it by polling,
                    // exactly as AddWebGroup does with the insert.
                    dlg_DeleteWebGroup _dlg = new dlg_DeleteWebGroup(xDeleteWebGroup);
                    IAsyncResult _asyncResult = _dlg.BeginInvoke(WebID, GroupID, TStamp, DeletedBy, null, null);
                    while (_asyncResult.IsCompleted == false)
                    {
                        Thread.Sleep(5);
                    }
                    // Rethrows any worker exception and otherwise returns whether exactly one row
                    // was deleted.
                    return _dlg.EndInvoke(_asyncResult);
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
        /// Holds the text last built by DeleteQRY, overwritten on each read.
        /// </summary>
        private string m_deleteQRY = String.Empty;
        /// <summary>
        /// Rebuilds the DELETE text on each read; with an unmatched server type it returns the
        /// previously stored text.
        /// </summary>
        private string DeleteQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The TStamp match makes the delete conditional. The stored value is cast to
                    // bigint and then to text, the same conversion xGetWebGroups uses, so a string
                    // read earlier compares equal only while the row is unchanged. For example, if
                    // "2001" was read but the row now holds "2005", no row matches and the delete
                    // reports false.
                    m_deleteQRY = "DELETE FROM [WebGroups]"
                                + " WHERE"
                                + " [WebID] = @WebID"
                                + " AND [GroupID] = @GroupID"
                                + " AND CAST(CAST(TStamp as bigint) as nvarchar(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_deleteQRY = String.Empty;
                }
                return m_deleteQRY;
            }
        }

        /// <summary>
        /// Deletes the row matching WebID, GroupID and TStamp, returning true only for exactly one
        /// deleted row. Called directly, it skips DeleteWebGroup's role check.
        /// </summary>
        public bool xDeleteWebGroup(string WebID, string GroupID, string TStamp, string DeletedBy)
        {
            DbCommand _dbCommand = null;
            try
            {
                Database _database = DxUtil.GetCoreDatabase();

                _dbCommand = _database.GetSqlStringCommand(DeleteQRY);
                _database.AddInParameter(_dbCommand, "@WebID", DbType.String, WebID);
                _database.AddInParameter(_dbCommand, "@GroupID", DbType.String, GroupID);
                // Sent as a string because the SQL compares it with the text form of the stored
                // stamp, not with the raw value.
                _database.AddInParameter(_dbCommand, "@TStamp", DbType.String, TStamp);

                int _ret = _database.ExecuteNonQuery(_dbCommand);

                // A stale TStamp or a missing row gives 0 here, so nothing is logged and false is
                // returned without an exception.
                if (_ret == 1)
                {
                    var _description = String.Format("WebID={0}, GroupID={1}, TStamp={2}, DeletedBy={3}", WebID, GroupID, TStamp, DeletedBy);
                    // ACTIONS HISTORY
                    try 
                    { 
                        // Passes the composite "WebID,GroupID" key in the second argument with
                        // action "d", mirroring the insert entry, which uses the third argument.
                        DxUtil.ActionsHistory.xBeginLogActionHistory("WebGroups", WebID + "," + GroupID.ToString(), null, _description, "d", DeletedBy, null, null); 
                    } 
                    catch (Exception ex) 
                    { 
                        // Logging failures are recorded but do not change the delete's return
                        // value.
                        Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), _description, ex.Message)); 
                    }
                }

                return _ret == 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Releases the connection on every path, including when the delete or the history
                // call threw.
                if (_dbCommand != null)
                {
                    try
                    {
                        _dbCommand.Connection.Close();
                        _dbCommand.Connection.Dispose();
                    }
                    catch
                    {
                    }
                }
                _dbCommand = null;
            }
        }

        /// <summary>
        /// Returns the groups linked to a web account after the role check, running xGetWebGroups
        /// on a thread-pool thread and waiting for it to finish.
        /// </summary>
        public DaldaTra.CustomersManagement.WebGroups.WebGroup[] GetWebGroups(string WebID)
        {
            try
            {
                bool _hasAccess = false;

                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("web-accounts"))
                    {
                        _hasAccess = true;
                    }
                }
                else
                {
                    _hasAccess = true;
                }

                if (_hasAccess)
                {
                    dlg_GetWebGroups _dlg = new dlg_GetWebGroups(xGetWebGroups);
                    IAsyncResult _asyncResult = _dlg.BeginInvoke(WebID, null, null);
                    while (_asyncResult.IsCompleted == false)
                    {
                        Thread.Sleep(5);
                    }
                    return _dlg.EndInvoke(_asyncResult);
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
        /// Marked as the default select method, so data source designers bind to this worker rather
        /// than to the role-checked wrapper.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public DaldaTra.CustomersManagement.WebGroups.WebGroup[] xGetWebGroups(string WebID)
        {
            DbCommand _dbCommand = null;
            try
            {
                // Built locally on each call rather than held in a field like the insert and
                // delete text.
                string _selectQRY = String.Empty;

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // LEFT OUTER JOIN keeps links whose GroupID has no Groups row. TStamp is
                    // returned as text so it can be passed back unchanged to DeleteWebGroup.
                    _selectQRY = "SELECT WebGroups.WebID, WebGroups.GroupID, Groups.Name AS GroupName,"
                             + " WebGroups.CreatedOn, WebGroups.CreatedBy, WebGroups.UID, (CAST(CAST(WebGroups.TStamp as bigint) as nvarchar(20))) AS TStamp"
                             + " FROM WebGroups LEFT OUTER JOIN Groups ON (WebGroups.GroupID = Groups.GroupID)"
                             + " WHERE WebID = @WebID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    _selectQRY = String.Empty;
                }

                Database _database = DxUtil.GetCoreDatabase();

                _dbCommand = _database.GetSqlStringCommand(_selectQRY);
                _database.AddInParameter(_dbCommand, "@WebID", DbType.String, WebID);

                // The reader is consumed fully before the finally block closes the command's
                // connection.
                IDataReader _dr = _database.ExecuteReader(_dbCommand);

                // An account with no links yields an empty list, so the method returns an empty
                // array rather than null.
                List<DaldaTra.CustomersManagement.WebGroups.WebGroup> _items = new List<DaldaTra.CustomersManagement.WebGroups.WebGroup>();
                while (_dr.Read())
                {
                    // Convert.ToString turns a DBNull GroupName from an unmatched join into an
                    // empty string. UID is parsed back into a Guid from its string form.
                    DaldaTra.CustomersManagement.WebGroups.WebGroup _item =
                        new DaldaTra.CustomersManagement.WebGroups.WebGroup
                        (
                            Convert.ToString(_dr["WebID"]),
                            Convert.ToString(_dr["GroupID"]),
                            Convert.ToString(_dr["GroupName"]),
                            Convert.ToDateTime(_dr["CreatedOn"]),
                            Convert.ToString(_dr["CreatedBy"]),
                            new Guid(Convert.ToString(_dr["UID"])),
                            Convert.ToString(_dr["TStamp"])
                        );

                    _items.Add(_item);
                }

                return _items.ToArray();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closing the connection here also ends the reader that was opened on it.
                if (_dbCommand != null)
                {
                    try
                    {
                        _dbCommand.Connection.Close();
                        _dbCommand.Connection.Dispose();
                    }
                    catch
                    {
                    }
                }
                _dbCommand = null;
            }
        }

        /// <summary>
        /// Returns the vehicles reachable through a web account's groups, after the same role
        /// check, by waiting on xGetWebVehicles run through a delegate.
        /// </summary>
        public DaldaTra.CustomersManagement.WebVehicles.WebVehicle[] GetWebVehicles(string WebID)
        {
            try
            {
                bool _hasAccess = false;

                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("web-accounts"))
                    {
                        _hasAccess = true;
                    }
                }
                else
                {
                    _hasAccess = true;
                }

                if (_hasAccess)
                {
                    dlg_GetWebVehicles _dlg = new dlg_GetWebVehicles(xGetWebVehicles);
                    IAsyncResult _asyncResult = _dlg.BeginInvoke(WebID, null, null);
                    while (_asyncResult.IsCompleted == false)
                    {
                        Thread.Sleep(5);
                    }
                    return _dlg.EndInvoke(_asyncResult);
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
        /// Also marked as a default select method. It lists every vehicle regardless of its service
        /// status, unlike xGetActiveWebVehicles.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public DaldaTra.CustomersManagement.WebVehicles.WebVehicle[] xGetWebVehicles(string WebID)
        {
            DbCommand _dbCommand = null;
            try
            {
                var _selectQRY = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // Produces one row per vehicle in each linked group. A linked group with no
                    // vehicles still yields a row, with NULL vehicle columns, because of the LEFT
                    // OUTER JOINs. Under SQL Server's default null handling, CustomerName is NULL
                    // when either name part is NULL.
                    _selectQRY = "SELECT WebGroups.WebID, Customers.CustomerID,"
                               + " FirstName + ' ' + LastName AS CustomerName, Vehicles.VehicleID, Vehicles.RegNo AS VehicleRegNo,"
                               + " Vehicles.ServiceStatusID, Vehicles.LocationStatus, IconType AS Icon,"
                               + " WebGroups.CreatedOn, WebGroups.CreatedBy, WebGroups.UID, (CAST(CAST(WebGroups.TStamp as bigint) as nvarchar(20))) AS TStamp"
                               + " FROM WebGroups LEFT OUTER JOIN WebAccounts ON (WebGroups.WebID = WebAccounts.WebID)"
                               + " LEFT OUTER JOIN Customers ON (WebAccounts.CustomerID=Customers.CustomerID)"
                               + " LEFT OUTER JOIN Vehicles ON (WebGroups.GroupID = Vehicles.GroupID)"
                               + " LEFT OUTER JOIN VehicleBrands ON (VehicleBrands.BrandID = Vehicles.BrandID)"
                               + " WHERE (WebGroups.WebID = @WebID);";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    _selectQRY = String.Empty;
                }

                Database _database = DxUtil.GetCoreDatabase();
                _dbCommand = _database.GetSqlStringCommand(_selectQRY);
            	_database.AddInParameter(_dbCommand, "@WebID", DbType.String, WebID);

                IDataReader _dr = _database.ExecuteReader(_dbCommand);

                List<DaldaTra.CustomersManagement.WebVehicles.WebVehicle> _items = new List<DaldaTra.CustomersManagement.WebVehicles.WebVehicle>(); 
                // Rows are mapped in reader order; no sorting or de-duplication is done here.
                while (_dr.Read())
                {
                    // Skips the placeholder row that a linked group without vehicles produces, so
                    // only real vehicles are returned.
                    if (_dr["VehicleID"] == DBNull.Value)
                    {
                        continue;
                    }
                    // CustomerID becomes 0 when the account has no matching customer. CreatedOn,
                    // CreatedBy, UID and TStamp come from the WebGroups link, not from the
                    // vehicle.
                    DaldaTra.CustomersManagement.WebVehicles.WebVehicle _item =
                            new DaldaTra.CustomersManagement.WebVehicles.WebVehicle(
                                Convert.ToString(_dr["WebID"]),
                                _dr["CustomerID"] == DBNull.Value ? 0L : Convert.ToInt64(_dr["CustomerID"]),
                                Convert.ToString(_dr["CustomerName"]),
                                Convert.ToInt64(_dr["VehicleID"]),
                                Convert.ToString(_dr["VehicleRegNo"]),
                                Convert.ToString(_dr["ServiceStatusID"]),
                                Convert.ToString(_dr["LocationStatus"]),
                                Convert.ToString(_dr["Icon"]),
                                Convert.ToDateTime(_dr["CreatedOn"]),
                                Convert.ToString(_dr["CreatedBy"]),
                                new Guid(Convert.ToString(_dr["UID"])),
                                Convert.ToString(_dr["TStamp"])
                                );

                    _items.Add(_item);
                }

                // Returns an empty array when the account has no links or none of its groups hold
                // vehicles.
                return _items.ToArray();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (_dbCommand != null)
                {
                    try
                    {
                        _dbCommand.Connection.Close();
                        _dbCommand.Connection.Dispose();
                    }
                    catch 
                    {
                    }
                }
                _dbCommand = null;
            }
        }

        /// <summary>
        /// Like xGetWebVehicles, but limited to vehicles whose status is 'Active' and whose service
        /// expiry is still in the future.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public DaldaTra.CustomersManagement.WebVehicles.WebVehicle[] xGetActiveWebVehicles(string WebID)
        {
            DbCommand _dbCommand = null;
            try
            {
                var _selectQRY = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The filters on Vehicles columns also drop rows from groups without vehicles,
                    // because NULL columns fail both conditions, so no VehicleID check is needed
                    // below.
                    _selectQRY = "SELECT WebGroups.WebID, Customers.CustomerID,"
                               + " FirstName + ' ' + LastName AS CustomerName, Vehicles.VehicleID, Vehicles.RegNo AS VehicleRegNo,"
                               + " Vehicles.ServiceStatusID, Vehicles.LocationStatus, IconType AS Icon,"
                               + " WebGroups.CreatedOn, WebGroups.CreatedBy, WebGroups.UID, (CAST(CAST(WebGroups.TStamp as bigint) as nvarchar(20))) AS TStamp"
                               + " FROM WebGroups LEFT OUTER JOIN WebAccounts ON (WebGroups.WebID = WebAccounts.WebID)"
                               + " LEFT OUTER JOIN Customers ON (WebAccounts.CustomerID=Customers.CustomerID)"
                               + " LEFT OUTER JOIN Vehicles ON (WebGroups.GroupID = Vehicles.GroupID)"
                               + " LEFT OUTER JOIN VehicleBrands ON (VehicleBrands.BrandID = Vehicles.BrandID)"
                               + " WHERE WebGroups.WebID = @WebID AND Vehicles.ServiceStatusID='Active' "
                               + " AND (Vehicles.ServiceExpiryDate > @ServiceExpiryDate);";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    _selectQRY = String.Empty;
                }

                Database _database = DxUtil.GetCoreDatabase();
                
                _dbCommand = _database.GetSqlStringCommand(_selectQRY);
                _database.AddInParameter(_dbCommand, "@WebID", DbType.String, WebID);
                // The cutoff is the current UTC time and the comparison is strict. A vehicle
                // expiring at exactly this instant is excluded.
                _database.AddInParameter(_dbCommand, "@ServiceExpiryDate", DbType.DateTime, DateTime.UtcNow);

                IDataReader _dr = _database.ExecuteReader(_dbCommand);

                List<DaldaTra.CustomersManagement.WebVehicles.WebVehicle> _items = new List<DaldaTra.CustomersManagement.WebVehicles.WebVehicle>(); 
                // Each row returned by the filtered query becomes one WebVehicle in reader order.
                while (_dr.Read())
                {
                    // CustomerID is converted without a DBNull check, unlike in xGetWebVehicles.
                    DaldaTra.CustomersManagement.WebVehicles.WebVehicle _item = 
                            new DaldaTra.CustomersManagement.WebVehicles.WebVehicle(
                                Convert.ToString(_dr["WebID"]), 
                                Convert.ToInt64(_dr["CustomerID"]), 
                                Convert.ToString(_dr["CustomerName"]), 
                                Convert.ToInt64(_dr["VehicleID"]), 
                                Convert.ToString(_dr["VehicleRegNo"]),
                                Convert.ToString(_dr["ServiceStatusID"]), 
                                Convert.ToString(_dr["LocationStatus"]), 
                                Convert.ToString(_dr["Icon"]), 
                                Convert.ToDateTime(_dr["CreatedOn"]),
                                Convert.ToString(_dr["CreatedBy"]),
                                new Guid(Convert.ToString(_dr["UID"])),
                                Convert.ToString(_dr["TStamp"])
                                );

                    _items.Add(_item);
                }

                // An empty array means the account has no active, unexpired vehicles.
                return _items.ToArray();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closes and disposes the connection on every path, swallowing any error raised
                // during cleanup.
                if (_dbCommand != null)
                {
                    try
                    {
                        _dbCommand.Connection.Close();
                        _dbCommand.Connection.Dispose();
                    }
                    catch { }
                }
                _dbCommand = null;
            }
        }

        /// <summary>
        /// Check if given web-customer owns the vehicle
        /// </summary>
        public bool IsCustomerVehicle(string WebID, long VehicleID)
        {
            // Runs directly on the calling thread, with no role check and no delegate, unlike the
            // public Get methods.
            DbCommand _dbCommand = null;
            try
            {
                var _qry = String.Empty;
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    // The subquery picks the vehicle's GroupID. If the vehicle does not exist it
                    // yields NULL, and the comparison with NULL matches no WebGroups row.
                    _qry = "SELECT WebID FROM WebGroups WHERE WebID = @WebID" 
                         + " AND GroupID = (SELECT GroupID FROM Vehicles WHERE VehicleID = @VehicleID);";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    _qry = String.Empty;
                }
                Database _database = DxUtil.GetCoreDatabase();
                
                _dbCommand = _database.GetSqlStringCommand(_qry);
                _database.AddInParameter(_dbCommand, "@WebID", DbType.String, WebID);
                _database.AddInParameter(_dbCommand, "@VehicleID", DbType.Int64, VehicleID);
                // ExecuteScalar returns the first column of the first row, or null when the query
                // returns no rows.
                object _val = _database.ExecuteScalar(_dbCommand);

                // True when at least one link row matched. For example, if vehicle 42 belongs to
                // group "g7" and WebID "w1" is linked to "g7", a row is found and the method
                // returns true.
                return (_val != null);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Releases the connection whether the lookup succeeded or threw.
                if (_dbCommand != null)
                {
                    try
                    {
                        _dbCommand.Connection.Close();
                        _dbCommand.Connection.Dispose();
                    }
                    catch { }
                }
                _dbCommand = null;
            }
        }
    }
}
