/*
 * Handles the form's background upkeep: WebView2 startup, four System.Timers timers (status reset,
 * alarm loading, dashboard refresh, vehicle status refresh) and lazily built WCF service channels.
 * Each timer's Elapsed handler runs on a pool thread and passes work to the UI thread with
 * BeginInvoke, after checking that Util.MemberProfile and its Roles are set or that a checkbox is
 * ticked. Each start method creates its timer only when the field is null, subscribes the handler
 * and starts the timer. Each stop method unsubscribes the handler, stops the timer and nulls the
 * field, so a stop should come before a restart. Each proxy property builds its channel on first
 * use, and its Faulted handler discards that channel so the next access builds a new one.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;
using System.Windows.Forms;

using DaldaTra.AlarmsManagement;
using DaldaTra.BillMonitors;
using DaldaTra.CommandLogs;
using DaldaTra.EventManagement;
using DaldaTra.HistoryManagement;
using DaldaTra.SmsLogs;
using DaldaTra.VehiclesManagement.RecentGPRSLocation;
using DaldaTra.VehiclesManagement.RecentInvalidLocation;
using DaldaTra.VehiclesManagement.RecentSMSLocation;
using DaldaTra.VehiclesManagement.RecentValidLocation;
using DaldaTra.VehiclesManagement.Vehicles;

using TFCommonLibrary.Delegates;

using TFControlsLibrary.Util;

using System.Timers;
using ValteTra;

using Microsoft.Web.WebView2.WinForms;
using System.IO;
using Microsoft.Web.WebView2.Core;

namespace ValteTra.Forms.EventManagement
{
	public partial class FrmTrackEvents
	{


		#region variable declaration

		/// <summary>
		/// Time the current non-ready status message was set. The status timer compares it with now
		/// to decide when to go back to Ready, and in this file only xSetStatus moves it forward.
		/// </summary>
		protected System.DateTime m_StatusTime = DateTime.Now;

        // synchronization object :-
        // used to keep client in sync (CRITICAL)
        private Object m_AlarmsSyncObject = new Object();

        #endregion variable declaration



        #region constructors

        /// <summary>
        /// Applies the saved UI language before InitializeComponent, so the designer code loads
        /// resources for that culture, and then starts WebView2 setup. If the Language key is
        /// missing, the culture and m_LanguageCode stay as they were. If reading the key or
        /// building the CultureInfo throws, the exception is dropped with the same result.
        /// </summary>
        public FrmTrackEvents()
		{


            try
            {
                string lc = (string)Util.ReadKey("Language");

                if (lc != null)
                {
                    // CurrentUICulture belongs to the thread, so it is set on the constructing
                    // thread, which is the thread that runs InitializeComponent next.
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(lc);
                    this.m_LanguageCode = lc;
                }
            }
            catch { }


            InitializeComponent();
            // IntializeWebViews is async void and is not awaited. The constructor returns while
            // WebView2 is still starting, and CoreWebView2 on each control stays null until its
            // EnsureCoreWebView2Async call completes.
            IntializeWebViews();
        }



        /// <summary>
        /// Starts both WebView2 controls on one shared environment. When Util.ExistsEdgeRuntimeKey
        /// does not return true, it instead asks the user to install the runtime, in Spanish or
        /// English depending on m_LanguageCode. Because the method is async void, exceptions thrown
        /// after an await are not returned to any caller.
        /// </summary>
        private async void IntializeWebViews()
        {
            if (Util.ExistsEdgeRuntimeKey() == true)
            {
                // The user data folder is a fixed folder under the user's temp path, so every
                // instance of this form run by the same user shares it.
                string rootLoc = Path.Combine(Path.GetTempPath(), "draterel");

                // Create the folder to store web view 2 user data
                if (!Directory.Exists(Path.Combine(rootLoc)))
                {
                    Directory.CreateDirectory(Path.Combine(rootLoc));
                }

                // Create environment with specified folder location available for read write.
                CoreWebView2Environment env = await CoreWebView2Environment.CreateAsync(null, Path.Combine(rootLoc), null);
                // Passing the same environment object to both controls makes them share one
                // browser process and the user data folder created above.
                await webViewMapServer.EnsureCoreWebView2Async(env);
                // Enabling web messages lets page script in the map view post messages to the host
                // application.
                webViewMapServer.CoreWebView2.Settings.IsWebMessageEnabled = true;

                await webViewStreetMap.EnsureCoreWebView2Async(env);
                webViewStreetMap.CoreWebView2.Settings.IsWebMessageEnabled = true;
            }
            else
            {
                // m_LanguageCode is "en" unless a Language key sets it. The Spanish prompt is
                // used only for codes starting with "es".
                if (this.m_LanguageCode.StartsWith("es", StringComparison.OrdinalIgnoreCase))
                {
                    // On OK, Process.Start opens the runtime download page. On Cancel nothing
                    // happens, and both map views stay uninitialized for the life of the form.
                    if (MessageBox.Show("El software requiere que falten componentes de tiempo de ejecución de Microsoft, presione Sí para continuar con la instalación.", "Instalar WebView Runtime", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        Process.Start("https://go.microsoft.com/fwlink/p/?LinkId=2124703");
                }
                else
                {
                    // Same prompt in English, used for every language code that does not start
                    // with es.
                    if (MessageBox.Show("Software requires missing runtime components from Microsoft, press Yes to continue installation.", "Install WebView Runtime", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        Process.Start("https://go.microsoft.com/fwlink/p/?LinkId=2124703");
                }
            }

        }

        #endregion constructors



        #region status timer methods

        /// <summary>
        /// Creates the 2-second status timer on first use and reuses it afterwards. Each call adds
        /// one more Elapsed subscription, so calls should be paired with xStopServerTimer. A
        /// failure is shown to the user and also logged.
        /// </summary>
        protected virtual void xStartServerTimer()
        {
            try
            {
                if (this.m_TmrStatusReporter == null)
                {
                    this.m_TmrStatusReporter = new System.Timers.Timer(2000); // 2 seconds
                }

                this.m_TmrStatusReporter.Elapsed += new System.Timers.ElapsedEventHandler(m_TmrStatusReporter_Elapsed);
                this.m_TmrStatusReporter.Start();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Unable to start status reporter.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Util.Log("Unable to start status reporter.", ex);
            }
        }



        /// <summary>
        /// Runs on a pool thread every 2 seconds. While a non-ready message is showing, it sets the
        /// bar back to Ready once more than 5 whole seconds have passed since m_StatusTime.
        /// Fractional seconds are dropped and Days are ignored, so 5.9 s counts as 5 and does not
        /// trigger. With ticks every 2 s, a message therefore stays on screen for about 6 to 8
        /// seconds.
        /// </summary>
        protected virtual void m_TmrStatusReporter_Elapsed(object source, System.Timers.ElapsedEventArgs e)
        {
            if (this.m_RefreshStatus)
            {
                TimeSpan span = DateTime.Now - this.m_StatusTime;
                // Example: a status set at 10:00:00.0 and a tick at 10:00:04.1 gives 4, so nothing
                // changes. The tick at 10:00:06.1 gives 6 > 5, so Ready is set.
                if ((span.Hours * 60 * 60 + span.Minutes * 60 + span.Seconds) > 5)
                {
                    // xSetStatus marshals the call to the UI thread and clears m_RefreshStatus, so
                    // later ticks do nothing until another non-ready message arrives.
                    xSetStatus("Ready");
                }
            }
        }


        /// <summary>
        /// Reverses xStartServerTimer. It does nothing when the timer was never started or was
        /// already stopped.
        /// </summary>
        protected virtual void xStopServerTimer()
        {
            try
            {
                if (this.m_TmrStatusReporter != null)
                {
                    // Removing with a new delegate works because delegates compare equal when they
                    // wrap the same method on the same object.
                    this.m_TmrStatusReporter.Elapsed -= new System.Timers.ElapsedEventHandler(m_TmrStatusReporter_Elapsed);
                    this.m_TmrStatusReporter.Stop();
                    // Nulling the field makes the next xStartServerTimer build a fresh timer
                    // instead of reusing this one.
                    this.m_TmrStatusReporter = null;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Unable to stop status reporter.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Util.Log("Unable to stop status reporter.", ex);
            }
        }


        /// <summary>
        /// Sets the status bar text from any thread. Off the UI thread it posts itself with
        /// BeginInvoke and returns at once, so the text changes after the caller continues. The
        /// status argument must be a string or the cast throws. Text starting with ready, in any
        /// letter case, stops the auto-reset; any other text starts a new 5-second window.
        /// </summary>
        protected virtual void xSetStatus(Object status)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_SingleParamDelegate(xSetStatus), status);
                return;
            }

            this.xStatusBarText.Text = (string)status;
            // Example: "Ready." or "READY" clears m_RefreshStatus. "Loading..." sets
            // m_RefreshStatus and stamps m_StatusTime with the current time.
            if (((string)status).StartsWith("ready", StringComparison.OrdinalIgnoreCase))
            {
                this.m_RefreshStatus = false;
            }
            else
            {
                this.m_RefreshStatus = true;
                this.m_StatusTime = DateTime.Now;
            }

        }

        #endregion status timer methods


        #region alarms timer methods
        /// <summary>
        /// Creates the 30-second alarms timer on first use, subscribes its handler and starts it.
        /// As with the status timer, each call adds another subscription.
        /// </summary>
        protected virtual void xStartAlarmsTimer()
        {
            try
            {
                if (this.m_TmrAlarmsLoader == null)
                {
                    this.m_TmrAlarmsLoader = new System.Timers.Timer(30000); // 30 seconds
                }

                this.m_TmrAlarmsLoader.Elapsed += new System.Timers.ElapsedEventHandler(m_TmrAlarmsLoader_Elapsed);
                this.m_TmrAlarmsLoader.Start();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Unable to start alarms timer.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Util.Log("Unable to start alarms timer.", ex);
            }
        }



        /// <summary>
        /// Runs every 30 seconds on a pool thread. If the signed-in profile and its Roles are
        /// present, it queues xLoadAlarms on the UI thread. Otherwise it shows a not-authorized
        /// status message, which the status timer clears a few seconds later if that timer is
        /// running.
        /// </summary>
        protected virtual void m_TmrAlarmsLoader_Elapsed(object source, System.Timers.ElapsedEventArgs e)
        {
            if (Util.MemberProfile != null)
            {
                if (Util.MemberProfile.Roles != null)
                {
                    try
                    {
                        // BeginInvoke only queues the call, so exceptions from xLoadAlarms itself
                        // surface on the UI thread, not in this catch. This catch sees failures to
                        // queue, such as a window handle that does not exist yet or no longer
                        // exists.
                        this.BeginInvoke(new dlg_ZeroParamDelgate(xLoadAlarms));
                    }
                    catch (System.Exception ex)
                    {
                        Util.Log("Failed to load alarms.", ex);
                    }
                }
                else
                {
                    xSetStatus("Unable to load alarms, You're not authorized to get alarms list.");
                }
            }
            else
            {
                xSetStatus("Unable to load alarms, You're not authorized to get alarms list.");
            }
        }


        /// <summary>
        /// Unsubscribes, stops and drops the alarms timer so a later start creates a new one. It
        /// does nothing when the timer was never started.
        /// </summary>
        protected virtual void xStopAlarmsTimer()
        {
            try
            {

                if (this.m_TmrAlarmsLoader != null)
                {
                    this.m_TmrAlarmsLoader.Elapsed -= new System.Timers.ElapsedEventHandler(m_TmrAlarmsLoader_Elapsed);
                    this.m_TmrAlarmsLoader.Stop();
                    this.m_TmrAlarmsLoader = null;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Unable to stop alarms timer.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Util.Log("Unable to stop alarms timer.", ex);
            }
        }


        #endregion alarms timer methods


        #region dashboard timer methods
        /// <summary>
        /// Creates the 20-second dashboard timer on first use, subscribes its handler and starts
        /// it. A failure is both shown and logged.
        /// </summary>
        protected virtual void StartDashboardTimer()
        {
            try
            {
                if (this.m_DashboardTimer == null)
                {
                    this.m_DashboardTimer = new System.Timers.Timer(20000); // 20 seconds.
                }

                this.m_DashboardTimer.Elapsed += new ElapsedEventHandler(m_DashboardTimer_Elapsed);
                this.m_DashboardTimer.Start();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Unable to start dashboard timer.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Util.Log("Unable to start dashboard timer.", ex);
            }
        }


        /// <summary>
        /// Runs every 20 seconds. When a profile with roles is present, it queues
        /// ShowDashboardHistoryLocation on the UI thread, but only while checkBoxUpdateDashboard is
        /// ticked. Without a profile or roles it reports not authorized even when the box is
        /// unticked.
        /// </summary>
        protected virtual void m_DashboardTimer_Elapsed(object source, System.Timers.ElapsedEventArgs e)
        {
            if (Util.MemberProfile != null)
            {
                if (Util.MemberProfile.Roles != null)
                {
                    try
                    {
                        if (this.checkBoxUpdateDashboard.Checked)
                        {
                            this.BeginInvoke(new dlg_ZeroParamDelgate(ShowDashboardHistoryLocation));
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Util.Log("Failed to invoke dashboard auto-update call.", ex);
                    }
                }
                else
                {
                    xSetStatus("You're not authorized to get dashboard updates.");
                }
            }
            else
            {
                xSetStatus("You're not authorized to get dashboard updates.");
            }
        }



        /// <summary>
        /// Unsubscribes, stops and drops the dashboard timer. It does nothing when the timer is not
        /// running.
        /// </summary>
        protected virtual void StopDashboardTimer()
        {
            try
            {

                if (this.m_DashboardTimer != null)
                {
                    this.m_DashboardTimer.Elapsed -= new System.Timers.ElapsedEventHandler(m_DashboardTimer_Elapsed);
                    this.m_DashboardTimer.Stop();
                    this.m_DashboardTimer = null;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Unable to stop dashboard timer.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Util.Log("Unable to stop dashboard timer.", ex);
            }
        }
        #endregion dashboard timer methods


        #region autorefresh status timer methods
        /// <summary>
        /// Creates the 30-second vehicle status timer on first use, subscribes its handler and
        /// starts it.
        /// </summary>
        protected virtual void StartAutoRefreshStatusTimer()
        {
            try
            {
                if (this.m_TmrAutoRefreshStatus == null)
                {
                    this.m_TmrAutoRefreshStatus = new System.Timers.Timer(30000); // 30 seconds
                }

                this.m_TmrAutoRefreshStatus.Elapsed += new System.Timers.ElapsedEventHandler(m_TmrAutoRefreshStatus_Elapsed);
                this.m_TmrAutoRefreshStatus.Start();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Unable to start auto refresh status timer.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Util.Log("Unable to start auto refresh status timer.", ex);
            }
        }

        /// <summary>
        /// Every 30 seconds, queues RefreshVehicleStatuses on the UI thread while
        /// checkBoxAutorefresh is ticked. Unlike the alarms and dashboard handlers, it does not
        /// check the member profile first.
        /// </summary>
        protected virtual void m_TmrAutoRefreshStatus_Elapsed(object source, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (this.checkBoxAutorefresh.Checked)
                {
                    this.BeginInvoke(new dlg_ZeroParamDelgate(RefreshVehicleStatuses));
                }
            }
            catch (System.Exception ex)
            {
                Util.Log("Failed to load vehicle statuses.", ex);
            }
        }

        /// <summary>
        /// Unsubscribes, stops and drops the vehicle status timer so the next start builds a new
        /// one.
        /// </summary>
        protected virtual void StopAutoRefreshStatusTimer()
        {
            try
            {

                if (this.m_TmrAutoRefreshStatus != null)
                {
                    this.m_TmrAutoRefreshStatus.Elapsed -= new System.Timers.ElapsedEventHandler(m_TmrAutoRefreshStatus_Elapsed);
                    this.m_TmrAutoRefreshStatus.Stop();
                    this.m_TmrAutoRefreshStatus = null;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Unable to stop auto refresh status timer.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Util.Log("Unable to stop auto refresh status timer.", ex);
            }
        }

        /// <summary>
        /// Fetches the current statuses for the signed-in member from the event-units service. It
        /// then rewrites each matching vehicle node in treeViewVehicles: its text, tooltip, icon
        /// and Tag. Any exception, such as a service error or a coordinate that fails to parse, is
        /// dropped. Nodes updated before the failure keep their new state.
        /// </summary>
        private void RefreshVehicleStatuses()
        {
            // When called from another thread, it queues itself on the UI thread and returns.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(RefreshVehicleStatuses));
                return;
            }


            // The guard is needed because Application.DoEvents below lets queued timer callbacks
            // run inside this call. A second refresh that arrives here while the first is waiting
            // returns without doing anything.
            if (m_LoadingStatus == false)
            {
                m_LoadingStatus = true;
                try
                {
                    xSetStatus("Auto-refreshing statuses...");                  

					// Uses the Begin/End asynchronous pattern. The proxy getter supplies a new
					// channel here if the previous one faulted.
					IAsyncResult result = this.xEventUnitsProxy.BeginGetOngoingStatuses(
					    Util.MemberProfile.MemberID,null,null);
					
				
				
                    this.xShowProcessing();                
				 
                    // wait for completion
					while (!result.IsCompleted)
                    {
                        // Polls every 5 ms and pumps Windows messages so the form keeps painting
                        // and accepting input during the service call. User actions and other
                        // queued callbacks can therefore run before the result is read.
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    

                    // get the vehicles collection from the server.
                    // net effect: all Vehicle ServerStatus properties get updated.
                    EventVehicleNodeTag[] vehicles = this.xEventUnitsProxy.EndGetOngoingStatuses(result);

                    // Expects one root node whose children are company nodes, each holding vehicle
                    // nodes. With an empty tree nothing is updated and the fetched statuses are
                    // discarded.
                    if (this.treeViewVehicles.Nodes.Count > 0)
                    {
                        foreach (TreeNode companyNode in this.treeViewVehicles.Nodes[0].Nodes)    // root.Nodes each company nodes
                        {
                            // A company's Tag holds the target coordinates as strings and the
                            // target radius in RadialArea.
                            EventNodeTag nt_company = (EventNodeTag)companyNode.Tag;
							
                            foreach (TreeNode dn in companyNode.Nodes)
                            {
                                // Nodes without a Tag are skipped. Every tagged node under a
                                // company must hold an EventVehicleNodeTag, or the cast throws and
                                // the rest of the refresh is abandoned.
                                if (dn.Tag != null)
                                {
                                    EventVehicleNodeTag vehicle = (EventVehicleNodeTag)dn.Tag;
                                    // Each tree vehicle is compared with every fetched status, so
                                    // the work grows as nodes times statuses. A vehicle with no
                                    // matching status keeps its old text and icon.
                                    foreach (EventVehicleNodeTag st in vehicles)
                                    {
                                        // found our selected vehicle in tree
                                        if (st.VehicleID == vehicle.VehicleID)
                                        {
                                            // An Active unit with a Normal location gets a live
                                            // summary. An Active unit with any other location
                                            // status gets the fixed under-shed text and icon 4.
                                            if (st.ServiceStatusID.Equals("Active", StringComparison.OrdinalIgnoreCase))
                                            {
                                                if (st.LocationStatus.Equals("Normal", StringComparison.OrdinalIgnoreCase))
                                                {
                                                    // Coordinates are passed longitude first, company
                                                    // point then vehicle point. The company strings are
                                                    // parsed with double.Parse under the thread's
                                                    // current culture, and a parse failure aborts the
                                                    // refresh through the outer catch.
                                                    double distance = TFCommonLibrary.Util.FindDistanceInMetersBetween(
                                                            double.Parse(nt_company.Longitude), double.Parse(nt_company.Latitude), st.Longitude, st.Latitude);
													
													// Example: RegNo ABC123, ignition on, speed 42.6,
													// distance 1234.4 m and RadialArea 500 give "ABC123
													// / ON 43 / 1234 / en-route". ToString("0") rounds
													// to whole numbers, and a distance exactly equal to
													// RadialArea still counts as en-route.
													dn.Text = string.Format("{0} / {1} {2} / {3} / {4}", st.RegNo, st.IgnitionStatus ? "ON" : "OFF", st.Speed.ToString("0"),
                                                                distance.ToString( "0" ), distance >= nt_company.RadialArea ? "en-route" : "reached");
																
                                                    // The tooltip repeats the same values as a sentence
                                                    // and adds the in-range note only when the distance
                                                    // is below RadialArea.
                                                    dn.ToolTipText = String.Format( "{0} ignition is {1}, speed is {2} and distace from target is {3} meters. {4}", 
                                                        st.RegNo, 
                                                        st.IgnitionStatus ? "ON" : "OFF",
                                                        st.Speed.ToString("0"),
                                                        distance.ToString("0"), 
                                                        distance >= nt_company.RadialArea ? "" : "Vehicle is in range of target area." );

                                                    // The node's Tag becomes the fresh server object.
                                                    // The next refresh matches on its VehicleID, and
                                                    // later reads of the Tag see these values.
                                                    dn.Tag = st;

                                                    // Icon priority: an alert overrides everything else.
                                                    // Otherwise, ignition on while stopped gives 9,
                                                    // ignition on while moving gives 3, and ignition off
                                                    // gives 10. A negative speed with ignition on leaves
                                                    // the previous icon in place.
                                                    if (st.Alert)
                                                    {
                                                        dn.ImageIndex = 11;
                                                    }
                                                    else
                                                    {
                                                        if (st.IgnitionStatus)
                                                        {
                                                            if (st.Speed == 0)
                                                            {
                                                                dn.ImageIndex = 9;
                                                            }
                                                            else if (st.Speed > 0)
                                                            {
                                                                dn.ImageIndex = 3;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            dn.ImageIndex = 10;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Only the icon and fixed texts change here; the
                                                    // distance is not computed for these units.
                                                    dn.ImageIndex = 4;
                                                    dn.Text = "Vehicle is undershed and location is not valid.";
                                                    dn.ToolTipText = "Vehicle is undershed and location is not valid.";
                                                }
                                            }
                                            else if (st.ServiceStatusID.ToUpper().Equals("BNP", StringComparison.OrdinalIgnoreCase))
                                            {
                                                // Non-active service statuses change only the icon:
                                                // BNP 7, Stolen 5, Uninstalled 8, NR 6. Text and
                                                // tooltip keep their previous values, and any other
                                                // status changes nothing but the Tag.
                                                dn.ImageIndex = 7;
                                            }
                                            else if (st.ServiceStatusID.ToUpper().Equals("Stolen", StringComparison.OrdinalIgnoreCase))
                                            {
                                                dn.ImageIndex = 5;
                                            }
                                            else if (st.ServiceStatusID.ToUpper().Equals("Uninstalled", StringComparison.OrdinalIgnoreCase))
                                            {
                                                dn.ImageIndex = 8;
                                            }
                                            else if (st.ServiceStatusID.ToUpper().Equals("NR", StringComparison.OrdinalIgnoreCase))
                                            {
                                                dn.ImageIndex = 6;
                                            }

                                            // Stores the server object for every matching status,
                                            // including non-active ones that the branches above
                                            // did not tag.
                                            dn.Tag = st;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    // Cleared in finally so that one failed refresh does not block every later
                    // one.
                    m_LoadingStatus = false;
                }
            }
        }
        #endregion autorefresh status timer methods
		
		
        #region other methods

        /// <summary>
        /// Toggles the bottom detail panel and its splitter, and swaps the toggle label's icon: 5
        /// when the panel is shown, 4 when hidden. Both values are flipped separately, so they stay
        /// in step only if they start in step.
        /// </summary>
        protected virtual void showHideBottomPanel()
        {
            this.panelBottom.Visible = !this.panelBottom.Visible;
            this.splitterDetail.Enabled = !this.splitterDetail.Enabled;

            if (this.panelBottom.Visible)
            {
                this.labelShowHideBot.ImageIndex = 5;
            }
            else
            {

                this.labelShowHideBot.ImageIndex = 4;
            }
        }

        /// <summary>
        /// Toggles the left panel and sets the label icon to 6 when the panel is shown and 7 when
        /// it is hidden. No splitter is involved.
        /// </summary>
        protected virtual void showHideLeftPanel()
        {
            this.panelLeft.Visible = !this.panelLeft.Visible;            

            if (this.panelLeft.Visible)
            {
                this.labelShowHideLeft.ImageIndex = 6;
            }
            else
            {
                this.labelShowHideLeft.ImageIndex = 7;

            }
        }

        #endregion other methods

        #region proxies
        /// <summary>
        /// Returns a cached channel to the vehicles service, creating it from Util.VehiclesFactory
        /// on first access. The setter stores whatever it is given; only channels built by the
        /// getter get the Faulted handler.
        /// </summary>
        protected IVehiclesAsync xVehiclesProxy
        {
            get
            {
                if (this.m_VehiclesProxy == null)
                {
                    this.m_VehiclesProxy = Util.VehiclesFactory.CreateChannel();
                    ((IClientChannel)this.m_VehiclesProxy).Faulted += new EventHandler(this.m_VehiclesProxy_Faulted);
                }
                return this.m_VehiclesProxy;
            }
            set { this.m_VehiclesProxy = value; }
        }

        /// <summary>
        /// A faulted WCF channel cannot be used again, so it is aborted rather than closed, and the
        /// field is cleared so the next getter access builds a new channel. Unsubscribing first
        /// stops the dead channel from keeping a reference to this handler.
        /// </summary>
        protected virtual void m_VehiclesProxy_Faulted(object sender, EventArgs args)
        {
            ((IClientChannel)sender).Faulted -= new EventHandler(m_VehiclesProxy_Faulted);
            ((IClientChannel)sender).Abort();
            this.m_VehiclesProxy = null;
        }

        /// <summary>
        /// Lazy channel to the events service, built on first access. It has no setter, so only a
        /// fault replaces it.
        /// </summary>
        private IEventsAsync xEventsProxy
        {
            get
            {
                if (this.m_EventsProxy == null)
                {
                    this.m_EventsProxy = Util.EventsFactory.CreateChannel();
                    ((IClientChannel)this.m_EventsProxy).Faulted += new EventHandler(this.m_EventsProxy_Faulted);
                }
                return this.m_EventsProxy;
            }
        }

        /// <summary>
        /// Aborts the faulted events channel and clears the field so the next access builds a new
        /// one.
        /// </summary>
        private void m_EventsProxy_Faulted(object sender, EventArgs args)
        {
            ((IClientChannel)sender).Abort();
            this.m_EventsProxy = null;
        }

        /// <summary>
        /// Lazy channel to the event notes service, built from Util.EventNotesFactory on first
        /// access and replaced only after a fault.
        /// </summary>
        private IEventNotesAsync xEventNotesProxy
        {
            get
            {
                if (this.m_EventNotesProxy == null)
                {
                    this.m_EventNotesProxy = Util.EventNotesFactory.CreateChannel();
                    ((IClientChannel)this.m_EventNotesProxy).Faulted += new EventHandler(this.m_EventNotesProxy_Faulted);
                }
                return this.m_EventNotesProxy;
            }
        }

        /// <summary>
        /// Aborts the faulted notes channel and clears the cache so the getter rebuilds it.
        /// </summary>
        private void m_EventNotesProxy_Faulted(object sender, EventArgs args)
        {
            ((IClientChannel)sender).Abort();
            this.m_EventNotesProxy = null;
        }

        /// <summary>
        /// Channel used by RefreshVehicleStatuses for the ongoing status call. It is built on first
        /// access and rebuilt after a fault.
        /// </summary>
        private IEventUnitsAsync xEventUnitsProxy
        {
            get
            {
                if (this.m_EventUnitsProxy == null)
                {
                    this.m_EventUnitsProxy = Util.EventUnitsFactory.CreateChannel();
                    ((IClientChannel)this.m_EventUnitsProxy).Faulted += new EventHandler(this.m_EventUnitsProxy_Faulted);
                }
                return this.m_EventUnitsProxy;
            }
        }

        /// <summary>
        /// Aborting and clearing the field means the next status refresh works on a fresh channel.
        /// </summary>
        private void m_EventUnitsProxy_Faulted(object sender, EventArgs args)
        {
            ((IClientChannel)sender).Abort();
            this.m_EventUnitsProxy = null;
        }

        
        /// <summary>
        /// A second, separate channel from the same EventUnitsFactory. With its own field and fault
        /// handler, a fault on either channel leaves the other usable.
        /// </summary>
        private IEventUnitsAsync EventReachProxy
        {
            get
            {
                if (this.m_EventReachProxy == null)
                {
                    this.m_EventReachProxy = Util.EventUnitsFactory.CreateChannel();
                    ((IClientChannel)this.m_EventReachProxy).Faulted += new EventHandler(this.m_EventReachProxy_Faulted);
                }
                return this.m_EventReachProxy;
            }
        }

        /// <summary>
        /// Aborts only this channel; xEventUnitsProxy is unaffected.
        /// </summary>
        private void m_EventReachProxy_Faulted(object sender, EventArgs args)
        {
            ((IClientChannel)sender).Abort();
            this.m_EventReachProxy = null;
        }

        /// <summary>
        /// Cached channel to the weekly history service from Util.VehiclesWeeklyHistoryFactory.
        /// Like the other settable proxies, it can be replaced through the setter.
        /// </summary>
        protected IVehiclesWeeklyHistoryAsync xVehiclesWeeklyProxy
        {
            get
            {
                if (this.m_VehiclesWeeklyProxy == null)
                {
                    this.m_VehiclesWeeklyProxy = Util.VehiclesWeeklyHistoryFactory.CreateChannel();
                    ((IClientChannel)this.m_VehiclesWeeklyProxy).Faulted += new EventHandler(this.m_VehiclesWeeklyProxy_Faulted);
                }
                return this.m_VehiclesWeeklyProxy;
            }
            set { this.m_VehiclesWeeklyProxy = value; }
        }


        /// <summary>
        /// Unsubscribes, aborts and clears the cached weekly history channel so the next access
        /// rebuilds it.
        /// </summary>
        protected virtual void m_VehiclesWeeklyProxy_Faulted(object sender, EventArgs args)
        {
            ((IClientChannel)this.m_VehiclesWeeklyProxy).Faulted -= new EventHandler(m_VehiclesWeeklyProxy_Faulted);
            ((IClientChannel)this.m_VehiclesWeeklyProxy).Abort();
            this.m_VehiclesWeeklyProxy = null;
        }

        /// <summary>
        /// Cached channel to the vehicle alarms service, built from Util.VehicleAlarmsFactory on
        /// first access.
        /// </summary>
        protected IVehicleAlarmsAsyc xVehicleAlarmsProxy
        {
            get
            {
                if (this.m_VehicleAlarmsProxy == null)
                {
                    this.m_VehicleAlarmsProxy = Util.VehicleAlarmsFactory.CreateChannel();
                    ((IClientChannel)this.m_VehicleAlarmsProxy).Faulted += new EventHandler(this.m_VehicleAlarmsProxy_Faulted);
                }
                return this.m_VehicleAlarmsProxy;
            }
            set { this.m_VehicleAlarmsProxy = value; }
        }


        /// <summary>
        /// Detaches and aborts the alarms channel, then clears the cache so the getter builds a
        /// replacement.
        /// </summary>
        protected virtual void m_VehicleAlarmsProxy_Faulted(object sender, EventArgs args)
        {
            ((IClientChannel)this.m_VehicleAlarmsProxy).Faulted -= new EventHandler(m_VehicleAlarmsProxy_Faulted);
            ((IClientChannel)this.m_VehicleAlarmsProxy).Abort();
            this.m_VehicleAlarmsProxy = null;
        }

        /// <summary>
        /// Alerts use their own channel from the same VehicleAlarmsFactory as xVehicleAlarmsProxy,
        /// so the two fault and rebuild independently.
        /// </summary>
        protected IVehicleAlarmsAsyc xVehicleAlertsProxy
        {
            get
            {
                if (this.m_VehicleAlertsProxy == null)
                {
                    this.m_VehicleAlertsProxy = Util.VehicleAlarmsFactory.CreateChannel();
                    ((IClientChannel)this.m_VehicleAlertsProxy).Faulted += new EventHandler(this.m_VehicleAlertsProxy_Faulted);
                }
                return this.m_VehicleAlertsProxy;
            }
            set { this.m_VehicleAlertsProxy = value; }
        }


        /// <summary>
        /// Detaches and aborts the alerts channel, then clears the cache; the alarms channel is
        /// left alone.
        /// </summary>
        protected virtual void m_VehicleAlertsProxy_Faulted(object sender, EventArgs args)
        {
            ((IClientChannel)this.m_VehicleAlertsProxy).Faulted -= new EventHandler(m_VehicleAlertsProxy_Faulted);
            ((IClientChannel)this.m_VehicleAlertsProxy).Abort();
            this.m_VehicleAlertsProxy = null;
        }

        /// <summary>
        /// Cached channel for recent valid locations, built from Util.RecentValidLocationFactory on
        /// first access.
        /// </summary>
        protected IRecentValidLocationAsync xRecentValidLocationProxy
        {
            get
            {
                if (this.m_RecentValidLocationProxy == null)
                {
                    this.m_RecentValidLocationProxy = Util.RecentValidLocationFactory.CreateChannel();
                    ((IClientChannel)this.m_RecentValidLocationProxy).Faulted += new EventHandler(this.m_RecentValidLocationProxy_Faulted);
                }
                return this.m_RecentValidLocationProxy;
            }
            set { this.m_RecentValidLocationProxy = value; }
        }


        /// <summary>
        /// Works on the sender, which is the channel that faulted, then clears the cache.
        /// </summary>
        protected virtual void m_RecentValidLocationProxy_Faulted(object sender, EventArgs args)
        {
            ((IClientChannel)sender).Faulted -= new EventHandler(m_RecentValidLocationProxy_Faulted);
            ((IClientChannel)sender).Abort();
            this.m_RecentValidLocationProxy = null;
        }

        /// <summary>
        /// Cached channel for recent invalid locations, built on first access and replaced after a
        /// fault.
        /// </summary>
        protected IRecentInvalidLocationAsync xRecentInvalidLocationProxy
        {
            get
            {
                if (this.m_RecentInvalidLocationProxy == null)
                {
                    this.m_RecentInvalidLocationProxy = Util.RecentInvalidLocationFactory.CreateChannel();
                    ((IClientChannel)this.m_RecentInvalidLocationProxy).Faulted += new EventHandler(this.m_RecentInvalidLocationProxy_Faulted);
                }
                return this.m_RecentInvalidLocationProxy;
            }
            set { this.m_RecentInvalidLocationProxy = value; }
        }

        /// <summary>
        /// Detaches, aborts and forgets the faulted invalid-location channel.
        /// </summary>
        protected virtual void m_RecentInvalidLocationProxy_Faulted(object sender, EventArgs args)
        {
            ((IClientChannel)sender).Faulted -= new EventHandler(m_RecentInvalidLocationProxy_Faulted);
            ((IClientChannel)sender).Abort();
            this.m_RecentInvalidLocationProxy = null;
        }

        /// <summary>
        /// Cached channel for recent SMS locations from Util.RecentSMSLocationFactory.
        /// </summary>
        protected IRecentSMSLocationAsync xRecentSMSLocationProxy
        {
            get
            {
                if (this.m_RecentSMSLocationProxy == null)
                {
                    this.m_RecentSMSLocationProxy = Util.RecentSMSLocationFactory.CreateChannel();
                    ((IClientChannel)this.m_RecentSMSLocationProxy).Faulted += new EventHandler(this.m_RecentSMSLocationProxy_Faulted);
                }
                return this.m_RecentSMSLocationProxy;
            }
            set { this.m_RecentSMSLocationProxy = value; }
        }

    
        /// <summary>
        /// Detaches, aborts and forgets the faulted SMS location channel so the next access
        /// rebuilds it.
        /// </summary>
        protected virtual void m_RecentSMSLocationProxy_Faulted(object sender, EventArgs args)
        {
            ((IClientChannel)sender).Faulted -= new EventHandler(m_RecentSMSLocationProxy_Faulted);
            ((IClientChannel)sender).Abort();
            this.m_RecentSMSLocationProxy = null;
        }

        /// <summary>
        /// Cached channel for recent GPRS locations from Util.RecentGPRSLocationFactory.
        /// </summary>
        protected IRecentGPRSLocationAsync xRecentGPRSLocationProxy
        {
            get
            {
                if (this.m_RecentGPRSLocationProxy == null)
                {
                    this.m_RecentGPRSLocationProxy = Util.RecentGPRSLocationFactory.CreateChannel();
                    ((IClientChannel)this.m_RecentGPRSLocationProxy).Faulted += new EventHandler(this.m_RecentGPRSLocationProxy_Faulted);
                }
                return this.m_RecentGPRSLocationProxy;
            }
            set { this.m_RecentGPRSLocationProxy = value; }
        }

        /// <summary>
        /// Detaches, aborts and forgets the faulted GPRS location channel.
        /// </summary>
        protected virtual void m_RecentGPRSLocationProxy_Faulted(object sender, EventArgs args)
        {
            ((IClientChannel)sender).Faulted -= new EventHandler(m_RecentGPRSLocationProxy_Faulted);
            ((IClientChannel)sender).Abort();
            this.m_RecentGPRSLocationProxy = null;
        }

        /// <summary>
        /// Cached channel to the sent-commands log, built from Util.CommandsSentFactory on first
        /// access.
        /// </summary>
        protected ICommandsSentAsync CommandsSentProxy
        {
            get
            {
                if (this.m_CommandsSentProxy == null)
                {
                    this.m_CommandsSentProxy = Util.CommandsSentFactory.CreateChannel();
                    ((IClientChannel)this.m_CommandsSentProxy).Faulted += new EventHandler(this.m_CommandsSentProxy_Faulted);
                }
                return this.m_CommandsSentProxy;
            }
            set { this.m_CommandsSentProxy = value; }
        }

        /// <summary>
        /// Detaches, aborts and clears the sent-commands channel so the getter builds a new one.
        /// </summary>
        protected virtual void m_CommandsSentProxy_Faulted(object sender, EventArgs args)
        {
            ((IClientChannel)sender).Faulted -= new EventHandler(m_CommandsSentProxy_Faulted);
            ((IClientChannel)sender).Abort();
            this.m_CommandsSentProxy = null;
        }


        /// <summary>
        /// Cached channel to the SMS sent log, built from Util.SmsSentLogFactory on first access.
        /// </summary>
        protected ISmsSentLogAsync SmsSentProxy
        {
            get
            {
                if (this.m_SmsSentProxy == null)
                {
                    this.m_SmsSentProxy = Util.SmsSentLogFactory.CreateChannel();
                    ((IClientChannel)this.m_SmsSentProxy).Faulted += new EventHandler(this.m_SmsSentProxy_Faulted);
                }
                return this.m_SmsSentProxy;
            }
            set { this.m_SmsSentProxy = value; }
        }

        /// <summary>
        /// Detaches, aborts and clears the SMS sent log channel.
        /// </summary>
        protected virtual void m_SmsSentProxy_Faulted(object sender, EventArgs args)
        {
            ((IClientChannel)sender).Faulted -= new EventHandler(m_SmsSentProxy_Faulted);
            ((IClientChannel)sender).Abort();
            this.m_SmsSentProxy = null;
        }


        // IGPRSMonitor asynchronous
        protected IGPRSMonitorAsync GPRSMonitorProxy
        {
            get
            {
                // Built from Util.GPRSMonitorFactory on first access and kept until it faults or
                // the setter replaces it.
                if (this.m_GPRSMonitorProxy == null)
                {
                    this.m_GPRSMonitorProxy = Util.GPRSMonitorFactory.CreateChannel();
                    ((IClientChannel)this.m_GPRSMonitorProxy).Faulted += new EventHandler(this.m_GPRSMonitorProxy_Faulted);
                }
                return this.m_GPRSMonitorProxy;
            }
            set { this.m_GPRSMonitorProxy = value; }
        }

        /// <summary>
        /// Detaches, aborts and clears the cached GPRS monitor channel.
        /// </summary>
        protected virtual void m_GPRSMonitorProxy_Faulted(object sender, EventArgs args)
        {
            ((IClientChannel)this.m_GPRSMonitorProxy).Faulted -= new EventHandler(m_GPRSMonitorProxy_Faulted);
            ((IClientChannel)this.m_GPRSMonitorProxy).Abort();
            this.m_GPRSMonitorProxy = null;
        }


        // ISMSMonitorAsync
        protected ISMSMonitorAsync SMSMonitorProxy
        {
            get
            {
                // Built from Util.SMSMonitorFactory on first access and kept until it faults or
                // the setter replaces it.
                if (this.m_SMSMonitorProxy == null)
                {
                    this.m_SMSMonitorProxy = Util.SMSMonitorFactory.CreateChannel();
                    ((IClientChannel)this.m_SMSMonitorProxy).Faulted += new EventHandler(this.m_SMSMonitorProxy_Faulted);
                }
                return this.m_SMSMonitorProxy;
            }
            set { this.m_SMSMonitorProxy = value; }
        }

        /// <summary>
        /// Detaches, aborts and clears the cached SMS monitor channel.
        /// </summary>
        protected virtual void m_SMSMonitorProxy_Faulted(object sender, EventArgs args)
        {
            ((IClientChannel)this.m_SMSMonitorProxy).Faulted -= new EventHandler(m_SMSMonitorProxy_Faulted);
            ((IClientChannel)this.m_SMSMonitorProxy).Abort();
            this.m_SMSMonitorProxy = null;
        }


        /// <summary>
        /// Cached channel to the command replies service, built from Util.CommandsRepliesFactory on
        /// first access.
        /// </summary>
        protected ICommandsRepliesAsync CommandsRepliesProxy
        {
            get
            {
                if (this.m_CommandsRepliesProxy == null)
                {
                    this.m_CommandsRepliesProxy = Util.CommandsRepliesFactory.CreateChannel();
                    ((IClientChannel)this.m_CommandsRepliesProxy).Faulted += new EventHandler(this.m_CommandsRepliesProxy_Faulted);
                }
                return this.m_CommandsRepliesProxy;
            }
            set { this.m_CommandsRepliesProxy = value; }
        }

        /// <summary>
        /// Detaches, aborts and clears the faulted replies channel so the next access rebuilds it.
        /// </summary>
        protected virtual void m_CommandsRepliesProxy_Faulted(object sender, EventArgs args)
        {
            ((IClientChannel)sender).Faulted -= new EventHandler(m_CommandsRepliesProxy_Faulted);
            ((IClientChannel)sender).Abort();
            this.m_CommandsRepliesProxy = null;
        }

        #endregion proxies

    }
}
