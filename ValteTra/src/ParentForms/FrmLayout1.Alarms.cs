/*
 * Drives the alert-related tabs of the main layout form. It routes the selected tab to its loader,
 * asks the server to assign unpicked alarms to the signed-in member, opens the processing window
 * for them, and builds page lists for the alerts history and commands grids. Every method first
 * checks InvokeRequired and, when called off the UI thread, re-posts itself with BeginInvoke and
 * returns, so all control access happens on the thread that owns the form. Service calls use the
 * Begin/End pattern and wait in a loop that calls Application.DoEvents and sleeps 5 ms, so the
 * window keeps handling messages while a request is open. History loading has two parts:
 * LoadAlarmsPages fetches a record count and posts GenerateAlertsHistoryPages to build the pager,
 * and LoadAlarmsHistory fetches single pages for the same filter choices.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Threading;
using System.Linq;
using System.Web;

using static ValteTra.Util;
using TFCommonLibrary.Delegates;
using DaldaTra.VehiclesManagement.Vehicles;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TFControlsLibrary.Classes;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using DaldaTra.AlarmsManagement;
using ValteTra.Forms.Alarms;

namespace ValteTra.Forms.ParentForms
{
    public partial class FrmLayout1 : Form
    {
        /// <summary>
        /// Dispatches to the loader that belongs to the currently selected tab of
        /// tabControlContent. A null selection, or a tab with no branch here, does nothing. Each
        /// loader is queued with BeginInvoke instead of being called directly, so this method
        /// returns at once and the loader runs when the UI thread next processes its message queue.
        /// </summary>
        private void xLoadActions()
        {
            // From a worker thread the method reschedules itself on the UI thread and returns;
            // only that rerun reads SelectedTab, because WinForms controls should be touched only
            // on the thread that created them.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(xLoadActions));
                return;
            }

            TabPage tpage = tabControlContent.SelectedTab;

            if (tpage != null)
            {
                // Tabs are compared by reference against the designer fields, and the first match
                // posts exactly one loader and returns, so the order of these checks only matters
                // if a tab could match twice.
                if (tpage == tabPageMainMap)
                {
                    this.BeginInvoke(new dlg_ZeroParamDelgate(LoadMap));
                    return;
                }

                if(tpage == tabPageOptionalMap)
                {
                    this.BeginInvoke(new dlg_ZeroParamDelgate(LoadStreet));
                    return;
                }

                if (tpage == tabPageAlarms)
                {
                    this.BeginInvoke(new dlg_ZeroParamDelgate(xLoadAlarms));
                    return;
                }
                if (tpage == tabPageAlerts)
                {
                    this.BeginInvoke(new dlg_ZeroParamDelgate(LoadAlarmsPages));
                    return;
                }
                              
                if (tpage == tabPageCommands)
                {
                    this.BeginInvoke(new dlg_ZeroParamDelgate(LoadCommandsPages));
                    return;
                }
                
                if (tpage == tabPageCommandReplies)
                {
                    this.BeginInvoke(new dlg_ZeroParamDelgate(LoadRepliesPages));
                    return;
                }
                
                if (tpage == tabPageSMSSent)
                {
                    this.BeginInvoke(new dlg_ZeroParamDelgate(LoadSentSMSPages));
                    return;
                }
                
                if (tpage == tabPageSMSRecieved)
                {
                    this.BeginInvoke(new dlg_ZeroParamDelgate(LoadRCVSMSPages));
                    return;
                }
                  
                // The complaints branch sets m_ComplaintTypesMode to 0 before posting, so
                // LoadComplaintsPages finds the mode reset to 0 regardless of the value an earlier
                // action left behind.
                if (tpage == tabPageComplaints)
                {
                    m_ComplaintTypesMode = 0;
                    this.BeginInvoke(new dlg_ZeroParamDelgate(LoadComplaintsPages));
                    return;
                }
               
                if (tpage == tabPageLogs)
                {
                    this.BeginInvoke(new dlg_ZeroParamDelgate(LoadLogsPages));
                    return;
                }
                
                if (tpage == tabPageSummary)
                {
                    this.BeginInvoke(new dlg_ZeroParamDelgate(LoadSummary));
                    return;
                }

                if (tpage == tabPageGPRSAlerts)
                {
                    this.BeginInvoke(new dlg_ZeroParamDelgate(LoadGPRSAlerts));
                    return;
                }

                if (tpage == tabPageSMSAlerts)
                {
                    this.BeginInvoke(new dlg_ZeroParamDelgate(LoadSMSAlerts));
                    return;
                }
            }
        }       

        // picks all alarms in list and process the alarm seleted in gridview
        private void ProcessAllAlerts()
        {
            // Gathers every alarm in the live alarms list into one batch, asks the server to
            // assign each unpicked one to the signed-in member, and opens FrmProcessAlarms with
            // the whole batch together with the vehicle and the column-5 value of the selected
            // row. The window receives all alarms in the list, whether or not a pick was requested
            // or succeeded for them.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(ProcessAllAlerts));
                return;
            }

            // Without the "alerts" right the user only sees the standard not-authorized message
            // box; nothing is picked and no window opens.
            if (MemberProfile.HashRight("alerts") == true)
            {
                try
                {
                    // A null DataSource means the alarms grid has not been bound, and the method
                    // then does nothing at all.
                    if (gvAlarms.DataSource != null)
                    {
                        List<Alarm> alarmsList = new List<Alarm>();

                        // add another alarms in list to be processed batch
                        if (gvAlarms.CurrentRow.Index >= 0)
                        {

                            // The lock on m_AlarmsSyncObject is held while the binding source's
                            // array is read and while every pick request in the batch runs to
                            // completion, so other threads that take the same lock wait for the
                            // whole batch.
                            lock (m_AlarmsSyncObject)
                            {
                                // The cast expects the binding source to hold an Alarm array; any
                                // other type throws InvalidCastException, which the outer catch
                                // reports as a failed pick-and-process.
                                Alarm[] Alerts = (Alarm[])bindingSourceAlarms.DataSource;
                                foreach (Alarm als in Alerts)
                                {
                                    // An alarm counts as unpicked when PickedBy is null or only
                                    // whitespace. Only those alarms get a server pick request, but
                                    // the Add further down runs for every alarm, so already-picked
                                    // ones also join the batch.
                                    if (als.PickedBy == null || Convert.ToString(als.PickedBy).Trim().Length == 0)
                                    {
                                        try
                                        {
                                            // The pick request carries the member ID, the alarm's
                                            // UID parsed as a Guid, and its timestamp. A malformed
                                            // UID makes Guid.Parse throw inside this try, so it is
                                            // logged like an unreachable server and the loop
                                            // carries on with the next alarm.
                                            IAsyncResult iar = xVehicleAlarmsProxy.BeginPickAlarmToProcess(MemberProfile.MemberID,
                                                                                                           Guid.Parse(als.AlarmUID),
                                                                                                           als.TStamp,
                                                                                                           null,
                                                                                                           null);
                                            // Polls completion every 5 ms while
                                            // Application.DoEvents lets the form repaint and
                                            // handle input; other queued UI events can therefore
                                            // run before this wait ends.
                                            while (!iar.IsCompleted)
                                            {
                                                Application.DoEvents(); Thread.Sleep(5);
                                            }
                                            // EndPickAlarmToProcess finishes the call and rethrows
                                            // any service or channel error, which lands in the
                                            // catch below.
                                            xVehicleAlarmsProxy.EndPickAlarmToProcess(iar);

                                        }
                                        catch (Exception ex)
                                        {
                                            // A failed pick is only reported in the status bar and
                                            // the log; the alarm is still added to the batch and
                                            // the remaining alarms are still tried.
                                            xSetStatus("Failed to pick alarm. Server might be unreachable.");
                                            Util.Util.Log("Failed to pick alarm. Server might be unreachable.", ex);
                                        }
                                    }
                                    alarmsList.Add(als);
                                }
                            }

                            // The vehicle ID comes from column 1 and the second value from column
                            // 5 of the selected row, so both depend on the grid's column order. A
                            // non-numeric vehicle cell makes Convert.ToInt64 throw, and the outer
                            // catch then reports it.
                            Forms.Alarms.FrmProcessAlarms frm = new Forms.Alarms.FrmProcessAlarms(m_LanguageCode,
                                                                                                  Convert.ToInt64(gvAlarms[1, gvAlarms.CurrentRow.Index].Value),
                                                                                                  Convert.ToString(gvAlarms[5, gvAlarms.CurrentRow.Index].Value),
                                                                                                  this, alarmsList.ToArray());
                            // Show with this as owner opens the window modelessly, so the method
                            // returns immediately while the user continues in FrmProcessAlarms.
                            frm.Show(this);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors outside the per-alarm pick, such as the cast or the cell conversions,
                    // end up here: the status bar shows the exception message and the exception is
                    // logged.
                    xSetStatus("Failed to pick and process alarm. " + ex.Message);
                    Util.Util.Log("Failed to pick and process alarm.", ex);
                }

            }
            else
            {
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        // handles alerts of the same unit
        private void PickAndProcessAlarm()
        {
            // Requests a server pick for the selected row's alarm when its picker cell is empty,
            // then opens FrmProcessAlarms with either that one alarm or, when
            // checkBoxSimilarAlarms is ticked, every alarm in the current list that belongs to the
            // same vehicle.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(PickAndProcessAlarm));
                return;
            }

            if (MemberProfile.HashRight("alerts") == true)
            {
                try
                {
                    if (gvAlarms.DataSource != null)
                    {
                        List<Alarm> alarmsList = new List<Alarm>();
                        
                        // add another alarms in list to be processed batch
                        if (gvAlarms.CurrentRow.Index >= 0)
                        {

                            lock (m_AlarmsSyncObject)
                            {
                                // Cells are read by position: column 0 holds the alarm UID, column
                                // 1 the vehicle ID, the third-from-last column the picker and the
                                // last column the timestamp. Adding or reordering grid columns
                                // shifts what these reads return.
                                long vehID = Convert.ToInt64(gvAlarms[1, gvAlarms.CurrentRow.Index].Value);
                                string AlarmToProceed = Convert.ToString(gvAlarms[0, gvAlarms.CurrentRow.Index].Value);
                                string pickedBY = Convert.ToString(gvAlarms[gvAlarms.Columns.Count - 3, gvAlarms.CurrentRow.Index].Value);
                                string TStamp = Convert.ToString(gvAlarms[gvAlarms.Columns.Count - 1, gvAlarms.CurrentRow.Index].Value);
                                // Convert.ToString turns a null cell into an empty string, so an
                                // empty picker cell triggers the pick. Unlike ProcessAllAlerts
                                // there is no Trim here, so a whitespace-only picker counts as
                                // already picked.
                                if (pickedBY.Length == 0)
                                {
                                    try
                                    {
                                        // new Guid throws FormatException on a malformed UID
                                        // string inside this try, so the failure is reported as a
                                        // failed pick and the batch is still built and opened.
                                        IAsyncResult iar = xVehicleAlarmsProxy.BeginPickAlarmToProcess(MemberProfile.MemberID,
                                                                                                       new Guid(AlarmToProceed),
                                                                                                       TStamp,
                                                                                                       null,
                                                                                                       null);
                                        while (!iar.IsCompleted)
                                        {
                                            Application.DoEvents(); Thread.Sleep(5);
                                        }
                                        xVehicleAlarmsProxy.EndPickAlarmToProcess(iar);
                                        
                                    }
                                    catch (Exception ex)
                                    {
                                        xSetStatus("Failed to pick alarm. Server might be unreachable.");
                                        Util.Util.Log("Failed to pick alarm. Server might be unreachable.", ex);
                                    }
                                }
                                // Only the selected alarm receives a server pick request, even
                                // when the similar-alarms option adds further alarms of the same
                                // vehicle to the batch.
                                Alarm[] Alerts = (Alarm[])bindingSourceAlarms.DataSource;
                                foreach (Alarm ala in Alerts)
                                {
                                    // With the box ticked the whole array is scanned and every
                                    // alarm with the same VehicleID is added; for example three
                                    // alarms of vehicle 42 in the current list all go to the
                                    // window. Unticked, the scan stops at the first alarm whose
                                    // UID matches the selected one, ignoring case; if none
                                    // matches, the window opens with an empty list.
                                    if (checkBoxSimilarAlarms.Checked)
                                    {
                                        if (ala.VehicleID == vehID)
                                            alarmsList.Add(ala);
                                    }
                                    else
                                    {
                                        if (AlarmToProceed.Equals(ala.AlarmUID, StringComparison.OrdinalIgnoreCase))
                                        {
                                            alarmsList.Add(ala);
                                            break;
                                        }
                                    }
                                }
                            }

                            // The window receives the vehicle from column 1 and the column-5 value
                            // of the selected row, read again after the lock has been released.
                            Forms.Alarms.FrmProcessAlarms frm = new Forms.Alarms.FrmProcessAlarms(m_LanguageCode,
                                                                                      Convert.ToInt64(gvAlarms[1, gvAlarms.CurrentRow.Index].Value),
                                                                                      Convert.ToString(gvAlarms[5, gvAlarms.CurrentRow.Index].Value),
                                                                                      this, alarmsList.ToArray());
                            frm.Show(this);
                        }
                    }
                }
                catch (Exception ex)
                {
                    xSetStatus("Failed to pick and process alarm. " + ex.Message);
                    Util.Util.Log("Failed to pick and process alarm.", ex);
                }
            }
            else
            {
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Runs the same pick-and-open sequence as PickAndProcessAlarm, but takes the selection
        /// from the alerts history grid and its binding source. The column positions differ here:
        /// the UID sits in column 0, the vehicle in column 3, the picker in column 8 and the
        /// timestamp in the last column.
        /// </summary>
        private void PickAndProcessAlarmFromHistory()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(PickAndProcessAlarmFromHistory));
                return;
            }

            if (MemberProfile.HashRight("alerts") == true)
            {
                try
                {
                    if (gridviewAlertsHistory.DataSource != null)
                    {
                        List<Alarm> alarmsList = new List<Alarm>();

                        // CurrentRow.Index is zero-based, so the >= 0 test accepts the first row.
                        if (gridviewAlertsHistory.CurrentRow.Index >= 0)
                        {

                            // add another alarms in list to be processed batch
                            lock (m_AlarmsSyncObject)
                            {

                                string AlarmToProceed = Convert.ToString(gridviewAlertsHistory[0, gridviewAlertsHistory.CurrentRow.Index].Value);
                                long vehID = Convert.ToInt64(gridviewAlertsHistory[3, gridviewAlertsHistory.CurrentRow.Index].Value);

                                // The picker column here is the fixed index 8, while the live
                                // alarms grid locates it by counting back from the last column.
                                string pickedBY = Convert.ToString(gridviewAlertsHistory[8, gridviewAlertsHistory.CurrentRow.Index].Value);
                                string TStamp = Convert.ToString(gridviewAlertsHistory[gridviewAlertsHistory.Columns.Count - 1, gridviewAlertsHistory.CurrentRow.Index].Value);

                                if (pickedBY.Length == 0)
                                {
                                    try
                                    {
                                        IAsyncResult iar = xVehicleAlarmsProxy.BeginPickAlarmToProcess(MemberProfile.MemberID,
                                                                                                       new Guid(AlarmToProceed),
                                                                                                       TStamp,
                                                                                                       null,
                                                                                                       null);
                                        while (!iar.IsCompleted)
                                        {
                                            Application.DoEvents(); Thread.Sleep(5);
                                        }
                                        xVehicleAlarmsProxy.EndPickAlarmToProcess(iar);

                                    }
                                    catch (Exception ex)
                                    {
                                        xSetStatus("Failed to pick alarm. Server might be unreachable.");
                                        Util.Util.Log("Failed to pick alarm. Server might be unreachable.", ex);
                                    }
                                }

                                // Candidates come only from bsAlertsHistory, which
                                // LoadAlarmsHistory fills one page at a time, so alarms of the
                                // same vehicle on other pages are not part of the batch.
                                Alarm[] Alerts = (Alarm[])bsAlertsHistory.DataSource;
                                foreach (Alarm ala in Alerts)
                                {

                                    // This reuses the same checkBoxSimilarAlarms as the live
                                    // alarms tab, so one setting controls the batching in both
                                    // grids.
                                    if (checkBoxSimilarAlarms.Checked)
                                    {
                                        if (ala.VehicleID == vehID)
                                            alarmsList.Add(ala);
                                    }
                                    else
                                    {
                                        if (AlarmToProceed.Equals(ala.AlarmUID, StringComparison.OrdinalIgnoreCase))
                                        {
                                            alarmsList.Add(ala);
                                            break;
                                        }
                                    }
                                }
                            }

                            // The vehicle passed to the window comes from column 3, the same cell
                            // that supplied vehID above.
                            Forms.Alarms.FrmProcessAlarms frm = new Forms.Alarms.FrmProcessAlarms(m_LanguageCode,
                                                                                      Convert.ToInt64(gridviewAlertsHistory[3, gridviewAlertsHistory.CurrentRow.Index].Value),
                                                                                      Convert.ToString(gridviewAlertsHistory[5, gridviewAlertsHistory.CurrentRow.Index].Value),
                                                                                      this, alarmsList.ToArray());
                            frm.Show(this);
                        }
                    }
                }
                catch (Exception ex)
                {
                    xSetStatus("Failed to pick and process alarm. " + ex.Message);
                    Util.Util.Log("Failed to pick and process alarm.", ex);
                }
            }
            else
            {
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        
        // alerts history paging methods  
        private void GenerateAlertsHistoryPages()
        {
            // Rebuilds the alerts history navigator's page list from m_AlertsHistoryRecordCount
            // and the chosen page size; LoadAlarmsPages sets that count and posts this method once
            // it is known.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(GenerateAlertsHistoryPages));
                return;
            }
            // Unbinding all three first empties the history data source and the navigator, so a
            // count of zero leaves them empty instead of showing stale pages from an earlier
            // filter.
            bsAlertsHistory.DataSource = null;
            bnAlertsHistory.BindingSource = null;
            bsbnAlertsHistory.DataSource = null;

            if (toolStripComboBoxAlertHistory.SelectedIndex >= 0)
            {
                // The combo box items are parsed as integers; with nothing selected the previous
                // m_AlertsHistoryPageSize is kept.
                m_AlertsHistoryPageSize = int.Parse(toolStripComboBoxAlertHistory.SelectedItem.ToString());
            }

            // Ceiling division: 45 records at 20 per page give 45 / 20 = 2 full pages, plus 1 for
            // the 5 left over, so 3 pages; exactly 40 records give 2 pages.
            int page_count = m_AlertsHistoryRecordCount / m_AlertsHistoryPageSize + (m_AlertsHistoryRecordCount % m_AlertsHistoryPageSize > 0 ? 1 : 0);

            if (page_count > 0)
            {
                // Each NavItem carries a 1-based page number, the same numbering that
                // LoadAlarmsHistory uses when it computes (pagenum - 1) * pagesize for its range
                // label.
                List<NavItem> pages = new List<NavItem>();

                for (int i = 0; i < page_count; i++)
                {
                    pages.Add(new NavItem(i + 1));
                }

                bsbnAlertsHistory.DataSource = pages;
                // The navigator is bound only after the list is complete, and only when there is
                // at least one page.
                bnAlertsHistory.BindingSource = bsbnAlertsHistory;
            }
        }
        
        /// <summary>
        /// Fetches how many alerts match the current filter, shows that total and posts
        /// GenerateAlertsHistoryPages to build the pager; no alerts are loaded here. The filter is
        /// one of three: every alert of the vehicle selected in the tree, that vehicle's alerts on
        /// the picker's day, or all alerts of the member's groups on that day.
        /// </summary>
        private void LoadAlarmsPages()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(LoadAlarmsPages));
                return;
            }           

            if (MemberProfile.HashRight("alerts") == true)
            {
                xSetStatus("Generating pages ...");
                xShowProcessing();
                // The count label is cleared first, so a failed request leaves it blank instead of
                // showing the previous total.
                labelAlertsCount.Text = "";

                if (checkBoxAlertsVehicleFilter.Checked)
                {
                    TreeNode tn = treeViewVehicles.SelectedNode;
                    // Only a tree node at level 2 (two levels below a root) with a non-null Tag is
                    // treated as a vehicle, and its Tag is cast to VehicleTag. Any other selection
                    // ends in the "select vehicle" prompt through one of the else branches below.
                    if (tn != null && tn.Level == 2)
                    {
                        if (tn != null)
                        {
                            if (tn.Tag != null)
                            {
                                // With "show all" ticked the date picker is ignored and the count
                                // covers every alarm the service holds for the vehicle.
                                if (checkBoxShowAllAlerts.Checked)
                                {
                                    try
                                    {
                                        VehicleTag tag = (VehicleTag)tn.Tag;
                                        IAsyncResult iar = xVehicleAlertsProxy.BeginGetAlarmsByVehicleCount(tag.VehicleID, null, null);
                                        while (!iar.IsCompleted) { Application.DoEvents(); Thread.Sleep(5); }
                                        m_AlertsHistoryRecordCount = xVehicleAlertsProxy.EndGetAlarmsByVehicleCount(iar);

                                        labelAlertsCount.Text = string.Format("total records = {0}", m_AlertsHistoryRecordCount);
                                        // The page build is posted rather than called, so it runs
                                        // when the UI thread next processes messages, after this
                                        // method has moved on.
                                        this.BeginInvoke(new dlg_ZeroParamDelgate(GenerateAlertsHistoryPages));
                                    }
                                    catch (Exception ex)
                                    {
                                        xSetStatus("Failed to load alarms history." + string.Format(" {0}", ex.Message));
                                        Util.Util.Log("Failed to load alarms history. Server might be unreachable.", ex);
                                    }
                                    finally
                                    {
                                        // After every count request, successful or not, the
                                        // finally detaches the Faulted handler, closes the channel
                                        // and sets m_VehicleAlertsProxy to null; this branch tests
                                        // for null before doing so.
                                        if (m_VehicleAlertsProxy != null)
                                        {
                                            ((System.ServiceModel.ICommunicationObject)(object)m_VehicleAlertsProxy).Faulted -= new EventHandler(m_VehicleAlertsProxy_Faulted);
                                            ((System.ServiceModel.ICommunicationObject)(object)m_VehicleAlertsProxy).Close();
                                        }
                                        m_VehicleAlertsProxy = null;
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        VehicleTag tag = (VehicleTag)tn.Tag;
                                        // using datetimes just like the grid code to get same results
                                        DateTime From = new DateTime(dateTimePickerAlerts.Value.Year,
                                                                     dateTimePickerAlerts.Value.Month,
                                                                     dateTimePickerAlerts.Value.Day,
                                                                     0, 0, 0);
                                        // From and To span the picker's calendar day from 00:00:00
                                        // to 23:59:59. Both are built with an unspecified Kind,
                                        // which ToUniversalTime treats as local time, so with a
                                        // local offset of +3 hours the range sent to the service
                                        // starts at 21:00:00 UTC of the previous day.
                                        DateTime To = new DateTime(dateTimePickerAlerts.Value.Year,
                                                                   dateTimePickerAlerts.Value.Month,
                                                                   dateTimePickerAlerts.Value.Day,
                                                                   23, 59, 59);
                                        // Counts the selected vehicle's alarms inside that UTC
                                        // range of the chosen day.
                                        IAsyncResult iar = xVehicleAlertsProxy.BeginGetVehicleAlarmsCount(tag.VehicleID, From.ToUniversalTime(), To.ToUniversalTime(), -1, null, null);
                                        while (!iar.IsCompleted) { Application.DoEvents(); Thread.Sleep(5); }
                                        m_AlertsHistoryRecordCount = xVehicleAlertsProxy.EndGetVehicleAlarmsCount(iar);

                                        labelAlertsCount.Text = string.Format("total records = {0}", m_AlertsHistoryRecordCount);
                                        this.BeginInvoke(new dlg_ZeroParamDelgate(GenerateAlertsHistoryPages));
                                    }
                                    catch (Exception ex)
                                    {
                                        xSetStatus("Failed to load alarms history." + string.Format(" {0}", ex.Message));
                                        Util.Util.Log("Failed to load alarms history. Server might be unreachable.", ex);
                                    }
                                    finally
                                    {
                                        ((System.ServiceModel.ICommunicationObject)(object)m_VehicleAlertsProxy).Faulted -= new EventHandler(m_VehicleAlertsProxy_Faulted);
                                        ((System.ServiceModel.ICommunicationObject)(object)m_VehicleAlertsProxy).Close();
                                        m_VehicleAlertsProxy = null;
                                    }
                                }
                            }
                            else
                            {
                                // A level-2 node without a Tag gives the same prompt as an
                                // unsuitable selection, and the status bar repeats it.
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

                    // Without the vehicle filter the count is taken over MemberProfile.Groups for
                    // the same day range, so the total covers all of the member's groups instead
                    // of one vehicle.
                    try
                    {
                        // using datetimes just like the grid code to get same results
                        DateTime From = new DateTime(dateTimePickerAlerts.Value.Year,
                                                   dateTimePickerAlerts.Value.Month,
                                                   dateTimePickerAlerts.Value.Day,
                                                   0, 0, 0);
                        DateTime To = new DateTime(dateTimePickerAlerts.Value.Year,
                                                   dateTimePickerAlerts.Value.Month,
                                                   dateTimePickerAlerts.Value.Day,
                                                   23, 59, 59);

                        IAsyncResult iar = xVehicleAlertsProxy.BeginGetAlarmsCountByDate(
                                                                    MemberProfile.Groups,
                                                                    From.ToUniversalTime(),
                                                                    To.ToUniversalTime(), -1, null, null);
                        while (!iar.IsCompleted) { Application.DoEvents(); Thread.Sleep(5); }
                        m_AlertsHistoryRecordCount = xVehicleAlertsProxy.EndGetAlarmsCountByDate(iar);
                        labelAlertsCount.Text = string.Format("total records = {0}", m_AlertsHistoryRecordCount);
                        this.BeginInvoke(new dlg_ZeroParamDelgate(GenerateAlertsHistoryPages));
                    }
                    catch (Exception ex)
                    {
                        xSetStatus("Failed to load alarms history." + string.Format(" {0}", ex.Message));
                        Util.Util.Log("Failed to load alarms history. Server might be unreachable.", ex);
                    }
                    finally
                    {
                        ((System.ServiceModel.ICommunicationObject)(object)m_VehicleAlertsProxy).Faulted -= new EventHandler(m_VehicleAlertsProxy_Faulted);
                        ((System.ServiceModel.ICommunicationObject)(object)m_VehicleAlertsProxy).Close();
                        m_VehicleAlertsProxy = null;
                    }
                }

                // Reached after every branch, including the prompt branches and failed requests,
                // because each request catches its own exceptions.
                xHideProcessing();
                
            }
            else
            {
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Loads one page of alerts for the same three filter choices as LoadAlarmsPages, binds it
        /// to bsAlertsHistory and shows the displayed record range in labelAlertsRecRange. pagenum
        /// is 1-based and pagesize is passed to the service unchanged.
        /// </summary>
        private void LoadAlarmsHistory(int pagenum, int pagesize)
        {
            if (this.InvokeRequired)
            {
                // The arguments are boxed into an array for BeginInvoke, so the rerun on the UI
                // thread receives the same page number and size.
                object[] args = {pagenum, pagesize};
                this.BeginInvoke(new dlg_PagingMethod(LoadAlarmsHistory), args);
                return;
            }

            if (MemberProfile.HashRight("alerts") == true)
            {
                xSetStatus("Loading alerts ...");
                xShowProcessing();
                // The history data source is cleared before the request, so a failure leaves it
                // empty instead of holding the previous page.
                bsAlertsHistory.DataSource = null;

                if (checkBoxAlertsVehicleFilter.Checked)
                {
                    TreeNode tn = treeViewVehicles.SelectedNode;
                    if (tn != null && tn.Level == 2)
                    {
                        if (tn != null)
                        {
                            if (tn.Tag != null)
                            {
                                if (checkBoxShowAllAlerts.Checked)
                                {
                                    try
                                    {
                                        VehicleTag tag = (VehicleTag)tn.Tag;
                                        // With "show all" ticked the page is cut from all of the
                                        // vehicle's alarms, the same set that
                                        // BeginGetAlarmsByVehicleCount counts for the pager.
                                        IAsyncResult iar = xVehicleAlertsProxy.BeginGetAlarmsByVehicleByPage(tag.VehicleID, pagenum, pagesize, null, null);
                                        while (!iar.IsCompleted) { Application.DoEvents(); Thread.Sleep(5); }
                                        Alarm[] alarms = xVehicleAlertsProxy.EndGetAlarmsByVehicleByPage(iar);

                                        bsAlertsHistory.DataSource = alarms;

                                        // Range label: the start is (pagenum - 1) * pagesize; the
                                        // end is the start plus the rows returned when the page is
                                        // short, otherwise pagenum * pagesize. Page 3 at size 20
                                        // shows "displaying 40 to 60" for a full page and
                                        // "displaying 40 to 47" when 7 rows come back; an empty
                                        // page shows the start twice.
                                        labelAlertsRecRange.Text = string.Format("displaying {0} to {1}", (pagenum - 1) * pagesize,
                                                                                       (alarms.Length < pagesize ? (pagenum - 1) * pagesize + alarms.Length : pagenum * pagesize));
                                        xSetStatus("Alerts loaded successfully.");
                                    }
                                    catch (Exception ex)
                                    {
                                        xSetStatus("Failed to load alerts history." + string.Format(" {0}", ex.Message));
                                        Util.Util.Log("Failed to load alerts history. Server might be unreachable.", ex);
                                    }
                                    finally
                                    {
                                        ((System.ServiceModel.ICommunicationObject)(object)m_VehicleAlertsProxy).Faulted -= new EventHandler(m_VehicleAlertsProxy_Faulted);
                                        ((System.ServiceModel.ICommunicationObject)(object)m_VehicleAlertsProxy).Close();

                                        m_VehicleAlertsProxy = null;
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        VehicleTag tag = (VehicleTag)tn.Tag;
                                        // using datetimes just like the grid code to get same results
                                        DateTime From = new DateTime(dateTimePickerAlerts.Value.Year,
                                                                    dateTimePickerAlerts.Value.Month,
                                                                    dateTimePickerAlerts.Value.Day,
                                                                    0, 0, 0);
                                        DateTime To = new DateTime(dateTimePickerAlerts.Value.Year,
                                                                  dateTimePickerAlerts.Value.Month,
                                                                  dateTimePickerAlerts.Value.Day,
                                                                  23, 59, 59);

                                        // The page is limited to the picker's day in UTC, the same
                                        // range LoadAlarmsPages counted, so the page numbers line
                                        // up with the total it showed.
                                        IAsyncResult iar = xVehicleAlertsProxy.BeginGetVehicleAlarmsByPage(tag.VehicleID,
                                                                                                        From.ToUniversalTime(),
                                                                                                        To.ToUniversalTime(),
                                                                                                        pagenum,
                                                                                                        pagesize, null, null);
                                        while (!iar.IsCompleted) { Application.DoEvents(); Thread.Sleep(5); }
                                        Alarm[] alarms = xVehicleAlertsProxy.EndGetVehicleAlarmsByPage(iar);

                                        bsAlertsHistory.DataSource = alarms;

                                        labelAlertsRecRange.Text = string.Format("displaying {0} to {1}", (pagenum - 1) * pagesize,
                                                                                       (alarms.Length < pagesize ? (pagenum - 1) * pagesize + alarms.Length : pagenum * pagesize));
                                        xSetStatus("Alerts loaded successfully.");
                                    }
                                    catch (Exception ex)
                                    {
                                        xSetStatus("Failed to load alerts history." + string.Format(" {0}", ex.Message));
                                        Util.Util.Log("Failed to load alerts history. Server might be unreachable.", ex);
                                    }
                                    finally
                                    {
                                        ((System.ServiceModel.ICommunicationObject)(object)m_VehicleAlertsProxy).Faulted -= new EventHandler(m_VehicleAlertsProxy_Faulted);
                                        ((System.ServiceModel.ICommunicationObject)(object)m_VehicleAlertsProxy).Close();
                                        m_VehicleAlertsProxy = null;
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("Select vehicle from tree to load alerts history.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                xSetStatus("Select vehicle from tree to load alerts history.");
                            }
                        }
                        else
                        {
                            MessageBox.Show("Select vehicle from tree to load alerts history.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            xSetStatus("Select vehicle from tree to load alerts history.");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Select vehicle from tree to load alerts history.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        xSetStatus("Select vehicle from tree to load alerts history.");
                    }
                }
                else
                {
                    try
                    {
                        // using datetimes just like the grid code to get same results
                        DateTime From = new DateTime(dateTimePickerAlerts.Value.Year,
                                                     dateTimePickerAlerts.Value.Month,
                                                     dateTimePickerAlerts.Value.Day,
                                                     0, 0, 0);
                        DateTime To = new DateTime(dateTimePickerAlerts.Value.Year,
                                                   dateTimePickerAlerts.Value.Month,
                                                   dateTimePickerAlerts.Value.Day,
                                                   23, 59, 59);
                        // Group-wide page for the chosen day, mirroring the
                        // BeginGetAlarmsCountByDate request in LoadAlarmsPages.
                        IAsyncResult iar = xVehicleAlertsProxy.BeginGetAlarmsByDateByPage(MemberProfile.Groups,
                                                                                        From.ToUniversalTime(),
                                                                                        To.ToUniversalTime(),
                                                                                        pagenum, pagesize, null, null);
                        while (!iar.IsCompleted) { Application.DoEvents(); Thread.Sleep(5); }
                        Alarm[] alarms = xVehicleAlertsProxy.EndGetAlarmsByDateByPage(iar);
                        bsAlertsHistory.DataSource = alarms;


                        labelAlertsRecRange.Text = string.Format("displaying {0} to {1}", (pagenum - 1) * pagesize,
                                                                                      (alarms.Length < pagesize ? (pagenum - 1) * pagesize + alarms.Length : pagenum * pagesize));
                        xSetStatus("Alerts loaded successfully.");
                    }
                    catch (Exception ex)
                    {
                        xSetStatus("Failed to load alerts history." + string.Format(" {0}", ex.Message));
                        Util.Util.Log("Failed to load alerts history. Server might be unreachable.", ex);
                    }
                    finally
                    {
                        ((System.ServiceModel.ICommunicationObject)(object)m_VehicleAlertsProxy).Faulted -= new EventHandler(m_VehicleAlertsProxy_Faulted);
                        ((System.ServiceModel.ICommunicationObject)(object)m_VehicleAlertsProxy).Close();
                        m_VehicleAlertsProxy = null;
                    }
                }

                // As in LoadAlarmsPages, the processing indicator is hidden after any branch,
                // whether the page loaded, failed or the user was prompted.
                xHideProcessing();
            }
            else
            {
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
                
        // commands paging methods    
        private void GenerateCommandsPages()
        {
            // Builds the commands navigator's page list in the same way as
            // GenerateAlertsHistoryPages, using m_CommandsRecordCount and m_CommandsPageSize;
            // before rebuilding it also clears bsCommands, the commands data source.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(GenerateCommandsPages));
                return;
            }
            bsCommands.DataSource = null;
            bnCommands.BindingSource = null;
            bsbnCommands.DataSource = null;

            if (toolStripComboBoxCommands.SelectedIndex >= 0)
            {
                // The combo box items are parsed as integers; with nothing selected the previous
                // m_CommandsPageSize is kept.
                m_CommandsPageSize = int.Parse(toolStripComboBoxCommands.SelectedItem.ToString());
            }

            // Ceiling division again: 101 commands at 50 per page give 2 + 1 = 3 pages, the last
            // of them holding a single command.
            int page_count = m_CommandsRecordCount / m_CommandsPageSize + (m_CommandsRecordCount % m_CommandsPageSize > 0 ? 1 : 0);

            if (page_count > 0)
            {
                List<NavItem> pages = new List<NavItem>();

                for (int i = 0; i < page_count; i++)
                {
                    pages.Add(new NavItem(i + 1));
                }

                bsbnCommands.DataSource = pages;
                // The navigator is rebound only when at least one page exists; with no commands it
                // stays unbound after the reset above.
                bnCommands.BindingSource = bsbnCommands;
            }
        }
    }
}
