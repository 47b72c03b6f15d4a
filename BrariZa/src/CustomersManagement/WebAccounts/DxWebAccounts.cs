using System;
using System.Data;
using System.Threading;

using DaldaTra.CustomersManagement.WebAccounts;

namespace BrariZa.CustomersManagement.WebAccounts
{
    public delegate bool dlg_AddWebAccount(string WebID, string WebPassword, Int64 CustomerID, string AccountID, string WebAccType, string Comments, bool Enabled, string CreatedBy);
    public delegate bool dlg_UpdateWebAccount(string WebPassword, Int64 CustomerID, string AccountID, string WebAccType, string Comments, bool Enabled, string ModifiedBy, string WebID, string TStamp);
    public delegate bool dlg_ResetPassword(string WebPassword, string ModifiedBy, string WebID);
    public delegate bool dlg_DeleteWebAccount(string WebID, string TStamp, string DeletedBy);
    public delegate bool dlg_Authenticate(string WebID, string WebPassword, string WebType);
    public delegate WebAccount[] dlg_GetWebAccounts(string WebID, string CustomerID, string AccountID);
    public delegate WebAccount dlg_GetWebAccountByID(string WebID);
    public delegate WebAccount[] dlg_GetAppAccounts();
    public delegate WebAccount[] dlg_GetWebAccountsByVehicleID(String VehicleID);
    public delegate WebAccount[] dlg_GetWebAccountsByCustomerID(String CustomerID);

    /// <summary>
    /// The web and app accounts (WebAccounts) that customers sign in with; the web app reads the
    /// same rows and compares WebPassword as stored. The role check lives only in the public
    /// wrappers.
    /// </summary>
    public class DxWebAccounts : IWebAccounts
    {
        private const String SelectQRY = "SELECT WebAccounts.WebID, WebPassword, WebAccounts.CustomerID, NIC, FirstName + ' ' + LastName AS Name, WebAccounts.AccountID, "
            + "WebAccounts.Comments, WebAccType, Enabled, WebAccounts.CreatedOn, WebAccounts.CreatedBy, WebAccounts.ModifiedOn, WebAccounts.ModifiedBy, WebAccounts.UID, "
            + "CAST(CAST(WebAccounts.TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM WebAccounts LEFT OUTER JOIN Customers ON (WebAccounts.CustomerID = Customers.CustomerID) ";

        public bool AddWebAccount(string WebID, string WebPassword, Int64 CustomerID, string AccountID, string WebAccType, string Comments, bool Enabled, string CreatedBy)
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
                dlg_AddWebAccount _dlg = new dlg_AddWebAccount(xAddWebAccount);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(WebID, WebPassword, CustomerID, AccountID, WebAccType, Comments, Enabled, CreatedBy, null, null);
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

        public bool xAddWebAccount(string WebID, string WebPassword, Int64 CustomerID, string AccountID, string WebAccType, string Comments, bool Enabled, string CreatedBy)
        {
            String sql = "INSERT INTO [WebAccounts] ([WebID], [WebPassword], [CustomerID], [AccountID], [WebAccType], [Comments], [Enabled], [CreatedOn], [CreatedBy], [UID]) "
                       + "VALUES (@WebID, @WebPassword, @CustomerID, @AccountID, @WebAccType, @Comments, @Enabled, @CreatedOn, @CreatedBy, NEWID());";
            String description = String.Format("WebID={0}, CustomerID={1}, AccountID={2}, WebAccType={3}, Comments={4}, Enabled={5}, CreatedBy={6}", WebID, CustomerID, AccountID, WebAccType, Comments, Enabled, CreatedBy);
            return DxExec.ExecuteAudited(DxUtil.GetCoreDatabase(), "WebAccounts", sql, null, WebID, description, "i", CreatedBy,
                "@WebID", DbType.String, WebID, "@WebPassword", DbType.String, WebPassword, "@CustomerID", DbType.Int64, CustomerID,
                "@AccountID", DbType.String, AccountID, "@WebAccType", DbType.String, WebAccType, "@Comments", DbType.String, Comments,
                "@Enabled", DbType.Boolean, Enabled, "@CreatedOn", DbType.DateTime, DateTime.Now.ToUniversalTime(), "@CreatedBy", DbType.String, CreatedBy);
        }

        public bool UpdateWebAccount(string WebPassword, Int64 CustomerID, string AccountID, string WebAccType, string Comments, bool Enabled, string ModifiedBy, string WebID, string TStamp)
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
                dlg_UpdateWebAccount _dlg = new dlg_UpdateWebAccount(xUpdateWebAccount);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(WebPassword, CustomerID, AccountID, WebAccType, Comments, Enabled, ModifiedBy, WebID, TStamp, null, null);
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

        public bool xUpdateWebAccount(string WebPassword, Int64 CustomerID, string AccountID, string WebAccType, string Comments, bool Enabled, string ModifiedBy, string WebID, string TStamp)
        {
            String sql = "UPDATE [WebAccounts] SET [WebPassword] = @WebPassword, [CustomerID] = @CustomerID, [AccountID] = @AccountID, [WebAccType] = @WebAccType, [Comments] = @Comments, "
                       + "[Enabled] = @Enabled, [ModifiedOn] = @ModifiedOn, [ModifiedBy] = @ModifiedBy WHERE [WebID] = @WebID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";
            String description = String.Format("WebID={0}, CustomerID={1}, AccountID={2}, WebAccType={3}, Comments={4}, Enabled={5}, ModifiedBy={6}", WebID, CustomerID, AccountID, WebAccType, Comments, Enabled, ModifiedBy);
            return DxExec.ExecuteAudited(DxUtil.GetCoreDatabase(), "WebAccounts", sql, WebID, WebID, description, "m", ModifiedBy,
                "@WebPassword", DbType.String, WebPassword, "@CustomerID", DbType.Int64, CustomerID, "@AccountID", DbType.String, AccountID,
                "@WebAccType", DbType.String, WebAccType, "@Comments", DbType.String, Comments, "@Enabled", DbType.Boolean, Enabled,
                "@ModifiedOn", DbType.DateTime, DateTime.Now.ToUniversalTime(), "@ModifiedBy", DbType.String, ModifiedBy,
                "@WebID", DbType.String, WebID, "@TStamp", DbType.String, TStamp);
        }

        public bool ResetPassword(string WebPassword, string ModifiedBy, string WebID)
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
                dlg_ResetPassword _dlg = new dlg_ResetPassword(xResetPassword);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(WebPassword, ModifiedBy, WebID, null, null);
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

        public bool xResetPassword(string WebPassword, string ModifiedBy, string WebID)
        {
            String sql = "UPDATE [WebAccounts] SET [WebPassword] = @WebPassword, [ModifiedOn] = @ModifiedOn, [ModifiedBy] = @ModifiedBy WHERE [WebID] = @WebID;";
            return DxExec.ExecuteAudited(DxUtil.GetCoreDatabase(), "WebAccounts", sql, WebID, WebID, String.Format("WebID={0}, WebPassword=****, ModifiedBy={1}", WebID, ModifiedBy), "m", ModifiedBy,
                "@WebPassword", DbType.String, WebPassword, "@ModifiedOn", DbType.DateTime, DateTime.Now.ToUniversalTime(), "@ModifiedBy", DbType.String, ModifiedBy, "@WebID", DbType.String, WebID);
        }

        public bool DeleteWebAccount(string WebID, string TStamp, string DeletedBy)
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
                dlg_DeleteWebAccount _dlg = new dlg_DeleteWebAccount(xDeleteWebAccount);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(WebID, TStamp, DeletedBy, null, null);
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

        public bool xDeleteWebAccount(string WebID, string TStamp, string DeletedBy)
        {
            String sql = "DELETE FROM [WebAccounts] WHERE [WebID] = @WebID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";
            return DxExec.ExecuteAudited(DxUtil.GetCoreDatabase(), "WebAccounts", sql, WebID, null, String.Format("WebID={0}, DeletedBy={1}", WebID, DeletedBy), "d", DeletedBy,
                "@WebID", DbType.String, WebID, "@TStamp", DbType.String, TStamp);
        }

        public bool Authenticate(string WebID, string WebPassword, string WebType)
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
                dlg_Authenticate _dlg = new dlg_Authenticate(xAuthenticate);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(WebID, WebPassword, WebType, null, null);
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

        /// <summary>
        /// True when an enabled account of that type has this ID and password.
        /// </summary>
        public bool xAuthenticate(string WebID, string WebPassword, string WebType)
        {
            String sql = "SELECT COUNT(0) FROM WebAccounts WHERE WebID = @WebID AND WebPassword = @WebPassword AND WebAccType = @WebAccType AND Enabled = 1;";
            return Convert.ToInt32(DxExec.ExecuteScalar(DxUtil.GetCoreDatabase(), sql, "@WebID", DbType.String, WebID,
                "@WebPassword", DbType.String, WebPassword, "@WebAccType", DbType.String, WebType)) == 1;
        }

        public WebAccount[] GetWebAccounts(string WebID, string CustomerID, string AccountID)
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
                dlg_GetWebAccounts _dlg = new dlg_GetWebAccounts(xGetWebAccounts);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(WebID, CustomerID, AccountID, null, null);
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

        /// <summary>
        /// Each filter matches the start of its field, so empty filters list every account.
        /// </summary>
        public WebAccount[] xGetWebAccounts(string WebID, string CustomerID, string AccountID)
        {
            return xRead("WHERE WebAccounts.WebID LIKE @WebID AND CAST(WebAccounts.CustomerID AS NVARCHAR(20)) LIKE @CustomerID AND ISNULL(WebAccounts.AccountID,'') LIKE @AccountID ORDER BY WebAccounts.WebID;",
                "@WebID", DbType.String, WebID + "%", "@CustomerID", DbType.String, CustomerID + "%", "@AccountID", DbType.String, AccountID + "%");
        }

        public WebAccount GetWebAccountByID(string WebID)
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
                dlg_GetWebAccountByID _dlg = new dlg_GetWebAccountByID(xGetWebAccountByID);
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

        public WebAccount xGetWebAccountByID(string WebID)
        {
            WebAccount[] accounts = xRead("WHERE WebAccounts.WebID = @WebID;", "@WebID", DbType.String, WebID);
            return accounts.Length > 0 ? accounts[0] : null;
        }

        public WebAccount[] GetAppAccounts()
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
                dlg_GetAppAccounts _dlg = new dlg_GetAppAccounts(xGetAppAccounts);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(null, null);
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

        /// <summary>
        /// The enabled accounts, the users of the web and mobile apps.
        /// </summary>
        public WebAccount[] xGetAppAccounts()
        {
            return xRead("WHERE Enabled = 1 ORDER BY WebAccounts.WebID;");
        }

        public WebAccount[] GetWebAccountsByVehicleID(String VehicleID)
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
                dlg_GetWebAccountsByVehicleID _dlg = new dlg_GetWebAccountsByVehicleID(xGetWebAccountsByVehicleID);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(VehicleID, null, null);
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

        /// <summary>
        /// Accounts that see the vehicle, linked to it directly (WebVehicles) or to its group
        /// (WebGroups).
        /// </summary>
        public WebAccount[] xGetWebAccountsByVehicleID(String VehicleID)
        {
            return xRead("WHERE WebAccounts.WebID IN (SELECT WebID FROM WebVehicles WHERE VehicleID = @VehicleID) "
                + "OR WebAccounts.WebID IN (SELECT WebID FROM WebGroups WHERE GroupID IN (SELECT GroupID FROM Vehicles WHERE VehicleID = @VehicleID)) ORDER BY WebAccounts.WebID;",
                "@VehicleID", DbType.Int64, Convert.ToInt64(VehicleID));
        }

        public WebAccount[] GetWebAccountsByCustomerID(String CustomerID)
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
                dlg_GetWebAccountsByCustomerID _dlg = new dlg_GetWebAccountsByCustomerID(xGetWebAccountsByCustomerID);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(CustomerID, null, null);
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

        public WebAccount[] xGetWebAccountsByCustomerID(String CustomerID)
        {
            return xRead("WHERE WebAccounts.CustomerID = @CustomerID ORDER BY WebAccounts.WebID;", "@CustomerID", DbType.Int64, Convert.ToInt64(CustomerID));
        }

        private WebAccount[] xRead(String where, params object[] prms)
        {
            return DxExec.Read(DxUtil.GetCoreDatabase(), SelectQRY + where, dr => new WebAccount(Convert.ToString(dr["WebID"]), Convert.ToString(dr["WebPassword"]),
                DxUtil.ConvertToInt64(dr["CustomerID"]) ?? 0, Convert.ToString(dr["NIC"]), Convert.ToString(dr["Name"]), Convert.ToString(dr["AccountID"]),
                Convert.ToString(dr["Comments"]), Convert.ToString(dr["WebAccType"]), Convert.ToBoolean(dr["Enabled"]), DxUtil.ConvertToDateTime(dr["CreatedOn"]) ?? DateTime.MinValue,
                Convert.ToString(dr["CreatedBy"]), DxUtil.ConvertToDateTime(dr["ModifiedOn"]), Convert.ToString(dr["ModifiedBy"]), new Guid(Convert.ToString(dr["UID"])),
                Convert.ToString(dr["TStamp"])), prms).ToArray();
        }
    }
}
