/*
 * Handles the user actions of the event-tracking form, all on the UI thread. The map and street
 * loaders turn the selected tree node and the checked view options into a viewer page address.
 * They show it in an embedded web view or in a new topmost browser window. Buttons, menu items and
 * double-clicks post the form's loader methods to the message queue with BeginInvoke, so each
 * click returns before the work starts. Load starts the timers and waits for the first map, and
 * FormClosing closes the service proxies and stops the timers in reverse order. Resending an SMS
 * or command reads the current grid row, calls a service proxy, then closes that proxy and clears
 * its field.
 */
using System;
using System.Windows.Forms;
using System.ServiceModel;
using System.Threading;
using static ValteTra.Util;
using TFCommonLibrary.Delegates;
using Microsoft.Practices.EnterpriseLibrary.Logging;



namespace ValteTra.Forms.EventManagement
{
    public partial class FrmTrackEvents : Form
    {
        #region Methods

        /// <summary>
        /// Builds a viewer page address from ClientSettings.MapsURL and PollTime, choosing the page
        /// by the checked radio button. It shows the page in webViewMapServer or in a new 450 by
        /// 350 topmost FrmIBrowser. The event page needs a level-1 node and the vehicle pages need
        /// a level-2 node, where TreeNode.Level counts from 0 at the roots. If no radio button is
        /// checked, nothing is shown.
        /// </summary>
        protected void LoadMap()
        {
            // A call from another thread is re-posted to the UI thread and returns at once. Every
            // control access below therefore runs on the thread that owns the form, and the caller
            // does not wait for the map.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadMap));
                return;
            }
            try
            {


                // Vehicle positions viewer url
                string positionsViewerUrl = String.Format(
                    String.Format(
                        "{0}/secure/followallevents.aspx?polltime={1}"
                        , Util.ClientSettings.MapsURL, Util.ClientSettings.PollTime));

                // Title
                string title = "DEFAULT VIEW";

                // Default view
                if (radioButtonDefaultView.Checked)
                {
                    // Rebuilds the same all-events address the variable already holds. For
                    // example, PollTime 10 gives MapsURL followed by
                    // /secure/followallevents.aspx?polltime=10.
                    positionsViewerUrl = String.Format(
                    String.Format(
                        "{0}/secure/followallevents.aspx?polltime={1}"
                        , Util.ClientSettings.MapsURL, Util.ClientSettings.PollTime));

                    title = "DEFAULT VIEW";

                    // Every branch ends in this same choice. A checked box creates a new window on
                    // each call, so repeated loads open one window each. An unchecked box replaces
                    // the page in the embedded view.
                    if (checkBoxNewMapWindow.Checked)
                    {
                        Miscllaneous.FrmIBrowser viewer;
                        viewer = new Miscllaneous.FrmIBrowser(title, 450, 350, positionsViewerUrl);
                        viewer.TopMost = true;
                        viewer.Show();
                    }
                    else
                    {
                        // Assigning Source makes the embedded view navigate. If MapsURL does not
                        // form a valid absolute address, the Uri constructor throws and control
                        // ends in the catch at the bottom.
                        webViewMapServer.Source = new Uri(positionsViewerUrl);
                    }
                }
                else if (radioButtonFollowAll.Checked)
                {
                    // Follow all vehicles

                    TreeNode node = treeViewVehicles.SelectedNode;

                    // In this mode, having no node selected shows nothing and no message. The
                    // vehicle modes below report that case to the user.
                    if (node != null)
                    {
                        // A node without a tag has no id to put in the address, so the user is
                        // asked to pick an event.
                        if (node.Tag == null)
                        {
                            MessageBox.Show("Select an event to follow.",
                                TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            // The cast relies on level-1 nodes carrying an EventNodeTag. Nodes at
                            // any other level get the message below instead.
                            if (node.Level == 1)
                            {
                                DaldaTra.EventManagement.EventNodeTag tag
                                    = (DaldaTra.EventManagement.EventNodeTag)node.Tag;

                                // The event's UID selects the page's data. Example: UID 42 and
                                // PollTime 10 give /secure/followevent.aspx?uid=42&polltime=10
                                // after MapsURL.
                                positionsViewerUrl = String.Format(
                                     String.Format(
                                         "{0}/secure/followevent.aspx?uid={1}&polltime={2}"
                                         , Util.ClientSettings.MapsURL, tag.UID.ToString(), Util.ClientSettings.PollTime));


                                // The title is only used when a separate window is opened; the
                                // embedded view ignores it.
                                title = "EVENT VIEW";

                                if (checkBoxNewMapWindow.Checked)
                                {
                                    Miscllaneous.FrmIBrowser viewer;
                                    viewer = new Miscllaneous.FrmIBrowser(title, 450, 350, positionsViewerUrl);
                                    viewer.TopMost = true;
                                    viewer.Show();
                                }
                                else
                                {
                                    webViewMapServer.Source = new Uri(positionsViewerUrl);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Select an event to follow.",
                                    TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Exclamation);
                            }
                        }
                    }
                }
                else if (radioButtonFollowSingle.Checked)
                {
                    // Follow selected vehicle

                    TreeNode node = treeViewVehicles.SelectedNode;

                    // Unlike follow-all, this mode reports a missing selection in the else branch
                    // further down.
                    if (node != null)
                    {
                        {
                            // A tagless node cannot name a vehicle, so the user is prompted rather
                            // than sent to an incomplete address.
                            if (node.Tag == null)
                            {
                                MessageBox.Show("Select a vehicle to follow.",
                                    TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                // Level-2 nodes sit under an event node and carry an
                                // EventVehicleNodeTag. That tag holds both the VehicleID for the
                                // address and the RegNo for the window title.
                                if (node.Level == 2)
                                {
                                    DaldaTra.EventManagement.EventVehicleNodeTag tag
                                        = (DaldaTra.EventManagement.EventVehicleNodeTag)node.Tag;

                                    // Example: VehicleID 7 and PollTime 10 give
                                    // /secure/followvehicle.aspx?vehicleid=7&polltime=10 after
                                    // MapsURL.
                                    positionsViewerUrl = String.Format(
                                        String.Format(
                                            "{0}/secure/followvehicle.aspx?vehicleid={1}&polltime={2}"
                                            , Util.ClientSettings.MapsURL, tag.VehicleID, Util.ClientSettings.PollTime));

                                    // Example: RegNo ABC123 gives the title FOLLOW ABC123.
                                    title = String.Format(
                                        "FOLLOW {0}"
                                        , tag.RegNo);
                                    if (checkBoxNewMapWindow.Checked)
                                    {
                                        Miscllaneous.FrmIBrowser viewer;
                                        viewer = new Miscllaneous.FrmIBrowser(title, 450, 350, positionsViewerUrl);
                                        viewer.TopMost = true;
                                        viewer.Show();
                                    }
                                    else
                                    {
                                        webViewMapServer.Source = new Uri(positionsViewerUrl);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Select a vehicle to follow.",
                                        TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                              MessageBoxButtons.OK,
                                              MessageBoxIcon.Exclamation);
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Select a vehicle to follow.",
                            TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Exclamation);
                    }
                }
                else if (radioButtonNearby.Checked)
                {
                    // Find nearby vehicles
                    TreeNode node = treeViewVehicles.SelectedNode;

                    // The nearby mode follows the same selection rules as the single-vehicle mode,
                    // with the distance as an extra query value.
                    if (node != null)
                    {
                        if (node.Tag == null)
                        {
                            MessageBox.Show("Select a vehicle to find nearby vehicles.",
                                TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            // Only a vehicle node can be the centre of the search, so event nodes
                            // at level 1 get the prompt below.
                            if (node.Level == 2)
                            {
                                DaldaTra.EventManagement.EventVehicleNodeTag tag
                                    = (DaldaTra.EventManagement.EventVehicleNodeTag)node.Tag;

                                // The distance is taken straight from numericUpDownNearbyDistance,
                                // so that control's minimum and maximum bound the value sent.
                                // Example: vehicle 7, distance 500 and PollTime 10 give
                                // /secure/nearbyvehicles.aspx?vehicleid=7&distance=500&polltime=10.
                                positionsViewerUrl = String.Format(
                                    String.Format(
                                        "{0}/secure/nearbyvehicles.aspx?vehicleid={1}&distance={2}&polltime={3}"
                                        , Util.ClientSettings.MapsURL, tag.VehicleID, numericUpDownNearbyDistance.Value, Util.ClientSettings.PollTime));

                                // Example: RegNo ABC123 gives ABC123 NEARBY VEHICLES.
                                title = String.Format(
                                    "{0} NEARBY VEHICLES"
                                    , tag.RegNo);

                                if (checkBoxNewMapWindow.Checked)
                                {
                                    Miscllaneous.FrmIBrowser viewer;
                                    viewer = new Miscllaneous.FrmIBrowser(title, 450, 350, positionsViewerUrl);
                                    viewer.TopMost = true;
                                    viewer.Show();
                                }
                                else
                                {
                                    webViewMapServer.Source = new Uri(positionsViewerUrl);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Select a vehicle to find nearby vehicles.",
                                    TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Exclamation);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Select a vehicle to find nearby vehicles.",
                            TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Exclamation);
                    }
                }
            }
            catch (Exception ex)
            {
                // Unexpected failures, such as a malformed address or a tag of another type than
                // the cast expects, go to the status line and the log rather than a dialog. The
                // message boxes above cover only selection problems.
                xSetStatus("Failed to load MAP.");

                Util.Log("Failed to load MAP.", ex);

            }
        }


        /// <summary>
        /// The street-view counterpart of the single-vehicle map mode. It needs a level-2 vehicle
        /// node, builds a streetview.aspx address and shows it in webViewStreetMap, or in a new
        /// topmost window when checkBoxOpenStreetInNewWindow is checked. The map radio buttons and
        /// checkBoxNewMapWindow play no part here.
        /// </summary>
        protected void LoadStreet()
        {
            // Calls from another thread are re-posted to the UI thread and return at once, as in
            // LoadMap.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadStreet));
                return;
            }

            try
            {
                // Follow vehicles in streets

                // Vehicle positions viewer url
                TreeNode node = treeViewVehicles.SelectedNode;

                // With no selection the user is told to pick a vehicle (the else branch at the
                // end), rather than nothing happening.
                if (node != null)
                {
                    // A tagless node has no vehicle id to follow.
                    if (node.Tag == null)
                    {
                        MessageBox.Show("Select a vehicle to follow in streets."
                            , TFControlsLibrary.Util.Util.DefaultMsgBoxCaption
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        // Only level-2 nodes carry the EventVehicleNodeTag this cast expects.
                        // Event nodes fall through to the prompt below.
                        if (node.Level == 2)
                        {
                            DaldaTra.EventManagement.EventVehicleNodeTag tag
                                = (DaldaTra.EventManagement.EventVehicleNodeTag)node.Tag;

                            // Example: VehicleID 7 and PollTime 10 give
                            // /secure/streetview.aspx?vehicleid=7&polltime=10 after MapsURL.
                            string positionsViewerUrl = String.Format(
                                String.Format(
                                    "{0}/secure/streetview.aspx?vehicleid={1}&polltime={2}"
                                    , Util.ClientSettings.MapsURL, tag.VehicleID, Util.ClientSettings.PollTime));

                            // Example: RegNo ABC123 gives FOLLOW ABC123 IN STREETS.
                            string title = String.Format(
                                "FOLLOW {0} IN STREETS"
                                , tag.RegNo);

                            // This uses its own checkbox, so the street view can open in a window
                            // while the map stays embedded, or the other way round.
                            if (checkBoxOpenStreetInNewWindow.Checked)
                            {
                                Miscllaneous.FrmIBrowser viewer;
                                viewer = new Miscllaneous.FrmIBrowser(title, 450, 350, positionsViewerUrl);
                                viewer.TopMost = true;
                                viewer.Show();
                            }
                            else
                            {
                                webViewStreetMap.Source = new Uri(positionsViewerUrl);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Select a vehicle to follow in street view."
                            , TFControlsLibrary.Util.Util.DefaultMsgBoxCaption
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Exclamation);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Select a vehicle to follow in street view."
                            , TFControlsLibrary.Util.Util.DefaultMsgBoxCaption
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                // As in LoadMap, failures go to the status line and the log, not to a dialog.
                xSetStatus("Failed to load street view.");

                Util.Log("Failed to load street view.", ex);
            }
        }

        #endregion


        #region Event Handlers


        /// <summary>
        /// Prepares the initial state and then blocks until the first map load has run, so the form
        /// is populated when Load returns.
        /// </summary>
        protected virtual void FrmTrackEvents_Load(object sender, EventArgs e)
        {
            // The pickers cover today from 00:00:00 to 23:59:59 local time. They are set before
            // any loader is queued, so every queued call sees today's range.
            dateTimePickerStartTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            dateTimePickerEndTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);





            // These calls are only posted to the form's message queue. They run on this UI thread
            // in the order posted, but only once messages are pumped, which happens in the wait
            // loop below.
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xLoadEvents));
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xStartServerTimer));
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xStartAlarmsTimer));
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(StartDashboardTimer));
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(StartAutoRefreshStatusTimer));

            // LoadMap is posted last. When its result completes, the five calls posted before it
            // have also run.
            IAsyncResult ar = this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadMap));

            // This handler itself runs on the UI thread, so the queued calls can run only if
            // messages are pumped here. Without DoEvents, IsCompleted would never become true.
            // Sleep keeps the loop from spinning at full speed between pumps.
            while (!ar.IsCompleted)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            // EndInvoke would rethrow an exception escaping LoadMap. LoadMap catches its own
            // exceptions, so this only releases the result.
            this.EndInvoke(ar);
        }


        /// <summary>
        /// Tears down in two stages. First the logs and alarms proxies are closed, then the four
        /// timers are stopped one at a time, waiting for each. Every proxy step is guarded, so a
        /// failure in one does not stop the rest.
        /// </summary>
        private void FrmTrackEvents_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Faulted is detached before Close, so a fault raised while closing does not reach
                // the handler of a form that is going away.
                if (m_MemberLogsProxy != null)
                {
                    m_MemberLogsProxy.Faulted -= new EventHandler(m_MemberLogsProxy_Faulted);
                    m_MemberLogsProxy.Close();
                }
            }
            catch (Exception ex)
            {
                // Close can throw, for example on a channel that has already faulted. The failure
                // is only logged, so it does not cancel the form's closing.
                Util.Log("Failed to close logs proxy.", ex);
            }
            finally
            {
                // The field is cleared whether Close succeeded or threw, so nothing later uses a
                // closed or broken proxy.
                m_MemberLogsProxy = null;
            }

            try
            {
                // Same pattern as the logs proxy: detach, close, log any failure, then clear the
                // field.
                if (m_VehicleAlarmsProxy != null)
                {
                    m_VehicleAlarmsProxy.Faulted -= new EventHandler(m_VehicleAlarmsProxy_Faulted);

                    m_VehicleAlarmsProxy.Close();
                }
            }
            catch (Exception ex)
            {
                Util.Log("Failed to close alarms proxy.", ex);
            }
            finally
            {
                m_VehicleAlarmsProxy = null;
            }

            // Timers stop in the reverse of the order Load started them: auto-refresh, dashboard,
            // alarms, then server. Each stop is posted and waited for before the next one.
            // Messages are pumped meanwhile, because the posted call can only run on this same UI
            // thread.
            IAsyncResult ar = this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(StopAutoRefreshStatusTimer));
            while (!ar.IsCompleted)
            {
                Thread.Sleep(10);
                Application.DoEvents();
            }
            // EndInvoke releases the result and would rethrow an exception thrown inside the stop
            // call.
            this.EndInvoke(ar);

            ar = this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(StopDashboardTimer));
            while (!ar.IsCompleted)
            {
                Thread.Sleep(10);
                Application.DoEvents();
            }
            this.EndInvoke(ar);

            ar = this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xStopAlarmsTimer));
            while (!ar.IsCompleted)
            {
                Thread.Sleep(10);
                Application.DoEvents();
            }
            this.EndInvoke(ar);


            // The server timer is stopped last, mirroring Load, where it was the first timer
            // started.
            ar = this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xStopServerTimer));
            while (!ar.IsCompleted)
            {
                Thread.Sleep(10);
                Application.DoEvents();
            }
            this.EndInvoke(ar);
        }


        /// <summary>
        /// The header label and a double-click on the content header both call showHideLeftPanel,
        /// so either gives the same toggle.
        /// </summary>
        protected virtual void labelShowHideLeft_Click(object sender, EventArgs e)
        {
            showHideLeftPanel();
        }


        protected virtual void panelFillContentHd_DoubleClick(object sender, EventArgs e)
        {
            showHideLeftPanel();
        }


        /// <summary>
        /// The bottom panel has the same pair of triggers: this label and a double-click on its
        /// header.
        /// </summary>
        protected virtual void labelShowHideBot_Click(object sender, EventArgs e)
        {
            showHideBottomPanel();
        }


        protected virtual void panelBottomHead_DoubleClick(object sender, EventArgs e)
        {
            showHideBottomPanel();
        }


        /// <summary>
        /// Statistics load only on an explicit double-click. Posting the call lets the click finish
        /// being processed before the load begins.
        /// </summary>
        protected virtual void treeViewVehicles_DoubleClick(object sender, EventArgs e)
        {
            // Load Vehicle Statistics
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xLoadStatistics));
        }

        /// <summary>
        /// Any change of selection posts xResetStatistics, which clears the figures of the
        /// previously selected node until a double-click loads new ones.
        /// </summary>
        protected virtual void treeViewVehicles_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xResetStatistics));
        }


        /// <summary>
        /// Double-clicking the statistics tabs posts the same loader as double-clicking the tree.
        /// </summary>
        protected virtual void tabControlStatistics_DoubleClick(object sender, EventArgs e)
        {
            // Load Vehicle Statistics
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xLoadStatistics));
        }

        /// <summary>
        /// Double-clicking the content tabs posts xLoadActions, so the click returns before it
        /// runs.
        /// </summary>
        private void tabControlContent_DoubleClick(object sender, EventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xLoadActions));
        }

        /// <summary>
        /// A right-click does not change a TreeView's selection by itself. Selecting the node under
        /// the pointer makes the context-menu items, which read SelectedNode, act on the node that
        /// was clicked. Right-clicking empty space keeps the previous selection.
        /// </summary>
        private void treeViewVehicles_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeNode treeNode = treeViewVehicles.GetNodeAt(e.X, e.Y);
                if (treeNode != null) treeViewVehicles.SelectedNode = treeNode;
            }
        }

        /// <summary>
        /// Posts xLoadEvents, the same loader that Load queues first.
        /// </summary>
        private void reloadVehiclesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Reload vehicles in the tree
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xLoadEvents));
        }

      
        #region Alarams / Alerts



        /// <summary>
        /// Posts xLoadAlarms, so the alarm list reloads after the click returns.
        /// </summary>
        private void buttonReloadAlarms_Click(object sender, EventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xLoadAlarms));
        }


        /// <summary>
        /// The pick button runs ProcessAllAlerts, while a row-header double-click in gvAlarms runs
        /// PickAndProcessAlarm.
        /// </summary>
        private void buttonPickAlarm_Click(object sender, EventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(ProcessAllAlerts));
        }

        /// <summary>
        /// Posted like the other grid and button actions, so the double-click event finishes before
        /// the alarm is processed.
        /// </summary>
        private void gvAlarms_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(PickAndProcessAlarm));
        }

    




        #endregion







        #region Reports






        /// <summary>
        /// Each report button posts its loader instead of calling it. Each loader therefore runs
        /// after the click completes and reads the filter controls as they are then.
        /// </summary>
        private void buttonLoadAlerts_Click(object sender, EventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadAlarmsHistory));
        }

        private void buttonCommands_Click(object sender, EventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadCommands));
        }

        private void buttonReplies_Click(object sender, EventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadCommandReplies));
        }

        private void buttonSmsSent_Click(object sender, EventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadSentSMS));
        }

        private void buttonSmsRecieved_Click(object sender, EventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadSMSRecieved));
        }


        /// <summary>
        /// The vehicle filter decides whether the show-all box is usable. Filter off: show-all is
        /// disabled and the date picker enabled. Filter on with show-all checked: the date picker
        /// is disabled. Filter on with show-all unchecked: the date picker is enabled.
        /// </summary>
        private void checkBoxAlertsVehicleFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAlertsVehicleFilter.Checked)
            {
                checkBoxShowAllAlerts.Enabled = true;
            }
            else
            {
                checkBoxShowAllAlerts.Enabled = false;
            }

            if (checkBoxShowAllAlerts.Enabled)
            {
                dateTimePickerAlerts.Enabled = !checkBoxShowAllAlerts.Checked;
            }
            else
            {
                dateTimePickerAlerts.Enabled = true;
            }
        }


        /// <summary>
        /// Only reachable by the user while show-all is enabled, that is while the vehicle filter
        /// is on. Checking it takes the date out of use.
        /// </summary>
        private void checkBoxShowAllAlerts_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxShowAllAlerts.Checked)
            {
                dateTimePickerAlerts.Enabled = false;
            }
            else
            {
                dateTimePickerAlerts.Enabled = true;
            }
        }

        /// <summary>
        /// Same three-way rule as the alerts filter, applied to the commands checkbox, its
        /// all-commands box and the commands date picker.
        /// </summary>
        private void checkBoxCommands_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxCommands.Checked)
            {
                checkBoxAllCommands.Enabled = true;
            }
            else
            {
                checkBoxAllCommands.Enabled = false;
            }

            if (checkBoxAllCommands.Enabled)
            {
                dateTimePickerCommands.Enabled = !checkBoxAllCommands.Checked;
            }
            else
            {
                dateTimePickerCommands.Enabled = true;
            }
        }

        /// <summary>
        /// Checking all-commands disables the commands date picker; unchecking enables it again.
        /// </summary>
        private void checkBoxShowAllCommands_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAllCommands.Checked)
            {
                dateTimePickerCommands.Enabled = false;
            }
            else
            {
                dateTimePickerCommands.Enabled = true;
            }
        }



        /// <summary>
        /// Same three-way rule, applied to the replies checkbox, its all-replies box and the
        /// replies date picker.
        /// </summary>
        private void checkBoxReplies_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxReplies.Checked)
            {
                checkBoxAllCommandReplies.Enabled = true;
            }
            else
            {
                checkBoxAllCommandReplies.Enabled = false;
            }

            if (checkBoxAllCommandReplies.Enabled)
            {
                dateTimePickerCommandReplies.Enabled = !checkBoxAllCommandReplies.Checked;
            }
            else
            {
                dateTimePickerCommandReplies.Enabled = true;
            }
        }

        /// <summary>
        /// Checking all-replies disables the replies date picker; unchecking enables it again.
        /// </summary>
        private void checkBoxAllCommandReplies_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAllCommandReplies.Checked)
            {
                dateTimePickerCommandReplies.Enabled = false;
            }
            else
            {
                dateTimePickerCommandReplies.Enabled = true;
            }
        }

        /// <summary>
        /// Same three-way rule, applied to the sent-SMS checkbox, its all-SMS box and the sent-SMS
        /// date picker.
        /// </summary>
        private void checkBoxSmsSent_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxSmsSent.Checked)
            {
                checkBoxAllSMSSent.Enabled = true;
            }
            else
            {
                checkBoxAllSMSSent.Enabled = false;
            }

            if (checkBoxAllSMSSent.Enabled)
            {
                dateTimePickerSmsSent.Enabled = !checkBoxAllSMSSent.Checked;
            }
            else
            {
                dateTimePickerSmsSent.Enabled = true;
            }
        }

        /// <summary>
        /// Checking all-sent-SMS disables the sent-SMS date picker; unchecking enables it again.
        /// </summary>
        private void checkBoxAllSMSSent_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAllSMSSent.Checked)
            {
                dateTimePickerSmsSent.Enabled = false;
            }
            else
            {
                dateTimePickerSmsSent.Enabled = true;
            }
        }


        #endregion

        #region Command & SMS


        /// <summary>
        /// Opens the SMS form for the vehicle selected in the tree. A right-click has already
        /// selected the clicked node through treeViewVehicles_MouseClick.
        /// </summary>
        private void sendSMSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Send SMS
            try
            {
                TreeNode treeNode = treeViewVehicles.SelectedNode;
                if (treeNode != null)
                {
                    {
                        // A tagless node gives the same prompt as having no selection.
                        if (treeNode.Tag == null)
                        {
                            MessageBox.Show("Select a vehicle to send SMS.",
                                TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            // The cast expects a vehicle node's EventVehicleNodeTag. A node with
                            // another tag type throws here, and the catch below reports it.
                            DaldaTra.EventManagement.EventVehicleNodeTag tag
                                    = (DaldaTra.EventManagement.EventVehicleNodeTag)treeNode.Tag;

                            // Show is modeless, so xHideProcessing at the end runs as soon as the
                            // SMS form appears, not when it closes.
                            xShowProcessing();

                            Miscllaneous.FrmSMS frmSMS = new Miscllaneous.FrmSMS(this.m_LanguageCode
                                , tag.VehicleID
                                , tag.RegNo);
                            // Passing this makes the SMS form owned by the tracking form, so it
                            // stays in front of it.
                            frmSMS.Show(this);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Select a vehicle to send SMS.",
                        TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                // The log entry holds a local timestamp, the fixed message and the stack trace.
                // The exception's own message is not written.
                xSetStatus("Failed to send SMS. Make sure server is reachable.");

                Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime()
                    , "Failed to send SMS. Make sure server is reachable."
                    , ex.StackTrace));
            }

            // Runs on every path, including the prompt paths where xShowProcessing was never
            // called.
            xHideProcessing();
        }

      
        /// <summary>
        /// Opens the command form for the vehicle selected in the tree, following the same
        /// selection rules as the SMS item.
        /// </summary>
        private void sendCommandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Send Command
            try
            {
                TreeNode treeNode = treeViewVehicles.SelectedNode;
                if (treeNode != null)
                {
                    {
                        if (treeNode.Tag == null)
                        {
                            MessageBox.Show("Select a vehicle to send command.",
                                TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            // Like the SMS item, this casts without a level check, so only a
                            // vehicle node's tag gets past it.
                            DaldaTra.EventManagement.EventVehicleNodeTag tag
                                    = (DaldaTra.EventManagement.EventVehicleNodeTag)treeNode.Tag;

                            xShowProcessing();

                            // Built like FrmSMS from the language code, VehicleID and RegNo, with
                            // the fourth argument passed as null.
                            Miscllaneous.FrmCommand frmCommand = new Miscllaneous.FrmCommand(this.m_LanguageCode
                                , tag.VehicleID
                                , tag.RegNo
                                , null);
                            frmCommand.Show(this);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Select a vehicle to send command.",
                        TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                // As in the SMS item, only a timestamp, the message and the stack trace are
                // logged.
                xSetStatus("Failed to load commands. Make sure server is reachable.");

                Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime()
                    , "Failed to load commands. Make sure server is reachable."
                    , ex.StackTrace));
            }

            xHideProcessing();
        }

        /// <summary>
        /// Resends the SMS in the current row of gvSMS after the user confirms. It waits for the
        /// service result and then closes and clears the SMS proxy field.
        /// </summary>
        private void gvSMS_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // An empty grid has no current row to resend, so nothing happens.
                if (gvSMS.Rows.Count > 0)
                {
                    if (gvSMS.CurrentRow.Index >= 0)
                    {
                        // Resend sms
                        if (MessageBox.Show("Are you sure to resend selected SMS?"
                            , TFControlsLibrary.Util.Util.DefaultMsgBoxCaption
                              , MessageBoxButtons.YesNoCancel
                              , MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The inner try covers the service call, so its failures get a dialog.
                            // The outer catch only logs failures outside it.
                            try
                            {
                                xShowProcessing();



                                // Values are read by column position from the current row: 0 is
                                // the SMS uid, 2 the destination, 4 the user data and 6 the binary
                                // data. Reordering the grid's columns changes what is resent.
                                long smsUID = Convert.ToInt64(gvSMS[0, gvSMS.CurrentRow.Index].Value);
                                string destinationAddress = Convert.ToString(gvSMS[2, gvSMS.CurrentRow.Index].Value);
                                string userData = Convert.ToString(gvSMS[4, gvSMS.CurrentRow.Index].Value);
                                string binaryData = Convert.ToString(gvSMS[6, gvSMS.CurrentRow.Index].Value);

                                // No callback is used, so completion is found by polling below.
                                IAsyncResult ar = SmsSentProxy.BeginSendSMS(smsUID, destinationAddress, userData,
                                    binaryData, Util.MemberProfile.MemberID, null, null, null);

                                // This loop sleeps without pumping messages, so the window does
                                // not repaint or take input until the service call completes.
                                while (!ar.IsCompleted)
                                {
                                    Thread.Sleep(5);
                                }

                                // EndSendSMS returns the service's true or false result. A fault
                                // in the call is rethrown here and handled by the catch below.
                                if (SmsSentProxy.EndSendSMS(ar))
                                {
                                    MessageBox.Show("SMS queued successfully.",
                                        TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                              MessageBoxButtons.OK,
                                              MessageBoxIcon.None);
                                    xSetStatus("SMS queued successfully.");
                                }
                                else
                                {
                                    MessageBox.Show("Failed to send SMS.",
                                        TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                                    xSetStatus("Failed to send SMS.");
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Failed to send SMS. Make sure server is reachable.",
                                    TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Error);
                                xSetStatus("Failed to send SMS. Make sure server is reachable.");

                                Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime()
                                    , "Failed to send SMS. Make sure server is reachable."
                                    , ex.StackTrace));
                            }
                            finally
                            {
                                // The proxy is closed and its field cleared after every attempt,
                                // whether it succeeded or failed. Errors from the close are
                                // ignored here.
                                xHideProcessing();

                                try
                                {
                                    m_SmsSentProxy.Faulted -= new EventHandler(m_SmsSentProxy_Faulted);
                                    m_SmsSentProxy.Close();
                                }
                                catch { }
                                m_SmsSentProxy = null;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached only for failures outside the inner try, for example while reading the
                // current row. These are logged with no dialog.
                xSetStatus("Failed to send SMS. Make sure server is reachable.");

                Logger.Write(String.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime()
                    , "Failed to send SMS. Make sure server is reachable."
                    , ex.StackTrace));
            }
        }

        /// <summary>
        /// Resends the command in gvCommands' current row after confirmation. Only Yes proceeds; No
        /// and Cancel both do nothing.
        /// </summary>
        private void gvCommands_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Resend command
            if (MessageBox.Show("Are you sure to resend selected Command?"
                , TFControlsLibrary.Util.Util.DefaultMsgBoxCaption
                              , MessageBoxButtons.YesNoCancel
                              , MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // Everything after confirmation is inside the try, so any failure, including
                    // reading the current row, gives the error dialog.
                    xShowProcessing();

                    // Columns are read by position: 0 uid, 2 member name, 3 command keyword, 4
                    // message, 6 password and 7 vehicle registration.
                    long uid = Convert.ToInt64(gvCommands[0, gvCommands.CurrentRow.Index].Value);
                    string memberName = Convert.ToString(gvCommands[2, gvCommands.CurrentRow.Index].Value);
                    string commandKeyWord = Convert.ToString(gvCommands[3, gvCommands.CurrentRow.Index].Value);
                    string message = Convert.ToString(gvCommands[4, gvCommands.CurrentRow.Index].Value);
                    string password = Convert.ToString(gvCommands[6, gvCommands.CurrentRow.Index].Value);
                    string vehicleRegNo = Convert.ToString(gvCommands[7, gvCommands.CurrentRow.Index].Value);

                    // BeginQueueCommand takes these in the order keyword, message, uid, member
                    // name, registration, password, then the logged-in member's id.
                    IAsyncResult ar = CommandsSentProxy.BeginQueueCommand(commandKeyWord, message, uid,
                        memberName, vehicleRegNo, password, Util.MemberProfile.MemberID,
                        null, null, null);



                    // Unlike the SMS resend, this wait pumps messages, so the form keeps
                    // repainting and taking input while the command is queued.
                    while (!ar.IsCompleted)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }

                    // The value returned by EndQueueCommand is not examined. Success is reported
                    // whenever it returns without throwing.
                    CommandsSentProxy.EndQueueCommand(ar);

                    {
                        MessageBox.Show("Command queued successfully.",
                            TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.None);
                        xSetStatus("Command queued successfully.");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Failed to send command. Make sure server is reachable.",
                        TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Error);
                    xSetStatus("Failed to send command. Make sure server is reachable.");

                    Util.Log("Failed to send command.", ex);
                }
                finally
                {
                    // As with SMS, the proxy is closed after every attempt. Here a close failure
                    // is logged, the field is cleared even if Close threw, and the processing
                    // indicator is hidden last.
                    try
                    {
                        m_CommandsSentProxy.Faulted -= new EventHandler(m_CommandsSentProxy_Faulted);
                        m_CommandsSentProxy.Close();
                    }
                    catch (Exception ex)
                    {
                        Util.Log("Failed to close commands proxy.", ex);
                    }
                    m_CommandsSentProxy = null;

                    xHideProcessing();
                }
            }
        }


        #endregion


        #endregion
    }
}
