/*
 * Handles the toolbar, menu, grid, text-box and map events of the event-tracking form. Vehicle and
 * event commands read the node selected in treeViewVehicles, check the signed-in member's rights
 * through Util.MemberProfile, and open a child form with m_LanguageCode and the IDs taken from the
 * node's Tag. Event nodes sit at tree level 1 and vehicle nodes under them at level 2. Two
 * WebView2 views load pages from the configured map server and post the member's credentials to
 * its login page. A flag set while minimized makes the map view repaint once the form is maximized
 * again.
 */
using System;
using System.Web;
using System.Windows.Forms;
using TFCommonLibrary.Delegates;
using DaldaTra.EventManagement;
using ValteTra.Forms.EventManagement;
using Microsoft.Web.WebView2.Core;

namespace ValteTra.Forms.EventManagement
{
    public partial class FrmTrackEvents : Form
    {
        #region Toolbar's

        #region Vehicle's
        /// <summary>
        /// Opens the vehicle configuration form for the selected tree node, but only after three
        /// gates pass in order: a member profile exists, it has a rights collection, and HashRight
        /// reports "device-settings". A failure at any gate shows the same not-authorized message.
        /// </summary>
        private void configureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (Util.MemberProfile != null)
                {
                    if (Util.MemberProfile.Rights != null)
                    {
                        if (Util.MemberProfile.HashRight("device-settings"))
                        {
                            // The selection is checked only after the rights checks, so a user
                            // without the right never sees the selection prompt. A missing
                            // selection and a selected node with no Tag get the same prompt.
                            TreeNode xNode = this.treeViewVehicles.SelectedNode;
                            if (xNode != null)
                            {
                                if (xNode.Tag == null)
                                    MessageBox.Show("Select a vehicle to configure.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                else
                                {
                                    // The Tag must be a VehicleTag. Any other Tag type throws
                                    // InvalidCastException, which lands in the catch below and is
                                    // reported as a configuration load failure.
                                    DaldaTra.VehiclesManagement.Vehicles.VehicleTag xTag = (DaldaTra.VehiclesManagement.Vehicles.VehicleTag)xNode.Tag;
                                    this.xShowProcessing();
                                    // The form is shown modeless with this form as owner, so the
                                    // handler returns at once. The processing indicator is hidden
                                    // again right after Show returns, so it covers only building
                                    // the child form.
                                    ValteTra.Forms.Vehicles.FrmConfigureVehicle xfrmConfigureVehicle = new Vehicles.FrmConfigureVehicle(m_LanguageCode, xTag.VehicleID, xTag.RegNo);
                                    xfrmConfigureVehicle.Show(this);
                                }
                            }
                            else
                                MessageBox.Show("Select a vehicle to configure.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                            MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                        MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                    MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception x)
            {
                // Any exception, including one from building the child form, becomes a status-bar
                // message plus a log entry. No dialog is shown.
                this.xSetStatus("Failed to load configuration. Make sure server is reachable.");
                Util.Log("Failed to load configuration. Make sure server is reachable.", x);
            }

            // This runs on every path, including the permission and selection failures where
            // xShowProcessing was never called.
            this.xHideProcessing();
        }

        /// <summary>
        /// Opens the maintenance-note form for the selected vehicle node. Only the tree selection
        /// is checked here; no HashRight call is made before the form opens.
        /// </summary>
        private void addMaintenanceNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode xNode = this.treeViewVehicles.SelectedNode;
                if (xNode != null)
                {
                    if (xNode.Tag == null)
                        MessageBox.Show("Select a vehicle to add note.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else
                    {
                        DaldaTra.VehiclesManagement.Vehicles.VehicleTag xTag = (DaldaTra.VehiclesManagement.Vehicles.VehicleTag)xNode.Tag;
                        this.xShowProcessing();
                        // Passes the vehicle ID and registration number from the node's
                        // VehicleTag. The fourth constructor argument is null here.
                        ValteTra.Forms.Maintenance.FrmAddMaintenance xfrmAddMaintenance = new Maintenance.FrmAddMaintenance(m_LanguageCode, xTag.VehicleID, xTag.RegNo, null);
                        xfrmAddMaintenance.Show(this);
                    }
                }
                else
                    MessageBox.Show("Select a vehicle to add note.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception x)
            {
                this.xSetStatus("Failed to add note. Make sure server is reachable.");
                Util.Log("Failed to add note. Make sure server is reachable.", x);
            }

            this.xHideProcessing();
        }

        /// <summary>
        /// Opens the geo-zone management form for the selected vehicle node. It uses the same gate
        /// order as the configure handler, but checks the "v-zones" right.
        /// </summary>
        private void configureGeoFenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (Util.MemberProfile != null)
                {
                    if (Util.MemberProfile.Rights != null)
                    {
                        if (Util.MemberProfile.HashRight("v-zones"))
                        {
                            TreeNode xNode = this.treeViewVehicles.SelectedNode;
                            if (xNode != null)
                            {
                                if (xNode.Tag == null)
                                    MessageBox.Show("Select vehicle to configure geo-zones.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                else
                                {
                                    DaldaTra.VehiclesManagement.Vehicles.VehicleTag xTag = (DaldaTra.VehiclesManagement.Vehicles.VehicleTag)xNode.Tag;
                                    this.xShowProcessing();
                                    // The zone form is shown modeless and owned by this form, so
                                    // several zone windows can be open at once for different
                                    // vehicles.
                                    ValteTra.Forms.VehicleZones.FrmManageVehicleZones xfrmManageVehicleZone = new VehicleZones.FrmManageVehicleZones(m_LanguageCode, xTag.VehicleID, xTag.RegNo);
                                    xfrmManageVehicleZone.Show(this);
                                }
                            }
                            else
                                MessageBox.Show("Select vehicle to configure geo-zones.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                            MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                        MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                    MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception x)
            {
                this.xSetStatus("Failed to configure zone. Make sure server is reachable.");
                Util.Log("Failed to configure zone. Make sure server is reachable.", x);
            }

            this.xHideProcessing();
        }


        #endregion

        #region History
        /// <summary>
        /// Reacts to a double-click on a row header of the history grid. Coordinates are read from
        /// the current row only when a vehicle node is selected.
        /// </summary>
        private void dataGridViewHistoryLocations_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Both conditions are needed before the indexer runs. With no rows, CurrentRow
                // would not point at a usable row, so the row count is checked first and
                // short-circuits the rest.
                if (this.dataGridViewHistoryLocations.Rows.Count > 0 && this.dataGridViewHistoryLocations.CurrentRow.Index >= 0)
                {
                    TreeNode xNode = this.treeViewVehicles.SelectedNode;
                    if (xNode != null)
                    {
                        if (xNode.Tag == null)
                            MessageBox.Show("Select vehicle to see on map.",
                                TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        else
                        {
                            DaldaTra.VehiclesManagement.Vehicles.VehicleTag xTag = (DaldaTra.VehiclesManagement.Vehicles.VehicleTag)xNode.Tag;
                            double xLatitude = Convert.ToDouble(this.dataGridViewHistoryLocations[4, this.dataGridViewHistoryLocations.CurrentRow.Index].Value);
                            double xLongitude = Convert.ToDouble(this.dataGridViewHistoryLocations[6, this.dataGridViewHistoryLocations.CurrentRow.Index].Value);
                        }
                    }
                    else
                        MessageBox.Show("Select vehicle to see on map.",
                            TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                }
            }
            catch (Exception x)
            {
                this.xSetStatus("Failed to map history location.");
                Util.Log("Failed to map history location.", x);
            }
        }

        /// <summary>
        /// Reads latitude, longitude and place name from the current row of the nearest-locations
        /// grid (columns 0, 1 and 4). Unlike the history grid, no tree selection is required.
        /// </summary>
        private void dataGridViewNearestLocations_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (this.dataGridViewNearestLocations.Rows.Count > 0 && this.dataGridViewNearestLocations.CurrentRow.Index >= 0)
                {
                    double xLatitude = Convert.ToDouble(this.dataGridViewNearestLocations[0, this.dataGridViewNearestLocations.CurrentRow.Index].Value);
                    double xLongitude = Convert.ToDouble(this.dataGridViewNearestLocations[1, this.dataGridViewNearestLocations.CurrentRow.Index].Value);
                    string xPlace = Convert.ToString(this.dataGridViewNearestLocations[4, this.dataGridViewNearestLocations.CurrentRow.Index].Value);
                }
            }
            catch (Exception x)
            {
                this.xSetStatus("Failed to map history location.");
                Util.Log("Failed to map history location.", x);
            }
        }

        /// <summary>
        /// Opens the history form for the selected vehicle after the "gps-history" right check. It
        /// subscribes frmHistory_OnHistorySelection so that positions picked in that form are
        /// raised back to this one. Denials use a plain message with the default caption, not the
        /// standard not-authorized text.
        /// </summary>
        private void LoadVehicleHistoryForm()
        {
            try
            {
                if (Util.MemberProfile != null)
                {
                    if (Util.MemberProfile.Rights != null)
                    {
                        if (Util.MemberProfile.HashRight("gps-history"))
                        {
                            TreeNode xNode = this.treeViewVehicles.SelectedNode;
                            if (xNode != null)
                            {
                                if (xNode.Tag == null)
                                    MessageBox.Show("Select vehicle to see on map.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                else
                                {
                                    DaldaTra.VehiclesManagement.Vehicles.VehicleTag xTag = (DaldaTra.VehiclesManagement.Vehicles.VehicleTag)xNode.Tag;

                                    // The delegate is created before the form and attached before
                                    // Show. This ensures no selection raised by the history form
                                    // can be missed.
                                    Vehicles.dlg_HistoryLocation xHistoryLocation = new ValteTra.Forms.Vehicles.dlg_HistoryLocation(this.frmHistory_OnHistorySelection);
                                    ValteTra.Forms.Vehicles.FrmHistory xfrmHistory = new ValteTra.Forms.Vehicles.FrmHistory(m_LanguageCode, xTag.VehicleID, xTag.RegNo);
                                    xfrmHistory.OnHistorySelection += xHistoryLocation;
                                    xfrmHistory.Show(this);
                                }
                            }
                            else
                                MessageBox.Show("Select vehicle to see on map.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                            MessageBox.Show("Access is deneid.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                        MessageBox.Show("Access is deneid.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                    MessageBox.Show("Access is deneid.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception x)
            {
                // Unlike the other handlers, this failure path shows a dialog as well as setting
                // the status and writing a log entry.
                MessageBox.Show("Failed to load vehicle history. Make sure server is reachable.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.xSetStatus("Failed to load vehicle history. Make sure server is reachable.");
                Util.Log("Failed to load vehicle history.", x);
            }
        }

        /// <summary>
        /// Callback for positions selected in the history form. The call can arrive on a thread
        /// other than the UI thread.
        /// </summary>
        private void frmHistory_OnHistorySelection(long vehicleID, string regNo, double latitude, double longitude)
        {

            // When raised off the UI thread, the call is re-posted through BeginInvoke with the
            // same four arguments packed in parameter order. The method then returns, so only the
            // marshalled call continues past this check.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Vehicles.dlg_HistoryLocation(this.frmHistory_OnHistorySelection), new object[4] { vehicleID, regNo, latitude, longitude });
                return;
            }
        }
        #endregion


        #region EditButton
        /// <summary>
        /// Searches for a vehicle by registration number when Enter is released in the text box. It
        /// walks groups, then events, then the vehicles under each event, and selects the first
        /// node whose RegNo matches the typed text, ignoring case.
        /// </summary>
        private void textBoxVehileID_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Other keys do nothing, so typing does not trigger a search on each keystroke.
                if (e.KeyCode == Keys.Return)
                {
                    if (this.treeViewVehicles.Nodes.Count > 0)
                    {
                        foreach (TreeNode xGroup in this.treeViewVehicles.Nodes)
                        {
                            if (xGroup.Nodes.Count > 0)
                            {
                                foreach (TreeNode xEvent in xGroup.Nodes)
                                {
                                    if (xEvent.Nodes.Count > 0)
                                    {
                                        // Only third-level nodes are compared. A matching
                                        // registration under two events selects whichever comes
                                        // first in tree order.
                                        foreach (TreeNode xNode in xEvent.Nodes)
                                        {
                                            // Every third-level node must carry an
                                            // EventVehicleNodeTag. A null Tag throws
                                            // NullReferenceException, and another Tag type throws
                                            // InvalidCastException. Either one ends the search in
                                            // the catch, which shows the same not-found dialog.
                                            if (((DaldaTra.EventManagement.EventVehicleNodeTag)xNode.Tag).RegNo.Equals(this.textBoxVehileID.Text, StringComparison.OrdinalIgnoreCase))
                                            {
                                                this.treeViewVehicles.SelectedNode = xNode;
                                                // Returning here skips the not-found dialog below.
                                                // That dialog is reached only when the walk finishes
                                                // without a match, including an empty tree.
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    MessageBox.Show("Unable to search vehicle. Make sure you typed vehicle name correctly", "Incorrect Name", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception x)
            {
                // On an exception the status, log and dialog all use the not-found wording. A
                // malformed node is therefore reported to the user exactly like a typo.
                this.xSetStatus("Unable to search vehicle. Make sure you typed vehicle name correctly.");
                Util.Log("Unable to search vehicle. Make sure you typed vehicle name correctly.", x);
                MessageBox.Show("Unable to search vehicle. Make sure you typed vehicle name correctly", "Incorrect Name", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
        #endregion

        #region Map's
        /// <summary>
        /// Points the map-server view at the login page of the configured map server. The
        /// "autologin=no" query makes webViewMapServer_NavigationCompleted skip posting
        /// credentials, so the user signs in by hand.
        /// </summary>
        private void buttonMap_Click(object sender, EventArgs e)
        {
            try
            {
                // The login path is appended directly after Util.ClientSettings.MapsURL with a
                // single slash, so MapsURL is expected without a trailing path to login.aspx.
                string xMapURL = string.Format(@"{0}/login.aspx?autologin=no", Util.ClientSettings.MapsURL);
                // If MapsURL is empty or not an absolute URI, the Uri constructor throws. The
                // empty catch then leaves the current page in place with no message.
                webViewMapServer.Source = new Uri(xMapURL);
            }
            catch
            {   
            }
        }

        /// <summary>
        /// Clears the street view by navigating it to about:blank. The existing WebView2 instance
        /// is kept, so a later load reuses it.
        /// </summary>
        private void buttonClearStreeView_Click(object sender, EventArgs e)
        {

            try
            {
                webViewStreetMap.Source = new Uri("about:blank");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs after each navigation of the map-server view, including redirects that end on the
        /// login page. It decides whether to send the member's credentials to the page script.
        /// </summary>
        private void webViewMapServer_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            try
            {
                if (webViewMapServer.Source != null)
                {
                    // Auto sign-in is skipped when the query ends with "autologin=no".
                    // buttonMap_Click adds that query on purpose, so the map login page can be
                    // opened for a manual sign-in. Credentials are posted only when the page comes
                    // from the configured map server, its path ends with login.aspx and the WebView2
                    // host has web messages enabled.
                    if (!webViewMapServer.Source.Query.EndsWith("autologin=no", StringComparison.OrdinalIgnoreCase))
                    {
                        // The server check compares scheme, host and port, ignoring case. A
                        // login.aspx page on the same host but a different port or scheme counts
                        // as another server and gets nothing.
                        if (webViewMapServer.Source.AbsolutePath.EndsWith("login.aspx", StringComparison.OrdinalIgnoreCase)
                            && Uri.Compare(webViewMapServer.Source, new Uri(Util.ClientSettings.MapsURL), UriComponents.SchemeAndServer, UriFormat.Unescaped, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            if (webViewMapServer.CoreWebView2.Settings.IsWebMessageEnabled)
                            {
                                // Builds a two-field JSON object by hand. JavaScriptStringEncode
                                // escapes quotes, backslashes and control characters in each
                                // value, so a password containing a double quote is sent as \" and
                                // the object stays well-formed.
                                string xp = "{"
                                    + string.Format("\"username\": \"{0}\",", HttpUtility.JavaScriptStringEncode(Convert.ToString(Util.MemberProfile.MemberID)))
                                    + string.Format("\"password\": \"{0}\"", HttpUtility.JavaScriptStringEncode(Convert.ToString(Util.MemberProfile.Password)))
                                    + "}";

                                // PostWebMessageAsString delivers the text as a plain string. The
                                // page script must parse it as JSON itself before reading username
                                // and password.
                                webViewMapServer.CoreWebView2.PostWebMessageAsString(xp);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Queues LoadMap on the form's message loop with BeginInvoke. The click handler returns
        /// first, and LoadMap runs on a later pass of the loop.
        /// </summary>
        private void buttonLoadMap_Click(object sender, EventArgs e)
        {
            try
            {
                // Only failures to queue the call are swallowed here. Exceptions thrown inside
                // LoadMap happen later, outside this try block.
                this.BeginInvoke(new dlg_ZeroParamDelgate(LoadMap));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Queues LoadStreet the same way as the map button, so the street view starts loading
        /// after this click handler has returned.
        /// </summary>
        private void buttonLoadStreet_Click(object sender, EventArgs e)
        {
            try
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(LoadStreet));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the map-server sign-in rule to the street view. The street view therefore
        /// receives credentials only from a login.aspx page on the configured map server.
        /// </summary>
        private void webViewStreetMap_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            try
            {
                if (webViewStreetMap.Source != null)
                {
                    // This is the same rule as the map server view: no auto sign-in on
                    // "autologin=no" pages, on pages other than login.aspx or on pages from
                    // another server than the configured map server.
                    if (!webViewStreetMap.Source.Query.EndsWith("autologin=no", StringComparison.OrdinalIgnoreCase))
                    {
                        if (webViewStreetMap.Source.AbsolutePath.EndsWith("login.aspx", StringComparison.OrdinalIgnoreCase)
                            && Uri.Compare(webViewStreetMap.Source, new Uri(Util.ClientSettings.MapsURL), UriComponents.SchemeAndServer, UriFormat.Unescaped, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            // When web messages are turned off in the view's settings, the page is
                            // left for a manual sign-in and nothing is posted.
                            if (webViewStreetMap.CoreWebView2.Settings.IsWebMessageEnabled)
                            {
                                string xp = "{"
                                    + string.Format("\"username\": \"{0}\",", HttpUtility.JavaScriptStringEncode(Convert.ToString(Util.MemberProfile.MemberID)))
                                    + string.Format("\"password\": \"{0}\"", HttpUtility.JavaScriptStringEncode(Convert.ToString(Util.MemberProfile.Password)))
                                    + "}";

                                webViewStreetMap.CoreWebView2.PostWebMessageAsString(xp);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        #endregion


        /// <summary>
        /// Tracks minimize and maximize so that the map view is repainted once after the form or
        /// its MDI parent comes back maximized.
        /// </summary>
        private void FrmTrackEvents_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Either this form or its MDI parent being minimized counts. With no MDI parent,
                // reading MdiParent.WindowState throws, and the empty catch makes the handler do
                // nothing.
                if (this.WindowState == FormWindowState.Minimized || this.MdiParent.WindowState == FormWindowState.Minimized)
                {
                    // The flag only records that a repaint is owed. Restoring to a normal window
                    // state neither repaints nor clears it, so it waits for the next maximize.
                    m_RefreshMap = true;
                }
                else if (this.WindowState == FormWindowState.Maximized || this.MdiParent.WindowState == FormWindowState.Maximized)
                {
                    // Invalidate only queues a repaint of the WebView2 control. Example: minimize
                    // sets the flag to true, then maximize invalidates once and clears it, and a
                    // second maximize does nothing.
                    if (this.m_RefreshMap)
                    {
                        webViewMapServer.Invalidate();
                    }
                    this.m_RefreshMap = false;
                }
            }
            catch
            {
            }
        }

        #region ToolbarEvents
        /// <summary>
        /// Opens the register-event form modeless, with no rights check. The processing indicator
        /// is hidden as soon as Show returns.
        /// </summary>
        private void toolStripMenuItemRegisterNewEvent_Click(object sender, EventArgs e)
        {
            try
            {
                this.xShowProcessing();
                FrmRegisterEvent xFrmRegisterEvent = new FrmRegisterEvent(this.m_LanguageCode);
                xFrmRegisterEvent.Show(this);
            }
            catch (Exception x)
            {
                this.xSetStatus("Failed to launch complaint. Make sure server is reachable.");
                Util.Log("Failed to launch complaint. Make sure server is reachable.", x);
            }
            this.xHideProcessing();
        }

        /// <summary>
        /// Opens the update form for the selected event after the "track-events" right check. Only
        /// level-1 nodes are events, so group nodes (level 0) and vehicle nodes (level 2) get the
        /// selection prompt.
        /// </summary>
        private void toolStripMenuItemEditEvent_Click(object sender, EventArgs e)
        {
            try
            {
                if (Util.MemberProfile != null)
                {
                    if (Util.MemberProfile.Rights != null)
                    {
                        if (Util.MemberProfile.HashRight("track-events"))
                        {
                            TreeNode xNode = this.treeViewVehicles.SelectedNode;
                            if (xNode != null)
                            {
                                if (xNode.Level == 1)
                                {
                                    // Level-1 nodes are expected to carry an EventNodeTag. Its UID
                                    // identifies the event passed to FrmUpdateEvent.
                                    EventNodeTag xTag = (EventNodeTag)xNode.Tag;
                                    this.xShowProcessing();
                                    FrmUpdateEvent xFrmUpdateEvent = new FrmUpdateEvent(this.m_LanguageCode, xTag.UID);
                                    xFrmUpdateEvent.Show(this);
                                }
                                else
                                    MessageBox.Show("Select an event node to edit.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                                MessageBox.Show("Select an event node to edit.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                            MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                        MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                    MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception x)
            {
                this.xSetStatus("Failed to load event. Make sure server is reachable.");
                Util.Log("Failed to load event. Make sure server is reachable.", x);
            }
            this.xHideProcessing();
        }

        /// <summary>
        /// Closes the selected event on the server after a yes/no confirmation. It waits for the
        /// asynchronous call while keeping the window responsive, then reports success or failure
        /// from its boolean result.
        /// </summary>
        private void toolStripMenuItemCloseEvent_Click(object sender, EventArgs e)
        {
            try
            {
                if (Util.MemberProfile != null)
                {
                    if (Util.MemberProfile.Rights != null)
                    {
                        if (Util.MemberProfile.HashRight("track-events"))
                        {
                            // The confirmation is asked before the selection is checked, so a user
                            // can confirm and then be told to select an event node. Answering No
                            // ends the handler with no further message.
                            if (MessageBox.Show("Are you sure to close event?", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                TreeNode xNode = this.treeViewVehicles.SelectedNode;
                                if (xNode != null)
                                {
                                    if (xNode.Level == 1)
                                    {
                                        EventNodeTag xTag = (EventNodeTag)xNode.Tag;
                                        this.xShowProcessing();
                                        this.xSetStatus(TFControlsLibrary.Util.StandardMessages.Saving);
                                        // Sends the member ID, the event UID and the node's
                                        // TStamp. The begin/end pair follows the asynchronous-call
                                        // pattern of xEventsProxy, and the two callback arguments
                                        // are null because completion is polled below.
                                        IAsyncResult xActionStatus = this.xEventsProxy.BeginCloseEvent(Util.MemberProfile.MemberID, xTag.UID, xTag.TStamp, null, null);
                                        // The loop pumps pending window messages and sleeps 5 ms
                                        // per pass, so the form keeps painting while the request
                                        // runs. Because DoEvents also processes clicks, other
                                        // handlers on this form can run during the wait.
                                        while (!xActionStatus.IsCompleted)
                                        {
                                            Application.DoEvents();
                                            System.Threading.Thread.Sleep(5);
                                        }
                                        // EndCloseEvent returns the server result and rethrows any
                                        // failure of the call. A thrown exception ends in the
                                        // catch with the event-load wording, not the save-failure
                                        // message.
                                        if (this.xEventsProxy.EndCloseEvent(xActionStatus))
                                        {
                                            this.xSetStatus(TFControlsLibrary.Util.StandardMessages.SavedSuccessfully);
                                            MessageBox.Show(TFControlsLibrary.Util.StandardMessages.SavedSuccessfully, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
                                        }
                                        else
                                        {
                                            this.xSetStatus(TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg);
                                            MessageBox.Show(TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                        MessageBox.Show("Select an event node to perform close event function.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                    MessageBox.Show("Select an event node to perform close event function.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                            MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                        MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                    MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception x)
            {
                this.xSetStatus("Failed to load event. Make sure server is reachable.");
                Util.Log("Failed to load event. Make sure server is reachable.", x);
            }
            this.xHideProcessing();
        }
        #endregion

        /// <summary>
        /// Keeps the end picker one day after the chosen start. Each change of the start value
        /// overwrites any end time the user set before.
        /// </summary>
        private void dateTimePickerStartTime_ValueChanged(object sender, EventArgs e)
        {
            // The end value is the start plus 23:59:59. Example: a start of 00:00:00 gives
            // 23:59:59 on the same day, while a start of 08:30:00 gives 08:29:59 on the next day.
            this.dateTimePickerEndTime.Value = this.dateTimePickerStartTime.Value.Add(new TimeSpan(23, 59, 59));
        }

        /// <summary>
        /// Posts xLoadEvents through BeginInvoke, so loading starts after the click handler has
        /// returned. There is no try block here, so an exception from BeginInvoke itself is not
        /// caught.
        /// </summary>
        private void buttonLoadEvents_Click(object sender, EventArgs e)
        {
            this.BeginInvoke(new dlg_ZeroParamDelgate(this.xLoadEvents));
        }

        /// <summary>
        /// Opens the vehicle scanner for the selected event node after the "track-events" right
        /// check. The events are then reloaded once the scanner closes.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            try
            {
                if (Util.MemberProfile != null)
                {
                    if (Util.MemberProfile.Rights != null)
                    {
                        if (Util.MemberProfile.HashRight("track-events"))
                        {
                            TreeNode xNode = this.treeViewVehicles.SelectedNode;
                            if (xNode != null)
                            {
                                if (xNode.Level == 1)
                                {
                                    EventNodeTag xTag = (EventNodeTag)xNode.Tag;
                                    this.xShowProcessing();
                                    // The scanner receives the event's UID and Title from the
                                    // level-1 node's EventNodeTag.
                                    FrmVehicleScanner xFrmVehicleScanner = new FrmVehicleScanner(m_LanguageCode, xTag.UID, xTag.Title);
                                    // ShowDialog blocks this handler until the scanner closes,
                                    // unlike the modeless child forms above. This makes the reload
                                    // below run only after the scanner has finished.
                                    xFrmVehicleScanner.ShowDialog(this);
                                    // The reload is queued rather than called directly, so it runs
                                    // after xHideProcessing at the end of this handler has
                                    // executed.
                                    this.BeginInvoke(new dlg_ZeroParamDelgate(this.xLoadEvents));
                                }
                                else
                                    MessageBox.Show("Select an event node to scan nearby vehicles.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                                MessageBox.Show("Select an event node to scan nearby vehicles.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                            MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                        MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                    MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception x)
            {
                this.xSetStatus("Failed to load event. Make sure server is reachable.");
                Util.Log("Failed to load event. Make sure server is reachable.", x);
            }
            this.xHideProcessing();
        }

    }

}
