/*
 * A Windows Forms tracking form for the signed-in member: it fetches that member's NR vehicles
 * from a service and shows them in a tree under a "Vehicle Groups" root, one node per group and
 * one child per vehicle, with an icon chosen by service and location status. Construction fails
 * unless a member profile exists. On load it queues a run of start-up calls onto the UI thread and
 * pumps messages until the map has loaded. On closing it unsubscribes and stops each timer in a
 * fixed order, waiting for each queued stop to finish. The vehicle load is guarded against
 * re-entry by a flag, and the vehicle proxy is closed after every attempt.
 */
using System;
using System.Web;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.ServiceModel;
using System.Drawing;

using TFControlsLibrary.Util;
using Microsoft.Reporting.WinForms;


using DaldaTra.Hubs;
using DaldaTra.VehiclesManagement.Vehicles;


namespace ValteTra.Forms.Vehicles
{    
    public class FrmNRTracking: ParentForms.FrmLayout1, IHubsCallbackContract
    {
        /// <summary>
        /// Re-entry guard for xLoadVehicles. It is set before the service call and cleared in the
        /// finally block. While it is set, a second load started from the message-pumping loop
        /// returns at once instead of rebuilding the tree mid-build.
        /// </summary>
        private bool m_LoadingVehicles;

        #region Methods...

            #region Constructor...
            public FrmNRTracking()
            {
                // Without a member profile the constructor throws the not-authorized message, so
                // the form is never built for an anonymous user.
                if (Util.MemberProfile != null)
                {
                    InitializeComponent();

                    // Each instance gets a fresh GUID as its window ID, so two open forms never
                    // share one.
                    m_WindowID = Guid.NewGuid().ToString();
                    // This static counter lives on the base layout form, so it is shared by every
                    // instance of that form family; each NR tracking form adds one to it.
                    ParentForms.FrmLayout1.m_AutoStatusSynchronizationCount++;
                }
                else
                    throw new Exception(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized);
            }
            #endregion
            #region xLoadVehicles...
            protected override void xLoadVehicles()
            {
                // Calls from other threads are re-queued onto the UI thread with BeginInvoke and
                // return at once, so the caller does not wait for the load.
                if (this.InvokeRequired)
                {
                    BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xLoadVehicles));
                    return;
                }

                if (m_LoadingVehicles)
                    return;

                // Loading happens only when the profile, roles and rights are all present.
                // Otherwise the method returns without any status change or message.
                if ((Util.MemberProfile != null)
                    &&
                    (Util.MemberProfile.Roles != null)
                    &&
                    (Util.MemberProfile.Rights != null))
                {
                    m_LoadingVehicles = true;
                    try
                    {
                        xSetStatus("Loading vehicles...");

                        string xMemberID = Util.MemberProfile.MemberID;
                        // Starts the asynchronous request for this member's NR vehicles. Any
                        // service failure surfaces at EndGetUserNRVehicles below and lands in the
                        // catch block.
                        IAsyncResult    iar = xVehiclesProxy.BeginGetUserNRVehicles(xMemberID, null, null);
                        xShowProcessing();

                        // Waits for the service call while pumping messages, so the form stays
                        // responsive without blocking the UI thread. Re-entrant events can run
                        // inside this loop; another load started there returns at once.
                        while (!iar.IsCompleted)
                        {
                            Application.DoEvents();
                            Thread.Sleep(5);
                        }

                        VehicleTag[] xVehicles = xVehiclesProxy.EndGetUserNRVehicles(iar);

                        labelVehicleCount.Text = string.Format("Total = {0}", xVehicles.Length);
                        xSetStatus("Arranging vehicles in groups...");
                        
                        // Holds the group ID of the previous vehicle. Grouping relies on vehicles
                        // of one group arriving next to each other; a group that shows up again
                        // after another group gets a second node.
                        string      lastGroupID = string.Empty;
                        treeViewVehicles.Nodes.Clear();
                                    
                        TreeNode    xNode0 = treeViewVehicles.Nodes.Add("Vehicle Groups");
                        xNode0.ImageIndex = 0;
                        xNode0.SelectedImageIndex = 1;

                        TreeNode    xNode1 = null;
                        
                        Int32       xCount = 0;
                                    
                        // Example: vehicles A and B in group G1, then C in G2. A opens node "G1",
                        // B joins it, C closes it as "G1 /2" and opens "G2", and after the loop G2
                        // becomes "G2 /1".
                        foreach (VehicleTag xVehicle in xVehicles)
                        {
                            // The comparison ignores case, so "g1" and "G1" count as the same
                            // group.
                            if ( lastGroupID.Equals(xVehicle.GroupID, StringComparison.OrdinalIgnoreCase) )
                            {
                                TreeNode    xNode = xNode1.Nodes.Add(xVehicle.RegNo);

                                // Icon mapping: Active with Normal location is 3, Active with any
                                // other location is 4, BNP is 7, Stolen is 5, Uninstalled is 8, NR
                                // is 6. Any other status leaves the node's default image index.
                                if (xVehicle.ServiceStatusID.Equals("Active", StringComparison.OrdinalIgnoreCase))
                                {
                                    if (xVehicle.LocationStatus.Equals("Normal", StringComparison.OrdinalIgnoreCase))
                                        xNode.ImageIndex = 3;
                                    else
                                        xNode.ImageIndex = 4;
                                }
                                else if (xVehicle.ServiceStatusID.ToUpper().Equals("BNP", StringComparison.OrdinalIgnoreCase))
                                    xNode.ImageIndex = 7;
                                else if (xVehicle.ServiceStatusID.ToUpper().Equals("Stolen", StringComparison.OrdinalIgnoreCase))
                                    xNode.ImageIndex = 5;
                                else if (xVehicle.ServiceStatusID.ToUpper().Equals("Uninstalled", StringComparison.OrdinalIgnoreCase))
                                    xNode.ImageIndex = 8;
                                else if (xVehicle.ServiceStatusID.ToUpper().Equals("NR", StringComparison.OrdinalIgnoreCase))
                                    xNode.ImageIndex = 6;

                                // The vehicle node carries its VehicleTag, so handlers can read
                                // the vehicle straight from a selected node.
                                xNode.Tag = xVehicle;
                                // The tooltip shows the service status, followed by "/location"
                                // when a location status exists. For example "Active/Normal", or
                                // just "NR" when the location is empty.
                                xNode.ToolTipText = xVehicle.ServiceStatusID + ((xVehicle.LocationStatus == string.Empty) ? "" : "/" + xVehicle.LocationStatus);

                                ++xCount;
                            }
                            else
                            {
                                // A new group closes the previous one by appending its vehicle
                                // count. The root is expanded only here, so it expands only when
                                // there are at least two groups.
                                if (xNode1 != null)
                                {
                                    xNode1.Text = string.Format("{0} /{1}", xNode1.Text, xCount);
                                    xNode0.Expand();
                                }

                                // The count restarts at zero and is incremented below for this
                                // group's first vehicle.
                                xCount = 0;

                                xNode1 = xNode0.Nodes.Add(xVehicle.GroupName);
                                // Group nodes carry the group ID string as their Tag, while
                                // vehicle nodes carry a VehicleTag. The Tag type therefore tells
                                // the two kinds of node apart.
                                xNode1.Tag = xVehicle.GroupID;
                                xNode1.ImageIndex = 0;
                                xNode1.SelectedImageIndex = 1;

                                lastGroupID = xVehicle.GroupID;

                                TreeNode    xNode = xNode1.Nodes.Add(xVehicle.RegNo);

                                if (xVehicle.ServiceStatusID.Equals("Active", StringComparison.OrdinalIgnoreCase))
                                {
                                    if (xVehicle.LocationStatus.Equals("Normal", StringComparison.OrdinalIgnoreCase))
                                        xNode.ImageIndex = 3;
                                    else
                                        xNode.ImageIndex = 4;
                                }
                                else if (xVehicle.ServiceStatusID.ToUpper().Equals("BNP", StringComparison.OrdinalIgnoreCase))
                                    xNode.ImageIndex = 7;
                                else if (xVehicle.ServiceStatusID.ToUpper().Equals("Stolen", StringComparison.OrdinalIgnoreCase))
                                    xNode.ImageIndex = 5;
                                else if (xVehicle.ServiceStatusID.ToUpper().Equals("Uninstalled", StringComparison.OrdinalIgnoreCase))
                                    xNode.ImageIndex = 8;
                                else if (xVehicle.ServiceStatusID.ToUpper().Equals("NR", StringComparison.OrdinalIgnoreCase))
                                    xNode.ImageIndex = 6;

                                xNode.Tag = xVehicle;
                                xNode.ToolTipText = xVehicle.ServiceStatusID + ((xVehicle.LocationStatus == string.Empty) ? "" : "/" + xVehicle.LocationStatus);

                                ++xCount;
                            }
                        }

                        // The last group is never closed inside the loop, so its count is appended
                        // here. With no vehicles at all, the root is renamed "None".
                        if (xNode1 != null)
                        {
                            xNode1.Text = string.Format("{0} /{1}", xNode1.Text, xCount);
                        }
                        else
                        {
                            xNode0.Text = "None";
                        }
                        
                        xSetStatus("Vehicles loaded successfully.");
                    }
                    catch (Exception xLoadVehiclesEx)
                    {
                        // The same failure text goes to the status bar, an error message box and
                        // the log, followed by the exception message.
                        xSetStatus(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "vehicles") + " " + xLoadVehiclesEx.Message);
                        MessageBox.Show(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "vehicles") + " " + xLoadVehiclesEx.Message, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Util.Log(string.Format(StandardMessages.FaildLoadingRecordsShortMsg, "vehicles"), xLoadVehiclesEx);
                    }
                    finally
                    {
                        // Runs on success and failure alike: it hides the processing indicator and
                        // clears the re-entry flag. It then unhooks the Faulted handler, closes
                        // the proxy and clears the field.
                        xHideProcessing();
                        m_LoadingVehicles = false;
                        if (m_VehiclesProxy != null)
                        {
                            m_VehiclesProxy.Faulted -= new EventHandler(m_VehiclesProxy_Faulted);
                            m_VehiclesProxy.Close();
                        }
                        m_VehiclesProxy = null;
                    }
                }
            }
            #endregion
            #region FrmNRTracking_Load...
            /// <summary>
            /// Queues each start-up call with BeginInvoke, so they run on the UI thread after this
            /// handler starts pumping. LoadMap is queued last; waiting for it while calling
            /// DoEvents lets the calls queued before it run in order.
            /// </summary>
            private void FrmNRTracking_Load(object sender, EventArgs e)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xStartServerTimer));
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xLoadMemberGroupsList));
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadAppUsers));
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(SubscribeAppEvents));
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xStartAlarmsTimer));
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(StartSynchronizationTimer));
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(StartDashboardTimer));
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(StartSMSAlertsTimer));
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(StartGPRSAlertsTimer));
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(StartAutoRefreshStatusTimer));
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(FillMapViewTypes));
                IAsyncResult xResult = BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadMap));

                while (!xResult.IsCompleted)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                }

                // EndInvoke rethrows any exception LoadMap raised, so a map load failure escapes
                // the Load handler.
                EndInvoke(xResult);
            }
            #endregion
            #region FrmNRTracking_FormClosing..
            /// <summary>
            /// Unsubscribing is queued without waiting. Each timer stop after it is queued and
            /// waited for in turn, so the stops happen one by one in this order: synchronization,
            /// auto-refresh, SMS, GPRS, dashboard, alarms, server.
            /// </summary>
            private void FrmNRTracking_FormClosing(object sender, FormClosingEventArgs e)
            {
                BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(UnSubscribeAppEvents));

                IAsyncResult xResult = BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(StopSynchronizationTimer));

                while (!xResult.IsCompleted)
                {
                    // Sleeping before pumping keeps the wait loop from spinning at full speed
                    // while the queued stop has not yet run.
                    Thread.Sleep(10);
                    Application.DoEvents();
                }

                EndInvoke(xResult);

                xResult = BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(StopAutoRefreshStatusTimer));

                while (!xResult.IsCompleted)
                {
                    Thread.Sleep(10);
                    Application.DoEvents();
                }

                EndInvoke(xResult);                
                // The SMS and GPRS alert timers are stopped by direct calls on this thread rather
                // than through BeginInvoke.
                StopSMSAlertsTimer();
                StopGPRSAlertsTimer();
                
                xResult = BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(StopDashboardTimer));

                while (!xResult.IsCompleted)
                {
                    Thread.Sleep(10);
                    Application.DoEvents();
                }

                EndInvoke(xResult);

                xResult = BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xStopAlarmsTimer));

                while (!xResult.IsCompleted)
                {
                    Thread.Sleep(10);
                    Application.DoEvents();
                }

                EndInvoke(xResult);

                xResult = BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xStopServerTimer));

                while (!xResult.IsCompleted)
                {
                    Thread.Sleep(10);
                    Application.DoEvents();
                }

                EndInvoke(xResult);
            }
            #endregion

        #region Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            // Only the designer's component container is disposed here; everything else is left to
            // the base form's Dispose.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNRTracking));
            this.tabControlVehicles.SuspendLayout();
            this.tabPageVehicles.SuspendLayout();
            this.panelFillContentBody.SuspendLayout();
            this.tabControlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlVehicles
            // 
            this.tabControlVehicles.Size = new System.Drawing.Size(230, 347);
            // 
            // panelFillContentBody
            // 
            this.panelFillContentBody.Size = new System.Drawing.Size(681, 339);
            // 
            // tabControlContent
            // 
            this.tabControlContent.Size = new System.Drawing.Size(681, 339);
            // 
            // tabControlStatistics
            // 
            this.tabControlStatistics.Size = new System.Drawing.Size(914, 160);
            // 
            // treeViewVehicles
            // 
            this.treeViewVehicles.LineColor = System.Drawing.Color.Black;
            // 
            // tabPageMainMap
            // 
            this.tabPageMainMap.Size = new System.Drawing.Size(673, 311);
            // 
            // tabPageOptionalMap
            // 
            this.tabPageOptionalMap.Size = new System.Drawing.Size(673, 311);
            // 
            // FrmNRTracking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(914, 586);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmNRTracking";
            this.Text = "NR-Vehicles Management Form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmNRTracking_FormClosing);
            this.Load += new System.EventHandler(this.FrmNRTracking_Load);
            this.tabControlVehicles.ResumeLayout(false);
            this.tabPageVehicles.ResumeLayout(false);
            this.panelFillContentBody.ResumeLayout(false);
            this.tabControlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
