/*
 * Handles the event-tracking form's context-menu actions, its activity report button and its
 * window toggle. The vehicle tree holds events at level 1 and vehicles at level 2, and the node
 * tags carry the event UID, vehicle ID and timestamp that the handlers pass to the event-units
 * proxy or to child forms. Both tree handlers first check the member's "track-events" right. The
 * remove, note and report handlers call xHideProcessing after their try block, whether the action
 * succeeded, was refused or threw. The window toggle queues StartInNewWindow on the UI thread, and
 * that method switches the form between MDI child and standalone by keeping the parent in
 * m_ParentForm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ValteTra.Forms.Miscllaneous;


using TFControlsLibrary.Util;
using TFCommonLibrary.Delegates;
using DaldaTra.EventManagement;
using Microsoft.Reporting.WinForms;

namespace ValteTra.Forms.EventManagement
{
    public partial class FrmTrackEvents : Form
    {

        #region Event Handlers 

        /// <summary>
        /// Removes the selected vehicle from its event on the server, and removes the tree node
        /// only when the server reports success.
        /// </summary>
        private void toolStripMenuItemRemoveVehicle_Click(object sender, EventArgs e)
        {
            try
            {
                if (Util.MemberProfile != null && Util.MemberProfile.Rights != null && Util.MemberProfile.HashRight("track-events"))
                {
                    TreeNode xSelectedNode = treeViewVehicles.SelectedNode;
                    // A level-2 node is a vehicle whose parent is the event node, which is what
                    // makes the casts of the parent's tag and the node's tag below valid.
                    if (xSelectedNode != null && xSelectedNode.Level == 2)
                    {
                        if (MessageBox.Show("Are you sure to remove vehicle from this event?", Util.DefaultMsgBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            EventNodeTag xEventNodeTag = (EventNodeTag)xSelectedNode.Parent.Tag;
                            EventVehicleNodeTag xEventVehicleNodeTag = (EventVehicleNodeTag)xSelectedNode.Tag;


                            xShowProcessing();

                            IAsyncResult xIAsyncResult = xEventUnitsProxy.BeginDeleteVehicle(Util.MemberProfile.MemberID, xEventNodeTag.UID, xEventVehicleNodeTag.VehicleID, xEventVehicleNodeTag.TStamp, null, null);
                            // Polls the asynchronous call while pumping window messages so the
                            // form keeps repainting, sleeping 5 ms per pass so the loop does not
                            // spin at full speed.
                            while (!xIAsyncResult.IsCompleted)
                            {
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(5);
                            }


                            // A false result keeps the node in the tree and reports a failure
                            // instead.
                            if (xEventUnitsProxy.EndDeleteVehicle(xIAsyncResult))
                            {
                                xSetStatus(StandardMessages.SavedSuccessfully);
                                String xMessage = StandardMessages.SucDeleted;
                                MessageBox.Show(xMessage, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);

                                treeViewVehicles.Nodes.Remove(xSelectedNode);
                            }
                            else
                            {
                                xSetStatus(StandardMessages.FailedToSaveShortMsg);
                                String xMessage = StandardMessages.FailedToSaveShortMsg;
                                MessageBox.Show(xMessage, Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Select vehicle node to remove from event.", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    MessageBox.Show(StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception xEx)
            {
                xSetStatus("Failed to load event. Make sure server is reachable.");
                Util.Log("Failed to load event. Make sure server is reachable.", xEx);
            }
            // Runs on every path, including the ones where xShowProcessing was never called, such
            // as a refused right or a wrong node.
            xHideProcessing();
        }

        /// <summary>
        /// Opens the note form for the selected event node, which must be at level 1 because its
        /// own tag is cast to EventNodeTag.
        /// </summary>
        private void toolStripMenuItemAddNote_Click(object sender, EventArgs e)
        {
            try
            {
                if (Util.MemberProfile != null && Util.MemberProfile.Rights != null && Util.MemberProfile.HashRight("track-events"))
                {
                    TreeNode xSelectedNode = treeViewVehicles.SelectedNode;
                    if (xSelectedNode != null && xSelectedNode.Level == 1)
                    {
                        EventNodeTag xEventNodeTag = (EventNodeTag)xSelectedNode.Tag;
                        xShowProcessing();
                        FrmAddNote xFrmAddNote = new FrmAddNote(m_LanguageCode, xEventNodeTag.UID);
                        // Show is modeless, so xHideProcessing below runs as soon as the note form
                        // appears, not when it closes.
                        xFrmAddNote.Show(this);
                    }
                    else
                    {
                        MessageBox.Show("Select an event to add note.", Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    MessageBox.Show(StandardMessages.YouAreNotAuthorized, "Access is denied.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception xEx)
            {
                xSetStatus("Failed to add note. Make sure server is reachable.");
                Util.Log("Failed to add note. Make sure server is reachable.", xEx);
            }
            xHideProcessing();
        }

        /// <summary>
        /// Opens the activity report over bsVehicleReachReport, and does nothing when that binding
        /// source has no data source yet.
        /// </summary>
        private void buttonGenEventActivityReport_Click(object sender, EventArgs e)
        {
            try
            {
                xShowProcessing();

                if (bsVehicleReachReport.DataSource != null)
                {
                    // The name given to ReportDataSource must match the dataset name in the report
                    // definition, or the viewer cannot bind the data.
                    ReportDataSource xReportDataSource1 = new ReportDataSource("dsVehicleReachReport", bsVehicleReachReport);

                    FrmReportViewer xFrmReportViewer = new FrmReportViewer(m_LanguageCode, "ValteTra.Reports.EventActivityReport.rdlc", xReportDataSource1, null);
                    xFrmReportViewer.Show(this);
                }
            }
            catch (Exception xEx)
            {
                xSetStatus("Failed to generate report. Make sure server is reachable.");
                Util.Log("Failed to generate report. Make sure server is reachable.", xEx);
            }
            xHideProcessing();
        }

        /// <summary>
        /// Each call flips the state: an MDI child is detached and its parent remembered, and a
        /// standalone form is reattached if a parent was remembered.
        /// </summary>
        private void StartInNewWindow()
        {
            // When called off the UI thread, it re-queues itself on the form's thread, because
            // MdiParent must be changed there.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(StartInNewWindow));
            }
            else
            {
                if (this.MdiParent != null)
                {
                    m_ParentForm = this.MdiParent;
                    this.MdiParent = null;
                }
                else
                {
                    if (m_ParentForm != null)
                    {
                        this.MdiParent = m_ParentForm;
                    }
                }
            }
        }

        private void checkBoxToggleWindow_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Queues the switch to run after this event finishes instead of changing MdiParent
                // inside the handler. Every check-state change toggles once, so checking and
                // unchecking alternate between the two modes.
                this.BeginInvoke(new dlg_ZeroParamDelgate(StartInNewWindow));
            }
            catch (Exception xEx)
            {
                xSetStatus("Failed to start in seprate window.");
                Util.Log("Failed to start in seprate window.", xEx);
            }
        }


        #endregion

        /// <summary>
        /// Releases the designer's component container before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
