/*
 * Lets an operator browse tracked events and their vehicles, and view one vehicle's latest known
 * positions and history. Service proxies are created from `Util` factories on first use. A
 * `Faulted` handler aborts a broken channel and clears its field, so the next get builds a fresh
 * one. `xLoadEvents` fetches the events in the chosen time range and builds a three-level tree: a
 * root node, then one node per event, then one node per vehicle added by `xLoadEventVehicles`.
 * Selecting a vehicle node lets the location and history methods read its tag and fill labels, the
 * map view, gauges and a grid. Every service call starts with Begin, then waits in a loop that
 * pumps UI messages, then calls End. The event and location channels are released and their fields
 * cleared after each load.
 */
using System;
using System.Drawing;
using System.Web;
using System.Threading;
using System.Windows.Forms;
using System.ServiceModel;
using Microsoft.Reporting.WinForms;
using System.Collections.Generic;

using TFCommonLibrary.Delegates;

namespace ValteTra.Forms.EventManagement
{
    public partial class FrmTrackEvents : System.Windows.Forms.Form
    {
        #region Service References
        /// <summary>
        /// Creates the channel only when the field is null and hooks `Faulted` at that moment, so
        /// each channel the getter builds has exactly one handler attached. A value assigned
        /// through the setter gets no handler, so a fault on it is not cleaned up here.
        /// </summary>
        protected DaldaTra.SmsLogs.ISmsRecievedLogAsync xSmsRecievedProxy
        {
            get
            {
                if (m_SmsRecievedProxy == null)
                {
                    m_SmsRecievedProxy = Util.SmsRecievedLogFactory.CreateChannel();
                    ((ICommunicationObject)m_SmsRecievedProxy).Faulted += new EventHandler(m_SmsRecievedProxy_Faulted);
                }

                return m_SmsRecievedProxy;
            }
            set
            {
                m_SmsRecievedProxy = value;
            }
        }

        /// <summary>
        /// An aborted channel cannot be reused. Clearing the field is what makes the getter above
        /// create a new channel on its next use rather than hand back the faulted one. `Abort` is
        /// used because `Close` on a faulted communication object throws.
        /// </summary>
        protected virtual void m_SmsRecievedProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= new EventHandler(m_SmsRecievedProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_SmsRecievedProxy = null;
        }

        /// <summary>
        /// Uses the same lazy-create and fault-reset pattern as the SMS proxy above, with its own
        /// factory and handler.
        /// </summary>
        protected DaldaTra.VehiclesManagement.VehicleConfiguration.IVehicleConfigurationAsync xVehicleConfigurationProxy
        {
            get
            {
                if (m_VehicleConfigurationProxy == null)
                {
                    m_VehicleConfigurationProxy = Util.VehicleConfigurationFactory.CreateChannel();
                    ((ICommunicationObject)m_VehicleConfigurationProxy).Faulted += new EventHandler(m_VehicleConfigurationProxy_Faulted);
                }

                return m_VehicleConfigurationProxy;
            }
            set
            {
                m_VehicleConfigurationProxy = value;
            }
        }

        /// <summary>
        /// Unhooks and aborts the faulted sender, then clears the field so the getter rebuilds the
        /// channel.
        /// </summary>
        protected virtual void m_VehicleConfigurationProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= new EventHandler(m_VehicleConfigurationProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_VehicleConfigurationProxy = null;
        }

        /// <summary>
        /// Uses the same lazy-create and fault-reset pattern, for the customer complaints contract.
        /// </summary>
        protected DaldaTra.CustomersManagement.CustomerComplaints.ICustomerComplaintsAsync CustomerComplaintsProxy
        {
            get
            {
                if (m_CustomerComplaintsProxy == null)
                {
                    m_CustomerComplaintsProxy = Util.CustomerComplaintsFactory.CreateChannel();
                    ((ICommunicationObject)m_CustomerComplaintsProxy).Faulted += new EventHandler(m_CustomerComplaintsProxy_Faulted);
                }

                return m_CustomerComplaintsProxy;
            }
            set
            {
                m_CustomerComplaintsProxy = value;
            }
        }

        /// <summary>
        /// Drops the faulted channel so the next `CustomerComplaintsProxy` get creates a new one.
        /// </summary>
        protected virtual void m_CustomerComplaintsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= new EventHandler(m_CustomerComplaintsProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_CustomerComplaintsProxy = null;
        }

        /// <summary>
        /// Uses the same lazy-create and fault-reset pattern, for complaint statuses.
        /// </summary>
        protected DaldaTra.CustomersManagement.ComplaintStatuses.IComplaintStatusesAsync ComplaintStatusesProxy
        {
            get
            {
                if (m_ComplaintStatusesProxy == null)
                {
                    m_ComplaintStatusesProxy = Util.ComplaintStatusesFactory.CreateChannel();
                    ((ICommunicationObject)m_ComplaintStatusesProxy).Faulted += new EventHandler(m_ComplaintStatusesProxy_Faulted);
                }

                return m_ComplaintStatusesProxy;
            }
            set
            {
                m_ComplaintStatusesProxy = value;
            }
        }

        /// <summary>
        /// Unhooks, aborts and forgets the faulted complaint-status channel.
        /// </summary>
        protected virtual void m_ComplaintStatusesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= new EventHandler(m_ComplaintStatusesProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_ComplaintStatusesProxy = null;
        }

        /// <summary>
        /// Uses the same lazy-create and fault-reset pattern, for complaint types.
        /// </summary>
        protected DaldaTra.CustomersManagement.ComplaintTypes.IComplaintTypesAsync ComplaintTypesProxy
        {
            get
            {
                if (m_ComplaintTypesProxy == null)
                {
                    m_ComplaintTypesProxy = Util.ComplaintTypesFactory.CreateChannel();
                    ((ICommunicationObject)m_ComplaintTypesProxy).Faulted += new EventHandler(m_ComplaintTypesProxy_Faulted);
                }

                return m_ComplaintTypesProxy;
            }
            set
            {
                m_ComplaintTypesProxy = value;
            }
        }

        /// <summary>
        /// Unhooks, aborts and forgets the faulted complaint-type channel.
        /// </summary>
        protected virtual void m_ComplaintTypesProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= new EventHandler(m_ComplaintTypesProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_ComplaintTypesProxy = null;
        }

        /// <summary>
        /// Uses the same lazy-create and fault-reset pattern, for member logs.
        /// </summary>
        protected DaldaTra.LogsManagement.IMemberLogsAsync MemberLogsProxy
        {
            get
            {
                if (m_MemberLogsProxy == null)
                {
                    m_MemberLogsProxy = Util.MemberLogsFactory.CreateChannel();
                    ((ICommunicationObject)m_MemberLogsProxy).Faulted += new EventHandler(m_MemberLogsProxy_Faulted);
                }

                return m_MemberLogsProxy;
            }
            set
            {
                m_MemberLogsProxy = value;
            }
        }

        /// <summary>
        /// Unlike the handlers above, this one acts on the field rather than on `sender`. It
        /// unhooks and aborts whichever channel `m_MemberLogsProxy` holds when the event fires,
        /// then clears it.
        /// </summary>
        protected virtual void m_MemberLogsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_MemberLogsProxy).Faulted -= new EventHandler(m_MemberLogsProxy_Faulted);
            ((ICommunicationObject)m_MemberLogsProxy).Abort();
            m_MemberLogsProxy = null;
        }

        protected DaldaTra.GeoLocations.IGeoLocationsAsync GeoLocationsProxy
        {
            get
            {
                if (m_GeoLocationsProxy == null)
                {
                    m_GeoLocationsProxy = Util.GeoLocationsFactory.CreateChannel();
                    ((ICommunicationObject)m_GeoLocationsProxy).Faulted += new EventHandler(m_GeoLocationsProxy_Faulted);
                }

                return m_GeoLocationsProxy;
            }
            set
            {
                m_GeoLocationsProxy = value;
            }
        }

        /// <summary>
        /// Also acts on the field rather than `sender`: it aborts the channel currently stored in
        /// `m_GeoLocationsProxy` and then sets the field to null.
        /// </summary>
        protected virtual void m_GeoLocationsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_GeoLocationsProxy).Faulted -= new EventHandler(m_GeoLocationsProxy_Faulted);
            ((ICommunicationObject)m_GeoLocationsProxy).Abort();
            m_GeoLocationsProxy = null;
        }
        #endregion

        #region Delegates
        /// <summary>
        /// Called from a worker thread, it posts itself to the UI thread with `BeginInvoke` and
        /// returns without waiting. The picture box is therefore shown later, when the message loop
        /// runs the posted call.
        /// </summary>
        protected void xShowProcessing()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(xShowProcessing));
                return;
            }

            xPicBoxProcessing.Show();
        }

        /// <summary>
        /// Mirrors `xShowProcessing`: it re-posts off-thread calls and hides the indicator only on
        /// the UI thread.
        /// </summary>
        protected void xHideProcessing()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(xHideProcessing));
                return;
            }

            xPicBoxProcessing.Hide();
        }

        /// <summary>
        /// Shuts down a channel that a load has finished with. A null channel is ignored. The
        /// handler passed in is a fresh delegate, but delegate removal matches on target and
        /// method, so it still detaches the one the getter attached.
        /// </summary>
        private static void xReleaseChannel(ICommunicationObject lChannel, EventHandler lFaultedHandler)
        {
            if (lChannel == null)
            {
                return;
            }

            // Detaches the handler before shutting down, so the form's fault handler no longer
            // runs for a channel the caller is about to forget.
            lChannel.Faulted -= lFaultedHandler;
            try
            {
                // A faulted channel can only be aborted. Any other state gets a graceful `Close`,
                // which can still fail on the wire or time out. Those two failures fall back to
                // `Abort`, and any other exception type propagates to the caller.
                if (lChannel.State == CommunicationState.Faulted)
                {
                    lChannel.Abort();
                }
                else
                {
                    lChannel.Close();
                }
            }
            catch (CommunicationException)
            {
                lChannel.Abort();
            }
            catch (TimeoutException)
            {
                lChannel.Abort();
            }
        }

        /// <summary>
        /// Fills one event node with a child node per vehicle assigned to that event. The children
        /// carry text, a tooltip, an icon and the vehicle tag. A null node, or a node without a
        /// tag, is left untouched.
        /// </summary>
        private void xLoadEventVehicles(TreeNode eNode)
        {
            // When called off the UI thread, it re-posts with the node as its argument and returns
            // at once, so such a caller does not wait for the vehicles to load.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_LoadEventVehicles(xLoadEventVehicles), new object[] { eNode });
                return;
            }

            if (eNode != null && eNode.Tag != null)
            {
                // The event node's tag is the `EventNodeTag` that `xLoadEvents` stored on it. Its
                // UID selects the vehicles, and its coordinates and `RadialArea` define the
                // target.
                DaldaTra.EventManagement.EventNodeTag lTag = (DaldaTra.EventManagement.EventNodeTag)eNode.Tag;

                xSetStatus("Loading vehicles...");

                // Uses the events proxy that `xLoadEvents` releases only after every event has
                // been filled. The loop pumps messages every 5 ms so the form stays responsive.
                // `EndGetEventVehicles` then returns the array, or rethrows a service failure to
                // the caller.
                IAsyncResult lRes = xEventsProxy.BeginGetEventVehicles(lTag.UID, null, null);

                xShowProcessing();
                while (!lRes.IsCompleted)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                }

                DaldaTra.EventManagement.EventVehicleNodeTag[] lVehiclesList = xEventsProxy.EndGetEventVehicles(lRes);

                foreach (DaldaTra.EventManagement.EventVehicleNodeTag lVRetTag in lVehiclesList)
                {
                    // The event position comes as strings and is parsed with `double.Parse`, so it
                    // follows the current culture, and an empty or malformed value throws
                    // `FormatException`. Both points are passed longitude first, then latitude.
                    double lDistance = TFCommonLibrary.Util.FindDistanceInMetersBetween(
                        double.Parse(lTag.Longitude),
                        double.Parse(lTag.Latitude),
                        lVRetTag.Longitude,
                        lVRetTag.Latitude);

                    // Format "0" rounds to whole numbers, and "reached" needs a distance strictly
                    // below `RadialArea`. For example, speed 42.6 and distance 1250.4 with
                    // `RadialArea` 500 give "REG / ON 43 / 1250 / en-route". A distance of exactly
                    // 500 also counts as en-route.
                    TreeNode lTNode = eNode.Nodes.Add(string.Format("{0} / {1} {2} / {3} / {4}",
                        lVRetTag.RegNo,
                        lVRetTag.IgnitionStatus ? "ON" : "OFF",
                        lVRetTag.Speed.ToString("0"),
                        lDistance.ToString("0"),
                        lDistance >= lTag.RadialArea ? "en-route" : "reached"));

                    lTNode.ToolTipText = string.Format("{0} ignition is {1}, speed is {2} and distace from target is {3} meters.", lVRetTag.RegNo, lVRetTag.IgnitionStatus ? "ON" : "OFF", lVRetTag.Speed.ToString("0"), lDistance.ToString("0"));

                    // The vehicle tag is kept on the level-2 node. The location and history
                    // methods read it back from the selected node to get `VehicleID` and `RegNo`.
                    lTNode.Tag = lVRetTag;

                    #region Node Image Settings
                    // Picks the icon by service status first. Under "Active", a non-"Normal"
                    // location status wins, then `Alert`, then the ignition state and speed. A
                    // negative speed with ignition on matches no branch, and so does a status
                    // outside the listed ones. Either case leaves the tree's default image. A null
                    // `ServiceStatusID` or `LocationStatus` throws here.
                    if (lVRetTag.ServiceStatusID.Equals("Active", StringComparison.OrdinalIgnoreCase))
                    {
                        if (lVRetTag.LocationStatus.Equals("Normal", StringComparison.OrdinalIgnoreCase))
                        {
                            if (lVRetTag.Alert)
                            {
                                lTNode.ImageIndex = 11;
                            }
                            else if (lVRetTag.IgnitionStatus)
                            {
                                if (lVRetTag.Speed == 0)
                                {
                                    lTNode.ImageIndex = 9;
                                }
                                else if (lVRetTag.Speed > 0)
                                {
                                    lTNode.ImageIndex = 3;
                                }
                            }
                            else
                            {
                                lTNode.ImageIndex = 10;
                            }
                        }
                        else
                        {
                            lTNode.ImageIndex = 4;
                        }
                    }
                    else if (lVRetTag.ServiceStatusID.ToUpper().Equals("BNP", StringComparison.OrdinalIgnoreCase))
                    {
                        lTNode.ImageIndex = 7;
                    }
                    else if (lVRetTag.ServiceStatusID.ToUpper().Equals("Stolen", StringComparison.OrdinalIgnoreCase))
                    {
                        lTNode.ImageIndex = 5;
                    }
                    else if (lVRetTag.ServiceStatusID.ToUpper().Equals("Uninstalled", StringComparison.OrdinalIgnoreCase))
                    {
                        lTNode.ImageIndex = 8;
                    }
                    else if (lVRetTag.ServiceStatusID.ToUpper().Equals("NR", StringComparison.OrdinalIgnoreCase))
                    {
                        lTNode.ImageIndex = 6;
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole tree for the chosen time window and search text, then fills every
        /// event with its vehicles, one event at a time. Nothing happens unless the member profile
        /// and its roles and rights are loaded.
        /// </summary>
        protected virtual void xLoadEvents()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(xLoadEvents));
                return;
            }

            if (Util.MemberProfile != null && Util.MemberProfile.Roles != null && Util.MemberProfile.Rights != null)
            {
                try
                {
                    xSetStatus("Loading events...");

                    // The pickers' local values are converted to UTC before they are sent, and
                    // surrounding spaces are trimmed from the search text.
                    IAsyncResult lRes = xEventsProxy.BeginGetEventsListByTime(dateTimePickerStartTime.Value.ToUniversalTime(), dateTimePickerEndTime.Value.ToUniversalTime(), textBoxSearh.Text.Trim(), null, null);

                    xShowProcessing();
                    while (!lRes.IsCompleted)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }

                    DaldaTra.EventManagement.EventNodeTag[] lEventNodeList = xEventsProxy.EndGetEventsListByTime(lRes);

                    // Counts events, not vehicles, despite the label name.
                    labelVehicleCount.Text = string.Format("Total = {0}", lEventNodeList.Length);

                    xSetStatus("Arranging vehicles in groups...");

                    // The old tree is cleared before the new nodes are added. If a later step
                    // throws, the tree stays partly built, showing only the events reached so far.
                    treeViewVehicles.Nodes.Clear();

                    TreeNode lLevel1Node = treeViewVehicles.Nodes.Add("Events & Vehicles");
                    lLevel1Node.ImageIndex = 0;
                    lLevel1Node.SelectedImageIndex = 1;


                    foreach (DaldaTra.EventManagement.EventNodeTag lTag in lEventNodeList)
                    {
                        // Node text is title, status, vehicle count and the local start time as
                        // "yyyy-MM-dd HH:mm", separated by " / ". Icon 12 is used both selected
                        // and unselected.
                        TreeNode lLevel2Node = lLevel1Node.Nodes.Add(string.Format("{0} / {1} / {2} / {3}",
                            lTag.Title,
                            lTag.Status,
                            lTag.VCount,
                            lTag.EventStartTimeLocal.ToString("yyyy-MM-dd HH:mm")));
                        lLevel2Node.ImageIndex = 12;
                        lLevel2Node.SelectedImageIndex = 12;
                        lLevel2Node.Tag = lTag;

                        // This code runs on the UI thread, so the posted call only executes when
                        // the message pump reaches it. The loop below drives the pump with
                        // `DoEvents` until it has run. `EndInvoke` then completes it before the
                        // next event is handled, which keeps the events filled in list order.
                        IAsyncResult lInvokeResult = BeginInvoke(new dlg_LoadEventVehicles(xLoadEventVehicles), new object[] { lLevel2Node });

                        /// Wait for result
                        while (!lInvokeResult.IsCompleted)
                        {
                            System.Threading.Thread.Sleep(50);
                            Application.DoEvents();
                        }

                        EndInvoke(lInvokeResult);
                    }

                    // The root is expanded only after all events have their vehicle children.
                    lLevel1Node.Expand();

                    xSetStatus("Events loaded successfully.");
                }
                catch (Exception ex)
                {
                    // The same "failed loading" text, plus the exception message, goes to the
                    // status bar, a message box and the log.
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "events") + " " + ex.Message);
                    MessageBox.Show(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "events") + " " + ex.Message, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Util.Log(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "events"), ex);
                }
                finally
                {
                    // Runs whether the load succeeded or not. The events channel is released only
                    // here, after every `xLoadEventVehicles` call has used it. The field is then
                    // cleared so the released channel is not reused.
                    xHideProcessing();

                    xReleaseChannel((ICommunicationObject)m_EventsProxy, new EventHandler(m_EventsProxy_Faulted));
                    m_EventsProxy = null;
                }
            }
        }

        /// <summary>
        /// Shows the latest valid and invalid positions of the vehicle on the selected level-2
        /// node. It may also point the map view at it. The two loads are independent, each with its
        /// own catch and channel release, so a failed valid-location load still lets the invalid
        /// one run.
        /// </summary>
        protected virtual void xShowRecentLocations()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(xShowRecentLocations));
                return;
            }

            // DoEvents in the wait loops below lets other queued calls run, including another
            // recent-locations load. This flag makes that second entry do nothing while a load is in
            // progress, so a vehicle picked meanwhile is not loaded and this load fills the labels
            // for the vehicle it started with. Both loads below catch their own failures, so the
            // end of the method is the one way out and clears the flag.
            if (m_LoadingRecentLocations)
                return;
            m_LoadingRecentLocations = true;
            xShowProcessing();

            TreeNode lCurNode = treeViewVehicles.SelectedNode;

            if (lCurNode != null && lCurNode.Level == 2)
            {
                // In this file, level-2 nodes are created only by `xLoadEventVehicles`, which tags
                // them with `EventVehicleNodeTag`. The direct cast relies on that.
                DaldaTra.EventManagement.EventVehicleNodeTag lTag = (DaldaTra.EventManagement.EventVehicleNodeTag)lCurNode.Tag;

                if (lTag != null)
                {
                    /// Recent Valid Location
                    try
                    {
                        xSetStatus("Loading recent locations...");
                        IAsyncResult lRes = xRecentValidLocationProxy.BeginGetRecentValidLocation(lTag.VehicleID, null, null);
                        while (!lRes.IsCompleted)
                        {
                            Application.DoEvents();
                            Thread.Sleep(5);
                        }

                        DaldaTra.VehiclesManagement.RecentValidLocation.RecentValidLocation lRecentRetValue = xRecentValidLocationProxy.EndGetRecentValidLocation(lRes);

                        // `ServerTime` and `GPSTime` are read through `.Value`, so a missing time
                        // throws before any label is written. The catch below then reports the
                        // failure, and the labels keep their previous values.
                        labelValidLocationSVRTime.Text = lRecentRetValue.ServerTime.Value.ToLocalTime().ToString("dd-MMM-yyyy HH:mm:ss");
                        labelValidLocationGPSTime.Text = lRecentRetValue.GPSTime.Value.ToLocalTime().ToString("dd-MMM-yyyy HH:mm:ss");
                        labelValidLocationX.Text = lRecentRetValue.X.ToString();
                        labelValidLocationY.Text = lRecentRetValue.Y.ToString();
                        labelValidLocationSRC.Text = lRecentRetValue.SRC;
                        textBoxValidLocation.Text = lRecentRetValue.Location;
                        // The map is touched only when both coordinates are present. The currently
                        // selected tab decides which page is loaded.
                        if (lRecentRetValue.X != null && lRecentRetValue.Y != null)
                        {
                            if (tabControlContent.SelectedTab == this.tabPageMainMap)
                            {
                                // The follow page gets the vehicle ID and the configured poll time
                                // as query values.
                                string mapurl = string.Format(string.Format("{0}/secure/followvehicle.aspx?vehicleid={1}&polltime={2}", Util.ClientSettings.MapsURL, lTag.VehicleID, Util.ClientSettings.PollTime));

                                // With the checkbox ticked, each selection opens a new topmost
                                // 450×350 browser form titled with the registration number.
                                // Otherwise the embedded web view is redirected.
                                if (checkBoxNewMapWindow.Checked)
                                {
                                    string title = string.Format("FOLLOW {0}", lTag.RegNo);
                                    ValteTra.Forms.Miscllaneous.FrmIBrowser lNewFrmIBrowser = new ValteTra.Forms.Miscllaneous.FrmIBrowser(title, 450, 350, mapurl) { TopMost = true };
                                    lNewFrmIBrowser.Show();
                                }
                                else
                                {
                                    webViewMapServer.Source = new Uri(mapurl);
                                }
                            }
                            else if (tabControlContent.SelectedTab == this.tabPageOptionalMap)
                            {
                                // The street-view page needs only the vehicle ID. It is loaded
                                // into the same `webViewMapServer` control as the follow page.
                                string mapurl = string.Format(string.Format("{0}/secure/streetview.aspx?vehicleid={1}", Util.ClientSettings.MapsURL, lTag.VehicleID));

                                if (mapurl != null)
                                {
                                    // A failure to build the URI or to set the source is handled
                                    // here with a warning. It does not reach the outer catch, so
                                    // the valid-location labels already filled stay in place.
                                    try
                                    {
                                        webViewMapServer.Source = new Uri(mapurl);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show(this, "Failed to load street view. Street view may not be available for this region.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        xSetStatus("Failed to load street view. Street view may not be available for this region.");
                                        Util.Log("Failed to load street view. Street view may not be available for this region.", ex);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        xSetStatus("Failed to load recent valid location. " + ex.Message);
                        Util.Log("Failed to load recent valid location.", ex);
                    }
                    finally
                    {
                        // The recent-valid-location channel is released after this single call,
                        // whatever the outcome.
                        xReleaseChannel((ICommunicationObject)m_RecentValidLocationProxy, new EventHandler(m_RecentValidLocationProxy_Faulted));
                        m_RecentValidLocationProxy = null;
                    }

                    ///Recent Invalid Location
                    try
                    {
                        // The status text is left as "Loading recent locations..." from the first
                        // load and becomes "Ready" only if this second load succeeds.
                        IAsyncResult lRes = xRecentInvalidLocationProxy.BeginGetRecentInvalidLocation(lTag.VehicleID, null, null);

                        while (!lRes.IsCompleted)
                        {
                            Application.DoEvents();
                            Thread.Sleep(5);
                        }

                        DaldaTra.VehiclesManagement.RecentInvalidLocation.RecentInvalidLocation lRecentRetValue = xRecentInvalidLocationProxy.EndGetRecentInvalidLocation(lRes);

                        // The same `.Value` rule applies: a missing server or GPS time sends
                        // control to the catch below, and none of the invalid-location fields
                        // change.
                        labelInValidLocationSRVTime.Text = lRecentRetValue.ServerTime.Value.ToLocalTime().ToString("dd-MMM-yyyy HH:mm:ss");
                        labelInValidLocationGPSTime.Text = lRecentRetValue.GPSTime.Value.ToLocalTime().ToString("dd-MMM-yyyy HH:mm:ss");
                        labelInValidLocationX.Text = lRecentRetValue.X.ToString();
                        labelInValidLocationY.Text = lRecentRetValue.Y.ToString();
                        labelInValidLocationSRC.Text = lRecentRetValue.SRC;
                        textBoxInValidLocation.Text = lRecentRetValue.Location;

                        xSetStatus("Ready");
                    }
                    catch (Exception ex)
                    {
                        xSetStatus("Failed to load recent invalid location. " + ex.Message);
                        Util.Log("Failed to load recent invalid location.", ex);
                    }
                    finally
                    {
                        xReleaseChannel((ICommunicationObject)m_RecentInvalidLocationProxy, new EventHandler(m_RecentInvalidLocationProxy_Faulted));
                        m_RecentInvalidLocationProxy = null;
                    }
                }
            }

            // Reached on every path, including no selection and non-vehicle nodes. It hides the
            // indicator and lets the next recent-locations request run.
            xHideProcessing();
            m_LoadingRecentLocations = false;
        }

        /// <summary>
        /// Follows the same shape as `xShowRecentLocations`, for the latest SMS-reported and
        /// GPRS-reported positions. These fill a status label instead of a source label and never
        /// touch the map.
        /// </summary>
        protected virtual void xShowSourceLocations()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(xShowSourceLocations));
                return;
            }

            // DoEvents in the wait loops below lets other queued calls run, including another
            // source-locations load. This flag makes that second entry do nothing while a load is in
            // progress, so a vehicle picked meanwhile is not loaded and this load fills the labels
            // for the vehicle it started with. Both loads below catch their own failures, so the
            // end of the method is the one way out and clears the flag.
            if (m_LoadingSourceLocations)
                return;
            m_LoadingSourceLocations = true;
            xShowProcessing();

            TreeNode lCurNode = treeViewVehicles.SelectedNode;

            if (lCurNode != null && lCurNode.Level == 2)
            {
                DaldaTra.EventManagement.EventVehicleNodeTag lTag = (DaldaTra.EventManagement.EventVehicleNodeTag)lCurNode.Tag;

                if (lTag != null)
                {
                    ///Recent SMS Location
                    try
                    {
                        xSetStatus("Loading recent locations...");
                        // The status text is shared with the recent-locations load, so the user
                        // sees the same message for both.
                        IAsyncResult lRes = xRecentSMSLocationProxy.BeginGetRecentSMSLocation(lTag.VehicleID, null, null);
                        while (!lRes.IsCompleted)
                        {
                            Application.DoEvents();
                            Thread.Sleep(5);
                        }

                        DaldaTra.VehiclesManagement.RecentSMSLocation.RecentSMSLocation lRecentRetValue = xRecentSMSLocationProxy.EndGetRecentSMSLocation(lRes);

                        // A missing server or GPS time throws here, and the SMS fields stay
                        // unchanged.
                        labelSMSLocationSVRTime.Text = lRecentRetValue.ServerTime.Value.ToLocalTime().ToString("dd-MMM-yyyy HH:mm:ss");
                        labelSMSLocationGPSTime.Text = lRecentRetValue.GPSTime.Value.ToLocalTime().ToString("dd-MMM-yyyy HH:mm:ss");
                        labelSMSLocationX.Text = lRecentRetValue.X.ToString();
                        labelSMSLocationY.Text = lRecentRetValue.Y.ToString();
                        labelSmsLocationStatus.Text = lRecentRetValue.Status;
                        textBoxSMSLocation.Text = lRecentRetValue.Location;
                    }
                    catch (Exception ex)
                    {
                        xSetStatus("Failed to load recent SMS location. " + ex.Message);
                        Util.Log("Failed to load recent SMS location.", ex);
                    }
                    finally
                    {
                        // The SMS channel is released before the GPRS request starts, so each load
                        // uses a channel of its own.
                        xReleaseChannel((ICommunicationObject)m_RecentSMSLocationProxy, new EventHandler(m_RecentSMSLocationProxy_Faulted));
                        m_RecentSMSLocationProxy = null;
                    }


                    ///Recent GPRS Location
                    try
                    {
                        // Runs even if the SMS load failed. "Ready" replaces the status only if
                        // this request succeeds.
                        IAsyncResult lRes = xRecentGPRSLocationProxy.BeginGetRecentGPRSLocation(lTag.VehicleID, null, null);

                        while (!lRes.IsCompleted)
                        {
                            Application.DoEvents();
                            Thread.Sleep(5);
                        }

                        DaldaTra.VehiclesManagement.RecentGPRSLocation.RecentGPRSLocation lRecentRetValue = xRecentGPRSLocationProxy.EndGetRecentGPRSLocation(lRes);

                        labelGPRSLocationSVRTime.Text = lRecentRetValue.ServerTime.Value.ToLocalTime().ToString("dd-MMM-yyyy HH:mm:ss");
                        labelGPRSLocationGPSTime.Text = lRecentRetValue.GPSTime.Value.ToLocalTime().ToString("dd-MMM-yyyy HH:mm:ss");
                        labelGPRSLocationX.Text = lRecentRetValue.X.ToString();
                        labelGPRSLocationY.Text = lRecentRetValue.Y.ToString();
                        labelGPRSLocationStatus.Text = lRecentRetValue.Status;
                        textBoxGPRSLocation.Text = lRecentRetValue.Location;

                        xSetStatus("Ready");
                    }
                    catch (Exception ex)
                    {
                        xSetStatus("Failed to load recent GPRS location. " + ex.Message);
                        Util.Log("Failed to load recent GPRS location.", ex);
                    }
                    finally
                    {
                        xReleaseChannel((ICommunicationObject)m_RecentGPRSLocationProxy, new EventHandler(m_RecentGPRSLocationProxy_Faulted));
                        m_RecentGPRSLocationProxy = null;
                    }
                }
            }
            // Reached on every path. It hides the indicator and clears the guard so the next
            // source-locations request can run.
            xHideProcessing();
            m_LoadingSourceLocations = false;
        }

        /// <summary>
        /// Empties all four location groups (valid, invalid, SMS, GPRS) and unbinds the history and
        /// nearest-location grids. The data shown then no longer belongs to a previously selected
        /// vehicle.
        /// </summary>
        protected virtual void xResetStatistics()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(xResetStatistics));
                return;
            }

            xShowProcessing();

            labelValidLocationSVRTime.Text = "";
            labelValidLocationGPSTime.Text = "";
            labelValidLocationX.Text = "";
            labelValidLocationY.Text = "";
            labelValidLocationSRC.Text = "";
            textBoxValidLocation.Text = "";

            labelInValidLocationSRVTime.Text = "";
            labelInValidLocationGPSTime.Text = "";
            labelInValidLocationX.Text = "";
            labelInValidLocationY.Text = "";
            labelInValidLocationSRC.Text = "";
            textBoxInValidLocation.Text = "";

            labelSMSLocationSVRTime.Text = "";
            labelSMSLocationGPSTime.Text = "";
            labelSMSLocationX.Text = "";
            labelSMSLocationY.Text = "";
            labelSmsLocationStatus.Text = "";
            textBoxSMSLocation.Text = "";

            labelGPRSLocationSVRTime.Text = "";
            labelGPRSLocationGPSTime.Text = "";
            labelGPRSLocationX.Text = "";
            labelGPRSLocationY.Text = "";
            labelGPRSLocationStatus.Text = "";
            textBoxGPRSLocation.Text = "";

            // Setting `DataSource` to null empties the bound grids, without needing the list
            // types.
            bsHistoryLocations.DataSource = null;
            bsNearestLocations.DataSource = null;

            xHideProcessing();
        }

        /// <summary>
        /// Loads last 5 history locations on the selected vehicle
        /// </summary>
        private void ShowRecentHistoryLocations()
        {
            // Like the other loaders, it is re-posted to the UI thread when called from elsewhere.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(ShowRecentHistoryLocations));
                return;
            }

            try
            {
                xShowProcessing();

                TreeNode lCurNode = treeViewVehicles.SelectedNode;
                // A null selection and a vehicle node without a tag each show a warning. A
                // selected node at any other level returns quietly.
                if (lCurNode != null)
                {
                    DaldaTra.EventManagement.EventVehicleNodeTag lTag = lCurNode.Tag as DaldaTra.EventManagement.EventVehicleNodeTag;

                    if (lCurNode.Level == 2)
                    {
                        if (lTag != null)
                        {
                            try
                            {
                                // The grid is emptied before the request, so rows from the
                                // previous vehicle are not shown during the wait.
                                bsHistoryLocations.DataSource = null;
                                // Requests the 5 latest history entries for the vehicle. The code
                                // below treats the first element as the newest.
                                IAsyncResult lRes = xVehiclesWeeklyProxy.BeginGetLatestHistoryLocations(lTag.VehicleID, 5, null, null);
                                xShowProcessing();
                                while (!lRes.IsCompleted)
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(5);
                                }

                                DaldaTra.HistoryManagement.History[] lRoutesHisList = xVehiclesWeeklyProxy.EndGetLatestHistoryLocations(lRes);
                                bsHistoryLocations.DataSource = lRoutesHisList;

                                // When at least one entry comes back, the gauges take that entry's
                                // `Speed` and `AINP1VAL`. A label/value list is built from its
                                // flags, where `DOUT1` true reads as "DISABLED" and `DINP2` true
                                // reads as "OPENED".
                                if (lRoutesHisList != null && lRoutesHisList.Length > 0)
                                {
                                    //Show latest values
                                    aGaugeSpeed.Value = lRoutesHisList[0].Speed;
                                    aGaugeFuel.Value = lRoutesHisList[0].AINP1VAL;

                                    List<DaldaTra.ClsListObject> list = new List<DaldaTra.ClsListObject>() {
                                    new DaldaTra.ClsListObject("IGNITION", lRoutesHisList[0].DINP1 ? "ON" : "OFF"),
                                    new DaldaTra.ClsListObject("ENGINE", lRoutesHisList[0].DOUT1 ? "DISABLED" : "ENABLED"),
                                    new DaldaTra.ClsListObject("GEO-FENCE", lRoutesHisList[0].Geofence  ? "YES" : "NO"),
                                    new DaldaTra.ClsListObject("OVERSPEED", lRoutesHisList[0].OverSpeed ? "YES" : "NO"),
                                    new DaldaTra.ClsListObject("DOOR", lRoutesHisList[0].DINP2 ? "OPENED" : "CLOSED")
                                };
                                }

                                // With more than 4 entries, which means all 5 requested, the
                                // bottom panel grows to 180. Nothing in this method ever shrinks
                                // it again.
                                if (lRoutesHisList.Length > 4)
                                {
                                    panelBottom.Height = 180;
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure in the history call itself is shown in a message box
                                // and logged. Control then continues to the hide step below.
                                MessageBox.Show("Failed to load history locations. " + ex.Message, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                Util.Log("Failed to load history locations.", ex);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Select vehicle to load history locations.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Select vehicle to load history locations.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                xHideProcessing();
            }
            catch (Exception ex)
            {
                // Failures outside the inner try are reported only in the status bar and the log.
                // The hide step above is skipped on this path.
                xSetStatus("Failed to load history. " + ex.Message);
                Util.Log("Failed to load history.", ex);
            }
        }
        #endregion
    }
}
