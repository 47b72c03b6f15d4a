using System;
using System.Data;
using System.Threading;

using DaldaTra.CustomersManagement.WebVehicles;

namespace BrariZa.CustomersManagement.WebVehicles
{
    /// <summary>
    /// Links web accounts to single vehicles (WebVehicles), as DxWebGroups links them to groups.
    /// The role check lives only in the public wrappers.
    /// </summary>
    public class DxWebVehicles : IWebVehicles
    {
        public bool AddWebVehicle(string WebID, Int64 VehicleID, string CreatedBy)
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
                dlg_AddWebVehicle _dlg = new dlg_AddWebVehicle(xAddWebVehicle);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(WebID, VehicleID, CreatedBy, null, null);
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

        public bool xAddWebVehicle(string WebID, Int64 VehicleID, string CreatedBy)
        {
            String sql = "INSERT INTO [WebVehicles] ([WebID], [VehicleID], [CreatedOn], [CreatedBy], UID) VALUES (@WebID, @VehicleID, @CreatedOn, @CreatedBy, NEWID());";
            String description = String.Format("WebID={0}, VehicleID={1}, CreatedBy={2}", WebID, VehicleID, CreatedBy);
            return DxExec.ExecuteAudited(DxUtil.GetCoreDatabase(), "WebVehicles", sql, null, WebID + "," + VehicleID, description, "i", CreatedBy,
                "@WebID", DbType.String, WebID, "@VehicleID", DbType.Int64, VehicleID,
                "@CreatedOn", DbType.DateTime, DateTime.Now.ToUniversalTime(), "@CreatedBy", DbType.String, CreatedBy);
        }

        public bool DeleteWebVehicle(string WebID, Int64 VehicleID, string TStamp, string DeletedBy)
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
                dlg_DeleteWebVehicle _dlg = new dlg_DeleteWebVehicle(xDeleteWebVehicle);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(WebID, VehicleID, TStamp, DeletedBy, null, null);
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

        public bool xDeleteWebVehicle(string WebID, Int64 VehicleID, string TStamp, string DeletedBy)
        {
            String sql = "DELETE FROM [WebVehicles] WHERE [WebID] = @WebID AND [VehicleID] = @VehicleID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";
            String description = String.Format("WebID={0}, VehicleID={1}, DeletedBy={2}", WebID, VehicleID, DeletedBy);
            return DxExec.ExecuteAudited(DxUtil.GetCoreDatabase(), "WebVehicles", sql, WebID + "," + VehicleID, null, description, "d", DeletedBy,
                "@WebID", DbType.String, WebID, "@VehicleID", DbType.Int64, VehicleID, "@TStamp", DbType.String, TStamp);
        }

        public WebVehicle[] GetWebVehicles(string WebID)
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

        public WebVehicle[] xGetWebVehicles(string WebID)
        {
            String sql = "SELECT WebVehicles.WebID, Customers.CustomerID,"
                       + " FirstName + ' ' + LastName AS CustomerName, Vehicles.VehicleID, Vehicles.RegNo AS VehicleRegNo,"
                       + " Vehicles.ServiceStatusID, Vehicles.LocationStatus, IconType AS Icon,"
                       + " WebVehicles.CreatedOn, WebVehicles.CreatedBy, WebVehicles.UID, (CAST(CAST(WebVehicles.TStamp as bigint) as nvarchar(20))) AS TStamp"
                       + " FROM WebVehicles INNER JOIN Vehicles ON (WebVehicles.VehicleID = Vehicles.VehicleID)"
                       + " LEFT OUTER JOIN WebAccounts ON (WebVehicles.WebID = WebAccounts.WebID)"
                       + " LEFT OUTER JOIN Customers ON (WebAccounts.CustomerID = Customers.CustomerID)"
                       + " LEFT OUTER JOIN VehicleBrands ON (VehicleBrands.BrandID = Vehicles.BrandID)"
                       + " WHERE (WebVehicles.WebID = @WebID) ORDER BY Vehicles.RegNo;";
            return DxExec.Read(DxUtil.GetCoreDatabase(), sql, _dr => new WebVehicle(Convert.ToString(_dr["WebID"]), DxUtil.ConvertToInt64(_dr["CustomerID"]) ?? 0,
                Convert.ToString(_dr["CustomerName"]), Convert.ToInt64(_dr["VehicleID"]), Convert.ToString(_dr["VehicleRegNo"]), Convert.ToString(_dr["ServiceStatusID"]),
                Convert.ToString(_dr["LocationStatus"]), Convert.ToString(_dr["Icon"]), Convert.ToDateTime(_dr["CreatedOn"]),
                Convert.ToString(_dr["CreatedBy"]), new Guid(Convert.ToString(_dr["UID"])), Convert.ToString(_dr["TStamp"])),
                "@WebID", DbType.String, WebID).ToArray();
        }
    }
}
