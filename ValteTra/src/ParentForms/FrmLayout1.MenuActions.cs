/*
 * Menu, button and grid handlers for the main layout form that open child forms for complaints,
 * action logs, pin-code checks, I/O settings, vehicle search and GPS history. Vehicle actions take
 * the selected vehicle from a tree node's VehicleTag, and complaint and log actions read fixed
 * cell positions of the current grid row. Where a right is required, it is checked through
 * Util.MemberProfile.HashRight first. The history and visit child forms raise events that are
 * posted back with BeginInvoke to PlayHistory or ViewVisitHistory, which build a map-server URL
 * and show it in the embedded web view or a new browser window. Their subscriptions are removed
 * when the child form closes, and failures go to the status bar through xSetStatus and to the log
 * through Util.Log.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TFCommonLibrary.Delegates;
using DaldaTra;
using DaldaTra.VehiclesManagement.Vehicles;
using ValteTra.Forms.Miscllaneous;
using ValteTra.Forms.Vehicles;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ValteTra.Forms.ParentForms
{
    public partial class FrmLayout1 : Form
    {
        #region Complaints
        /// <summary>
        /// Shows vehicle complaints by storing mode 3 in m_ComplaintTypesMode and then queuing
        /// LoadComplaintsPages. The mode lives in a field because LoadComplaintsPages runs later
        /// from the message queue and reads it then, so it must be set before the call is posted.
        /// </summary>
        private void showVehicleComplaintsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_ComplaintTypesMode = 3;
            // BeginInvoke posts the load to the UI message loop, so the click handler returns
            // before any loading starts.
            this.BeginInvoke(new dlg_ZeroParamDelgate(LoadComplaintsPages));
        }

        private void editComplaintsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Queues EditComplaint instead of calling it directly, so the menu finishes closing
            // first.
            this.BeginInvoke(new dlg_ZeroParamDelgate(EditComplaint));
        }
        /// <summary>
        /// Opens the edit form for the complaint in the current row of dataGridViewComplaints,
        /// provided the user holds the "complaints" right.
        /// </summary>
        private void EditComplaint()
        {
            // The method reads the grid and creates a form, so a call from another thread is
            // re-posted to the UI thread and the current call ends.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(EditComplaint));
                return;
            }
            try
            {
                if (Util.MemberProfile.HashRight("complaints"))
                {
                    // With an empty grid nothing happens and no message is shown.
                    if (dataGridViewComplaints.Rows.Count > 0 && dataGridViewComplaints.CurrentRow.Index >= 0)
                    {
                        // Column 2 holds the complaint ID. If the value cannot convert to a
                        // number, the exception goes to the catch below.
                        Int64 complaintID = Convert.ToInt64(dataGridViewComplaints.CurrentRow.Cells[2].Value);

                        ValteTra.Forms.Customers.Complaints.FrmEditComplaint frm = new ValteTra.Forms.Customers.Complaints.FrmEditComplaint(m_LanguageCode, complaintID);
                        // Shown non-modal and owned by this form, so it stays above the layout
                        // form without blocking it.
                        frm.Show(this);
                    }
                }
                else
                {
                    // Users without the right get both a warning box and the same text on the
                    // status bar.
                    MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    xSetStatus(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized);
                }
            }
            catch (Exception m)
            {
                // Any failure, including a bad cell value or an error from the edit form's
                // constructor, is reported on the status bar and logged with the exception.
                xSetStatus("Failed to get complaint detail.");
                Util.Log("Failed to get complaint detail.", m);
            }
        }
        /// <summary>
        /// Opens FrmSMS with a message built from the selected complaint row. The row's columns are
        /// read as user ID (0), complaint ID (2), contact phone (6), description (3) and status
        /// (13).
        /// </summary>
        private void sendAppMessageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewComplaints.Rows.Count > 0 && dataGridViewComplaints.CurrentRow.Index >= 0)
                {
                    Int64 userID = Convert.ToInt64(dataGridViewComplaints.CurrentRow.Cells[0].Value);
                    Int64 complaintID = Convert.ToInt64(dataGridViewComplaints.CurrentRow.Cells[2].Value);
                    // Convert.ToString returns an empty string for a null cell, so a blank phone
                    // or status does not throw here.
                    String activePhone = Convert.ToString(dataGridViewComplaints.CurrentRow.Cells[6].Value);
                    String description = Convert.ToString(dataGridViewComplaints.CurrentRow.Cells[3].Value);
                    String status = Convert.ToString(dataGridViewComplaints.CurrentRow.Cells[13].Value);

                    // The "registered" text is the default, so any status other than "closed" ends
                    // up with it, including an empty one.
                    string messageBody = string.Format("Dear Customer, your complaint has been registered. Please refer to ticket number {0} for future correspondence.", complaintID);
                    // The status comparison ignores case. For example, status "CLOSED" with
                    // complaint ID 42 gives "Dear Customer, your complaint with ticket number 42
                    // has been closed.", while "Pending" keeps the registered text.
                    if (status.Equals("open", StringComparison.OrdinalIgnoreCase))
                    {
                        messageBody = string.Format("Dear Customer, your complaint has been registered. Please refer to ticket number {0} for future correspondence.", complaintID);
                    }
                    else if (status.Equals("closed", StringComparison.OrdinalIgnoreCase))
                    {
                        messageBody = string.Format("Dear Customer, your complaint with ticket number {0} has been closed.", complaintID);
                    }

                    // The app message goes to the customer's user id from column 0, and column 6
                    // (contact number) is passed along as the phone.
                    FrmSMS frm = new FrmSMS(m_LanguageCode, userID.ToString(), activePhone, this, "customer", messageBody);
                    // The SMS form is owned by this form and stays open without blocking the
                    // layout.
                    frm.Show(this);
                }
            }
            catch (Exception m)
            {
                // Every failure in this handler, such as a non-numeric ID cell, is caught here, so
                // nothing opens and only the status bar and log show it.
                xSetStatus("Failed to get complaint detail.");
                Util.Log("Failed to get complaint detail.", m);
            }
        }
        /// <summary>
        /// Builds the same status-dependent message as the app-message handler, but passes only the
        /// phone number and text to FrmAnonymousSMS. The user ID and name are not given to that
        /// form.
        /// </summary>
        private void sendSMSToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewComplaints.Rows.Count > 0 && dataGridViewComplaints.CurrentRow.Index >= 0)
                {
                    Int64 userID = Convert.ToInt64(dataGridViewComplaints.CurrentRow.Cells[0].Value);
                    Int64 complaintID = Convert.ToInt64(dataGridViewComplaints.CurrentRow.Cells[2].Value);
                    // Column 3 is read here under the name username, the same cell the app-message
                    // handler reads as the description.
                    String username = Convert.ToString(dataGridViewComplaints.CurrentRow.Cells[3].Value);
                    String activePhone = Convert.ToString(dataGridViewComplaints.CurrentRow.Cells[6].Value);
                    String status = Convert.ToString(dataGridViewComplaints.CurrentRow.Cells[13].Value);

                    string messageBody = string.Format("Dear Customer, your complaint has been registered. Please refer to ticket number {0} for future correspondence.", complaintID);
                    if (status.Equals("open", StringComparison.OrdinalIgnoreCase))
                    {
                        messageBody = string.Format("Dear Customer, your complaint has been registered. Please refer to ticket number {0} for future correspondence.", complaintID);
                    }
                    else if (status.Equals("closed", StringComparison.OrdinalIgnoreCase))
                    {
                        messageBody = string.Format("Dear Customer, your complaint with ticket number {0} has been closed.", complaintID);
                    }

                    // FrmAnonymousSMS receives the language code, the phone from column 6 and the
                    // built message.
                    FrmAnonymousSMS frm = new FrmAnonymousSMS(m_LanguageCode, activePhone, messageBody);
                    frm.Show(this);
                }
            }
            catch (Exception m)
            {
                xSetStatus("Failed to get complaint detail.");
                Util.Log("Failed to get complaint detail.", m);
            }
        }
        #endregion


        private void buttonLoadLogs_Click(object sender, EventArgs e)
        {
            // Queues LoadLogsPages through the message loop, so loading starts after the button
            // click has finished.
            this.BeginInvoke(new dlg_ZeroParamDelgate(LoadLogsPages));
        }

        /// <summary>
        /// Opens FrmLogAction for the vehicle selected in treeViewVehicles. Only a node at tree
        /// level 2 that carries a tag counts as a vehicle.
        /// </summary>
        private void logActionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode tn = treeViewVehicles.SelectedNode;
                if (tn != null)
                {
                    // Level is zero-based, so a vehicle node sits two levels below a root.
                    // Selecting a root or group node, or a node with no tag, shows the warning and
                    // stops.
                    if (tn.Tag == null || tn.Level != 2)
                    {
                        MessageBox.Show("Select vehicle to log an action.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // This return happens before xShowProcessing, so skipping the
                        // xHideProcessing call below leaves no busy indicator showing.
                        return;
                    }

                    // If the tag is not a VehicleTag, the cast throws and the catch reports it.
                    VehicleTag tag = (VehicleTag)tn.Tag;

                    // The busy indicator covers creating the child form, whose constructor may
                    // contact the server, as the failure text suggests.
                    xShowProcessing();
                    FrmLogAction frmReport = new FrmLogAction(m_LanguageCode, tag.VehicleID, tag.RegNo);
                    frmReport.Show(this);
                }
                else
                {
                    // No node selected at all gives a warning that differs slightly in wording
                    // from the one for a wrong node.
                    MessageBox.Show("Select vehicle to log action.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception m)
            {
                xSetStatus("Failed to log action. Make sure server is reachable.");
                Util.Log("Failed to log action. Make sure server is reachable.", m);
            }
            // Runs after both the try and the catch, so the indicator is hidden whether or not the
            // form opened.
            xHideProcessing();
        }


        /// <summary>
        /// A double-click on a row header shows every field of the current action-log row in a
        /// read-only FrmInfo list. The labels are listed in display order, which differs from the
        /// column order.
        /// </summary>
        private void dataGridViewLogs_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only the row count is checked here, not the current row index.
                if (dataGridViewLogs.Rows.Count > 0)
                {
                    List<ClsListObject> list = new List<ClsListObject>();
                    // Column 0 is converted to a DateTime and formatted as two-digit day,
                    // abbreviated month name, four-digit year and 24-hour time with seconds. A
                    // null cell converts to DateTime.MinValue rather than throwing.
                    list.Add(new ClsListObject("Time:", Convert.ToDateTime( dataGridViewLogs.CurrentRow.Cells[0].Value).ToString("dd-MMM-yyyy HH:mm:ss")));
                    // Column 1 must hold a numeric vehicle ID. Anything else throws into the
                    // catch.
                    list.Add(new ClsListObject("Vehicle ID:", Convert.ToInt64(dataGridViewLogs.CurrentRow.Cells[1].Value).ToString()));
                    list.Add(new ClsListObject("Registration #:", Convert.ToString(dataGridViewLogs.CurrentRow.Cells[2].Value)));
                    // Category comes from column 4, communication from column 6, detail from
                    // column 3, reason and reason detail from columns 7 and 8, status from column
                    // 5 and user from column 9.
                    list.Add(new ClsListObject("Category:", Convert.ToString(dataGridViewLogs.CurrentRow.Cells[4].Value)));
                    list.Add(new ClsListObject("Communication:", Convert.ToString(dataGridViewLogs.CurrentRow.Cells[6].Value)));
                    list.Add(new ClsListObject("Log Detail:", Convert.ToString(dataGridViewLogs.CurrentRow.Cells[3].Value)));
                    list.Add(new ClsListObject("Reason:", Convert.ToString(dataGridViewLogs.CurrentRow.Cells[7].Value)));
                    list.Add(new ClsListObject("Reason Detail:", Convert.ToString(dataGridViewLogs.CurrentRow.Cells[8].Value)));
                    list.Add(new ClsListObject("Status:", Convert.ToString(dataGridViewLogs.CurrentRow.Cells[5].Value)));
                    list.Add(new ClsListObject("User:", Convert.ToString(dataGridViewLogs.CurrentRow.Cells[9].Value)));

                    // ToArray passes FrmInfo a fixed snapshot of the ten label/value pairs.
                    FrmInfo frmReport = new FrmInfo(m_LanguageCode, "Action Log Information Form", "Action Detail", list.ToArray());
                    frmReport.Show(this);
                }
            }
            catch (Exception m)
            {
                xSetStatus("Failed to load log view form.");
                Util.Log("Failed to load log view form.", m);
            }

        }
        /// <summary>
        /// Opens FrmVerifyCredentials for the selected level-2 vehicle node. It uses the same
        /// selection checks and busy-indicator handling as the log-action handler.
        /// </summary>
        private void verifyPincodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode tn = treeViewVehicles.SelectedNode;
                if (tn != null)
                {
                    // Anything that is not a tagged level-2 node is rejected before the busy
                    // indicator is shown, so the early return leaves nothing to hide.
                    if (tn.Tag == null || tn.Level != 2)
                    {
                        MessageBox.Show("Select vehicle to verify pin code(s).", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    VehicleTag tag = (VehicleTag)tn.Tag;

                    xShowProcessing();
                    // The form receives the vehicle's ID and registration number from its tag.
                    FrmVerifyCredentials frmReport = new FrmVerifyCredentials(m_LanguageCode, tag.VehicleID, tag.RegNo);
                    frmReport.Show(this);
                }
                else
                {
                    MessageBox.Show("Select vehicle to verify pin code(s).", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception m)
            {
                xSetStatus("Failed to verify pin-code(s). Make sure server is reachable.");
                Util.Log("Failed to verify pin-code(s). Make sure server is reachable.", m);
            }
            // Reached after success or failure, but not after the early return above.
            xHideProcessing();
        }


        /// <summary>
        /// Handles a double-click on a history-location row header. It needs a current row and a
        /// selected tree node with a tag, but unlike the other vehicle actions it does not require
        /// tree level 2.
        /// </summary>
        private void dataGridViewHistoryLocations_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (dataGridViewHistoryLocations.Rows.Count > 0 && dataGridViewHistoryLocations.CurrentRow.Index >= 0)
                {
                    TreeNode tn = treeViewVehicles.SelectedNode;

                    if (tn != null)
                    {
                        if (tn.Tag == null)
                        {
                            MessageBox.Show("Select vehicle to see on map.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        // Casting the tag to VehicleTag throws into the catch if the node carries
                        // another kind of tag.
                        VehicleTag tag = (VehicleTag)tn.Tag;
                        // Longitude is read from column 4 and latitude from column 6 of the
                        // current row. A non-numeric cell throws and is caught below.
                        double longit = Convert.ToDouble(dataGridViewHistoryLocations[4, dataGridViewHistoryLocations.CurrentRow.Index].Value);
                        double latit = Convert.ToDouble(dataGridViewHistoryLocations[6, dataGridViewHistoryLocations.CurrentRow.Index].Value);
                        // The branch taken depends on which content tab is showing, the main map
                        // or the optional map.
                        TabPage tp = tabControlContent.SelectedTab;

                        if (tp == tabPageMainMap)
                        {
                        }
                        else if (tp == tabPageOptionalMap)
                        {
                        }
                    }
                    else
                    {
                        MessageBox.Show("Select vehicle to see on map.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception m)
            {
                // Conversion or cast failures end here and are logged under the history-location
                // message.
                xSetStatus("Failed to map history location.");
                Util.Log("Failed to map history location.", m);
            }
        }

        /// <summary>
        /// Handles a double-click on a nearest-location row header. No vehicle selection is needed
        /// here.
        /// </summary>
        private void dataGridViewNearestLocations_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (dataGridViewNearestLocations.Rows.Count > 0 && dataGridViewNearestLocations.CurrentRow.Index >= 0)
                {
                    // Longitude comes from column 0, latitude from column 1 and the landmark text
                    // from column 4 of the current row.
                    double longit = Convert.ToDouble(dataGridViewNearestLocations[0, dataGridViewNearestLocations.CurrentRow.Index].Value);
                    double latit = Convert.ToDouble(dataGridViewNearestLocations[1, dataGridViewNearestLocations.CurrentRow.Index].Value);
                    string landmark = Convert.ToString(dataGridViewNearestLocations[4, dataGridViewNearestLocations.CurrentRow.Index].Value);
                    TabPage tp = tabControlContent.SelectedTab;

                    if (tp == tabPageMainMap)
                    {
                    }
                    else if (tp == tabPageOptionalMap)
                    {
                    }
                }

            }
            catch (Exception m)
            {
                // Reuses the history-location failure text for this grid.
                xSetStatus("Failed to map history location.");
                Util.Log("Failed to map history location.", m);
            }

        }


        private void buttonLoadSummary_Click(object sender, EventArgs e)
        {
            // Queues LoadSummary through the message loop, so it runs after the click handler
            // returns.
            this.BeginInvoke(new dlg_ZeroParamDelgate(LoadSummary));
        }


        /// <summary>
        /// Opens FrmCheckVisit for users with the "gps-history" right and wires its three events
        /// back to this form. A missing profile or rights list is treated the same as lacking the
        /// right.
        /// </summary>
        private void LoadCheckVisitForm()
        {
            try
            {
                // Both null checks come before HashRight is called, so an unloaded profile gives
                // "access denied" instead of an exception.
                if (Util.MemberProfile != null
                    && Util.MemberProfile.Rights != null)
                {
                    if (Util.MemberProfile.HashRight("gps-history"))
                    {
                        FrmCheckVisit frmHistory = new FrmCheckVisit(m_LanguageCode);
                        // The FormClosing subscription is what later removes all three handlers.
                        // Without it, the closed child would keep delegates pointing at this form.
                        frmHistory.FormClosing += new FormClosingEventHandler(frmCheckVisit_FormClosing);
                        frmHistory.OnHistoryReplay += new dlg_HistoryReplay(frmCheckVisit_OnHistoryReplay);
                        frmHistory.OnCheckVisitLocation += new dlg_CheckVisitLocation(frmCheckVisit_OnCheckVisitLocation);
                        // Non-modal and owned, so several visit forms can be open while the map
                        // stays usable.
                        frmHistory.Show(this);
                    }
                    else
                    {
                        MessageBox.Show("Access is deneid.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("Access is deneid.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception m)
            {
                // On failure the user sees a message box as well as the status-bar text, unlike
                // most handlers in this class, which only set the status.
                MessageBox.Show("Failed to load visit history. Make sure server is reachable.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                xSetStatus("Failed to load visit history. Make sure server is reachable.");
                Util.Log("Failed to load visit history.", m);
            }

        }
        /// <summary>
        /// Detaches this form's handlers from the closing FrmCheckVisit. A new delegate instance
        /// still matches for removal because delegates compare equal when they share the same
        /// target and method.
        /// </summary>
        private void frmCheckVisit_FormClosing(object obj, EventArgs evtArgs)
        {
            try
            {
                // The sender is cast directly to FrmCheckVisit. Any failure, including a wrong
                // sender type, is swallowed by the empty catch so closing is never interrupted.
                if (obj != null)
                {
                    ((FrmCheckVisit)obj).OnCheckVisitLocation -= new dlg_CheckVisitLocation(frmCheckVisit_OnCheckVisitLocation);
                    ((FrmCheckVisit)obj).FormClosing -= new FormClosingEventHandler(frmCheckVisit_FormClosing);
                    ((FrmCheckVisit)obj).OnHistoryReplay -= new dlg_HistoryReplay(frmCheckVisit_OnHistoryReplay);
                }
            }
            catch { }
        }
        /// <summary>
        /// Relays a replay request from the visit form to PlayHistory. BeginInvoke queues the call
        /// on the UI thread and lets the child's event return at once.
        /// </summary>
        private void frmCheckVisit_OnHistoryReplay(long vehicleID, DateTime sDate, DateTime eDate)
        {
            try
            {
                // An exception from posting, for example if this form's handle no longer exists,
                // is ignored.
                this.BeginInvoke(new dlg_HistoryReplay(PlayHistory), vehicleID, sDate, eDate);
            }
            catch { }
        }
        /// <summary>
        /// Relays a visit-location request, with its date range, groups, centre point and radius,
        /// to ViewVisitHistory through the UI message loop.
        /// </summary>
        private void frmCheckVisit_OnCheckVisitLocation(DateTime sDate, DateTime eDate, string groups, double lat, double lng, double rad)
        {
            try
            {
                this.BeginInvoke(new dlg_CheckVisitLocation(ViewVisitHistory), sDate, eDate, groups, lat, lng, rad);
            }
            catch { }
        }
        /// <summary>
        /// Builds the visit-locations page URL from Util.ClientSettings.MapsURL and shows it either
        /// in a new window or in the embedded web view. Calls from other threads are re-posted with
        /// the same arguments.
        /// </summary>
        protected void ViewVisitHistory(DateTime sDate, DateTime eDate, string groups, double lat, double lng, double rad)
        {
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke(new dlg_CheckVisitLocation(ViewVisitHistory), sDate, eDate, groups, lat, lng, rad);
                return;
            }

            try
            {
                // The dates are formatted as "yyyy-MM-dd HH:mm:ss" and wrapped in single quotes.
                // Coordinates and radius use "#.######", which rounds to at most six decimals and
                // drops trailing zeros, so 24.86071234 becomes "24.860712". A value of exactly 0
                // formats as an empty string.
                string webPageURL = string.Format("{0}/secure/visitlocations.aspx?sDate='{1}'&eDate='{2}'&groups='{3}'&lat={4}&lng={5}&rad={6}", Util.ClientSettings.MapsURL, sDate.ToString("yyyy-MM-dd HH:mm:ss"), eDate.ToString("yyyy-MM-dd HH:mm:ss"), groups, lat.ToString("#.######"), lng.ToString("#.######"), rad.ToString("#.######"));
                string caption = "VISIT VIEW";
                // The checkbox picks the target: checked opens a separate topmost FrmIBrowser
                // window for each request, and unchecked replaces the page in webViewMapServer.
                if (checkBoxNewMapWindow.Checked)
                {
                    FrmIBrowser frmIBrf = new FrmIBrowser(caption, 450, 350, webPageURL);
                    frmIBrf.TopMost = true;
                    frmIBrf.Show();
                }
                else
                {
                    // new Uri throws if MapsURL does not make an absolute URI. The catch reports
                    // that as a map load failure.
                    webViewMapServer.Source = new Uri(webPageURL);
                }

            }
            catch (Exception m)
            {
                xSetStatus("Failed to load MAP.");
                Util.Log("Failed to load MAP.", m);
            }

        }
        /// <summary>
        /// Opens FrmHistory for the selected vehicle when the user has the "gps-history" right. The
        /// profile checks come first, then the level-2 tagged node check, and then three event
        /// subscriptions.
        /// </summary>
        private void LoadVehicleHistoryForm()
        {
            try
            {
                if (Util.MemberProfile != null
                    && Util.MemberProfile.Rights != null)
                {
                    if (Util.MemberProfile.HashRight("gps-history"))
                    {
                        TreeNode tn = treeViewVehicles.SelectedNode;
                        if (tn != null)
                        {
                            // The early return exits inside the try, so no failure handling runs
                            // and no busy indicator is involved.
                            if (tn.Tag == null || tn.Level != 2)
                            {
                                MessageBox.Show("Select vehicle to see on map.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }

                            VehicleTag tag = (VehicleTag)tn.Tag;
                            // The history form receives the vehicle ID and registration number
                            // from the node's VehicleTag.
                            FrmHistory frmHistory = new FrmHistory(m_LanguageCode, tag.VehicleID, tag.RegNo);
                            frmHistory.FormClosing += new FormClosingEventHandler(frmHistory_FormClosing);
                            // Point selections from the history list come back through
                            // frmHistory_OnHistorySelection, and replay requests through
                            // frmHistory_OnHistoryReplay.
                            frmHistory.OnHistorySelection += new dlg_HistoryLocation(frmHistory_OnHistorySelection);
                            frmHistory.OnHistoryReplay += new dlg_HistoryReplay(frmHistory_OnHistoryReplay);
                            frmHistory.Show(this);
                        }
                        else
                        {
                            MessageBox.Show("Select vehicle to see on map.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Access is deneid.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("Access is deneid.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception m)
            {
                // Any exception, such as a failed cast of the tag or an error from the history
                // form's constructor, is shown in a message box, set on the status bar and logged.
                MessageBox.Show("Failed to load vehicle history. Make sure server is reachable.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                xSetStatus("Failed to load vehicle history. Make sure server is reachable.");
                Util.Log("Failed to load vehicle history.", m);
            }

        }
        /// <summary>
        /// Removes this form's three subscriptions from the closing FrmHistory so it no longer
        /// holds references back to the layout form. Errors are swallowed.
        /// </summary>
        private void frmHistory_FormClosing(object obj, EventArgs evtArgs)
        {
            try
            {
                if (obj != null)
                {
                    ((FrmHistory)obj).OnHistoryReplay -= new dlg_HistoryReplay(frmHistory_OnHistoryReplay);
                    ((FrmHistory)obj).OnHistorySelection -= new dlg_HistoryLocation(frmHistory_OnHistorySelection);
                    ((FrmHistory)obj).FormClosing -= new FormClosingEventHandler(frmHistory_FormClosing);
                }
            }
            catch { }
        }
        /// <summary>
        /// Forwards a replay request from FrmHistory to PlayHistory through the UI message loop. It
        /// works the same way as the visit-form relay above.
        /// </summary>
        private void frmHistory_OnHistoryReplay(long vehicleID, DateTime sDate, DateTime eDate)
        {
            try
            {
                this.BeginInvoke(new dlg_HistoryReplay(PlayHistory), vehicleID, sDate, eDate);
            }
            catch { }
        }
        /// <summary>
        /// Receives a selected history point. When raised off the UI thread, it re-posts itself
        /// with the same arguments before touching any controls.
        /// </summary>
        private void frmHistory_OnHistorySelection(long vehicleID, string regNo, double latitude, double longitude)
        {
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke(new dlg_HistoryLocation(frmHistory_OnHistorySelection), vehicleID, regNo, latitude, longitude);
                return;
            }

            // Reads which content tab is selected, the main map or the optional map.
            TabPage tp = tabControlContent.SelectedTab;

            if (tp == tabPageMainMap)
            {
            }
            else if (tp == tabPageOptionalMap)
            {
            }
        }

        /// <summary>
        /// Builds the history-player URL for a vehicle and time range and shows it in a new window
        /// or the embedded web view, chosen by checkBoxNewMapWindow. Callers on any thread are
        /// redirected to the UI thread first.
        /// </summary>
        protected void PlayHistory(long vid, DateTime sdate, DateTime edate)
        {
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke(new dlg_HistoryReplay(PlayHistory), vid, sdate, edate);
                return;
            }

            try
            {

                // Each date is formatted as "yyyy-MM-dd HH:mm:ss" and then URL-encoded, so the
                // space becomes "+" and each colon becomes "%3a". The vehicle ID is inserted as a
                // plain number.
                string webPageURL = string.Format("{0}/secure/historyplayer.aspx?vehicleid={1}&sdate={2}&edate={3}", Util.ClientSettings.MapsURL, vid, System.Web.HttpUtility.UrlEncode(sdate.ToString("yyyy-MM-dd HH:mm:ss")), System.Web.HttpUtility.UrlEncode(edate.ToString("yyyy-MM-dd HH:mm:ss")));
                string caption = "HISTORY PLAYER";

                // A checked box opens a separate topmost browser window on every replay, while an
                // unchecked box reuses the single embedded view and replaces whatever it was
                // showing.
                if (checkBoxNewMapWindow.Checked)
                {
                    FrmIBrowser frmIBrf = new FrmIBrowser(caption, 450, 350, webPageURL);
                    frmIBrf.TopMost = true;
                    frmIBrf.Show();
                }
                else
                {
                    webViewMapServer.Source = new Uri(webPageURL);
                }

            }
            catch (Exception m)
            {
                // A malformed URL or a web view error is reported as a map load failure and
                // logged.
                xSetStatus("Failed to load MAP.");
                Util.Log("Failed to load MAP.", m);
            }

        }


        /// <summary>
        /// Loads complaints by time range by setting mode 1 before queuing LoadComplaintsPages. The
        /// vehicle-complaint menu uses mode 3 through the same loader.
        /// </summary>
        private void buttonLoadComplaintsByTime_Click(object sender, EventArgs e)
        {
            m_ComplaintTypesMode = 1;
            this.BeginInvoke(new dlg_ZeroParamDelgate(LoadComplaintsPages));

        }
        /// <summary>
        /// Opens FrmConfigureIO for the selected vehicle when the user holds the "device-settings"
        /// right. The busy indicator is shown only after every check has passed.
        /// </summary>
        private void configureIOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (Util.MemberProfile != null
                    && Util.MemberProfile.Rights != null)
                {
                    if (Util.MemberProfile.HashRight("device-settings"))
                    {
                        TreeNode tn = treeViewVehicles.SelectedNode;
                        if (tn != null)
                        {
                            // A node that is not a tagged level-2 vehicle gives the warning and
                            // returns before the busy indicator is shown.
                            if (tn.Tag == null || tn.Level != 2)
                            {
                                MessageBox.Show("Select a vehicle to configure.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }

                            VehicleTag tag = (VehicleTag)tn.Tag;

                            xShowProcessing();
                            FrmConfigureIO frmReport = new FrmConfigureIO(m_LanguageCode, tag.VehicleID, tag.RegNo);
                            frmReport.Show(this);
                        }
                        else
                        {
                            MessageBox.Show("Select a vehicle to configure its input/outputs.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        // Here the standard not-authorized text is the message body and "Access is
                        // denied." is the caption, the reverse of how the history handlers word
                        // it.
                        MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception m)
            {
                xSetStatus("Failed to load input output configurations. Make sure server is reachable.");
                Util.Log("Failed to load input output configuration. Make sure server is reachable.", m);
            }
            // Hides the busy indicator after success or a caught failure.
            xHideProcessing();
        }

        /// <summary>
        /// Opens FrmSearchVehicle, gated by the same "device-settings" right and profile null
        /// checks as the I/O configuration menu.
        /// </summary>
        private void searchVehicleMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (Util.MemberProfile != null
                    && Util.MemberProfile.Rights != null)
                {
                    if (Util.MemberProfile.HashRight("device-settings"))
                    {
                        // The search form needs no tree selection, only the language code.
                        FrmSearchVehicle frm = new FrmSearchVehicle(m_LanguageCode);
                        frm.Show(this);
                    }
                    else
                    {
                        MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception m)
            {
                // Failures from creating or showing the search form are set on the status bar and
                // logged.
                xSetStatus("Failed to load vehicle search form. Make sure server is reachable.");
                Util.Log("Failed to load vehicle search form. Make sure server is reachable.", m);
            }
            xHideProcessing();
        }
    }// End of class
}
