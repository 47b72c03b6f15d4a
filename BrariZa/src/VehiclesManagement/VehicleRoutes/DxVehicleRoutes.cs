using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using DaldaTra.VehiclesManagement.VehicleRoutes;
using System.Threading;
#if SILVER
#else
using System.ServiceModel;
#endif

namespace BrariZa.VehiclesManagement.VehicleRoutes
{
    public class DxVehicleRoutes : IVehicleRoutes
    {
        public static double xRadiusOfEarthInKm = 6378.8;
        public static double xRadiusOfEarthInMiles = 3963.0;
        // http://mathforum.org/library/drmath/view/51699.html
        public static double xDegreesInOneRadian = 57.29577951308232;

        public event dlg_Exception evtException;
        private void xFireExceptionEvent(string message,Exception ex)
        {
            if (evtException != null)
                evtException(message,ex);
        }

        #region Add Vehicle Route
        public IAsyncResult xBeginAddVehicleRoute(long VehicleID, string RouteID, int RouteNumber, bool AutoKillBreach, string Comments, string AppliedBy, AsyncCallback cb)
        {
            try
            {
                dlg_AddVehicleRoute dlg = new dlg_AddVehicleRoute(xAddVehicleRoute);
                return dlg.BeginInvoke(VehicleID, RouteID, RouteNumber, AutoKillBreach, Comments, AppliedBy, cb, dlg);
            }
            catch (Exception ex)
            { throw ex; }
        }

        public bool xEndAddVehicleRoute(IAsyncResult iResult)
        {
            try
            {
                dlg_AddVehicleRoute dlg = (dlg_AddVehicleRoute)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            { throw ex; }
        }

        public bool AddVehicleRoute(long VehicleID, string RouteID, int RouteNumber, bool AutoKillBreach, string Comments, string AppliedBy)
        {
            try
            {
                bool permissionGranted = false;

                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("v-routes"))
                    {
                        permissionGranted = true;
                    }
                }
                else
                {
                    permissionGranted = true;
                }

                if (permissionGranted)
                {
                    IAsyncResult syncResult = xBeginAddVehicleRoute(VehicleID, RouteID, RouteNumber, AutoKillBreach, Comments, AppliedBy, null);
                    while (!syncResult.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    return xEndAddVehicleRoute(syncResult);
                }
                else
                {
                    throw (new Exception("Access is denied."));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private string m_insertQRY = string.Empty;
        private string InsertQRY
        {
            get
            {

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = "INSERT INTO [VehicleRoutes]([VehicleID], [RouteID], [RouteNumber], [Breached], [AutoKillBreach], [Comments], [AppliedOn], [AppliedBy], [UID]) VALUES(@VehicleID, @RouteID, @RouteNumber, 0, @AutoKillBreach, @Comments, @AppliedOn, @AppliedBy, NEWID());";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_insertQRY = "";
                }

                return m_insertQRY;
            }
        }

        public bool xAddVehicleRoute(long VehicleID, string RouteID, int RouteNumber, bool AutoKillBreach, string Comments, string AppliedBy)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(InsertQRY);

                db.AddInParameter(cmd, "@VehicleID", DbType.Int64, VehicleID);
                db.AddInParameter(cmd, "@RouteID", DbType.String, RouteID);
                db.AddInParameter(cmd, "@RouteNumber", DbType.Int32, RouteNumber);
                db.AddInParameter(cmd, "@AutoKillBreach", DbType.Boolean, AutoKillBreach);
                db.AddInParameter(cmd, "@Comments", DbType.String, Comments);
                db.AddInParameter(cmd, "@AppliedOn", DbType.DateTime, DateTime.Now.ToUniversalTime());
                db.AddInParameter(cmd, "@AppliedBy", DbType.String, AppliedBy);

                int ret = db.ExecuteNonQuery(cmd);

                if (ret == 1)
                {
                    #region Log Action History - START
                    string info = string.Format("VehicleID={0}, RouteID={1}, RouteNumber={2}, Breached={3}, AutoKillBreach={4}, Comments={5}, AppliedOn={6}, AppliedBy={7}"
                        , VehicleID, RouteID, RouteNumber, 0, AutoKillBreach, Comments, DateTime.Now.ToUniversalTime(), AppliedBy);
                    try
                    {
                        DxUtil.ActionsHistory.xBeginLogActionHistory(
                            "VehicleRoutes",
                            null,
                            VehicleID + "," + RouteID,
                            info,
                            "i",
                            AppliedBy,
                            null,
                            null);
                    }
                    catch (Exception exx)
                    {
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), info, exx.Message));
                    }
                    #endregion Log Action History - STOP
                }
                return (ret == 1);
            }
            catch (Exception ex)
            { throw ex; }
            finally
            {
                if (cmd != null)
                {
                    try
                    {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    }
                    catch { }
                }
                cmd = null;
            }
        }
        #endregion Add Vehicle Route

        #region Update Vehicle Route
        public IAsyncResult xBeginUpdateVehicleRoute(string NewRouteID, int RouteNumber, bool AutoKillBreach, string Comments, string AppliedBy, long VehicleID, string RouteID, string TStamp, AsyncCallback cb)
        {
            try
            {
                dlg_UpdateVehicleRoute dlg = new dlg_UpdateVehicleRoute(xUpdateVehicleRoute);
                return dlg.BeginInvoke(NewRouteID, RouteNumber, AutoKillBreach, Comments, AppliedBy, VehicleID, RouteID, TStamp, cb, dlg);
            }
            catch (Exception ex)
            { throw ex; }
        }

        public bool xEndUpdateVehicleRoute(IAsyncResult iResult)
        {
            try
            {
                dlg_UpdateVehicleRoute dlg = (dlg_UpdateVehicleRoute)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            { throw ex; }
        }

        public bool UpdateVehicleRoute(string NewRouteID, int RouteNumber, bool AutoKillBreach, string Comments, string AppliedBy, long VehicleID, string RouteID, string TStamp)
        {
            try
            {
                bool permissionGranted = false;

                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("v-routes"))
                    {
                        permissionGranted = true;
                    }
                }
                else
                {
                    permissionGranted = true;
                }

                if (permissionGranted)
                {


                    IAsyncResult syncResult = xBeginUpdateVehicleRoute(NewRouteID, RouteNumber, AutoKillBreach, Comments, AppliedBy, VehicleID, RouteID, TStamp, null);
                    while (!syncResult.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    return xEndUpdateVehicleRoute(syncResult);
                }
                else
                {
                    throw (new Exception("Access is denied."));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private string m_updateQRY = string.Empty;
        private string UpdateQRY
        {
            get 
            {

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    m_updateQRY = "UPDATE [VehicleRoutes] SET [RouteID]=@NewRouteID, [RouteNumber]=@RouteNumber, [AutoKillBreach]=@AutoKillBreach, [Comments]=@Comments, [AppliedOn]=@AppliedOn, [AppliedBy]=@AppliedBy WHERE [VehicleID]=@VehicleID AND [RouteID]=@RouteID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20))=@TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_updateQRY = "";
                }

                return m_updateQRY;
            }
        }

        public bool xUpdateVehicleRoute(string NewRouteID, int RouteNumber, bool AutoKillBreach, string Comments, string AppliedBy, long VehicleID, string RouteID, string TStamp)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(UpdateQRY);

                db.AddInParameter(cmd, "@NewRouteID", DbType.String, NewRouteID);
                db.AddInParameter(cmd, "@RouteNumber", DbType.Int32, RouteNumber);
                db.AddInParameter(cmd, "@AutoKillBreach", DbType.Boolean, AutoKillBreach);
                db.AddInParameter(cmd, "@Comments", DbType.String, Comments);
                db.AddInParameter(cmd, "@AppliedOn", DbType.DateTime, DateTime.Now.ToUniversalTime());
                db.AddInParameter(cmd, "@AppliedBy", DbType.String, AppliedBy);
                db.AddInParameter(cmd, "@VehicleID", DbType.Int64, VehicleID);
                db.AddInParameter(cmd, "@RouteID", DbType.String, RouteID);
                db.AddInParameter(cmd, "@TStamp", DbType.String, TStamp);

                int ret = db.ExecuteNonQuery(cmd);

                if (ret == 1)
                {
                    #region Log Action History - START
                    string info = string.Format("VehicleID={0}, RouteID={1}, RouteNumber={2}, Breached={3}, AutoKillBreach={4}, Comments={5}, AppliedOn={6}, AppliedBy={7}, TStamp={8}, NewRouteID={9}"
                        , VehicleID, RouteID, RouteNumber, 0, AutoKillBreach, Comments, DateTime.Now.ToUniversalTime(), AppliedBy, TStamp, NewRouteID);
                    try
                    {
                        DxUtil.ActionsHistory.xBeginLogActionHistory(
                            "VehicleRoutes",
                            null,
                            VehicleID + "," + RouteID,
                            info,
                            "u",
                            AppliedBy,
                            null,
                            null);
                    }
                    catch (Exception exx)
                    {
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), info, exx.Message));
                    }
                    #endregion Log Action History - STOP
                }
                return (ret == 1);
            }
            catch (Exception ex)
            { throw ex; }
            finally
            {
                if (cmd != null)
                {
                    try
                    {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    }
                    catch { }
                }
                cmd = null;
            }
        }
        #endregion Update Vehicle Route

        #region Update Route Status
        public IAsyncResult xBeginUpdateRouteStatus(bool breached, long VehicleID, string RouteID)
        {
            try
            {
                dlg_VehicleRouteBreached dlg = new dlg_VehicleRouteBreached(xUpdateRouteStatus);
                RouteBreachedCBState cbState = new RouteBreachedCBState(dlg, VehicleID, RouteID, breached);
                return dlg.BeginInvoke(breached, VehicleID, RouteID, xEndUpdateRouteStatus, cbState);
            }
            catch (Exception ex)
            { throw ex; }
        }

        public void xEndUpdateRouteStatus(IAsyncResult iResult)
        {
            RouteBreachedCBState cbState = null;
            try
            {
                cbState = (RouteBreachedCBState)iResult.AsyncState;
                cbState.m_dlgState.EndInvoke(iResult);
            }
            catch (Exception ex)
            {
                if (cbState == null)
                {
                    Logger.Write("Failed to recover state from asyn-operation. " + ex.Message);
                }
                else
                {
                    Logger.Write(string.Format("Failed to update vehicle ({0}) geo-fence ({1}) breach status ({2}). {3}", cbState.m_VehicleID, cbState.m_RouteID, cbState.m_Breached, ex.Message));
                }
            }
        }

        private class RouteBreachedCBState
        {
            public dlg_VehicleRouteBreached m_dlgState = null;
            public long m_VehicleID = -1;
            public string m_RouteID = null;
            public bool m_Breached = false;

            public RouteBreachedCBState(dlg_VehicleRouteBreached dlg, long vehicleID, string routeID, bool breached)
            {
                m_dlgState = dlg;
                m_VehicleID = vehicleID;
                m_RouteID = routeID;
                m_Breached = breached;
            }
        }

        private string UpdateBreachQRY
        {
            get
            {

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    return "UPDATE [VehicleRoutes] SET [Breached]=@Breached WHERE [VehicleID]=@VehicleID AND [RouteID]=@RouteID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    return "";
                }

                return null;
            }
        }
        public void xUpdateRouteStatus(bool breached, long VehicleID, string RouteID)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(UpdateBreachQRY);

                db.AddInParameter(cmd, "@Breached", DbType.Boolean, breached);
                db.AddInParameter(cmd, "@VehicleID", DbType.Int64, VehicleID);
                db.AddInParameter(cmd, "@RouteID", DbType.String, RouteID);

                int ret = db.ExecuteNonQuery(cmd);

                if (ret == 1)
                {
                    #region Log Action History - START
                    string info = string.Format("VehicleID={0}, RouteID={1}, Breached={2}, AppliedBy={3}"
                        , VehicleID, RouteID, breached, "AutoUpdate");
                    try
                    {
                        DxUtil.ActionsHistory.xBeginLogActionHistory(
                            "VehicleRoutes",
                            null,
                            VehicleID + "," + RouteID,
                            info,
                            "u",
                            "AutoUpdate",
                            null,
                            null);
                    }
                    catch (Exception exx)
                    {
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), info, exx.Message));
                    }
                    #endregion Log Action History - STOP
                }
            }
            catch (Exception ex)
            { throw ex; }
            finally
            {
                if (cmd != null)
                {
                    try
                    {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    }
                    catch { }
                }
                cmd = null;
            }
        }
        #endregion Update Route Status

        #region Delete Vehicle Route
        public IAsyncResult xBeginDeleteVehicleRoute(long VehicleID, string RouteID, string TStamp, string DeletedBy, AsyncCallback cb)
        {
            try
            {
                dlg_DeleteVehicleRoute dlg = new dlg_DeleteVehicleRoute(xDeleteVehicleRoute);
                return dlg.BeginInvoke(VehicleID, RouteID, TStamp, DeletedBy, cb, dlg);
            }
            catch (Exception ex)
            { throw ex; }
        }

        public bool xEndDeleteVehicleRoute(IAsyncResult iResult)
        {
            try
            {
                dlg_DeleteVehicleRoute dlg = (dlg_DeleteVehicleRoute)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            { throw ex; }
        }

        public bool DeleteVehicleRoute(long VehicleID, string RouteID, string TStamp, string DeletedBy)
        {
            try
            {
                bool permissionGranted = false;

                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("v-routes"))
                    {
                        permissionGranted = true;
                    }
                }
                else
                {
                    permissionGranted = true;
                }

                if (permissionGranted)
                {
                    IAsyncResult syncResult = xBeginDeleteVehicleRoute(VehicleID, RouteID, TStamp, DeletedBy, null);
                    while (!syncResult.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    return xEndDeleteVehicleRoute(syncResult);
                }
                else
                {
                    throw (new Exception("Access is denied."));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private string m_deleteQRY = string.Empty;
        private string DeleteQRY
        {
            get
            {
                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    m_deleteQRY = "DELETE FROM [VehicleRoutes] WHERE [VehicleID]=@VehicleID AND [RouteID]=@RouteID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    m_deleteQRY = "";
                }

                return m_deleteQRY;
            }
        }


        public bool xDeleteVehicleRoute(long VehicleID, string RouteID, string TStamp, string DeletedBy)
        {
            DbCommand cmd = null;
            try
            {
                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(DeleteQRY);

                db.AddInParameter(cmd, "@VehicleID", DbType.Int64, VehicleID);
                db.AddInParameter(cmd, "@RouteID", DbType.String, RouteID);
                db.AddInParameter(cmd, "@TStamp", DbType.String, TStamp);

                int ret = db.ExecuteNonQuery(cmd);

                if (ret == 1)
                {
                    #region Log Action History - START
                    string info = string.Format("VehicleID={0}, RouteID={1}, TStamp={2}, DeletedBy={3}"
                        , VehicleID, RouteID, TStamp, DeletedBy);
                    try
                    {
                        DxUtil.ActionsHistory.xBeginLogActionHistory(
                            "VehicleRoutes",
                            null,
                            VehicleID + "," + RouteID,
                            info,
                            "d",
                            DeletedBy,
                            null,
                            null);
                    }
                    catch (Exception exx)
                    {
                        Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), info, exx.Message));
                    }
                    #endregion Log Action History - STOP
                }
                return (ret == 1);
            }
            catch (Exception ex)
            { throw ex; }
            finally
            {
                if (cmd != null)
                {
                    try
                    {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    }
                    catch { }
                }
                cmd = null;
            }
        }
        #endregion Delete Vehicle Route

        #region Get Vehicle Route
        public IAsyncResult xBeginGetVehicleRoute(long vehicleID, string routeID, AsyncCallback cb)
        {
            try
            {
                dlg_GetVehicleRoute dlg = new dlg_GetVehicleRoute(xGetVehicleRoute);
                return dlg.BeginInvoke(vehicleID, routeID, cb, dlg);
            }
            catch (Exception ex)
            { throw ex; }
        }

        public VehicleRoute xEndGetVehicleRoute(IAsyncResult iResult)
        {
            try
            {
                dlg_GetVehicleRoute dlg = (dlg_GetVehicleRoute)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            { throw ex; }
        }

        public VehicleRoute GetVehicleRoute(long vehicleID, string routeID)
        {
            try
            {
                bool permissionGranted = false;

                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("v-routes"))
                    {
                        permissionGranted = true;
                    }
                }
                else
                {
                    permissionGranted = true;
                }

                if (permissionGranted)
                {
                    IAsyncResult syncResult = xBeginGetVehicleRoute(vehicleID, routeID, null);
                    while (!syncResult.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    return xEndGetVehicleRoute(syncResult);
                }
                else
                {
                    throw (new Exception("Access is denied."));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public VehicleRoute xGetVehicleRoute(long vehicleID, string routeID)
        {
            DbCommand cmd = null;
            VehicleRoute vr = null;
            IDataReader rdr = null;

            try
            {
                string qry = string.Empty;

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "SELECT [VehicleID], [RouteID], [RouteNumber], [Breached], [AutoKillBreach], [Comments], [AppliedOn], [AppliedBy], [UID], CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM [VehicleRoutes] WHERE [VehicleID] = @VehicleID AND [RouteID]=@RouteID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }

                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(qry);
                db.AddInParameter(cmd, "@VehicleID", DbType.Int64, vehicleID);
                db.AddInParameter(cmd, "@RouteID", DbType.String, routeID);

                rdr = db.ExecuteReader(cmd);
                if (rdr.Read())
                {
                    vr = new VehicleRoute(
                        Convert.ToInt64(rdr["VehicleID"])
                        , Convert.ToString(rdr["RouteID"])
                        , Convert.ToInt32(rdr["RouteNumber"])
                        , Convert.ToBoolean(rdr["Breached"])
                        , Convert.ToBoolean(rdr["AutoKillBreach"])
                        , Convert.ToString(rdr["Comments"])
                        , Convert.ToDateTime(rdr["AppliedOn"])
                        , Convert.ToString(rdr["AppliedBy"])
                        , ((Guid)rdr["UID"]).ToString()
                        , Convert.ToString(rdr["TStamp"]));
                }

                return vr;
            }
            catch (Exception ex)
            { throw ex; }
            finally
            {
                if (cmd != null)
                {
                    try
                    {
                        cmd.Connection.Close();
                        cmd.Connection.Dispose();
                    }
                    catch { }
                }
                cmd = null;
            }
        }
        #endregion Get Vehicle Route

        #region Get Vehicle Routes
        public IAsyncResult xBeginGetVehicleRoutes(long VehicleID,AsyncCallback cb)
        {
            try
            {
                dlg_GetVehicleRoutes dlg = new dlg_GetVehicleRoutes(xGetVehicleRoutes);
                return dlg.BeginInvoke(VehicleID, cb, dlg);
            }
            catch (Exception ex)
            { throw ex; }
        }

        public VehicleRoute[] xEndGetVehicleRoutes(IAsyncResult iResult)
        {
            try
            {
                dlg_GetVehicleRoutes dlg = (dlg_GetVehicleRoutes)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            { throw ex; }
        }

        public VehicleRoute[] GetVehicleRoutes(long VehicleID)
        {
            try
            {
                bool permissionGranted = false;

                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("v-routes"))
                    {
                        permissionGranted = true;
                    }
                }
                else
                {
                    permissionGranted = true;
                }

                if (permissionGranted)
                {
                    IAsyncResult syncResult = xBeginGetVehicleRoutes(VehicleID, null);
                    while (!syncResult.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    return xEndGetVehicleRoutes(syncResult);
                }
                else
                {
                    throw (new Exception("Access is denied."));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public VehicleRoute[] xGetVehicleRoutes(long VehicleID)
        {
            DbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                string qry = string.Empty;

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "SELECT [VehicleID], [RouteID], [RouteNumber], [Breached], [AutoKillBreach], [Comments], [AppliedOn], [AppliedBy], [UID], CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM [VehicleRoutes] WHERE [VehicleID] = @VehicleID ORDER BY [RouteNumber];";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }

                List<VehicleRoute> oVehicleRoutes = new List<VehicleRoute>();

                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(qry);
                db.AddInParameter(cmd, "@VehicleID", DbType.Int64, VehicleID);
                rdr = db.ExecuteReader(cmd);
                while (rdr.Read())
                {
                    oVehicleRoutes.Add(
                        new VehicleRoute(
                        Convert.ToInt64(rdr["VehicleID"])
                        , Convert.ToString(rdr["RouteID"])
                        , Convert.ToInt32(rdr["RouteNumber"])
                        , Convert.ToBoolean(rdr["Breached"])
                        , Convert.ToBoolean(rdr["AutoKillBreach"])
                        , Convert.ToString(rdr["Comments"])
                        , Convert.ToDateTime(rdr["AppliedOn"])
                        , Convert.ToString(rdr["AppliedBy"])
                        , Convert.ToString(rdr["UID"])
                        , Convert.ToString(rdr["TStamp"]))
                    );
                }

                return oVehicleRoutes.ToArray();
            }
            catch (Exception ex)
            { throw ex; }
            finally
            {
                if (rdr != null)
                {
                    if (rdr.IsClosed == false)
                    {
                        try { rdr.Close(); }
                        catch { }
                        rdr = null;
                    }
                }

                try
                {
                    cmd.Connection.Close();
                    cmd.Connection.Dispose();
                }
                catch { }

                cmd = null;
            }
        }
        #endregion Get Vehicle Routes

        #region Get Breached Routes
        public IAsyncResult xBeginGetBreachedRoutes(bool inside,AsyncCallback cb)
        {
            try
            {
                dlg_GetBreachedRoutes dlg = new dlg_GetBreachedRoutes(xGetBreachedRoutes);
                return dlg.BeginInvoke(inside, cb, dlg);
            }
            catch (Exception ex)
            { throw ex; }
        }

        public VehicleLineRoute[] xEndGetBreachedRoutes(IAsyncResult iResult)
        {
            try
            {
                dlg_GetBreachedRoutes dlg = (dlg_GetBreachedRoutes)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            { throw ex; }
        }

        public VehicleLineRoute[] xGetBreachedRoutes(bool inside)
        {
            DbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                string qry = string.Empty;

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    if (inside)
                    {
                        qry = "SELECT RecentValidLocation.X, RecentValidLocation.Y, Vehicles.VehicleID, Vehicles.RegNo, Vehicles.GroupID, GeoRoutes.RouteID, GeoRoutes.Name, VehicleRoutes.RouteNumber, VehicleRoutes.Breached, VehicleRoutes.AutoKillBreach, Vehicles.AutoSMS, Vehicles.Alerts, Vehicles.AutoEmail, Vehicles.EmailAlerts, Vehicles.Email FROM VehicleRoutes JOIN RecentValidLocation ON VehicleRoutes.VehicleID = RecentValidLocation.VehicleID JOIN Vehicles ON  Vehicles.VehicleID = VehicleRoutes.VehicleID JOIN GeoRoutes ON VehicleRoutes.RouteID = GeoRoutes.RouteID WHERE VehicleRoutes.Breached = 1 AND GEOGRAPHY::STGeomFromText('POINT(' + CAST(RecentValidLocation.X AS NVARCHAR(14)) + ' ' +  CAST(RecentValidLocation.Y AS NVARCHAR(14)) + ')', 4326).STDistance(GeoRoutes.RoutePath) <= 50;";
                    }
                    else
                    {
                        qry = "SELECT RecentValidLocation.X, RecentValidLocation.Y, Vehicles.VehicleID, Vehicles.RegNo, Vehicles.GroupID, GeoRoutes.RouteID, GeoRoutes.Name, VehicleRoutes.RouteNumber, VehicleRoutes.Breached, VehicleRoutes.AutoKillBreach, Vehicles.AutoSMS, Vehicles.Alerts, Vehicles.AutoEmail, Vehicles.EmailAlerts, Vehicles.Email FROM VehicleRoutes JOIN RecentValidLocation ON VehicleRoutes.VehicleID = RecentValidLocation.VehicleID JOIN Vehicles ON  Vehicles.VehicleID = VehicleRoutes.VehicleID JOIN GeoRoutes ON VehicleRoutes.RouteID = GeoRoutes.RouteID WHERE VehicleRoutes.Breached = 0 AND GEOGRAPHY::STGeomFromText('POINT(' + CAST(RecentValidLocation.X AS NVARCHAR(14)) + ' ' +  CAST(RecentValidLocation.Y AS NVARCHAR(14)) + ')', 4326).STDistance(GeoRoutes.RoutePath) > 50;";
                    }
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    if (inside)
                    {
                        qry = "SELECT RecentValidLocation.X, RecentValidLocation.Y, Vehicles.VehicleID, Vehicles.RegNo, Vehicles.GroupID, GeoRoutes.RouteID, GeoRoutes.Name, VehicleRoutes.RouteNumber, VehicleRoutes.Breached, VehicleRoutes.AutoKillBreach, Vehicles.AutoSMS, Vehicles.Alerts, Vehicles.AutoEmail, Vehicles.EmailAlerts, Vehicles.Email FROM VehicleRoutes INNER JOIN RecentValidLocation ON VehicleRoutes.VehicleID = RecentValidLocation.VehicleID INNER JOIN Vehicles ON Vehicles.VehicleID = VehicleRoutes.VehicleID INNER JOIN GeoRoutes ON VehicleRoutes.RouteID = GeoRoutes.RouteID WHERE VehicleRoutes.Breached = 1 AND ST_Distance(GeomFromText(CONCAT('POINT(', RecentValidLocation.X, '  ', RecentValidLocation.Y, ')')), GeoRoutes.RoutePath) <= 50;";
                    }
                    else
                    {
                        qry = "SELECT RecentValidLocation.X, RecentValidLocation.Y, Vehicles.VehicleID, Vehicles.RegNo, Vehicles.GroupID, GeoRoutes.RouteID, GeoRoutes.Name, VehicleRoutes.RouteNumber, VehicleRoutes.Breached, VehicleRoutes.AutoKillBreach, Vehicles.AutoSMS, Vehicles.Alerts, Vehicles.AutoEmail, Vehicles.EmailAlerts, Vehicles.Email FROM VehicleRoutes INNER JOIN RecentValidLocation ON VehicleRoutes.VehicleID = RecentValidLocation.VehicleID INNER JOIN Vehicles ON Vehicles.VehicleID = VehicleRoutes.VehicleID INNER JOIN GeoRoutes ON VehicleRoutes.RouteID = GeoRoutes.RouteID WHERE VehicleRoutes.Breached = 0 AND ST_Distance(GeomFromText(CONCAT('POINT(', RecentValidLocation.X, '  ', RecentValidLocation.Y, ')')), GeoRoutes.RoutePath) > 50;";
                    }
                }

                List<VehicleLineRoute> oLastLocations = new List<VehicleLineRoute>();

                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(qry);

                rdr = db.ExecuteReader(cmd);
                while (rdr.Read())
                {
                    VehicleLineRoute ll = new VehicleLineRoute(
                        Convert.ToDouble(rdr["X"])
                        , Convert.ToDouble(rdr["Y"])
                        , Convert.ToInt64(rdr["VehicleID"])
                        , Convert.ToString(rdr["RegNo"])
                        , Convert.ToString(rdr["GroupID"])
                        , Convert.ToString(rdr["RouteID"])
                        , Convert.ToString(rdr["Name"])
                        , Convert.ToInt32(rdr["RouteNumber"])
                        , Convert.ToBoolean(rdr["Breached"])
                        , Convert.ToBoolean(rdr["AutoKillBreach"])
                        , Convert.ToBoolean(rdr["AutoSMS"])
                        , Convert.ToString(rdr["Alerts"])
                        , Convert.ToBoolean(rdr["AutoEmail"])
                        , Convert.ToString(rdr["EmailAlerts"])
                        , Convert.ToString(rdr["Email"]));

                    oLastLocations.Add(ll);
                }


                return oLastLocations.ToArray();
            }
            catch (Exception ex)
            { throw ex; }
            finally
            {
                if (rdr != null)
                {
                    if (rdr.IsClosed == false)
                    {
                        try { rdr.Close(); }
                        catch { }
                        rdr = null;
                    }
                }

                try
                {
                    cmd.Connection.Close();
                    cmd.Connection.Dispose();
                }
                catch { }

                cmd = null;
            }
        }

        #endregion Get Breached Routes

        #region Get Vehicle Line Routes
        public IAsyncResult xBeginGetVehicleLineRoutes(long VehicleID, AsyncCallback cb)
        {
            try
            {
                dlg_GetVehicleLineRoute dlg = new dlg_GetVehicleLineRoute(xGetVehicleLineRoutes);
                return dlg.BeginInvoke(VehicleID, cb, dlg);
            }
            catch (Exception ex)
            { throw ex; }
        }

        public VehicleLineRoute[] xEndGetVehicleLineRoutes(IAsyncResult iResult)
        {
            try
            {
                dlg_GetVehicleLineRoute dlg = (dlg_GetVehicleLineRoute)iResult.AsyncState;
                return dlg.EndInvoke(iResult);
            }
            catch (Exception ex)
            { throw ex; }
        }

        public VehicleLineRoute[] GetVehicleLineRoutes(long VehicleID)
        {
            try
            {
                bool permissionGranted = false;

                if (DxUtil.EnableSecurity)
                {
                    if (Thread.CurrentPrincipal.IsInRole("v-routes"))
                    {
                        permissionGranted = true;
                    }
                }
                else
                {
                    permissionGranted = true;
                }

                if (permissionGranted)
                {
                    IAsyncResult syncResult = xBeginGetVehicleLineRoutes(VehicleID, null);
                    while (!syncResult.IsCompleted)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    return xEndGetVehicleLineRoutes(syncResult);
                }
                else
                {
                    throw (new Exception("Access is denied."));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public VehicleLineRoute[] xGetVehicleLineRoutes(long VehicleID)
        {
            DbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                string qry = string.Empty;

                if (DxUtil.CoreDBServerType.Equals("mssql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "SELECT VehicleRoutes.RouteID, GeoRoutes.Name, RoutePath.STAsText() AS RoutePath, Breached , AutoKillBreach FROM VehicleRoutes LEFT OUTER JOIN GeoRoutes ON (VehicleRoutes.RouteID = GeoRoutes.RouteID) WHERE VehicleID = @VehicleID;";
                }
                else if (DxUtil.CoreDBServerType.Equals("mysql", StringComparison.OrdinalIgnoreCase))
                {
                    qry = "";
                }

                List<VehicleLineRoute> oLastLocations = new List<VehicleLineRoute>();

                Database db = DxUtil.GetCoreDatabase();
                cmd = db.GetSqlStringCommand(qry);
                db.AddInParameter(cmd, "@VehicleID", DbType.Int64, VehicleID);

                rdr = db.ExecuteReader(cmd);
                while (rdr.Read())
                {
                    VehicleLineRoute ll = new VehicleLineRoute(
                        Convert.ToString(rdr["RouteID"])
                        , Convert.ToString(rdr["Name"])
                        , Convert.ToString(rdr["RoutePath"])
                        , Convert.ToBoolean(rdr["Breached"])
                        , Convert.ToBoolean(rdr["AutoKillBreach"]));

                    oLastLocations.Add(ll);
                }


                return oLastLocations.ToArray();
            }
            catch (Exception ex)
            { throw ex; }
            finally
            {
                if (rdr != null)
                {
                    if (rdr.IsClosed == false)
                    {
                        try { rdr.Close(); }
                        catch { }
                        rdr = null;
                    }
                }

                try
                {
                    cmd.Connection.Close();
                    cmd.Connection.Dispose();
                }
                catch { }

                cmd = null;
            }
        }
        #endregion Get Vehicle Line Routes

        #region Helpers
        public double xFindDistanceInKilometersBetween(double P1x, double P1y, double P2x, double P2y)
        {
            P1x = P1x / xDegreesInOneRadian;
            P1y = P1y / xDegreesInOneRadian;
            P2y = P2y / xDegreesInOneRadian;
            P2x = P2x / xDegreesInOneRadian;
            return (xRadiusOfEarthInKm * Math.Acos(
                Math.Sin(P1y) * Math.Sin(P2y)
                + Math.Cos(P1y) * Math.Cos(P2y) * Math.Cos(P2x - P1x)));
        }

        public double xFindDistanceInMilesBetween(double P1x, double P1y, double P2x, double P2y)
        {
            P1x = P1x / xDegreesInOneRadian;
            P1y = P1y / xDegreesInOneRadian;
            P2y = P2y / xDegreesInOneRadian;
            P2x = P2x / xDegreesInOneRadian;
            return (xRadiusOfEarthInMiles * Math.Acos(
                Math.Sin(P1y) * Math.Sin(P2y)
                + Math.Cos(P1y) * Math.Cos(P2y) * Math.Cos(P2x - P1x)));
        }
        #endregion Helpers
    }
}
