/*
 * Loads the alarm and alert tabs and the lower statistics panel of the event-tracking form for the
 * vehicle selected in treeViewVehicles, and lets the user claim alarms and open processing forms
 * for them. Each loader first moves itself onto the UI thread with BeginInvoke if needed. It then
 * starts an asynchronous service call and spins on Application.DoEvents with a 5 ms sleep until
 * the call completes, so the window keeps repainting while the method itself waits.
 * xLoadStatistics and xLoadActions pick a loader from the selected tab and queue it. The alarm
 * array bound to bindingSourceAlarms is shared by xLoadAlarms, ProcessAllAlerts and
 * PickAndProcessAlarm under m_AlarmsSyncObject.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Reporting.WinForms;
using ValteTra.Forms.EventManagement;
using TFCommonLibrary;
using TFControlsLibrary.Util;
using DaldaTra;
using DaldaTra.AlarmsManagement;
using DaldaTra.EventManagement;
using DaldaTra.HistoryManagement;
using DaldaTra.VehiclesManagement.Vehicles;
using ValteTra.Forms.Alarms;
using System.ServiceModel.Channels;

namespace ValteTra.Forms.EventManagement
{
    public partial class FrmTrackEvents : Form
    {

        /// <summary>
        /// Fills the dashboard tab from the newest history record of the selected vehicle: speed
        /// and fuel gauges, odometer, location text and a five-row status grid. Only tree nodes at
        /// level 2 are treated as vehicles, and their Tag must be an EventVehicleNodeTag.
        /// </summary>
        private void ShowDashboardHistoryLocation()
        {
            // A call from a worker thread queues the same method on the UI thread and returns at
            // once, because BeginInvoke does not wait for it to run.
            if (InvokeRequired)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(ShowDashboardHistoryLocation));
                return;
            }
            try
            {
                // The DoEvents loop below lets other UI events run while the call is pending, and
                // they can call this method again. This flag makes such a nested call do nothing
                // instead of starting a second request.
                if (!m_LoadingDashboard)
                {
                    m_LoadingDashboard = true;
                    xShowProcessing();
                    TreeNode tnVehicleNode = treeViewVehicles.SelectedNode;
                    if (tnVehicleNode != null)
                    {

                        // A selected node at any level other than 2 loads nothing and shows no
                        // message.
                        if (tnVehicleNode.Level == 2)
                        {

                            // This is a direct cast, so a Tag of another type throws
                            // InvalidCastException. That exception is reported only by the outer
                            // catch, through the status bar and the log.
                            EventVehicleNodeTag vehicleData = (EventVehicleNodeTag)tnVehicleNode.Tag;
                            if (vehicleData != null)
                            {
                                try
                                {
                                    // The old rows are cleared before the request so the grid does
                                    // not show the previous vehicle's history while the call is
                                    // pending.
                                    bsHistoryLocations.DataSource = null;
                                    IAsyncResult ar = xVehiclesWeeklyProxy.BeginGetLatestHistoryLocations(vehicleData.VehicleID, 1, null, null);
                                    xShowProcessing();
                                    // Polls the async result instead of blocking on it. DoEvents
                                    // keeps messages flowing, and the 5 ms sleep keeps the loop
                                    // from using a full core.
                                    while (!ar.IsCompleted)
                                    {
                                        Application.DoEvents();
                                        Thread.Sleep(5);
                                    }
                                    // EndGetLatestHistoryLocations rethrows any error from the
                                    // call. The inner catch turns it into a message box and a log
                                    // entry.
                                    History[] hist = xVehiclesWeeklyProxy.EndGetLatestHistoryLocations(ar);
                                    bsHistoryLocations.DataSource = hist;

                                    // A null or empty result leaves the gauges, labels, status
                                    // grid and panel height as they were. Only the history grid is
                                    // cleared.
                                    if (hist != null && hist.Length != 0)
                                    {
                                        // Any exception while setting the gauges or labels is
                                        // swallowed, so the status grid below is still built from
                                        // the same record.
                                        try
                                        {

                                            aGaugeSpeed.Value = hist[0].Speed;
                                            aGaugeFuel.Value = hist[0].AINP1VAL;
                                            labelOdometer.Text = hist[0].Odometer.ToString("0");
                                            labelLatestLocation.Text = hist[0].Location;
                                        }
                                        catch
                                        {
                                        }
                                        // Each flag of the newest record becomes display text. For
                                        // example, DINP1 true gives IGNITION ON, DOUT1 true gives
                                        // ENGINE DISABLED, and DINP2 false gives DOOR CLOSED.
                                        List<ClsListObject> lstStatus = new List<ClsListObject>();

                                        lstStatus.Add(new ClsListObject("IGNITION", hist[0].DINP1 ? "ON" : "OFF"));
                                        lstStatus.Add(new ClsListObject("ENGINE", hist[0].DOUT1 ? "DISABLED" : "ENABLED"));
                                        lstStatus.Add(new ClsListObject("GEO-FENCE", hist[0].Geofence ? "YES" : "NO"));
                                        lstStatus.Add(new ClsListObject("OVERSPEED", hist[0].OverSpeed ? "YES" : "NO"));
                                        lstStatus.Add(new ClsListObject("DOOR", hist[0].DINP2 ? "OPENED" : "CLOSED"));
                                        bsDashboard.DataSource = lstStatus;

                                        // The bottom panel is set to 180 pixels high only when a
                                        // record was found.
                                        panelBottom.Height = 180;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("Failed to load dashboard location. " + ex.Message, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    Util.Log("Failed to load dashboard location.", ex);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Select vehicle to load dashboard location.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Select vehicle to load dashboard locations", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    // This is reached after any inner failure as well, because the inner catch
                    // handles those. The flag is then reset so the next request can run.
                    xHideProcessing();
                    m_LoadingDashboard = false;
                }
            }
            catch (Exception ex)
            {
                // Errors outside the inner try, such as a failed Tag cast, go only to the status
                // bar and the log, with no message box.
                xSetStatus("Failed to load dashboard. " + ex.Message);
                Util.Log("Failed to load dashboard.", ex);
            }
        }

        /// <summary>
        /// Binds the nearest locations for the selected vehicle, passing 5 with the vehicle ID, and
        /// then closes the geolocations proxy. Unlike the dashboard loader, it has no guard flag
        /// against a nested run during the DoEvents loop.
        /// </summary>
        private void ShowNearestLocations()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(ShowNearestLocations));
                return;
            }
            try
            {
                xShowProcessing();
                TreeNode tnVehicleNode = treeViewVehicles.SelectedNode;
                if (tnVehicleNode != null)
                {

                    if (tnVehicleNode.Level == 2)
                    {

                        EventVehicleNodeTag vehicleData = (EventVehicleNodeTag)tnVehicleNode.Tag;
                        if (vehicleData != null)
                        {

                            // The grid is cleared before the request so stale rows are not shown
                            // while it is pending.
                            bsNearestLocations.DataSource = null;
                            IAsyncResult ar = GeoLocationsProxy.BeginFindNearestLocations(vehicleData.VehicleID, 5, null, null);
                            while (!ar.IsCompleted)
                            {
                                Application.DoEvents();
                                Thread.Sleep(5);
                            }
                            // Whatever EndFindNearestLocations returns is bound directly,
                            // including null or an empty array.
                            bsNearestLocations.DataSource = GeoLocationsProxy.EndFindNearestLocations(ar);

                            // The Faulted handler is removed before Close so it is not left
                            // attached to a closed channel. The field is then cleared, which makes
                            // the finally block skip this proxy on the success path.
                            m_GeoLocationsProxy.Faulted -= this.m_GeoLocationsProxy_Faulted;
                            m_GeoLocationsProxy.Close();
                            m_GeoLocationsProxy = null;
                        }
                        else
                        {
                            MessageBox.Show("Select vehicle to load nearest locations.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Select vehicle to load nearest locations.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                xSetStatus("Failed to load nearest location. " + ex.Message);
                Util.Log("Failed to load recent GPRS location.", ex);
            }
            finally
            {
                try
                {
                    // On the error path the proxy is still set and possibly open, so it is closed
                    // here. A Close on a faulted channel can throw, and the empty catch swallows
                    // that so xHideProcessing still runs.
                    if (m_GeoLocationsProxy != null && m_GeoLocationsProxy.State != CommunicationState.Closed)
                    {
                        m_GeoLocationsProxy.Faulted -= this.m_GeoLocationsProxy_Faulted;
                        m_GeoLocationsProxy.Close();
                        m_GeoLocationsProxy = null;
                    }
                }
                catch
                {
                }
                xHideProcessing();
            }
        }

        /// <summary>
        /// Queues the loader that matches the selected tab of tabControlStatistics, but only while
        /// panelBottom is visible. BeginInvoke defers the loader until the current event handler
        /// returns. A tab that is not listed loads nothing.
        /// </summary>
        protected virtual void xLoadStatistics()
        {
            if (panelBottom.Visible)
            {
                TabPage tpSelectedTab = tabControlStatistics.SelectedTab;
                if (tpSelectedTab != null)
                {

                    if (tpSelectedTab == this.tabPageDashboad)
                    {
                        BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(ShowDashboardHistoryLocation));
                    }
                    else if (tpSelectedTab == this.tabPageRecentLocation)
                    {
                        BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xShowRecentLocations));
                    }
                    else if (tpSelectedTab == this.tabPageLocationSources)
                    {
                        BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xShowSourceLocations));
                    }
                    else if (tpSelectedTab == this.tabPageNearestLocations)
                    {
                        BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(ShowNearestLocations));
                    }
                    else if (tpSelectedTab == this.tabPageHistoryLocations)
                    {
                        BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(ShowRecentHistoryLocations));
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the latest alarms for the member's groups into bindingSourceAlarms and updates
        /// the count label. When popup alerts are enabled, it claims each matching unpicked alarm
        /// and opens a processing form for it.
        /// </summary>
        private void xLoadAlarms()
        {
            // Calls from other threads are re-queued on the UI thread because the method touches
            // bound controls.
            if (InvokeRequired)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xLoadAlarms));
                return;
            }
            xShowProcessing();
            // Monitor locks are reentrant on the same thread, so the lock below does not stop a
            // nested call made from the DoEvents loop. This flag is what makes such a call skip
            // the reload.
            if (!m_IsLoadingAlarms)
            {
                m_IsLoadingAlarms = true;
                // Holding m_AlarmsSyncObject keeps ProcessAllAlerts and PickAndProcessAlarm from
                // walking the bound array while it is being replaced.
                lock (m_AlarmsSyncObject)
                {
                    try
                    {

                        // The grid and count are cleared first, so during the wait the user sees
                        // an empty list rather than stale alarms.
                        bindingSourceAlarms.DataSource = null;
                        labelAlarmsCount.Text = "";
                        xSetStatus("Loading Alarms...");

                        // The request is filtered by Util.MemberProfile.Groups.
                        IAsyncResult ar = xVehicleAlarmsProxy.BeginGetLatestAlarms(Util.MemberProfile.Groups, null, null);
                        while (!ar.IsCompleted)
                        {
                            Application.DoEvents();
                            Thread.Sleep(5);
                        }
                        Alarm[] alarms = xVehicleAlarmsProxy.EndGetLatestAlarms(ar);

                        // The bound array is the same one the pick methods later cast back from
                        // bindingSourceAlarms.DataSource.
                        bindingSourceAlarms.DataSource = alarms;
                        // The UID column is hidden after each rebind. Its cells still hold values
                        // that code can read.
                        alarmUIDDataGridViewTextBoxColumn.Visible = false;
                        // A null result makes alarms.Length throw. The catch then reports a load
                        // failure, and the grid stays empty.
                        labelAlarmsCount.Text = string.Format("Total Alerts = {0}", (long)alarms.Length);
                        xSetStatus("Alarms loaded successfully.");

                        // For each alarm with no PickedBy, every entry in palarms is compared with
                        // its AlarmType. Each match sends a pick request that is never awaited or
                        // ended, and opens a separate non-modal FrmProcessAlarms owned by this
                        // form. A type listed twice in palarms therefore opens two forms for one
                        // alarm.
                        if (Util.ClientSettings.PopupAlerts)
                        {
                            AvlAlarms[] palarms = TFCommonLibrary.Util.GetPopupAlerts();
                            foreach (Alarm a in alarms)
                            {
                                if (a.PickedBy == null)
                                {
                                    foreach (AvlAlarms an in palarms)
                                    {
                                        // An alarm with a null AlarmType never matches a popup
                                        // entry.
                                        if (a.AlarmType != null && a.AlarmType == (int)an)
                                        {
                                            xVehicleAlarmsProxy.BeginPickAlarmToProcess(Util.MemberProfile.MemberID, new Guid(a.AlarmUID), a.TStamp, null, null);
                                            FrmProcessAlarms frmProcessAlarms = new FrmProcessAlarms(m_LanguageCode, (long)(int)a.VehicleID, a.RegNo, a);
                                            frmProcessAlarms.Show(this);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures only update the status bar and the log, and no popup is shown.
                        xSetStatus(string.Format("{0} {1}", "Failed to load alarms.", ex.Message));
                        Util.Log("Failed to load alarms. Server might be unreachable.", ex);
                    }
                    finally
                    {
                        xHideProcessing();
                        // The finally block resets the flag even after a failure, so later reloads
                        // are not blocked.
                        m_IsLoadingAlarms = false;
                    }
                }
            }
        }

        /// <summary>
        /// Turns a vehicle summary into ordered label/value rows for display. A null summary gives
        /// an empty array, not null.
        /// </summary>
        private ClsListObject[] PrepareSummaryList(DaldaTra.VehiclesManagement.Vehicles.VehicleSummary summary)
        {
            List<ClsListObject> lstSummary = new List<ClsListObject>();
            if (summary != null)
            {
                lstSummary.Add(new ClsListObject("Vehicle ID:", summary.VehicleID.ToString()));
                lstSummary.Add(new ClsListObject("Customer ID:", summary.CustomerID.ToString()));
                lstSummary.Add(new ClsListObject("Account ID:", summary.VehicleAccountID));
                lstSummary.Add(new ClsListObject("Registration #:", summary.RegNo));
                lstSummary.Add(new ClsListObject("Package:", summary.PackageName));
                lstSummary.Add(new ClsListObject("Group:", summary.GroupName));
                lstSummary.Add(new ClsListObject("Branch:", summary.BranchName));
                // The format gives a two-digit day, an abbreviated month name, a four-digit year
                // and a 24-hour time with seconds, all separated as shown.
                lstSummary.Add(new ClsListObject("Installation Date:", summary.InstallationDate.ToString("dd-MMM-yyyy HH:mm:ss")));
                lstSummary.Add(new ClsListObject("Engine No:", summary.EngineNo));
                lstSummary.Add(new ClsListObject("Chasis No:", summary.ChasisNo));
                lstSummary.Add(new ClsListObject("Brand:", summary.BrandID));
                lstSummary.Add(new ClsListObject("Color:", summary.ColorID));
                lstSummary.Add(new ClsListObject("Model Year:", summary.ModelYear.ToString()));
                lstSummary.Add(new ClsListObject("Financer:", summary.FinancerName));
                lstSummary.Add(new ClsListObject("Driver:", summary.DriverName));
                lstSummary.Add(new ClsListObject("Cell No 1 (Emg):", summary.EmgCellNo1));
                lstSummary.Add(new ClsListObject("Cell No 2 (Emg):", summary.EmgCellNo2));
                lstSummary.Add(new ClsListObject("Contact No 1 (Emg):", summary.EmgContactNo1));
                lstSummary.Add(new ClsListObject("Contact No 2 (Emg):", summary.EmgContactNo2));
                lstSummary.Add(new ClsListObject("Status (Location):", summary.LocationStatus));
                lstSummary.Add(new ClsListObject("Status (Service):", summary.ServiceStatusID));
                lstSummary.Add(new ClsListObject("Auto SMS:", summary.AutoSMS.ToString()));
                lstSummary.Add(new ClsListObject("NIC:", summary.NIC));
                lstSummary.Add(new ClsListObject("Business Type:", summary.BusinessTypeID));
                // The comparison is exact and case-sensitive: only "m" gives "Mr.", so "M" or any
                // other value gives "Ms.". A null Sex throws NullReferenceException, and this
                // method does not catch it.
                lstSummary.Add(new ClsListObject("Name:", string.Format("{0} {1} {2}", summary.Sex.Equals("m") ? "Mr." : "Ms.", summary.FirstName, summary.LastName)));
                lstSummary.Add(new ClsListObject("Address:", summary.Address));
                lstSummary.Add(new ClsListObject("City:", summary.CityID));
                lstSummary.Add(new ClsListObject("Country:", summary.CountryID));
                lstSummary.Add(new ClsListObject("Contact No 1:", summary.ContactNo1));
                lstSummary.Add(new ClsListObject("Contact No 2:", summary.ContactNo2));
                lstSummary.Add(new ClsListObject("Cell No:", summary.CellNo));
                lstSummary.Add(new ClsListObject("Email:", summary.Email));
                lstSummary.Add(new ClsListObject("Corporate:", summary.IsCorporate.ToString()));
                lstSummary.Add(new ClsListObject("Company Name:", summary.CompanyName));
                lstSummary.Add(new ClsListObject("Contact No1 (Company):", summary.CompanyContact1));
                lstSummary.Add(new ClsListObject("Contact No2 (Company):", summary.CompanyContact2));
                lstSummary.Add(new ClsListObject("Email (Company):", summary.CompanyEmail));
            }
            return lstSummary.ToArray();
        }

        /// <summary>
        /// Queues the loader that matches the selected tab of tabControlContent. Tabs are matched
        /// by reference against the designer fields, and any tab not listed loads nothing.
        /// </summary>
        private void xLoadActions()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xLoadActions));
                return;
            }
            TabPage tpSelectedTab = tabControlContent.SelectedTab;
            if (tpSelectedTab != null)
            {
                if (tpSelectedTab == this.tabPageMainMap)
                {
                    BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadMap));
                }
                else if (tpSelectedTab == this.tabPageOptionalMap)
                {
                    BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadStreet));
                }
                else if (tpSelectedTab == this.tabPageAlarms)
                {
                    BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xLoadAlarms));
                }
                else if (tpSelectedTab == this.tabPageAlerts)
                {
                    BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadAlarmsHistory));
                }
                else if (tpSelectedTab == this.tabPageCommands)
                {
                    BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadCommands));
                }
                else if (tpSelectedTab == this.tabPageCommandReplies)
                {
                    BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadCommandReplies));
                }
                else if (tpSelectedTab == this.tabPageSMSSent)
                {
                    BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadSentSMS));
                }
                else if (tpSelectedTab == this.tabPageSMSRecieved)
                {
                    BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadSMSRecieved));
                }
                else if (tpSelectedTab == this.tabPageEventNotes)
                {
                    BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadEventNotes));
                }
                else if (tpSelectedTab == this.tabPageEventActivity)
                {
                    BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadEventReachReport));
                }
            }
        }


        /// <summary>
        /// Requires the "alerts" right. Claims every unpicked alarm in the bound array, whatever
        /// its vehicle, one request at a time. It then opens a single FrmProcessAlarms with all
        /// alarms in the array, labelled with the vehicle ID from column 1 and the column 5 value
        /// of the current row.
        /// </summary>
        private void ProcessAllAlerts()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(ProcessAllAlerts));
                return;
            }
            if (Util.MemberProfile.HashRight("alerts"))
            {
                try
                {
                    // With nothing bound, the method does nothing and shows no message.
                    if (gvAlarms.DataSource != null)
                    {
                        List<Alarm> lstAlarms = new List<Alarm>();
                        // If there is no current row, CurrentRow is null and this line throws. The
                        // outer catch reports that as a pick failure.
                        if (gvAlarms.CurrentRow.Index >= 0)
                        {
                            // The lock keeps the array from being replaced by xLoadAlarms on
                            // another thread while it is walked. A nested call on the UI thread
                            // still gets in, because the lock is reentrant.
                            lock (m_AlarmsSyncObject)
                            {
                                foreach (Alarm a in (Alarm[])bindingSourceAlarms.DataSource)
                                {
                                    // Here a PickedBy that is empty or only whitespace counts as
                                    // unpicked. PickAndProcessAlarm checks only for empty length,
                                    // so whitespace counts as picked there.
                                    if (a.PickedBy == null || (Convert.ToString(a.PickedBy).Trim().Length == 0))
                                    {
                                        // Each pick has its own try, so one failed claim is
                                        // reported and the loop goes on to the next alarm.
                                        try
                                        {
                                            // Guid.Parse throws FormatException for a malformed
                                            // UID. That is caught here, and the alarm is still
                                            // added to the list.
                                            IAsyncResult ar = xVehicleAlarmsProxy.BeginPickAlarmToProcess(Util.MemberProfile.MemberID, Guid.Parse(a.AlarmUID), a.TStamp, null, null);
                                            while (!ar.IsCompleted)
                                            {
                                                Application.DoEvents();
                                                Thread.Sleep(5);
                                            }
                                            // Each claim is awaited before the next starts, so
                                            // claims reach the service in array order.
                                            xVehicleAlarmsProxy.EndPickAlarmToProcess(ar);
                                        }
                                        catch (Exception ex)
                                        {
                                            xSetStatus("Failed to pick alarm. Server might be unreachable.");
                                            Util.Log("Failed to pick alarm. Server might be unreachable.", ex);
                                        }
                                    }
                                    // Every alarm is passed on, including those already picked by
                                    // someone else and those whose claim failed.
                                    lstAlarms.Add(a);
                                }
                            }
                            // The vehicle ID and the column 5 value come from the current grid
                            // row, even though the list can span many vehicles.
                            FrmProcessAlarms frm = new FrmProcessAlarms(m_LanguageCode, Convert.ToInt64(gvAlarms[1, gvAlarms.CurrentRow.Index].Value), Convert.ToString(gvAlarms[5, gvAlarms.CurrentRow.Index].Value), lstAlarms.ToArray());
                            frm.Show(this);
                        }
                    }
                }
                catch (Exception ex)
                {
                    xSetStatus("Failed to pick and process alarm. " + ex.Message);
                    Util.Log("Failed to pick and process alarm.", ex);
                }
            }
            else
            {
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// Claims the unclaimed alarms among those it passes on. It then opens a
        /// processing form with either all alarms of the selected row's vehicle or only the
        /// selected alarm, depending on checkBoxSimilarAlarms.
        /// </summary>
        private void PickAndProcessAlarm()
        {
            // Calls from other threads are re-queued on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(PickAndProcessAlarm));
                return;
            }
            // Without the "alerts" right, only the not-authorized message is shown.
            if (Util.MemberProfile.HashRight("alerts"))
            {
                try
                {
                    if (gvAlarms.DataSource != null)
                    {
                        List<Alarm> lstAlarms = new List<Alarm>();
                        // A null CurrentRow throws here and is reported by the outer catch.
                        if (gvAlarms.CurrentRow.Index >= 0)
                        {
                            lock (m_AlarmsSyncObject)
                            {
                                // The vehicle ID is read from column 1 and the UID from column 0
                                // of the current row. Both are read inside the lock, so they refer
                                // to the same array that is walked below.
                                long lngVehicleID = Convert.ToInt64(gvAlarms[1, gvAlarms.CurrentRow.Index].Value);
                                string strAlarmUID = Convert.ToString(gvAlarms[0, gvAlarms.CurrentRow.Index].Value);
                                foreach (Alarm a in (Alarm[])bindingSourceAlarms.DataSource)
                                {
                                    // For example, with the box checked and vehicle 42 selected,
                                    // every alarm of vehicle 42 with a null or empty PickedBy is
                                    // claimed. With the box unchecked, only the alarm whose UID
                                    // matches case-insensitively is claimed, and only if it is
                                    // unpicked.
                                    if ((checkBoxSimilarAlarms.Checked ? a.VehicleID == lngVehicleID : strAlarmUID.Equals(a.AlarmUID, StringComparison.OrdinalIgnoreCase)) && (a.PickedBy == null || (Convert.ToString(a.PickedBy).Length == 0)))
                                    {
                                        try
                                        {
                                            // new Guid throws FormatException for a malformed UID.
                                            // The inner catch reports it, and the alarm is still
                                            // collected below.
                                            IAsyncResult ar = xVehicleAlarmsProxy.BeginPickAlarmToProcess(Util.MemberProfile.MemberID, new Guid(a.AlarmUID), a.TStamp, null, null);
                                            while (!ar.IsCompleted)
                                            {
                                                Application.DoEvents();
                                                Thread.Sleep(5);
                                            }
                                            // Each claim is awaited before the loop continues, so
                                            // claims are sent one at a time.
                                            xVehicleAlarmsProxy.EndPickAlarmToProcess(ar);
                                        }
                                        catch (Exception ex)
                                        {
                                            xSetStatus("Failed to pick alarm. Server might be unreachable.");
                                            Util.Log("Failed to pick alarm. Server might be unreachable.", ex);
                                        }
                                    }
                                    // Alarms are collected whether or not they were claimed here,
                                    // so the form can also get alarms already picked by others.
                                    if (checkBoxSimilarAlarms.Checked)
                                    {
                                        if (a.VehicleID == lngVehicleID)
                                        {
                                            lstAlarms.Add(a);
                                        }
                                    }
                                    else
                                    {
                                        if (strAlarmUID.Equals(a.AlarmUID, StringComparison.OrdinalIgnoreCase))
                                        {
                                            lstAlarms.Add(a);
                                            // The loop stops at the first UID match, so later
                                            // alarms with the same UID are neither claimed nor
                                            // added.
                                            break;
                                        }
                                    }
                                }
                            }
                            // The form is built after the lock is released, from the same current
                            // row that chose the alarms.
                            FrmProcessAlarms frm = new FrmProcessAlarms(m_LanguageCode, Convert.ToInt64(gvAlarms[1, gvAlarms.CurrentRow.Index].Value), Convert.ToString(gvAlarms[5, gvAlarms.CurrentRow.Index].Value), lstAlarms.ToArray());
                            frm.Show(this);
                        }
                    }
                }
                catch (Exception ex)
                {
                    xSetStatus("Failed to pick and process alarm. " + ex.Message);
                    Util.Log("Failed to pick and process alarm.", ex);
                }
            }
            else
            {
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Loads the alert history grid in one of three ways. With the vehicle filter and show-all
        /// both checked, it gets all alarms of the selected vehicle. With the vehicle filter alone,
        /// it gets that vehicle's alarms for the day in dateTimePickerAlerts. Without the filter,
        /// it gets the member groups' alarms for that day. The alerts proxy is handed to
        /// xReleaseChannel and cleared after every request.
        /// </summary>
        private void LoadAlarmsHistory()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadAlarmsHistory));
                return;
            }
            if (Util.MemberProfile.HashRight("alerts"))
            {

                // The status, indicator, grid and count are reset before any branch, so a failed
                // or refused load leaves an empty grid.
                xSetStatus("Loading alarms ...");
                xShowProcessing();
                bsAlertsHistory.DataSource = null;
                labelAlertsCount.Text = "";

                if (checkBoxAlertsVehicleFilter.Checked)
                {
                    TreeNode tnVehicleNode = treeViewVehicles.SelectedNode;
                    if (tnVehicleNode != null)
                    {
                        // Only a null Tag is checked here. A Tag of another type throws at the
                        // cast below, and that inner catch reports it as a load failure.
                        if (tnVehicleNode.Tag != null)
                        {

                            if (tnVehicleNode.Level == 2)
                            {
                                if (checkBoxShowAllAlerts.Checked)
                                {
                                    try
                                    {
                                        EventVehicleNodeTag vehicleData = (EventVehicleNodeTag)tnVehicleNode.Tag;
                                        IAsyncResult ar = xVehicleAlertsProxy.BeginGetAlarmsByVehicle(vehicleData.VehicleID, null, null);
                                        while (!ar.IsCompleted)
                                        {
                                            Application.DoEvents();
                                            Thread.Sleep(5);
                                        }
                                        DaldaTra.AlarmsManagement.Alarm[] alarms = xVehicleAlertsProxy.EndGetAlarmsByVehicle(ar);

                                        bsAlertsHistory.DataSource = alarms;
                                        labelAlertsCount.Text = string.Format("Total Alerts = {0}", (long)alarms.Length);
                                        xSetStatus("Alarms loaded successfully.");
                                    }
                                    catch (Exception ex)
                                    {
                                        xSetStatus(string.Format("{0} {1}", "Failed to load alarms history.", ex.Message));
                                        Util.Log("Failed to load alarms history. Server might be unreachable.", ex);
                                    }
                                    finally
                                    {
                                        // Runs on success and failure alike. The next request goes
                                        // through xVehicleAlertsProxy again after the field is
                                        // cleared here.
                                        xReleaseChannel(m_VehicleAlertsProxy, this.m_VehicleAlertsProxy_Faulted);
                                        m_VehicleAlertsProxy = null;
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        EventVehicleNodeTag vehicleData = (EventVehicleNodeTag)tnVehicleNode.Tag;
                                        // The day is taken in local time from 00:00:00 to
                                        // 23:59:59. For example, at UTC+5, ToUniversalTime turns
                                        // this into 19:00:00 of the previous day through 18:59:59
                                        // of the picked day.
                                        DateTime fromDate = new DateTime(dateTimePickerAlerts.Value.Year, dateTimePickerAlerts.Value.Month, dateTimePickerAlerts.Value.Day, 0, 0, 0);
                                        DateTime toDate = new DateTime(dateTimePickerAlerts.Value.Year, dateTimePickerAlerts.Value.Month, dateTimePickerAlerts.Value.Day, 23, 59, 59);
                                        IAsyncResult ar = xVehicleAlertsProxy.BeginGetVehicleAlarms(vehicleData.VehicleID, fromDate.ToUniversalTime(), toDate.ToUniversalTime(), null, null);
                                        while (!ar.IsCompleted)
                                        {
                                            Application.DoEvents();
                                            Thread.Sleep(5);
                                        }
                                        DaldaTra.AlarmsManagement.Alarm[] alarms = xVehicleAlertsProxy.EndGetVehicleAlarms(ar);

                                        bsAlertsHistory.DataSource = alarms;
                                        labelAlertsCount.Text = string.Format("Total Alerts = {0}", (long)alarms.Length);
                                        xSetStatus("Alarms loaded successfully.");

                                    }
                                    catch (Exception ex)
                                    {
                                        xSetStatus(string.Format("{0} {1}", "Failed to load alarms history.", ex.Message));
                                        Util.Log("Failed to load alarms history. Server might be unreachable.", ex);

                                    }
                                    finally
                                    {
                                        xReleaseChannel(m_VehicleAlertsProxy, this.m_VehicleAlertsProxy_Faulted);
                                        m_VehicleAlertsProxy = null;
                                    }
                                }
                            }
                            else
                            {
                                // A selected node that is not at level 2, a node with a null Tag,
                                // and no selection at all each give this same message and status
                                // text.
                                MessageBox.Show("Select vehicle from tree to load alarms history.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                xSetStatus("Select vehicle from tree to load alarms history.");
                            }
                        }
                        else
                        {
                            MessageBox.Show("Select vehicle from tree to load alarms history.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            xSetStatus("Select vehicle from tree to load alarms history.");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Select vehicle from tree to load alarms history.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        xSetStatus("Select vehicle from tree to load alarms history.");
                    }
                }
                else
                {
                    try
                    {
                        // Same local day window as the vehicle branch, converted to UTC. Here the
                        // request is filtered by the member's groups instead of one vehicle.
                        DateTime fromDate = new DateTime(dateTimePickerAlerts.Value.Year, dateTimePickerAlerts.Value.Month, dateTimePickerAlerts.Value.Day, 0, 0, 0);
                        DateTime toDate = new DateTime(dateTimePickerAlerts.Value.Year, dateTimePickerAlerts.Value.Month, dateTimePickerAlerts.Value.Day, 23, 59, 59);
                        IAsyncResult ar = xVehicleAlertsProxy.BeginGetAlarmsByDate(Util.MemberProfile.Groups, fromDate.ToUniversalTime(), toDate.ToUniversalTime(), null, null);
                        while (!ar.IsCompleted)
                        {
                            Application.DoEvents();
                            Thread.Sleep(5);
                        }
                        DaldaTra.AlarmsManagement.Alarm[] alarms = xVehicleAlertsProxy.EndGetAlarmsByDate(ar);

                        bsAlertsHistory.DataSource = alarms;
                        labelAlertsCount.Text = string.Format("Total Alerts = {0}", (long)alarms.Length);
                        xSetStatus("Alarms loaded successfully.");
                    }
                    catch (Exception ex)
                    {
                        xSetStatus(string.Format("{0} {1}", "Failed to load alarms history.", ex.Message));
                        Util.Log("Failed to load alarms history. Server might be unreachable.", ex);
                    }
                    finally
                    {
                        xReleaseChannel(m_VehicleAlertsProxy, this.m_VehicleAlertsProxy_Faulted);
                        m_VehicleAlertsProxy = null;
                    }
                }
                // Reached on every authorized path, because each request branch catches its own
                // errors and the other branches only show messages.
                xHideProcessing();
            }
            else
            {
                // Without the "alerts" right, nothing is loaded and the processing indicator is
                // never shown.
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }
    }
}
