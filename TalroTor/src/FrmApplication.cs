/*
 * Keeps a desktop window connected to a local gateway service over a duplex named-pipe WCF
 * channel, shows its messages in a console box, and lets the user restart, start or stop the
 * Windows service and edit its settings. On load, the form queues a one-second timer and a first
 * connection attempt, then waits about three seconds behind a splash form. Each timer tick does
 * two things: it resets a temporary status text to "Ready.", and it either pings the gateway or
 * reconnects, depending on the shared connected flag. Remote calls use a Begin/End pair and pump
 * the message loop while they wait.
 */
using System;
using System.Configuration;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using TalroTorInterface;
using System.Timers;

namespace TalroTor
{
    public partial class FrmApplication : Form, ICallbackContract
    {
        /// <summary>
        /// One-second System.Timers.Timer that drives both the status reset and the gateway probe;
        /// created lazily by StartServerTimer and dropped by StopServerTimer.
        /// </summary>
        private System.Timers.Timer m_TmrStatusReporter = null;
        /// <summary>
        /// Static, so the connected state is shared by every instance of the form; ConnectToGateway
        /// and the ping set it, and the service buttons clear it so the next probe reconnects.
        /// </summary>
        private static bool m_IsConnected;
        /// <summary>
        /// True while the status strip shows anything other than "Ready.", so that the timer knows
        /// it has a message to expire.
        /// </summary>
        private bool m_RefreshStatus = false;
        /// <summary>
        /// A non-ready status is replaced by "Ready." once more than this many whole seconds have
        /// passed since it was set.
        /// </summary>
        private const int m_RefreshingPeriodInSecs = 5;
        /// <summary>
        /// Seconds between gateway probes; the timer only probes when this is from 2 to 60, and
        /// FrmApplication_Load only accepts a configured value in that range.
        /// </summary>
        private int m_serverProbingTime = 2;
        /// <summary>
        /// Time of the last probe or reconnect attempt, compared against m_serverProbingTime on
        /// each tick.
        /// </summary>
        private DateTime m_ServerProbedOn = DateTime.Now;
        private DuplexChannelFactory<ISubscriberContractAsync> m_GatewayFactory;
        private ISubscriberContractAsync m_GatewayProxy;
        /// <summary>
        /// When the current non-ready status was set; SetStatus refreshes it.
        /// </summary>
        private DateTime m_StatusTime = DateTime.Now;
        private FrmStartup m_frmStartupDisplay = new FrmStartup();

        public FrmApplication()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Attaches the tick handler and starts the timer, creating a 1000 ms timer on first use;
        /// any failure is written to the console and status strip rather than thrown.
        /// </summary>
        private void StartServerTimer()
        {
            try
            {
                if (m_TmrStatusReporter == null)
                {
                    m_TmrStatusReporter = new System.Timers.Timer(1000);
                }
                m_TmrStatusReporter.Elapsed += m_TmrStatusReporter_Elapsed;

                m_TmrStatusReporter.Start();
            }
            catch (Exception ex)
            {
                OnErrorReporting("Unable to start status reporter.");
                OnErrorReporting(ex.Message);
                SetStatus("Unable to start status reporter.");
            }
        }

        /// <summary>
        /// The 1000 ms tick, raised on a thread-pool thread; the UI-touching calls go through
        /// SetStatus and BeginInvoke for that reason.
        /// </summary>
        private void m_TmrStatusReporter_Elapsed(object source, ElapsedEventArgs e)
        {
            if (m_RefreshStatus)
            {
                TimeSpan currSpan = DateTime.Now - m_StatusTime;
                // Whole seconds since the status was set, built from the hour, minute and second
                // parts; for a span of 2 min 7 s this gives 127.
                Int32 currentElapsedTimeInSecs = currSpan.Hours * 60 * 60 + currSpan.Minutes * 60 + currSpan.Seconds;
                // Strictly greater, so with the 5-second period and 1-second ticks, the text
                // reverts on the first tick at 6 or more whole seconds.
                if (currentElapsedTimeInSecs > m_RefreshingPeriodInSecs)
                {
                    SetStatus("Ready.");
                }
            }

            // With the default of 2 and the strict comparison below, a probe happens when 3 whole
            // seconds have passed, in practice every third tick.
            if (m_serverProbingTime > 1 && m_serverProbingTime <= 60)
            {
                TimeSpan currSpan = DateTime.Now - m_ServerProbedOn;
                Int32 currentElapsedTimeInSecs = currSpan.Hours * 60 * 60 + currSpan.Minutes * 60 + currSpan.Seconds;
                if (currentElapsedTimeInSecs > m_serverProbingTime)
                {
                    // Stamped before the remote call, so a slow ping does not cause the next tick
                    // to probe again at once.
                    m_ServerProbedOn = DateTime.Now;

                    if (m_IsConnected)
                    {
                        try
                        {
                            // The ping runs asynchronously while the loop pumps messages; EndPing
                            // rethrows any fault from the call, which the catch turns into a
                            // disconnected state.
                            IAsyncResult asyncResult = GatewayProxy.BeginPing(null, null);
                            while (!asyncResult.IsCompleted)
                            {
                                Application.DoEvents();
                                Thread.Sleep(5);
                            }
                            GatewayProxy.EndPing(asyncResult);

                            m_IsConnected = true;
                        }
                        catch
                        {
                            m_IsConnected = false;
                        }
                    }
                    else
                    {
                        // When not connected, the reconnect is posted to the UI thread rather than
                        // run on the timer thread, because ConnectToGateway updates controls and
                        // pumps messages.
                        this.BeginInvoke(new dlg_ZeroParamDelegate(ConnectToGateway));
                    }
                }
            }
        }

        /// <summary>
        /// Detaches the handler before stopping and discards the timer, so a later StartServerTimer
        /// builds a new one.
        /// </summary>
        private void StopServerTimer()
        {
            try
            {
                if (m_TmrStatusReporter != null)
                {
                    m_TmrStatusReporter.Elapsed -= m_TmrStatusReporter_Elapsed;
                    m_TmrStatusReporter.Stop();
                    m_TmrStatusReporter = null;
                }
            }
            catch (Exception ex)
            {
                OnErrorReporting("Unable to stop status reporter.");
                OnErrorReporting(ex.Message);
                SetStatus("Unable to stop status reporter.");
            }
        }

        /// <summary>
        /// Marshals itself onto the UI thread when called from another thread, then shows the text
        /// and arms or disarms the automatic revert to "Ready.".
        /// </summary>
        private void SetStatus(object status)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_SingleParamDelegate(SetStatus), new object[] { status });
                return;
            }
            toolStripStatusLabel1.Text = (string)status;

            // The comparison ignores case, so "ready." also stops the revert; any other text
            // starts a new period from now.
            if (((string)status).ToUpper().Equals("READY."))
                m_RefreshStatus = false;
            else
            {
                m_RefreshStatus = true;
                m_StatusTime = System.DateTime.Now;
            }
        }

        /// <summary>
        /// Lazily builds the duplex factory for the local named-pipe endpoint with transport
        /// security, passing this form as the callback instance; a faulted factory is replaced with
        /// a fresh one on the next access.
        /// </summary>
        private DuplexChannelFactory<ISubscriberContractAsync> GatewayFactory
        {
            get
            {
                if (m_GatewayFactory == null)
                {
                    NetNamedPipeBinding binding = new NetNamedPipeBinding(NetNamedPipeSecurityMode.Transport);
                    EndpointAddress endpointAddr = new EndpointAddress("net.pipe://localhost/tfs/Gateway/GuiService");
                    m_GatewayFactory = new DuplexChannelFactory<ISubscriberContractAsync>(this, binding, endpointAddr);
                }
                else
                {
                    if (m_GatewayFactory.State == CommunicationState.Faulted)
                    {
                        NetNamedPipeBinding binding = new NetNamedPipeBinding(NetNamedPipeSecurityMode.Transport);
                        EndpointAddress endpointAddr = new EndpointAddress("net.pipe://localhost/tfs/Gateway/GuiService");
                        m_GatewayFactory = new DuplexChannelFactory<ISubscriberContractAsync>(this, binding, endpointAddr);
                    }
                }
                return m_GatewayFactory;
            }
        }

        /// <summary>
        /// Returns the cached channel, creating a new one when there is none yet or the factory is
        /// closed or faulted; each new channel gets a Faulted handler so that a broken channel is
        /// discarded.
        /// </summary>
        private ISubscriberContractAsync GatewayProxy
        {
            get
            {
                if ((m_GatewayProxy == null) || (GatewayFactory.State == CommunicationState.Closed) || (GatewayFactory.State == CommunicationState.Faulted))
                {
                    m_GatewayProxy = GatewayFactory.CreateChannel();
                    ((ICommunicationObject)m_GatewayProxy).Faulted += m_GatewayProxy_Faulted;
                }
                return m_GatewayProxy;
            }
        }

        /// <summary>
        /// Unhooks itself, aborts the broken channel and clears the field, so the next GatewayProxy
        /// access creates a new channel.
        /// </summary>
        void m_GatewayProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)m_GatewayProxy).Faulted -= this.m_GatewayProxy_Faulted;
            ((ICommunicationObject)m_GatewayProxy).Abort();
            m_GatewayProxy = null;
        }

        /// <summary>
        /// Appends text to the read-only console, marshalling onto the UI thread when needed; the
        /// caller supplies any line break.
        /// </summary>
        private void DisplayMessage(object message)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_SingleParamDelegate(DisplayMessage), new object[] { message });
                return;
            }
            textBoxConsole.AppendText((string)message);
        }

        private void DisplayError(object error)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_SingleParamDelegate(DisplayError), new object[] { error });
                return;
            }
            textBoxConsole.AppendText((string)error);
        }

        /// <summary>
        /// Prefixes a timestamp and tag and ends the line, e.g. "20240105 14:03:09 MSG: Connected."
        /// followed by CRLF.
        /// </summary>
        public void OnMessageReporting(string message)
        {
            DisplayMessage(string.Format("{0} MSG: {1}\r\n", DateTime.Now.ToString("yyyyMMdd HH:mm:ss"), message));
        }

        /// <summary>
        /// Same layout as OnMessageReporting with an ERR tag; both are written through
        /// DisplayMessage.
        /// </summary>
        public void OnErrorReporting(string error)
        {
            DisplayMessage(string.Format("{0} ERR: {1}\r\n", DateTime.Now.ToString("yyyyMMdd HH:mm:ss"), error));
        }

        /// <summary>
        /// Reads each gateway setting through Util.ReadKey into a new Settings object; a numeric
        /// value that fails to parse is skipped and keeps the Settings default, and any other
        /// failure is reported and returns what was read so far.
        /// </summary>
        private Settings LoadConfigurationsFromRegistry()
        {
            Settings gatewaySettings = new Settings();
            try
            {
                string ipAddress = Convert.ToString(Util.ReadKey("ip"));
                if (ipAddress != null) gatewaySettings.IP = ipAddress;

                string port = Convert.ToString(Util.ReadKey("port"));
                if (port != null)
                    try { gatewaySettings.Port = Int32.Parse(port); }
                    catch { }

                gatewaySettings.Sims = Convert.ToString(Util.ReadKey("sims"));
                gatewaySettings.Gateways = Convert.ToString(Util.ReadKey("gateways"));
                gatewaySettings.ComPorts = Convert.ToString(Util.ReadKey("comports"));
                gatewaySettings.Baudrates = Convert.ToString(Util.ReadKey("baudrates"));
                gatewaySettings.GatewayTypes = Convert.ToString(Util.ReadKey("gatewaytypes"));

                string enabletcpsecurity = Convert.ToString(Util.ReadKey("enabletcpsecurity"));
                if (enabletcpsecurity != null)
                {
                    // Only "yes" in any letter case enables the flag; every other text disables
                    // it.
                    if (enabletcpsecurity.Equals("yes", StringComparison.OrdinalIgnoreCase))
                        gatewaySettings.EnableSecurity = true;
                    else
                        gatewaySettings.EnableSecurity = false;
                }

                // Same "yes" rule, with no separate null check before Equals.
                if (Convert.ToString(Util.ReadKey("EnableHandshake")).Equals("yes", StringComparison.OrdinalIgnoreCase))
                    gatewaySettings.EnableHandshake = true;
                else
                    gatewaySettings.EnableHandshake = false;

                if (Convert.ToString(Util.ReadKey("UseBuffer")).Equals("yes", StringComparison.OrdinalIgnoreCase))
                    gatewaySettings.UseBuffer = true;
                else
                    gatewaySettings.UseBuffer = false;

                string smstimeout = Convert.ToString(Util.ReadKey("smstimeout"));
                if (smstimeout != null)
                    try { gatewaySettings.SmsTimeout = Int32.Parse(smstimeout); }
                    catch { }

                string hppolltime = Convert.ToString(Util.ReadKey("hppolltime"));
                if (hppolltime != null)
                    try { gatewaySettings.HPQueuePollTime = Int32.Parse(hppolltime); }
                    catch { }

                string lpqpolltime = Convert.ToString(Util.ReadKey("lpqpolltime"));
                if (lpqpolltime != null)
                    try { gatewaySettings.LPQueuePollTime = Int32.Parse(lpqpolltime); }
                    catch { }

                string smstransmissionwaittime = Convert.ToString(Util.ReadKey("smstransmissionwaittime"));
                if (smstransmissionwaittime != null)
                    try { gatewaySettings.SMSTransmissionWaitTime = Int32.Parse(smstransmissionwaittime); }
                    catch { }

                string serialtolerance = Convert.ToString(Util.ReadKey("serialtolerance"));
                // Parsed without a null check; a parse failure is swallowed like the other numeric
                // settings.
                try { gatewaySettings.SerialTolerance = Int32.Parse(serialtolerance); }
                catch { }

                gatewaySettings.GsmFilter = Convert.ToString(Util.ReadKey("gsmcharacters"));
                gatewaySettings.StartupScript = Convert.ToString(Util.ReadKey("startupscript"));
            }
            catch (Exception ex)
            {
                OnErrorReporting(string.Format("Unable to load settings. {0}", ex.Message));
            }
            return gatewaySettings;
        }

        /// <summary>
        /// Writes every field of the given settings through Util.WriteKey as text; the flags are
        /// stored as "yes" or "no" so that LoadConfigurationsFromRegistry reads them back with its
        /// case-insensitive "yes" test.
        /// </summary>
        internal void SaveConfigurationsToRegistry(Settings gatewaySettings)
        {
            try
            {
                Util.WriteKey("ip", gatewaySettings.IP);
                Util.WriteKey("port", gatewaySettings.Port.ToString());
                Util.WriteKey("sims", gatewaySettings.Sims);
                Util.WriteKey("gateways", gatewaySettings.Gateways);
                Util.WriteKey("comports", gatewaySettings.ComPorts);
                Util.WriteKey("baudrates", gatewaySettings.Baudrates);
                Util.WriteKey("gatewaytypes", gatewaySettings.GatewayTypes);

                if (gatewaySettings.EnableSecurity)
                    Util.WriteKey("enabletcpsecurity", "yes");
                else
                    Util.WriteKey("enabletcpsecurity", "no");
                if (gatewaySettings.EnableHandshake)
                    Util.WriteKey("enablehandshake", "yes");
                else
                    Util.WriteKey("enablehandshake", "no");
                if (gatewaySettings.UseBuffer)
                    Util.WriteKey("usebuffer", "yes");
                else
                    Util.WriteKey("usebuffer", "no");

                Util.WriteKey("smstimeout", gatewaySettings.SmsTimeout.ToString());
                Util.WriteKey("hppolltime", gatewaySettings.HPQueuePollTime.ToString());
                Util.WriteKey("lpqpolltime", gatewaySettings.LPQueuePollTime.ToString());
                Util.WriteKey("smstransmissionwaittime", gatewaySettings.SMSTransmissionWaitTime.ToString());
                Util.WriteKey("serialtolerance", gatewaySettings.SerialTolerance.ToString());
                Util.WriteKey("gsmcharacters", gatewaySettings.GsmFilter);
                Util.WriteKey("startupscript", gatewaySettings.StartupScript);
            }
            catch (Exception ex)
            {
                OnErrorReporting(string.Format("Unable to apply gateway settings. {0}", ex.Message));
            }
        }

        /// <summary>
        /// Subscribes this form for gateway events over the duplex channel and sets the shared
        /// connected flag on success; any exception from the channel, including one rethrown by
        /// EndSubscribeEvents, marks it disconnected and is reported.
        /// </summary>
        private void ConnectToGateway()
        {
            try
            {
                SetStatus("Connecting to gateway ...");
                OnMessageReporting("Connecting to gateway ...");

                // The wait loop keeps the UI responsive by pumping messages every 5 ms until the
                // asynchronous subscribe completes.
                IAsyncResult asyncResult = GatewayProxy.BeginSubscribeEvents(null, null);
                while (!asyncResult.IsCompleted)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                }
                GatewayProxy.EndSubscribeEvents(asyncResult);

                m_IsConnected = true;

                SetStatus("Connected.");
                OnMessageReporting("Connected.");
            }
            catch
            {
                SetStatus("Failed to connect.");
                OnErrorReporting("Failed to connect.");
                m_IsConnected = false;
            }
        }

        /// <summary>
        /// Unsubscribes only while the factory is still usable, then closes the factory and drops
        /// the proxy in the finally block whether or not the unsubscribe succeeded.
        /// </summary>
        private void DisconnectFromGateway()
        {
            try
            {
                if (m_GatewayFactory.State != CommunicationState.Closed
                    && m_GatewayFactory.State != CommunicationState.Closing
                    && m_GatewayFactory.State != CommunicationState.Faulted)
                {
                    IAsyncResult asyncResult = GatewayProxy.BeginUnSubscribeEvents(null, null);
                    while (!asyncResult.IsCompleted)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }
                    GatewayProxy.EndUnSubscribeEvents(asyncResult);
                }
            }
            catch
            {
                OnErrorReporting("Failed to disconnect.");
            }
            finally
            {
                // Errors from closing are ignored so that the proxy field is still cleared.
                try { m_GatewayFactory.Close(); }
                catch { }

                m_GatewayProxy = null;
            }
        }

        /// <summary>
        /// Returns the splash form, creating a new one when there is none or the previous one has
        /// been disposed.
        /// </summary>
        private FrmStartup xFrmStartupDisplay
        {
            get
            {
                if (m_frmStartupDisplay == null)
                {
                    m_frmStartupDisplay = new FrmStartup();
                }
                else if (m_frmStartupDisplay.IsDisposed)
                {
                    m_frmStartupDisplay = new FrmStartup();
                }
                return m_frmStartupDisplay;
            }
        }

        /// <summary>
        /// Shows the splash form on the UI thread and pumps messages once so it paints straight
        /// away.
        /// </summary>
        private void xShowStartupForm()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelegate(xShowStartupForm));
                return;
            }
            xFrmStartupDisplay.Show();
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Hides the splash form on the UI thread and pumps messages once so the hide takes effect
        /// before the main form is shown.
        /// </summary>
        private void xHideStartupForm()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelegate(xHideStartupForm));
                return;
            }
            xFrmStartupDisplay.Hide();
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Waits while pumping messages until the whole-second difference exceeds 2, so it returns
        /// after at least 3 seconds.
        /// </summary>
        private void xSimulateStartingUp()
        {
            DateTime defaultTime = DateTime.Now;
            int timedif = 0;
            while (timedif <= 2)
            {
                Application.DoEvents();
                Thread.Sleep(5);
                TimeSpan currSpan = DateTime.Now.Subtract(defaultTime);
                timedif = currSpan.Hours * 60 * 60 + currSpan.Minutes * 60 + currSpan.Seconds;
            }
        }

        /// <summary>
        /// Load sequence: show the splash, read the probe interval, queue the timer start, the
        /// first connection and the wait on the UI thread, pump messages until the wait finishes,
        /// then hide the splash and show the main window as ready.
        /// </summary>
        private void FrmApplication_Load(object sender, EventArgs e)
        {
            xShowStartupForm();
            SetStatus("Loading...");

            try
            {
                // A missing setting converts to 0 and falls outside the range, so the default of 2
                // is kept; a non-numeric value throws and is ignored in the same way.
                int probeTime = Convert.ToInt32(ConfigurationManager.AppSettings["probetime"]);
                if (probeTime > 1 && probeTime <= 60)
                    m_serverProbingTime = probeTime;
            }
            catch { }

            // BeginInvoke only posts these calls; they run in posting order once messages are
            // pumped, which happens in the loop below.
            this.BeginInvoke(new dlg_ZeroParamDelegate(StartServerTimer));
            this.BeginInvoke(new dlg_ZeroParamDelegate(ConnectToGateway));

            // The posted wait runs on the UI thread, and this loop pumps messages until it reports
            // completion, so the queued timer start and connect run first.
            IAsyncResult startupResult = this.BeginInvoke(new dlg_ZeroParamDelegate(xSimulateStartingUp));
            while (!startupResult.IsCompleted)
            {
                Application.DoEvents();
                Thread.Sleep(2);
            }
            // EndInvoke collects the result of the completed wait and rethrows any exception it
            // raised.
            this.EndInvoke(startupResult);

            xHideStartupForm();
            this.Show();
            this.BringToFront();
            SetStatus("Ready.");
        }

        /// <summary>
        /// Unsubscribes and closes the channel before the form goes away.
        /// </summary>
        private void FrmApplication_FormClosing(object sender, FormClosingEventArgs e)
        {
            DisconnectFromGateway();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// After a Yes answer, stops the service and then starts it, each step waiting for its
        /// target state; a failed stop is reported but the start is still attempted.
        /// </summary>
        private void buttonResetService_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Are you sure to restart?", "Restart gateways?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    SetStatus("Restarting...");
                    OnMessageReporting("Restarting...");

                    // The installed service is found by its display name.
                    // WaitForStatus has no timeout, so the UI blocks until the service reaches the
                    // state.
                    ServiceController serviceController = new ServiceController("DrateRel Enterprise Gateway");
                    if (serviceController != null)
                    {
                        try
                        {
                            serviceController.Stop();
                            serviceController.WaitForStatus(ServiceControllerStatus.Stopped);
                            OnMessageReporting("Service stopped successfully.");
                        }
                        catch (Exception ex)
                        {
                            OnErrorReporting("Unable to stop or the service is already stopped.");
                            SetStatus(ex.Message);
                            MessageBox.Show("Unable to stop service, make sure you've sufficient rights to stop service.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        try
                        {
                            serviceController.Start();
                            serviceController.WaitForStatus(ServiceControllerStatus.Running);
                            OnMessageReporting("Service started successfully.");
                        }
                        catch (Exception ex)
                        {
                            OnErrorReporting("Unable to start the service.");
                            MessageBox.Show("Unable to start service, make sure you've sufficient rights to start service.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            SetStatus(ex.Message);
                        }

                        // Marks the gateway disconnected so a later timer tick posts
                        // ConnectToGateway and subscribes to the restarted service.
                        m_IsConnected = false;
                    }
                }
            }
            catch (Exception ex)
            {
                SetStatus(ex.Message);
            }
        }

        /// <summary>
        /// Loads the current settings and shows them in a modal dialog owned by this form; load and
        /// display errors are shown in a message box and the status strip.
        /// </summary>
        private void buttonSettings_Click(object sender, EventArgs e)
        {
            try
            {
                FrmSettings frmSettings = new FrmSettings(LoadConfigurationsFromRegistry());
                frmSettings.ShowDialog(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to load settings, make sure you've sufficient rights to access settings.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SetStatus(ex.Message);
            }
        }

        /// <summary>
        /// Starts the service from the hidden menu and waits until it reports Running; unlike
        /// restart and stop, it leaves the connected flag alone.
        /// </summary>
        private void startServiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetStatus("Starting...");
                OnMessageReporting("Starting...");

                ServiceController serviceController = new ServiceController("DrateRel Enterprise Gateway");
                if (serviceController != null)
                {
                    try
                    {
                        serviceController.Start();
                        serviceController.WaitForStatus(ServiceControllerStatus.Running);
                        OnMessageReporting("Service started successfully.");
                    }
                    catch (Exception ex)
                    {
                        OnErrorReporting("Unable to start the service.");
                        MessageBox.Show("Unable to start service, make sure you've sufficient rights to start service.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        SetStatus(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                SetStatus(ex.Message);
            }
        }

        /// <summary>
        /// Stops the service from the hidden menu and waits until it reports Stopped, then clears
        /// the connected flag so the timer attempts to reconnect.
        /// </summary>
        private void stopServiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetStatus("Stoping...");
                OnMessageReporting("Stoping...");

                ServiceController serviceController = new ServiceController("DrateRel Enterprise Gateway");
                if (serviceController != null)
                {
                    try
                    {
                        serviceController.Stop();
                        serviceController.WaitForStatus(ServiceControllerStatus.Stopped);
                        OnMessageReporting("Service stopped successfully.");
                    }
                    catch (Exception ex)
                    {
                        OnErrorReporting("Unable to stop or the service is already stopped.");
                        SetStatus(ex.Message);
                        MessageBox.Show("Unable to stop service, make sure you've sufficient rights to stop service.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Cleared even when the stop failed.
                    m_IsConnected = false;
                }
            }
            catch (Exception ex)
            {
                SetStatus(ex.Message);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// KeyPreview is on, so this sees Alt presses anywhere in the form and reveals the normally
        /// hidden main menu.
        /// </summary>
        private void FrmApplication_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt && !menuStripMain.Visible)
                menuStripMain.Visible = true;
        }

        /// <summary>
        /// Hides the menu again once it loses activation, so it only appears while the user is
        /// using it.
        /// </summary>
        private void menuStripMain_MenuDeactivate(object sender, EventArgs e)
        {
            if (menuStripMain.Visible)
                menuStripMain.Visible = false;
        }
    }
}
