/*
 * Runs the form's background refresh cycles. System.Timers timers fire on pool threads, and each
 * Elapsed handler posts a loader back to the UI thread with BeginInvoke. Loaders such as
 * xLoadAlarms, LoadSMSAlerts, LoadGPRSAlerts and RefreshVehicleStatuses start an asynchronous
 * service call, pump messages with Application.DoEvents until it completes, and then bind or apply
 * the result. A busy flag per loader makes an overlapping request skip the work. xSetStatus and
 * the status reporter share m_RefreshStatus and m_StatusTime, so while that timer runs any message
 * that is not "ready" reverts to "Ready" a few seconds later; the vehicles proxy is rebuilt after
 * its channel faults.
 */
namespace ValteTra.Forms.ParentForms
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Media;
    using System.Web.UI;
    using System.Windows.Forms;

    using TFCommonLibrary;
    using TFInterface = DaldaTra.VehiclesManagement;
    using TFAlarmsInterface = DaldaTra.AlarmsManagement;
    using TFVehicles = DaldaTra.VehiclesManagement.Vehicles;
    using TFBillMonitorsInterface = DaldaTra.BillMonitors;
    using TFControlsLibrary;

    using Util = Util.Util;
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using Microsoft.Web.WebView2.Core;
    using System.Net.NetworkInformation;
    using DaldaTra.VehiclesManagement.Vehicles;
    using TFMonitorManagement = DaldaTra.BillMonitors;
    using System.Diagnostics;
	using System.Resources;

    partial class FrmLayout1
    {
        /// <summary>
        /// Convenience instance
        /// </summary>
        protected string m_LanguageCode = "en";

        /// <summary>
        /// Convenience instance
        /// </summary>
        protected DateTime m_StatusTime = DateTime.Now;

        /// <summary>
        /// Alarms synchronization object
        /// </summary>
        private object m_AlarmsSyncObject = new object();

        /// <summary>
        /// Complaints pages size
        /// </summary>
        private int m_ComplaintsPageSize = 10;

        /// <summary>
        /// Alerts history pages size
        /// </summary>
        private int m_AlertsHistoryPageSize = 10;

        /// <summary>
        /// Commands pages size
        /// </summary>
        private int m_CommandsPageSize = 10;

        /// <summary>
        /// Replies pages size
        /// </summary>
        private int m_RepliesPageSize = 10;

        /// <summary>
        /// Sent SMS pages size
        /// </summary>
        private int m_SentSMSPageSize = 10;

        /// <summary>
        /// SMS history pages size
        /// </summary>
        private int m_SMSRCVPageSize = 10;

        /// <summary>
        /// Log history pages size
        /// </summary>
        private int m_LogsPageSize = 10;

        /// <summary>
        /// Initializes a new instance of the <see cref="FrmLayout1"/> class.
        /// </summary>
        public FrmLayout1()
        {
            // The saved UI culture is applied before InitializeComponent runs, so anything it
            // reads through CurrentUICulture already sees that language. Any failure is swallowed
            // and m_LanguageCode keeps its "en" default. That covers a missing key, a key value
            // that is not a string, or a name CultureInfo rejects, because the throw happens
            // before the assignment below.
            try
            {
                var Language = (string)Util.ReadKey("Language");
                if (Language != null)
                {
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Language);
                    // m_LanguageCode keeps the raw key text rather than the normalized culture
                    // name. The alarm dialog receives it, and IntializeWebViews picks its prompt
                    // language by its "es" prefix.
                    m_LanguageCode = Language;
                }
            }
            catch { }
            this.InitializeComponent();
            // Mono's DataGridView maps its columns to the bound properties only when it is bound or
            // its handle is made, not when its BindingSource takes a new list: a grid first shown
            // while its list was cleared kept every cell blank. These grids bind again on each list.
            foreach (DataGridView grid in new[] { dataGridViewComplaints, dataGridViewNearestLocations, dataGridViewHistoryLocations })
                ((BindingSource)grid.DataSource).DataSourceChanged += (s, e) => { grid.DataSource = null; grid.DataSource = s; };
            // IntializeWebViews is async void: it runs synchronously up to its first await and the
            // constructor then carries on without waiting. The web views may therefore still lack
            // a CoreWebView2 when the form first appears.
            IntializeWebViews();
            this.treeViewAppUsers.Enabled = false;
        }

        /// <summary>
        /// The two web views are set up only when the runtime check passes. Otherwise the user is
        /// offered the runtime download, and both controls stay without a CoreWebView2 for this
        /// run.
        /// </summary>
        private async void IntializeWebViews()
        {
            if (Util.ExistsEdgeRuntimeKey())
            {
                Logger.Write(string.Format("{0} - Creating EDGE runtime temporary folder \"draterel\" at {1}", DateTime.Now.ToLocalTime(),
                    Path.GetTempPath()));
                // Path.Combine takes the array as its params argument, giving a "draterel" folder
                // under the user's temp path. That folder becomes the WebView2 user data folder,
                // where the browser keeps its profile and cache.
                var tempfolder = new string[] { Path.GetTempPath(), "draterel" };
                if (!Directory.Exists(Path.Combine(tempfolder)))
                {
                    Directory.CreateDirectory(Path.Combine(tempfolder));
                }

                // Both controls are initialized from one environment, so they share that user data
                // folder and browser process. Each EnsureCoreWebView2Async is awaited before its
                // CoreWebView2 is touched, because that property stays null until initialization
                // finishes. IsWebMessageEnabled then lets pages in each view post messages to the
                // host.
                CoreWebView2Environment env = await CoreWebView2Environment.CreateAsync(userDataFolder: Path.Combine(tempfolder));
                await webViewMapServer.EnsureCoreWebView2Async(env);
                webViewMapServer.CoreWebView2.Settings.IsWebMessageEnabled = true;

                await webViewStreetMap.EnsureCoreWebView2Async(env);
                webViewStreetMap.CoreWebView2.Settings.IsWebMessageEnabled = true;
            }
            else
            {
                // The prompt is Spanish when the saved language code begins with "es" in any case
                // (for example "es" or "es-MX") and English otherwise. In both cases only the OK
                // result opens the download page through the shell.
                if (m_LanguageCode.StartsWith("es", StringComparison.OrdinalIgnoreCase))
                {
                    if (MessageBox.Show("El software requiere que falten componentes de tiempo de ejecución de Microsoft, presione Sí para continuar con la instalación.", "Instalar WebView Runtime", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        Process.Start("https://go.microsoft.com/fwlink/p/?LinkId=2124703");
                    }
                }
                else
                {
                    if (MessageBox.Show("Software requires missing runtime components from Microsoft, press Yes to continue installation.", "Install WebView Runtime", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        Process.Start("https://go.microsoft.com/fwlink/p/?LinkId=2124703");
                    }
                }
            }
        }

        /// <summary>
        /// Gets window id
        /// </summary>
        /// <returns>Value of window ID</returns>
        protected virtual string GetWindowID()
        {
            return this.m_WindowID;
        }

        /// <summary>
        /// Starts server timer
        /// </summary>
        protected virtual void xStartServerTimer()
        {
            // The timer is created with a 2000 ms (2 s) interval whenever the field is null, which
            // is the state xStopServerTimer leaves. Each call adds the Elapsed handler again, even
            // to an existing timer, so a second start without a stop in between makes the handler
            // run twice per tick.
            try
            {
                if (m_TmrStatusReporter == null)
                {
                    m_TmrStatusReporter = new System.Timers.Timer(2000);
                }

                m_TmrStatusReporter.Elapsed += this.m_TmrStatusReporter_Elapsed;
                m_TmrStatusReporter.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to start status reporter.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Util.Log("Unable to start status reporter.", ex);
                return;
            }
        }

        /// <summary>
        /// Gets the event to perform when the timer elapses
        /// </summary>
        /// <param name="source">Value of source</param>
        /// <param name="e">Value of e</param>
        protected virtual void m_TmrStatusReporter_Elapsed(object source, System.Timers.ElapsedEventArgs e)
        {
            // Elapsed runs on a thread-pool thread, so the label is reset through BeginInvoke on
            // the UI thread. The age counts whole hours, minutes and seconds and must exceed 5.
            // Example: 6.4 s gives 6 and resets to "Ready", while 5.9 s gives 5 and waits for the
            // next 2 s tick. Because "Ready" clears m_RefreshStatus again, each message is reset
            // once.
            if (this.m_RefreshStatus == true)
            {
                TimeSpan ts = DateTime.Now - this.m_StatusTime;
                if (((ts.Hours * 60 * 60) + (ts.Minutes * 60) + ts.Seconds) > 5)
                {
                    this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_SingleParamDelegate(xSetStatus), new object[] { "Ready" });
                }
            }
        }

        /// <summary>
        /// Stops server timer
        /// </summary>
        protected virtual void xStopServerTimer()
        {
            try
            {
                // Unsubscribing before Stop and then nulling the field make the next start build a
                // fresh timer with a single handler. A call when no timer exists does nothing.
                if (m_TmrStatusReporter != null)
                {
                    m_TmrStatusReporter.Elapsed -= this.m_TmrStatusReporter_Elapsed;
                    m_TmrStatusReporter.Stop();
                    m_TmrStatusReporter = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to stop status reporter.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Util.Log("Unable to stop status reporter.", ex);
                return;
            }
        }

        /// <summary>
        /// Sets the status label
        /// </summary>
        /// <param name="status">Value of status</param>
        protected virtual void xSetStatus(object status)
        {
            // Calls from other threads are re-posted to the UI thread with the same argument, so
            // timer handlers can call this directly. status must be a non-null string, since it is
            // cast and StartsWith runs on it. A message starting with "ready" in any case stops
            // the automatic reset. Any other message arms the reset and stamps m_StatusTime, so
            // "Loading Alarms..." returns to "Ready" once more than 5 whole seconds pass.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_SingleParamDelegate(xSetStatus), new object[] { status });
            }
            else
            {
                xStatusBarText.Text = (string)status;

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
        }

        /// <summary>
        /// Starts alarm loader
        /// </summary>
        protected virtual void xStartAlarmsTimer()
        {
            try
            {
                // Alarms reload every 30000 ms (30 s). As with the other start methods, each call
                // subscribes the handler once more, so starts and stops need to alternate.
                if (m_TmrAlarmsLoader == null)
                {
                    m_TmrAlarmsLoader = new System.Timers.Timer(30000);
                }

                m_TmrAlarmsLoader.Elapsed += this.m_TmrAlarmsLoader_Elapsed;
                m_TmrAlarmsLoader.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to start alarms timer.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Util.Log("Unable to start alarms timer.", ex);
                return;
            }
        }

        protected virtual void m_TmrAlarmsLoader_Elapsed(object source, System.Timers.ElapsedEventArgs e)
        {
            // Both checks run on the timer thread. With a profile and roles, xLoadAlarms and then
            // SynchronizeStatus are posted and run on the UI thread in that order. A posting
            // failure, such as a form whose handle is gone, is only logged. Without a profile or
            // roles, the tick just shows the refusal message, and because the timer keeps firing
            // that message returns every 30 s.
            if (Util.MemberProfile != null)
            {
                if (Util.MemberProfile.Roles != null)
                {
                    try
                    {
                        this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.xLoadAlarms));
                        this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(SynchronizeStatus));
                    }
                    catch (Exception ex)
                    {
                        Util.Log("Failed to load alarms.", ex);
                        return;
                    }
                }
                else
                {
                    this.xSetStatus("Unable to load alarms, You're not authorized to get alarms list.");
                    return;
                }
            }
            else
            {
                this.xSetStatus("Unable to load alarms, You're not authorized to get alarms list.");
            }
        }

        /// <summary>
        /// Stops alarm loader
        /// </summary>
        protected virtual void xStopAlarmsTimer()
        {
            try
            {
                if (m_TmrAlarmsLoader != null)
                {
                    m_TmrAlarmsLoader.Elapsed -= this.m_TmrAlarmsLoader_Elapsed;
                    m_TmrAlarmsLoader.Stop();
                    m_TmrAlarmsLoader = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to stop alarms timer.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Util.Log("Unable to stop alarms timer.", ex);
                return;
            }
        }

        /// <summary>
        /// Starts synchronization of states.
        /// </summary>
        protected virtual void StartSynchronizationTimer()
        {
            try
            {
                if (m_SynchronizationTimer == null)
                {
                    m_SynchronizationTimer = new System.Timers.Timer(1000);
                }

                m_SynchronizationTimer.Elapsed += this.m_SynchronizationTimer_Elapsed;
                m_SynchronizationTimer.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to start synchronization timer.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Util.Log("Unable to start synchronization timer.", ex);
                return;
            }
        }

        protected virtual void m_SynchronizationTimer_Elapsed(object source, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // The 1 s tick posts SynchronizeStatus only while m_HubUsers holds at least one
                // entry, so an empty collection makes the tick a no-op. A null collection throws,
                // and that throw is logged on every tick.
                if (this.m_HubUsers.Count > 0)
                {
                    this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(SynchronizeStatus));
                }
            }
            catch (Exception ex)
            {
                Util.Log("Failed to synchronize status.", ex);
                return;
            }
        }

        /// <summary>
        /// Stops synchronization of States.
        /// </summary>
        protected virtual void StopSynchronizationTimer()
        {
            try
            {
                if (m_SynchronizationTimer != null)
                {
                    m_SynchronizationTimer.Elapsed -= this.m_SynchronizationTimer_Elapsed;
                    m_SynchronizationTimer.Stop();
                    m_SynchronizationTimer = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to stop synchronization timer.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Util.Log("Unable to stop synchronization timer.", ex);
                return;
            }
        }

        /// <summary>
        /// Loads the latest alarms.
        /// </summary>
        private void xLoadAlarms()
        {
            // The method touches bound controls, so it re-posts itself when called off the UI
            // thread and returns at once.
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(xLoadAlarms));
                return;
            }

            xShowProcessing();

            // This flag guards against re-entry on the UI thread itself. The wait loop below calls
            // Application.DoEvents, which can run a queued xLoadAlarms from a later tick, and that
            // nested call sees the flag and skips the load. The finally clears the flag after
            // success, failure and the early return alike.
            if (!m_IsLoadingAlarms)
            {
                m_IsLoadingAlarms = true;

                try
                {
                    // The grid and count are cleared first, so a failed load leaves them empty
                    // instead of showing the previous list.
                    bindingSourceAlarms.DataSource = null;
                    labelAlarmsCount.Text = "";

                    xSetStatus("Loading Alarms...");
                    // The service is called with the member's groups through the Begin/End
                    // pattern, with no callback. The loop polls IsCompleted every 5 ms while
                    // DoEvents keeps the form painting and responsive on this same thread.
                    // EndGetLatestAlarms rethrows any service or channel error, which the catch
                    // below handles.
                    var returnValue = xVehicleAlarmsProxy.BeginGetLatestAlarms(Util.MemberProfile.Groups, null, null);

                    while (!returnValue.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }

                    var alerts = xVehicleAlarmsProxy.EndGetLatestAlarms(returnValue);

                    // Binding happens before the UID column is hidden and the count is written. If
                    // the service returns null, binding just empties the grid, but alerts.Length
                    // then throws and the catch reports the failure.
                    this.bindingSourceAlarms.DataSource = alerts;
                    alarmUIDDataGridViewTextBoxColumn.Visible = false;
                    labelAlarmsCount.Text = string.Format("Total Alerts = {0}", (long)alerts.Length);

                    xSetStatus("Alarms loaded successfully.");

                    bool isAlarmFound=false;
                    // Only alarms nobody has picked (PickedBy null) are compared, as integers,
                    // against the configured popup types. A match sends the pick request without
                    // waiting for or ending the call and posts the processing dialog. Example:
                    // with popup types {3, 7}, an unpicked alarm of type 7 is picked and opens one
                    // dialog, while an already picked alarm or one of type 5 opens none. A type
                    // listed twice would pick and open the same alarm twice.
                    if (Util.ClientSettings.PopupAlerts)
                    {
                        TFCommonLibrary.AvlAlarms[] popupAlerts = TFCommonLibrary.Util.GetPopupAlerts();
                        foreach (var a in alerts)
                        {
                            Application.DoEvents();
                            // check if already active 
                            if (a.PickedBy == null)
                            {
                                foreach (var pa in popupAlerts)
                                {
                                    Application.DoEvents();
                                    if (a.AlarmType != null && a.AlarmType == (int)pa)
                                    {
                                        isAlarmFound = true;
                                        // Pick the alarm and update the database.
                                        xVehicleAlarmsProxy.BeginPickAlarmToProcess(Util.MemberProfile.MemberID,
                                            new Guid(a.AlarmUID), a.TStamp, null, null);

                                        BeginInvoke(new dlg_ShowAlarmProcessor(ShowAlarmProcessor), new object[] { a });

                                    }
                                }
                            }
                        }
                    }

                    // The siren plays only if at least one popup alarm matched in this load and
                    // the sound box is checked. PlaySync runs on a thread-pool thread, so the UI
                    // thread is not held during playback, and the stream and player are disposed
                    // once it ends. The surrounding catch covers only queuing the work item, not
                    // errors raised inside it.
                    if (isAlarmFound && checkBoxSound.Checked)
                    {
                        try
                        {
                            System.Threading.ThreadPool.QueueUserWorkItem(delegate
                            {
                                using (var alarm = Properties.Resources.ResourceManager.GetStream("sirensound"))
                                {
                                    using (SoundPlayer player = new SoundPlayer(alarm))
                                    {
                                        player.PlaySync();
                                    }
                                }
                            });
                        }
                        catch
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception text is appended to the status, which the status reporter
                    // later turns back to "Ready". The return still runs the finally, which hides
                    // the indicator and clears the busy flag.
                    xSetStatus(string.Format("{0} {1}", "Failed to load alarms.", ex.Message));
                    Util.Log("Failed to load alarms. Server might be unreachable.", ex);
                    return;
                }
                finally
                {
                    xHideProcessing();
                    m_IsLoadingAlarms = false;
                }
            }
        }

        private void ShowAlarmProcessor(DaldaTra.AlarmsManagement.Alarm alert)
        {
            // Off the UI thread this re-posts itself, like the loaders. alert.VehicleID must have
            // a value, because .Value throws on null. The dialog is made 285 pixels shorter than
            // its designed height, centered on the screen, and shown modeless with this form as
            // owner, so it stays above the main window while the timers keep running.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ShowAlarmProcessor(ShowAlarmProcessor), new object[] { alert });
            }
            else
            {
                Alarms.FrmProcessAlarms frm = new Alarms.FrmProcessAlarms(m_LanguageCode, alert.VehicleID.Value, alert.RegNo, this, alert);
                frm.Height -= 285;
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.Show(this);
            }
        }


        /// <summary>
        /// Starts dashboard timer.
        /// </summary>
        protected virtual void StartDashboardTimer()
        {
            try
            {
                if (m_DashboardTimer == null)
                {
                    // The dashboard refresh fires every 20000 ms (20 s), and a repeated start
                    // without a stop adds a second subscription.
                    m_DashboardTimer = new System.Timers.Timer(20000);
                }

                m_DashboardTimer.Elapsed += this.m_DashboardTimer_Elapsed;
                m_DashboardTimer.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to start dashboard timer.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Util.Log("Unable to start dashboard timer.", ex);
                return;
            }
        }

        protected virtual void m_DashboardTimer_Elapsed(object source, System.Timers.ElapsedEventArgs e)
        {
            // This uses the same profile and roles gate as the alarms tick, so without them the
            // refusal message returns every 20 s.
            if (Util.MemberProfile != null)
            {
                if (Util.MemberProfile.Roles != null)
                {
                    try
                    {
                        // The check box is read at each tick, so unchecking it pauses dashboard
                        // updates while the timer keeps running. Checking it again resumes them on
                        // the next tick.
                        if (checkBoxUpdateDashboard.Checked)
                        {
                            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.ShowDashboardHistoryLocation));
                        }
                    }
                    catch (Exception ex)
                    {
                        Util.Log("Failed to invoke dashboard auto-update call.", ex);
                        return;
                    }
                }
                else
                {
                    this.xSetStatus("You're not authorized to get dashboard updates.");
                    return;
                }
            }
            else
            {
                this.xSetStatus("You're not authorized to get dashboard updates.");
            }
        }

        /// <summary>
        /// Stops dashboard timer.
        /// </summary>
        protected virtual void StopDashboardTimer()
        {
            try
            {
                if (m_DashboardTimer != null)
                {
                    m_DashboardTimer.Elapsed -= this.m_DashboardTimer_Elapsed;
                    m_DashboardTimer.Stop();
                    m_DashboardTimer = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to stop dashboard timer.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Util.Log("Unable to stop dashboard timer.", ex);
                return;
            }
        }

        /// <summary>
        /// Start SMS Alerts Timer 3 min interval
        /// </summary>
        protected virtual void StartSMSAlertsTimer()
        {
            try
            {
                // The timer exists only for members holding the "sms-stats" right. Without that
                // right the call does nothing and shows no error. The interval of 180000 ms is 3
                // minutes.
                if (Util.MemberProfile != null && Util.MemberProfile.Rights != null && Util.MemberProfile.HashRight("sms-stats"))
                {
                    if (m_TmrSMSAlertsLoader == null)
                    {
                        m_TmrSMSAlertsLoader = new System.Timers.Timer(180000);
                    }

                    m_TmrSMSAlertsLoader.Elapsed += this.m_TmrSMSAlertsLoader_Elapsed;
                    m_TmrSMSAlertsLoader.Start();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to start SMS alerts timer.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Util.Log("Unable to start SMS alerts timer.", ex);
                return;
            }
        }

        /// <summary>
        /// Gets the event to perform when the timer elapses
        /// </summary>
        /// <param name="source">Value of source</param>
        /// <param name="e">Value of e</param>
        protected virtual void m_TmrSMSAlertsLoader_Elapsed(object source, System.Timers.ElapsedEventArgs e)
        {
            // A tick is skipped while m_LoadingSMSAlerts is set by a load in progress.
            // LoadSMSAlerts has no check of its own, so this test is what keeps its loads from
            // overlapping.
            if (!m_LoadingSMSAlerts)
            {
                try
                {
                    this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.LoadSMSAlerts));
                }
                catch (Exception ex)
                {
                    Util.Log("Failed to load SMS alerts.", ex);
                    return;
                }
            }
        }

        /// <summary>
        /// Stop SMS Alerts Loading Timer
        /// </summary>
        protected virtual void StopSMSAlertsTimer()
        {
            try
            {
                // The stop uses the same right test as the start, so a timer started under that
                // right is stopped only if the member still holds it.
                if (Util.MemberProfile != null && Util.MemberProfile.Rights != null && Util.MemberProfile.HashRight("sms-stats"))
                {
                    if (m_TmrSMSAlertsLoader != null)
                    {
                        m_TmrSMSAlertsLoader.Elapsed -= this.m_TmrSMSAlertsLoader_Elapsed;
                        m_TmrSMSAlertsLoader.Stop();
                        m_TmrSMSAlertsLoader = null;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to stop SMS alerts timer.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Util.Log("Unable to stop SMS alerts timer.", ex);
                return;
            }
        }

        /// <summary>
        /// Loads the latest SMS Traffic Statistics.
        /// </summary>
        private void LoadSMSAlerts()
        {
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadSMSAlerts));
                return;
            }

            try
            {
                // The right is checked again at load time; without it nothing is cleared or
                // loaded. The flag is set before the call, so ticks that arrive during the
                // DoEvents wait skip their post.
                if (Util.MemberProfile != null && Util.MemberProfile.Rights != null && Util.MemberProfile.HashRight("sms-stats"))
                {
                    bsSMSAlerts.DataSource = null;

                    this.m_LoadingSMSAlerts = true;

                    xShowProcessing();
                    try
                    {
                        xSetStatus("Loading SMS traffic statistics...");
                        // This wait polls every 50 ms rather than 5. The result is bound even when
                        // null, which just empties the grid. The status then reports the row
                        // count, so 12 rows give "12 Vehicles are communicating via SMS."
                        var returnValue = SMSMonitorProxy.BeginGetSMSAlerts(Util.MemberProfile.Groups, null, null);

                        while (!returnValue.IsCompleted)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(50);
                        }

                        TFBillMonitorsInterface.SMSTrafficReport[] output = SMSMonitorProxy.EndGetSMSAlerts(returnValue);
                        bsSMSAlerts.DataSource = output;

                        if (output != null)
                        {
                            xSetStatus(string.Format("{0} Vehicles are communicating via SMS.", output.Length));
                        }
                        else
                        {
                            xSetStatus("No traffic found on SMS.");
                        }
                    }
                    catch (Exception ex)
                    {
                        Util.Log("Failed to load SMS traffic statistics.", ex);
                        xSetStatus("Failed to load SMS traffic statistics.");
                    }

                    // The indicator and the flag are reset after the inner catch, so a failed
                    // service call still lets later ticks load again.
                    xHideProcessing();

                    this.m_LoadingSMSAlerts = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Start GPRS Alerts timer.
        /// </summary>
        protected virtual void StartGPRSAlertsTimer()
        {
            try
            {
                if (Util.MemberProfile != null && Util.MemberProfile.Rights != null && Util.MemberProfile.HashRight("gprs-stats"))
                {
                    if (m_TmrGPRSAlertsLoader == null)
                    {
                        // The interval of 300000 ms is 5 minutes, and the timer is created only
                        // for members holding the "gprs-stats" right.
                        m_TmrGPRSAlertsLoader = new System.Timers.Timer(300000);
                    }

                    m_TmrGPRSAlertsLoader.Elapsed += this.m_TmrGPRSAlertsLoader_Elapsed;
                    m_TmrGPRSAlertsLoader.Start();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to start GPRS alerts timer.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Util.Log("Unable to start GPRS alerts timer.", ex);
                return;
            }
        }

        /// <summary>
        /// Gets the event to perform when the timer elapses
        /// </summary>
        /// <param name="source">Value of source</param>
        /// <param name="e">Value of e</param>
        protected virtual void m_TmrGPRSAlertsLoader_Elapsed(object source, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Unlike the SMS tick, this handler posts on every tick. The overlap check lives
                // inside LoadGPRSAlerts through m_LoadingGPRSAlerts.
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.LoadGPRSAlerts));
            }
            catch (Exception ex)
            {
                Util.Log("Failed to load GPRS alerts.", ex);
                return;
            }
        }

        /// <summary>
        /// Stop GPRS Alerts Timer
        /// </summary>
        protected virtual void StopGPRSAlertsTimer()
        {
            try
            {
                if (Util.MemberProfile != null && Util.MemberProfile.Rights != null && Util.MemberProfile.HashRight("gprs-stats"))
                {
                    if (m_TmrGPRSAlertsLoader != null)
                    {
                        m_TmrGPRSAlertsLoader.Elapsed -= this.m_TmrGPRSAlertsLoader_Elapsed;
                        m_TmrGPRSAlertsLoader.Stop();
                        m_TmrGPRSAlertsLoader = null;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to stop GPRS alerts timer.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Util.Log("Unable to stop GPRS alerts timer.", ex);
                return;
            }
        }

        /// <summary>
        /// Loads the latest GPRS Traffic Statistics.
        /// </summary>
        private void LoadGPRSAlerts()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(LoadGPRSAlerts));
                return;
            }

            // The flag is set before the rights check and cleared in the finally, so a nested call
            // made during the DoEvents wait returns at once. Here the status is written before
            // binding, and a null result binds as an empty grid with the "No traffic found on
            // GPRS." message.
            if (!m_LoadingGPRSAlerts)
            {
                m_LoadingGPRSAlerts = true;
                try
                {
                    if (Util.MemberProfile != null && Util.MemberProfile.Rights != null && Util.MemberProfile.HashRight("gprs-stats"))
                    {
                        bsGPRSAlerts.DataSource = null;

                        xShowProcessing();
                        try
                        {
                            xSetStatus("Loading GPRS traffic statistics...");
                            var returnvalue = GPRSMonitorProxy.BeginGetGprsAlerts(Util.MemberProfile.Groups, null, null);

                            while (!returnvalue.IsCompleted)
                            {
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(5);
                            }

                            TFBillMonitorsInterface.GPRSTrafficReport[] output = GPRSMonitorProxy.EndGetGprsAlerts(returnvalue);

                            if (output != null)
                            {
                                xSetStatus(string.Format("{0} Vehicles are communicating via GPRS.", output.Length));
                            }
                            else
                            {
                                xSetStatus("No traffic found on GPRS.");
                            }

                            bsGPRSAlerts.DataSource = output;
                        }
                        catch (Exception ex)
                        {
                            Util.Log("Failed to load GPRS traffic statistics.", ex);
                            xSetStatus("Failed to load GPRS traffic statistics.");
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    xHideProcessing();
                    m_LoadingGPRSAlerts = false;
                }
            }
        }

        /// <summary>
        /// Start refresh status timer to periodically load and update single vehicle status.
        /// </summary>
        protected virtual void StartAutoRefreshStatusTimer()
        {
            try
            {
                if (m_TmrAutoRefreshStatus == null)
                {
                    m_TmrAutoRefreshStatus = new System.Timers.Timer(30000);
                }

                m_TmrAutoRefreshStatus.Elapsed += this.m_TmrAutoRefreshStatus_Elapsed;
                m_TmrAutoRefreshStatus.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to start auto refresh status timer.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Util.Log("Unable to start auto refresh status timer.", ex);
                return;
            }
        }

        /// <summary>
        /// Gets the event to perform when the timer elapses
        /// </summary>
        /// <param name="source">Value of source</param>
        /// <param name="e">Value of e</param>
        protected virtual void m_TmrAutoRefreshStatus_Elapsed(object source, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Every 30000 ms (30 s) this posts RefreshVehicleStatuses, but only while
                // checkBoxAutorefresh is checked. The box is read on the timer thread at each
                // tick.
                if (this.checkBoxAutorefresh.Checked)
                {
                    this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.RefreshVehicleStatuses));
                }
            }
            catch (Exception ex)
            {
                Util.Log("Failed to load vehicle statuses.", ex);
                return;
            }
        }

        /// <summary>
        /// Stop refresh status timer to load and update single vehicle status.
        /// </summary>
        protected virtual void StopAutoRefreshStatusTimer()
        {
            try
            {
                if (m_TmrAutoRefreshStatus != null)
                {
                    m_TmrAutoRefreshStatus.Elapsed -= this.m_TmrAutoRefreshStatus_Elapsed;
                    m_TmrAutoRefreshStatus.Stop();
                    m_TmrAutoRefreshStatus = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to stop auto refresh status timer.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Util.Log("Unable to stop auto refresh status timer.", ex);
                return;
            }
        }

        /// <summary>
        /// Loads the latest Vehicle Information.
        /// </summary>
        private void RefreshVehicleStatuses()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(RefreshVehicleStatuses));
                return;
            }

            if (!this.m_LoadingStatus)
            {
                m_LoadingStatus = true;

                try
                {
                    // Only groups whose node under the first root is expanded are requested, and
                    // each group node's Tag must hold the group key as a string. With no group
                    // expanded, nothing is requested, no status is set and the tree is left
                    // unchanged.
                    List<string> groups = new List<string>();
                    if (this.treeViewVehicles.Nodes.Count > 0)
                    {
                        TreeNode root = this.treeViewVehicles.Nodes[0];
                        if (root.Nodes.Count > 0) //// Root has user groups to iterate with
                        {
                            foreach (TreeNode groupNode in root.Nodes)
                            {
                                if (groupNode.IsExpanded)
                                {
                                    string val = (string)groupNode.Tag;
                                    groups.Add(val);
                                }
                            }
                        }
                    }

                    if (groups.Count > 0)
                    {
                        // This text is not a "ready" message, so it arms the status reset and
                        // reverts to "Ready" after more than 5 seconds.
                        xSetStatus("Auto-refreshing statuses...");
                        var returnValue = xVehiclesProxy.BeginGetGroupsVehicles(groups.ToArray(), null, null);

                        xShowProcessing();
                        while (!returnValue.IsCompleted)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }

                        TFVehicles.VehicleTag[] outputs = xVehiclesProxy.EndGetGroupsVehicles(returnValue);

                        // Every vehicle node in every group is then matched against the returned
                        // tags by VehicleID. Collapsed groups are walked too, but they match
                        // nothing unless the same vehicle also sits in an expanded group. Nodes
                        // with a null Tag are skipped, and all others must hold a VehicleTag.
                        if (this.treeViewVehicles.Nodes.Count > 0)
                        {
                            foreach (var uGroup in this.treeViewVehicles.Nodes[0].Nodes) //// Root has user groups to iterate with
                            {
                                foreach (TreeNode vNode in ((TreeNode)uGroup).Nodes)
                                {
                                    Application.DoEvents();
                                    if (vNode.Tag != null)
                                    {
                                        var vt = (TFVehicles.VehicleTag)vNode.Tag;
                                        foreach (var vehicleTag in outputs)
                                        {
                                            Application.DoEvents();
                                            if (vehicleTag.VehicleID == vt.VehicleID)
                                            {
                                                // The image index is chosen by service status first,
                                                // then location status, alert, ignition and speed.
                                                // Example: active, location "normal", no alert,
                                                // ignition on and speed 0 gives 9; the same with
                                                // speed 40 gives 3; with ignition off it gives 10. A
                                                // negative speed, or a service status that matches
                                                // no branch, leaves the previous image in place.
                                                if (vehicleTag.ServiceStatusID.Equals("active", StringComparison.OrdinalIgnoreCase))
                                                {
                                                    if (vehicleTag.LocationStatus.Equals("normal", StringComparison.OrdinalIgnoreCase))
                                                    {
                                                        if (vehicleTag.Alert)
                                                        {
                                                            vNode.ImageIndex = 11; //// Parking Alert Vehicle.
                                                        }
                                                        else if (vehicleTag.IgnitionStatus) //// Ignition On.
                                                        {
                                                            if (vehicleTag.Speed == 0)
                                                            {
                                                                vNode.ImageIndex = 9; //// Ignition On But Halt.
                                                            }
                                                            else if (vehicleTag.Speed > 0)
                                                            {
                                                                vNode.ImageIndex = 3; //// Ignition On But Moving. 
                                                            }
                                                        }
                                                        else
                                                        {
                                                            vNode.ImageIndex = 10; //// Ignition Off
                                                        }
                                                    }
                                                    else if (vehicleTag.LocationStatus.StartsWith("nr", StringComparison.OrdinalIgnoreCase))
                                                    {
                                                        vNode.ImageIndex = 6; //// Not Responding.
                                                    }
                                                    else
                                                    {
                                                        vNode.ImageIndex = 4;
                                                    }
                                                }
                                                else if (vehicleTag.ServiceStatusID.Equals("bnp", StringComparison.OrdinalIgnoreCase))
                                                {
                                                    vNode.ImageIndex = 7;
                                                }
                                                else if (vehicleTag.ServiceStatusID.Equals("stolen", StringComparison.OrdinalIgnoreCase))
                                                {
                                                    vNode.ImageIndex = 5;
                                                }
                                                else if (vehicleTag.ServiceStatusID.Equals("uninstalled", StringComparison.OrdinalIgnoreCase))
                                                {
                                                    vNode.ImageIndex = 8;
                                                }
                                                else if (vehicleTag.ServiceStatusID.StartsWith("nr", StringComparison.OrdinalIgnoreCase))
                                                {
                                                    vNode.ImageIndex = 6;
                                                }

                                                // The node's Tag is replaced on every match, even
                                                // when no image branch applied, so later reads of
                                                // this node see the latest tag.
                                                vNode.Tag = vehicleTag;
                                            }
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
                    // Any exception, such as a service failure or a null status string, is
                    // swallowed. That ends the walk and leaves the remaining nodes unchanged,
                    // while the finally still clears the busy flag so the next tick can run.
                    m_LoadingStatus = false;
                }
            }
        }

        /// <summary>
        /// Toggles whether panelBottom is shown or not
        /// </summary>
        protected virtual void showHideBottomPanel()
        {
            // Panel visibility and splitter enablement are flipped together, so they stay in step
            // only if they start in step, with a visible panel and an enabled splitter. The label
            // image switches to index 5 when the panel is shown and to index 4 when it is hidden.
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
        /// Toggles whether panelLeft is shown or not
        /// </summary>
        protected virtual void showHideLeftPanel()
        {
            // No splitter is toggled here, unlike the bottom panel. The label image is index 6
            // when the panel is shown and index 7 when it is hidden.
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

        /// <summary>
        /// Gets or sets the vehicles service proxy, creating the channel on first use.
        /// </summary>
        protected TFVehicles.IVehiclesAsync xVehiclesProxy
        {
            get
            {
                // The channel is built on the first read, and again on the first read after a
                // fault clears the field. The Faulted subscription is attached only here, so a
                // proxy assigned through the setter gets no fault handling.
                if (m_VehiclesProxy == null)
                {
                    m_VehiclesProxy = Util.VehiclesFactory.CreateChannel();
                    ((System.ServiceModel.ICommunicationObject)m_VehiclesProxy).Faulted += this.m_VehiclesProxy_Faulted;
                }

                return m_VehiclesProxy;
            }

            set
            {
                m_VehiclesProxy = value;
            }
        }

        /// <summary>
        /// Drops the faulted vehicles channel so that a new one is created on next use.
        /// </summary>
        /// <param name="sender">Value of sender</param>
        /// <param name="args">Value of args</param>
        protected virtual void m_VehiclesProxy_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)sender).Faulted -= this.m_VehiclesProxy_Faulted;
            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            // A faulted WCF channel can no longer be used or closed normally, so it is aborted.
            // Nulling the field makes the next xVehiclesProxy read create a new channel. The
            // handler is removed first, so the dropped channel keeps no delegate pointing back at
            // this form.
            m_VehiclesProxy = null;
        }
    }
}
