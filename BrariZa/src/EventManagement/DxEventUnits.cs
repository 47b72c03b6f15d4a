using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

using DaldaTra;
using DaldaTra.EventManagement;

namespace BrariZa.EventManagement
{
    public delegate bool dlg_RegisterEventVehicle(Guid EventUID, Int64 VehicleID, bool EventAttended, String RegisteredBy);

    /// <summary>
    /// The vehicles sent to an event (EventUnits): registering them, their arrival at the event
    /// point, and the reach reports. Distances are in miles, as in DxEvents' scans; an event is
    /// current while its status is 'ongoing'.
    /// </summary>
    public class DxEventUnits : IEventUnits
    {
        private const String ReportQRY = "SELECT Events.UID, Events.Title, EventUnits.VehicleID, Vehicles.RegNo, ISNULL(EventUnits.EventAttended,0) AS EventAttended, "
            + "Events.EventStartTime, EventUnits.EnteringTime FROM EventUnits INNER JOIN Events ON (EventUnits.EventUID = Events.UID) "
            + "LEFT OUTER JOIN Vehicles ON (EventUnits.VehicleID = Vehicles.VehicleID) WHERE {0} ORDER BY Events.EventStartTime, Vehicles.RegNo;";

        public bool RegisterEventVehicle(Guid EventUID, Int64 VehicleID, bool EventAttended, String RegisteredBy)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("track-events"))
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
                dlg_RegisterEventVehicle _dlg = new dlg_RegisterEventVehicle(xRegisterEventVehicle);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(EventUID, VehicleID, EventAttended, RegisteredBy, null, null);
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

        public bool xRegisterEventVehicle(Guid EventUID, Int64 VehicleID, bool EventAttended, String RegisteredBy)
        {
            String sql = "INSERT INTO EventUnits (EventUID, VehicleID, EventAttended, RegisteredOn, RegisteredBy) VALUES (@EventUID, @VehicleID, @EventAttended, @RegisteredOn, @RegisteredBy);";
            return DxExec.ExecuteAudited(DxUtil.GetCoreDatabase(), "EventUnits", sql, null, EventUID + "," + VehicleID,
                String.Format("EventUID={0}, VehicleID={1}, EventAttended={2}, RegisteredBy={3}", EventUID, VehicleID, EventAttended, RegisteredBy), "i", RegisteredBy,
                "@EventUID", DbType.Guid, EventUID, "@VehicleID", DbType.Int64, VehicleID, "@EventAttended", DbType.Boolean, EventAttended,
                "@RegisteredOn", DbType.DateTime, DateTime.Now.ToUniversalTime(), "@RegisteredBy", DbType.String, RegisteredBy);
        }

        public bool VehicleEnteredEventPoint(bool EventAttended, DateTime EnteringTime, Guid EventUID, Int64 VehicleID, String ModifiedBy)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("track-events"))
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
                dlg_VehicleEnteredEventPoint _dlg = new dlg_VehicleEnteredEventPoint(xVehicleEnteredEventPoint);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(EventAttended, EnteringTime, EventUID, VehicleID, ModifiedBy, null, null);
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

        public bool xVehicleEnteredEventPoint(bool EventAttended, DateTime EnteringTime, Guid EventUID, Int64 VehicleID, String ModifiedBy)
        {
            String sql = "UPDATE EventUnits SET EventAttended = @EventAttended, EnteringTime = @EnteringTime, ModifiedOn = @ModifiedOn, ModifiedBy = @ModifiedBy WHERE EventUID = @EventUID AND VehicleID = @VehicleID;";
            return DxExec.ExecuteAudited(DxUtil.GetCoreDatabase(), "EventUnits", sql, EventUID + "," + VehicleID, EventUID + "," + VehicleID,
                String.Format("EventUID={0}, VehicleID={1}, EventAttended={2}, EnteringTime={3}, ModifiedBy={4}", EventUID, VehicleID, EventAttended, EnteringTime, ModifiedBy), "m", ModifiedBy,
                "@EventAttended", DbType.Boolean, EventAttended, "@EnteringTime", DbType.DateTime, EnteringTime, "@ModifiedOn", DbType.DateTime, DateTime.Now.ToUniversalTime(),
                "@ModifiedBy", DbType.String, ModifiedBy, "@EventUID", DbType.Guid, EventUID, "@VehicleID", DbType.Int64, VehicleID);
        }

        public bool DeleteVehicle(String Deletedby, Guid EventUID, Int64 VehicleID, String TStamp)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("track-events"))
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
                dlg_DeleteVehicle _dlg = new dlg_DeleteVehicle(xDeleteVehicle);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(Deletedby, EventUID, VehicleID, TStamp, null, null);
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

        public bool xDeleteVehicle(String Deletedby, Guid EventUID, Int64 VehicleID, String TStamp)
        {
            String sql = "DELETE FROM EventUnits WHERE EventUID = @EventUID AND VehicleID = @VehicleID AND CAST(CAST(TStamp AS BIGINT) AS nvarchar(20)) = @TStamp;";
            return DxExec.ExecuteAudited(DxUtil.GetCoreDatabase(), "EventUnits", sql, EventUID + "," + VehicleID, null,
                String.Format("EventUID={0}, VehicleID={1}, DeletedBy={2}", EventUID, VehicleID, Deletedby), "d", Deletedby,
                "@EventUID", DbType.Guid, EventUID, "@VehicleID", DbType.Int64, VehicleID, "@TStamp", DbType.String, TStamp);
        }

        public EventUnit[] GetEventUnits(Guid EventUID)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("track-events"))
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
                dlg_GetEventUnits _dlg = new dlg_GetEventUnits(xGetEventUnits);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(EventUID, null, null);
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

        public EventUnit[] xGetEventUnits(Guid EventUID)
        {
            String sql = "SELECT EventUnits.EventUID, EventUnits.VehicleID, Vehicles.RegNo, ISNULL(EventUnits.EventAttended,0) AS EventAttended, EventUnits.EnteringTime, "
                       + "CAST(CAST(EventUnits.TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM EventUnits LEFT OUTER JOIN Vehicles ON (EventUnits.VehicleID = Vehicles.VehicleID) "
                       + "WHERE EventUnits.EventUID = @EventUID ORDER BY Vehicles.RegNo;";
            return DxExec.Read(DxUtil.GetCoreDatabase(), sql, dr => new EventUnit(new Guid(Convert.ToString(dr["EventUID"])), Convert.ToInt64(dr["VehicleID"]),
                Convert.ToString(dr["RegNo"]), Convert.ToBoolean(dr["EventAttended"]), DxUtil.ConvertToDateTime(dr["EnteringTime"]), Convert.ToString(dr["TStamp"])),
                "@EventUID", DbType.Guid, EventUID).ToArray();
        }

        public EventReachReport GetEventReachReport(Guid UID)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("track-events"))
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
                dlg_GetEventReachReport _dlg = new dlg_GetEventReachReport(xGetEventReachReport);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(UID, null, null);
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
        /// The event's start and the first arrival of one of its vehicles, or null when the event
        /// does not exist.
        /// </summary>
        public EventReachReport xGetEventReachReport(Guid UID)
        {
            String sql = "SELECT UID, Title, EventStartTime, (SELECT MIN(EnteringTime) FROM EventUnits WHERE EventUnits.EventUID = Events.UID) AS ReachTime FROM Events WHERE UID = @UID;";
            List<EventReachReport> reports = DxExec.Read(DxUtil.GetCoreDatabase(), sql, dr => new EventReachReport(new Guid(Convert.ToString(dr["UID"])),
                Convert.ToString(dr["Title"]), Convert.ToDateTime(dr["EventStartTime"]), DxUtil.ConvertToDateTime(dr["ReachTime"])), "@UID", DbType.Guid, UID);
            return reports.Count > 0 ? reports[0] : null;
        }

        public ClsListObject[] GetEventUnitsList(Guid EventUID, bool includeDefaultItem, String optionKey, String optionVal)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("track-events"))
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
                dlg_GetEventUnitsList _dlg = new dlg_GetEventUnitsList(xGetEventUnitsList);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(EventUID, includeDefaultItem, optionKey, optionVal, null, null);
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

        public ClsListObject[] xGetEventUnitsList(Guid EventUID, bool includeDefaultItem, String optionKey, String optionVal)
        {
            List<ClsListObject> lstObjs = new List<ClsListObject>();
            if (includeDefaultItem)
            {
                lstObjs.Add(new ClsListObject(optionKey, optionVal));
            }
            foreach (EventUnit unit in xGetEventUnits(EventUID))
            {
                lstObjs.Add(new ClsListObject(Convert.ToString(unit.VehicleID), unit.RegNo));
            }
            return lstObjs.ToArray();
        }

        public VehicleReachReport[] GetAllEventsReportByTime(DateTime StartTime, DateTime EndTime)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("track-events"))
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
                dlg_GetAllEventsReportByTime _dlg = new dlg_GetAllEventsReportByTime(xGetAllEventsReportByTime);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(StartTime, EndTime, null, null);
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

        public VehicleReachReport[] xGetAllEventsReportByTime(DateTime StartTime, DateTime EndTime)
        {
            return xReport("Events.EventStartTime >= @StartTime AND Events.EventStartTime <= @EndTime", "@StartTime", DbType.DateTime, StartTime, "@EndTime", DbType.DateTime, EndTime);
        }

        public VehicleReachReport[] GetEventReportByID(Guid EventUID)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("track-events"))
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
                dlg_GetEventReportByID _dlg = new dlg_GetEventReportByID(xGetEventReportByID);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(EventUID, null, null);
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

        public VehicleReachReport[] xGetEventReportByID(Guid EventUID)
        {
            return xReport("Events.UID = @EventUID", "@EventUID", DbType.Guid, EventUID);
        }

        public EventVehicleNodeTag[] GetOngoingStatuses(String MemberID)
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("track-events"))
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
                dlg_GetOngoingStatuses _dlg = new dlg_GetOngoingStatuses(xGetOngoingStatuses);
                IAsyncResult _asyncResult = _dlg.BeginInvoke(MemberID, null, null);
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
        /// The vehicles of the ongoing events in the member's groups, with their last history as in
        /// DxEvents.GetEventVehicles.
        /// </summary>
        public EventVehicleNodeTag[] xGetOngoingStatuses(String MemberID)
        {
            String sql = "SELECT Vehicles.VehicleID, Vehicles.RegNo, ServiceStatusID, LocationStatus, ISNULL(VehicleHistory.Latitude,0.0) AS Latitude, ISNULL(VehicleHistory.Longitude,0.0) AS Longitude, "
                       + "ISNULL(VehicleHistory.DINP1,0) AS Ignition, ISNULL(VehicleHistory.Speed,0.0) AS Speed, ISNULL(Geofence | LowBattery | PowerRemoved | OverSpeed | Idle | SOS | Jammer,0) AS Alert, "
                       + "CAST(CAST(EventUnits.TStamp AS BIGINT) AS nvarchar(20)) AS TStamp FROM EventUnits INNER JOIN Vehicles ON (EventUnits.VehicleID = Vehicles.VehicleID) "
                       + "LEFT OUTER JOIN VehicleHistory ON (EventUnits.VehicleID = VehicleHistory.VehicleID) "
                       + "WHERE EventUnits.EventUID IN (SELECT UID FROM Events WHERE Status = @Status) AND Vehicles.GroupID IN (SELECT GroupID FROM MemberGroups WHERE MemberID = @MemberID) ORDER BY Vehicles.RegNo;";
            return DxExec.Read(DxUtil.GetCoreDatabase(), sql, dr => new EventVehicleNodeTag(Convert.ToInt64(dr["VehicleID"]), Convert.ToString(dr["RegNo"]),
                Convert.ToString(dr["ServiceStatusID"]), Convert.ToString(dr["LocationStatus"]), Convert.ToDouble(dr["Latitude"]), Convert.ToDouble(dr["Longitude"]),
                Convert.ToBoolean(dr["Ignition"]), (float)Convert.ToDouble(dr["Speed"]), Convert.ToBoolean(dr["Alert"]), Convert.ToString(dr["TStamp"])),
                "@Status", DbType.String, "ongoing", "@MemberID", DbType.String, MemberID).ToArray();
        }

        public VehicleReachStatus[] GetReachStatus()
        {
            bool _hasAccess = false;
            if (DxUtil.EnableSecurity)
            {
                if (Thread.CurrentPrincipal.IsInRole("track-events"))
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
                dlg_GetReachStatus _dlg = new dlg_GetReachStatus(xGetReachStatus);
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
        /// Every vehicle of the ongoing events with its last valid position, its distance to the
        /// event point and whether it has arrived.
        /// </summary>
        public VehicleReachStatus[] xGetReachStatus()
        {
            String sql = "SELECT Events.UID, Events.Title, ISNULL(Events.IsMovingTarget,0) AS IsMoving, EventUnits.VehicleID, ISNULL(EventUnits.EventAttended,0) AS EventAttended, "
                       + "ISNULL(Src.Y,0.0) AS Latitude, ISNULL(Src.X,0.0) AS Longitude, Vehicles.RegNo, Vehicles.GroupID, "
                       + "ISNULL(3963.0 * ACOS(CASE WHEN SIN(Src.Y/57.2958) * SIN(Events.Latitude/57.2958) + COS(Src.Y/57.2958) * COS(Events.Latitude/57.2958) * COS(Events.Longitude/57.2958 - Src.X/57.2958) > 1 THEN 1 ELSE SIN(Src.Y/57.2958) * SIN(Events.Latitude/57.2958) + COS(Src.Y/57.2958) * COS(Events.Latitude/57.2958) * COS(Events.Longitude/57.2958 - Src.X/57.2958) END),0.0) AS Distance, "
                       + "EventUnits.EnteringTime FROM EventUnits INNER JOIN Events ON (EventUnits.EventUID = Events.UID) LEFT OUTER JOIN Vehicles ON (EventUnits.VehicleID = Vehicles.VehicleID) "
                       + "LEFT OUTER JOIN RecentValidLocation Src ON (EventUnits.VehicleID = Src.VehicleID) WHERE Events.Status = @Status ORDER BY Events.EventStartTime, Vehicles.RegNo;";
            return DxExec.Read(DxUtil.GetCoreDatabase(), sql, dr => new VehicleReachStatus(new Guid(Convert.ToString(dr["UID"])), Convert.ToString(dr["Title"]),
                Convert.ToBoolean(dr["IsMoving"]), Convert.ToInt64(dr["VehicleID"]), Convert.ToBoolean(dr["EventAttended"]), Convert.ToDouble(dr["Latitude"]),
                Convert.ToDouble(dr["Longitude"]), Convert.ToString(dr["RegNo"]), Convert.ToString(dr["GroupID"]), Convert.ToDouble(dr["Distance"]),
                dr["EnteringTime"] != DBNull.Value), "@Status", DbType.String, "ongoing").ToArray();
        }

        private VehicleReachReport[] xReport(String where, params object[] prms)
        {
            return DxExec.Read(DxUtil.GetCoreDatabase(), String.Format(ReportQRY, where), dr =>
            {
                DateTime start = Convert.ToDateTime(dr["EventStartTime"]);
                DateTime? enter = DxUtil.ConvertToDateTime(dr["EnteringTime"]);
                return new VehicleReachReport(new Guid(Convert.ToString(dr["UID"])), Convert.ToString(dr["Title"]), Convert.ToInt64(dr["VehicleID"]),
                    Convert.ToString(dr["RegNo"]), Convert.ToBoolean(dr["EventAttended"]), start, enter, enter.HasValue ? (int)(enter.Value - start).TotalSeconds : 0);
            }, prms).ToArray();
        }
    }
}
