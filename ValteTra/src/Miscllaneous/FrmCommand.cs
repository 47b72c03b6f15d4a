/*
 * Shows a form for building, queuing and cancelling tracker commands for one vehicle through four
 * service channels. On load it fills a command list, then reads the vehicle's configuration and
 * geo-zones. Choosing a command builds it with that configuration and those zones, shows it in a
 * property grid and writes its generated text to a text box. Edits in the grid regenerate the
 * text. The send button then queues that text for the vehicle, queues a rebuilt command for every
 * matching NR vehicle, or cancels the member's queued commands, depending on the radio button
 * chosen.
 */
namespace ValteTra.Forms.Miscllaneous
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DaldaTra;
    using DaldaTra.CommandLogs;
    using DaldaTra.GeoZones;
    using DaldaTra.VehiclesManagement.Devices.CommandTypes;
    using DaldaTra.VehiclesManagement.VehicleConfiguration;
    using TFCommonLibrary.Delegates;
    using TFControlsLibrary.ParentForms;
    using TFParser.CommandBuilder;

    /// <summary>
    /// Form to control command queued and sent.
    /// </summary>
    public class FrmCommand : FrmStyle1
    {
        #region Declarations

        /// <summary>
        /// Interface to ICommandsSentAsync.
        /// </summary>
        protected ICommandsSentAsync m_CommandsSentProxy;

        /// <summary>
        /// Interface to CommandTypesProxy.
        /// </summary>
        protected ICommandTypesAsync m_CommandTypesProxy;

        /// <summary>
        /// Interface to VehicleConfigurationProxy.
        /// </summary>
        protected IVehicleConfigurationAsync m_VehicleConfigurationProxy;

        /// <summary>
        /// Interface to GeoZonesProxy.
        /// </summary>
        protected IGeoZonesAsync m_GeoZonesProxy;

        /// <summary>
        /// Vehicle ID.
        /// </summary>
        private long m_VehicleID = -1;

        /// <summary>
        /// Registration number shown in the title and sent with a single-vehicle command.
        /// </summary>
        private string m_RegNo;

        /// <summary>
        /// SIM number taken from the loaded configuration. The send button refuses to act while it
        /// is null, so a configuration that fails to load blocks every send mode, including queue
        /// cancellation.
        /// </summary>
        private string m_CellNo;

        /// <summary>
        /// Log UID passed unchanged to every command queued from this form, in both single-vehicle
        /// and NR modes.
        /// </summary>
        private Guid? m_LogUID;

        /// <summary>
        /// Configuration of this vehicle. It is passed to the command builder and its tracker type
        /// selects which NR vehicles receive a command. It stays null if loading failed.
        /// </summary>
        private VehicleConfiguration m_VehicleConfiguration;

        /// <summary>
        /// Zones passed to the command builder for this vehicle. They stay null if loading failed;
        /// the NR path never uses them.
        /// </summary>
        private GeoZone[] m_GeoZones;

        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelCommandSyntax;
        private System.Windows.Forms.TextBox textBoxCommand;
        private System.Windows.Forms.Label labelCommand;
        private System.Windows.Forms.Button buttonSendCommand;
        private System.Windows.Forms.PropertyGrid propertyGridCommand;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ComboBox comboBoxCommands;
        /// <summary>
        /// The four radio buttons share panelBottom and so act as one group. Cancel-queue is
        /// checked first, then All-NR, and only otherwise is the command queued for this vehicle
        /// over SMS or GPRS.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonGPRS;
        private System.Windows.Forms.RadioButton radioButtonSMS;
        private System.Windows.Forms.RadioButton radioButtonCancelQueue;
        private System.Windows.Forms.RadioButton radioButtonAllNRVehicles;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Get the instance of commands proxy.
        /// </summary>
        protected ICommandsSentAsync CommandsSentProxy
        {
            // Creates the channel on first use and hooks its Faulted event. A faulted channel
            // clears the field, so the next read builds a fresh channel.
            get
            {
                if (this.m_CommandsSentProxy == null)
                {
                    // Channels come from a shared factory in Util; each call yields a new channel
                    // owned by this form until it is closed or aborted.
                    this.m_CommandsSentProxy = Util.CommandsSentFactory.CreateChannel();
                    ((System.ServiceModel.ICommunicationObject)this.m_CommandsSentProxy).Faulted += new EventHandler(m_CommandsSentProxy_Faulted);
                }
                // Callers use this property rather than the field, so a channel is always present
                // at the call site.
                return this.m_CommandsSentProxy;
            }
            set
            {
                // Lets a caller supply its own channel. A channel set here has no Faulted handler
                // attached by this class.
                this.m_CommandsSentProxy = value;
            }
        }

        /// <summary>
        /// Faulted event of commands.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        protected virtual void m_CommandsSentProxy_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)sender).Faulted -= new EventHandler(m_CommandsSentProxy_Faulted);
            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            // Unhooks with a new delegate; this removes the original one because delegates compare
            // equal when their target and method match. Abort is used because a faulted channel
            // cannot be closed normally.
            this.m_CommandsSentProxy = null;
        }

        /// <summary>
        /// Get the instance of command types proxy.
        /// </summary>
        protected ICommandTypesAsync CommandTypesProxy
        {
            // Same lazy pattern as CommandsSentProxy: create on first read, hook Faulted, and
            // recreate after a fault clears the field.
            get
            {
                if (this.m_CommandTypesProxy == null)
                {
                    this.m_CommandTypesProxy = Util.CommandTypesFactory.CreateChannel();
                    ((System.ServiceModel.ICommunicationObject)this.m_CommandTypesProxy).Faulted += new EventHandler(m_CommandTypesProxy_Faulted);
                }
                return this.m_CommandTypesProxy;
            }
            set
            {
                this.m_CommandTypesProxy = value;
            }
        }

        /// <summary>
        /// Faulted event of command types proxy.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        protected virtual void m_CommandTypesProxy_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)sender).Faulted -= new EventHandler(m_CommandTypesProxy_Faulted);
            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            // Clearing the field after Abort makes the next read of CommandTypesProxy create a new
            // channel.
            this.m_CommandTypesProxy = null;
        }

        /// <summary>
        /// Get the instance of Vehicle configuration proxy.
        /// </summary>
        protected IVehicleConfigurationAsync VehicleConfigurationProxy
        {
            // Same lazy pattern for the vehicle configuration service, used at load and again in
            // NR mode.
            get
            {
                if (this.m_VehicleConfigurationProxy == null)
                {
                    this.m_VehicleConfigurationProxy = Util.VehicleConfigurationFactory.CreateChannel();
                    ((System.ServiceModel.ICommunicationObject)this.m_VehicleConfigurationProxy).Faulted += new EventHandler(m_VehicleConfigurationProxy_Faulted);
                }
                return this.m_VehicleConfigurationProxy;
            }
            set
            {
                this.m_VehicleConfigurationProxy = value;
            }
        }

        /// <summary>
        /// Faulted event of Vehicle configuration.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        protected virtual void m_VehicleConfigurationProxy_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)sender).Faulted -= new EventHandler(m_VehicleConfigurationProxy_Faulted);
            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            // Clearing the field here is why the load code checks the field for null before
            // closing it.
            this.m_VehicleConfigurationProxy = null;
        }

        /// <summary>
        /// Get the instance of vehicle zone proxy.
        /// </summary>
        protected IGeoZonesAsync GeoZonesProxy
        {
            // Same lazy pattern for the geo-zone service, used only while the form loads.
            get
            {
                if (this.m_GeoZonesProxy == null)
                {
                    this.m_GeoZonesProxy = Util.GeoZonesFactory.CreateChannel();
                    ((System.ServiceModel.ICommunicationObject)this.m_GeoZonesProxy).Faulted += new EventHandler(m_GeoZonesProxy_Faulted);
                }
                return this.m_GeoZonesProxy;
            }
            set
            {
                this.m_GeoZonesProxy = value;
            }
        }

        /// <summary>
        /// Faulted event of GeoZonesProxy.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        protected virtual void m_GeoZonesProxy_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)sender).Faulted -= new EventHandler(m_GeoZonesProxy_Faulted);
            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            // After a fault the field is null, and the load code's finally block skips Close.
            this.m_GeoZonesProxy = null;
        }

        #endregion Declarations

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="lang">language of form</param>
        /// <param name="vehicleID">vehicle ID</param>
        /// <param name="regNo">Registration Number</param>
        /// <param name="logUID">Maintainance Log UID</param>
        public FrmCommand(string lang, long vehicleID, string regNo, Guid? logUID)
            : base(lang)
        {
            // The profile is checked before any state is set, so a form without a signed-in member
            // is never built.
            if (Util.MemberProfile != null)
            {
                this.m_VehicleID = vehicleID;
                this.m_RegNo = regNo;
                this.m_LogUID = logUID;
                // Fields are set before the layout is built, and the Load handler reads them
                // later.
                this.InitializeComponent();
            }
            else
            {
                // Throwing from the constructor stops the form from being created and shown; the
                // caller receives the exception.
                throw new Exception(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized);
            }
        }

        #endregion Constructor

        #region Form Events

        /// <summary>
        /// Form load event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmCommand_Load(object sender, EventArgs e)
        {
            //Appling threading so form will be loaded immediately.
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(this.InitialzeForm));
            // Sets the title right away while loading waits for the queued call; for example regNo
            // "ABC-123" and ID 42 give "ABC-123 - (42)".
            xLblFormTitle.Text = string.Format("{0} - ({1})", this.m_RegNo, this.m_VehicleID);
        }

        /// <summary>
        /// Loads the tracker commands, the vehicle configuration and the vehicle zones.
        /// </summary>
        private void InitialzeForm()
        {
            try
            {
                // Shows the busy indicator; it is hidden at the end of the outer try block.
                xShowProcessing();
                //  Verify member profile.
                if (Util.MemberProfile != null)
                {
                    // Loading tracker commands
                    bool authorizeConfigurationCommands = false;
                    // Configuration commands are allowed if any right equals "device-settings" or
                    // "VehicleInstallation", compared ignoring case. The loop stops at the first
                    // match and the flag is passed to the command-type query.
                    foreach (string item in Util.MemberProfile.Rights)
                    {
                        if (item.Equals("device-settings", StringComparison.OrdinalIgnoreCase)
                            || item.Equals("VehicleInstallation", StringComparison.OrdinalIgnoreCase))
                        {
                            authorizeConfigurationCommands = true;
                            break;
                        }
                    }

                    try
                    {
                        // Each of the three loads has its own try/catch, so a failure in one logs
                        // and sets the status and the next load still runs.
                        this.xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, "commands"));

                        // Each call here follows the same pattern: start the async call, poll
                        // IsCompleted while pumping messages with DoEvents and sleeping 5 ms so
                        // the form keeps painting on the UI thread, then call End to get the
                        // result or rethrow the service error.
                        IAsyncResult _beginResult = CommandTypesProxy.BeginGetTrackerCommands(this.m_VehicleID, authorizeConfigurationCommands, true, null, null);
                        while (!_beginResult.IsCompleted)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }
                        // Each item has a Key and a DisplayValue. Key becomes the combo box's
                        // SelectedValue, which later selects the command to build.
                        ClsListObject[] _commandType = CommandTypesProxy.EndGetTrackerCommands(_beginResult);
                        // Setting DataSource from code does not raise SelectionChangeCommitted, so
                        // no command is built until the user picks one.
                        this.comboBoxCommands.DataSource = _commandType;
                        this.comboBoxCommands.DisplayMember = "DisplayValue";
                        this.comboBoxCommands.ValueMember = "Key";
                        this.xSetStatus("Ready.");
                    }
                    catch (Exception ex)
                    {
                        this.xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "commands"));
                        // Logs the local time, a formatted message and the stack trace; the
                        // exception message is not included.
                        Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "commands"), ex.StackTrace));
                    }
                    finally
                    {
                        ((System.ServiceModel.ICommunicationObject)this.CommandTypesProxy).Faulted -= new EventHandler(m_CommandTypesProxy_Faulted);
                        ((System.ServiceModel.ICommunicationObject)this.CommandTypesProxy).Close();
                        // The command-type channel is only needed here, so it is closed and
                        // cleared once the list is loaded or has failed.
                        this.m_CommandTypesProxy = null;
                    }

                    // Loading vehicle configuration.
                    try
                    {
                        // The result fills m_VehicleConfiguration, which the command builder and
                        // the send button both depend on.
                        IAsyncResult _beginResult = this.VehicleConfigurationProxy.BeginGetVehicleConfiguration(this.m_VehicleID, null, null);
                        while (!_beginResult.IsCompleted)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }
                        // A null result leaves m_CellNo unset, and sending then shows the SIM
                        // message.
                        this.m_VehicleConfiguration = this.VehicleConfigurationProxy.EndGetVehicleConfiguration(_beginResult);

                        if (this.m_VehicleConfiguration != null)
                        {
                            // The SIM number becomes the destination for single-vehicle commands.
                            this.m_CellNo = this.m_VehicleConfiguration.SimNo;
                        }
                    }
                    catch (Exception ex)
                    {
                        // On failure m_VehicleConfiguration keeps its previous value, which is
                        // null on first load.
                        this.xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "configuration"));
                        Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "configuration"), ex.StackTrace));
                    }
                    finally
                    {
                        // The field may already be null if the Faulted handler ran, so Close is
                        // called only on a live channel.
                        if (this.m_VehicleConfigurationProxy != null)
                        {
                            ((System.ServiceModel.ICommunicationObject)this.m_VehicleConfigurationProxy).Faulted -= new EventHandler(this.m_VehicleConfigurationProxy_Faulted);
                            ((System.ServiceModel.ICommunicationObject)this.m_VehicleConfigurationProxy).Close();
                        }
                        // Clearing here means NR mode later creates a fresh configuration channel
                        // through the property.
                        this.m_VehicleConfigurationProxy = null;
                    }

                    // Loading vehicle zones.
                    try
                    {
                        // Zones are only used to build commands for this vehicle.
                        IAsyncResult _beginResult = this.GeoZonesProxy.BeginGetGeoZonesByVehicleID(this.m_VehicleID, null, null);
                        while (!_beginResult.IsCompleted)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }
                        // The returned array is stored as is; it may be null or empty and is
                        // passed straight to the command builder.
                        this.m_GeoZones = this.GeoZonesProxy.EndGetGeoZonesByVehicleID(_beginResult);
                    }
                    catch (Exception ex)
                    {
                        // A zone failure still lets commands be built, with null zones.
                        this.xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "zones"));
                        Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "zones"), ex.StackTrace));
                    }
                    finally
                    {
                        // Same guard as for the configuration channel: skip Close when a fault
                        // already cleared the field.
                        if (this.m_GeoZonesProxy != null)
                        {
                            ((System.ServiceModel.ICommunicationObject)this.m_GeoZonesProxy).Faulted -= new EventHandler(this.m_GeoZonesProxy_Faulted);
                            ((System.ServiceModel.ICommunicationObject)this.m_GeoZonesProxy).Close();
                        }
                        this.m_GeoZonesProxy = null;
                    }
                }
                // Runs only when the outer try completes. It also runs when the profile check
                // fails, because that branch has no else.
                xHideProcessing();
            }
            catch (Exception ex)
            {
                // Catches errors outside the three inner loads, such as the busy indicator or the
                // rights loop.
                this.xSetStatus("Failed to initialize form.");
                Util.Log("Failed to initialize form.", ex);
            }
        }

        /// <summary>
        /// Button Cancel clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which closes the commands-sent channel.
            this.Close();
        }

        /// <summary>
        /// Command Selected changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxCommands_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Fires only when the user commits a choice in the list, not when the list is filled
            // from code.
            try
            {
                // Key "na" is handled as no command: the grid and the text box are cleared and
                // nothing is built.
                if (Convert.ToString(this.comboBoxCommands.SelectedValue).Equals("na", StringComparison.OrdinalIgnoreCase))
                {
                    this.propertyGridCommand.SelectedObject = null;
                    this.textBoxCommand.Text = "";
                }
                else
                {
                    this.xShowProcessing();
                    // The text is cleared first, so if building fails the box stays empty rather
                    // than showing the previous command.
                    this.textBoxCommand.Text = "";
                    // Build command and bind to property grid.
                    var command = CommandBuilder.BuildCommand(Convert.ToString(this.comboBoxCommands.SelectedValue), this.m_VehicleConfiguration, this.m_GeoZones);
                    // Binding the object lets the user edit its properties, and each edit raises
                    // PropertyValueChanged.
                    this.propertyGridCommand.SelectedObject = command;
                    // The generated text is what single-vehicle mode sends. Later typing in this
                    // box changes what is sent.
                    this.textBoxCommand.Text = command.GenerateCommand();
                }
            }
            catch (Exception ex)
            {
                this.xSetStatus("Failed to load command.");
                Util.Log("Faild to load command.", ex);
            }
            finally
            {
                // Runs on every path, including the "na" branch, where no indicator was shown.
                this.xHideProcessing();
            }
        }

        /// <summary>
        /// Property value changed.
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void propertyGridCommand_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Regenerates the text from the edited object, replacing any manual edits in the text
            // box. The cast assumes the grid holds a Command, which holds whenever a grid edit is
            // possible because only built commands are bound.
            this.textBoxCommand.Text = ((TFParser.CommandBuilder.Command)this.propertyGridCommand.SelectedObject).GenerateCommand();
        }

        /// <summary>
        /// Sends according to the radio choice after a rights check, a SIM check and a Yes answer.
        /// Every branch reports its outcome in both a message box and the status bar.
        /// </summary>
        private void buttonSendCommand_Click(object sender, EventArgs e)
        {
            // Sending needs the "vehicle-commands" right; without it only the not-authorized
            // message is shown.
            if (Util.MemberProfile.HashRight("vehicle-commands"))
            {
                try
                {
                    xShowProcessing();
                    // A missing SIM number blocks every mode, even cancelling the queue, which
                    // does not use it.
                    if (this.m_CellNo != null)
                    {
                        // Only Yes proceeds; No and Cancel close the dialog and do nothing.
                        if (MessageBox.Show("Are you sure to send this command?",
                                TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                MessageBoxButtons.YesNoCancel,
                                MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Cancelling is keyed by the member ID only, not by this vehicle. The
                            // service returns how many commands it cancelled.
                            if (this.radioButtonCancelQueue.Checked)
                            {
                                // Uses the lazy CommandsSentProxy, whose channel stays open until
                                // the form closes.
                                IAsyncResult _beginResult = this.CommandsSentProxy.BeginCancelCommands(Util.MemberProfile.MemberID, null, null);
                                while (!_beginResult.IsCompleted)
                                {
                                    Application.DoEvents();
                                    System.Threading.Thread.Sleep(5);
                                }
                                // End rethrows any service error, which lands in the outer catch.
                                long totalCount = this.CommandsSentProxy.EndCancelCommands(_beginResult);

                                // For example a return of 3 shows "3 commands canceled
                                // successfully."
                                MessageBox.Show(string.Format("{0} commands canceled successfully.", totalCount),
                                    TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK,
                                    MessageBoxIcon.None);
                                this.xSetStatus(string.Format("{0} commands canceled successfully.", totalCount));
                            }
                            else if (this.textBoxCommand.Text.Trim().Length > 0)
                            {
                                // Protocol defaults to "SMS"; only the GPRS button changes it, and
                                // NR mode also uses SMS.
                                string commProtocol = "SMS";

                                if (this.radioButtonSMS.Checked)
                                {
                                    commProtocol = "SMS";
                                }
                                else if (this.radioButtonGPRS.Checked)
                                {
                                    commProtocol = "GPRS";
                                }
                                else if (this.radioButtonAllNRVehicles.Checked)
                                {
                                    commProtocol = "SMS";
                                }

                                // NR mode queues the same command type for every confirmed NR
                                // vehicle with this vehicle's tracker type, ignoring the text box
                                // and the grid.
                                if (this.radioButtonAllNRVehicles.Checked)
                                {
                                    // This vehicle's configuration is needed to compare tracker
                                    // types; without it nothing is queued.
                                    if (this.m_VehicleConfiguration != null)
                                    {
                                        // The notice appears before the query because each NR
                                        // command is built with null zones.
                                        MessageBox.Show("NR-Commands does not address geo-zones.",
                                            TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK,
                                            MessageBoxIcon.None);

                                        // Reads the list of confirmed NR vehicle configurations
                                        // through a configuration channel, created here if needed.
                                        IAsyncResult _beginResult =
                                            this.VehicleConfigurationProxy.BeginGetConfirmNRVehicleConfigurations(null, null);
                                        while (!_beginResult.IsCompleted)
                                        {
                                            Application.DoEvents();
                                            System.Threading.Thread.Sleep(5);
                                        }
                                        VehicleConfiguration[] _configurations =
                                            this.VehicleConfigurationProxy.EndGetConfirmNRVehicleConfigurations(
                                                _beginResult);
                                        // A null list ends NR mode with no message or status.
                                        if (_configurations != null)
                                        {
                                            int counter = 0;
                                            foreach (var _configuration in _configurations)
                                            {
                                                // Tracker types are compared ignoring case. The
                                                // comparison calls Equals on each listed
                                                // configuration's own TrackerType.
                                                if (_configuration.TrackerType.Equals(this.m_VehicleConfiguration.TrackerType, StringComparison.OrdinalIgnoreCase))
                                                {
                                                    try
                                                    {
                                                        // The command is rebuilt from the selected key and
                                                        // that vehicle's configuration, so each vehicle gets
                                                        // its own encoded text and grid edits are not
                                                        // carried over.
                                                        var _encodedCommand = CommandBuilder.BuildCommand(Convert.ToString(this.comboBoxCommands.SelectedValue), _configuration, null);
                                                        // Each vehicle's command goes to its own SIM,
                                                        // vehicle ID and registration, with priority "HIGH"
                                                        // and this form's log UID. VehicleID.Value throws if
                                                        // the ID is null, which the per-vehicle catch
                                                        // absorbs.
                                                        IAsyncResult _result =
                                                        this.CommandsSentProxy.BeginQueueCommand(_configuration.SimNo,
                                                        _encodedCommand.GenerateCommand(),
                                                        _configuration.VehicleID.Value,
                                                        _configuration.RegNo,
                                                        "HIGH",
                                                        commProtocol,
                                                        Util.MemberProfile.MemberID,
                                                        this.m_LogUID,
                                                        null,
                                                        null);
                                                        while (!_result.IsCompleted)
                                                        {
                                                            Application.DoEvents();
                                                            System.Threading.Thread.Sleep(5);
                                                        }
                                                        this.CommandsSentProxy.EndQueueCommand(_result);
                                                        // The counter grows only after EndQueueCommand
                                                        // returns. For example five configurations, three
                                                        // matching and one failing, report "2 Commands
                                                        // queued successfully."
                                                        counter = counter + 1;
                                                    }
                                                    catch
                                                    { }
                                                }
                                            }

                                            // Reports how many were queued, not how many were
                                            // tried or failed.
                                            MessageBox.Show(string.Format("{0} Commands queued successfully.",
                                                    counter),
                                                TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.None);
                                            this.xSetStatus(string.Format("{0} Commands queued successfully.", counter));
                                        }
                                    }
                                    else
                                    {
                                        // Shown when this vehicle's configuration is null, not
                                        // when the NR list is empty.
                                        MessageBox.Show("Vehicle configurations are not loaded.",
                                            TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK,
                                            MessageBoxIcon.None);
                                        this.xSetStatus("Vehicle configurations are not loaded.");
                                    }
                                }
                                else
                                {
                                    // Single-vehicle mode sends the text box contents as they
                                    // stand, to this vehicle's SIM with priority "HIGH".
                                    IAsyncResult _result =
                                this.CommandsSentProxy.BeginQueueCommand(this.m_CellNo,
                                this.textBoxCommand.Text,
                                this.m_VehicleID,
                                this.m_RegNo,
                                "HIGH",
                                commProtocol,
                                Util.MemberProfile.MemberID,
                                this.m_LogUID,
                                null,
                                null);
                                    while (!_result.IsCompleted)
                                    {
                                        Application.DoEvents();
                                        System.Threading.Thread.Sleep(5);
                                    }
                                    // End rethrows a service error, so the success message below
                                    // is shown only when queuing returned normally.
                                    this.CommandsSentProxy.EndQueueCommand(_result);

                                    MessageBox.Show("Command queued successfully.",
                                        TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.None);
                                    this.xSetStatus("Command queued successfully.");
                                }
                            }
                            else
                            {
                                // Reached when the text is empty or only whitespace, for example
                                // after choosing "na" or after a build failure.
                                MessageBox.Show("Select a command for communication.",
                                    TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.None);
                                this.xSetStatus("Select a command for communication.");
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please install SIM in order to send command.",
                            TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                        this.xSetStatus("Please install SIM in order to send command.");
                    }
                }
                catch (Exception ex)
                {
                    // The message box shows the exception message, while the status bar shows a
                    // fixed hint about reaching the server.
                    MessageBox.Show(string.Format("{0} {1}", "Failed to send command.", ex.Message),
                        TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                    this.xSetStatus("Failed to send command. Make sure server is reachable.");
                    Util.Log("Failed to send command.", ex);
                }
                // Runs after both success and caught failure, and also after No or Cancel at the
                // confirmation.
                xHideProcessing();
            }
            else
            {
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized,
                    TFControlsLibrary.Util.Util.DefaultMsgBoxCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Only the commands-sent channel is closed here; the other three were closed during load,
        /// and NR mode can reopen the configuration channel.
        /// </summary>
        private void FrmCommand_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                ((System.ServiceModel.ICommunicationObject)this.m_CommandsSentProxy).Faulted -= new EventHandler(m_CommandsSentProxy_Faulted);
                ((System.ServiceModel.ICommunicationObject)this.m_CommandsSentProxy).Close();
                this.m_CommandsSentProxy = null;
            }
            catch (Exception ex)
            {
                // Errors while closing are logged, and the form still closes.
                Util.Log("Failed to close commands proxy.", ex);
            }
        }

        #endregion Form Events

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, then lets the base form
            // release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from resources and wires the handlers. SMS is checked by default. The
        /// send button is the AcceptButton, so Enter triggers sending. The cancel button is the
        /// CancelButton, so Escape closes the form. The command list is DropDownList, so only
        /// listed commands can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCommand));
            this.panelBottom = new System.Windows.Forms.Panel();
            this.radioButtonCancelQueue = new System.Windows.Forms.RadioButton();
            this.radioButtonAllNRVehicles = new System.Windows.Forms.RadioButton();
            this.radioButtonGPRS = new System.Windows.Forms.RadioButton();
            this.radioButtonSMS = new System.Windows.Forms.RadioButton();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSendCommand = new System.Windows.Forms.Button();
            this.panelCommandSyntax = new System.Windows.Forms.Panel();
            this.labelCommand = new System.Windows.Forms.Label();
            this.textBoxCommand = new System.Windows.Forms.TextBox();
            this.propertyGridCommand = new System.Windows.Forms.PropertyGrid();
            this.comboBoxCommands = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).BeginInit();
            this.xPnlFill.SuspendLayout();
            this.xPnlTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelCommandSyntax.SuspendLayout();
            this.SuspendLayout();
            //
            // xLblFormTitle
            //
            resources.ApplyResources(this.xLblFormTitle, "xLblFormTitle");
            //
            // xPicBoxProcessing
            //
            resources.ApplyResources(this.xPicBoxProcessing, "xPicBoxProcessing");
            //
            // xPnlFill
            //
            resources.ApplyResources(this.xPnlFill, "xPnlFill");
            this.xPnlFill.Controls.Add(this.propertyGridCommand);
            this.xPnlFill.Controls.Add(this.panelCommandSyntax);
            this.xPnlFill.Controls.Add(this.panelBottom);
            //
            // xPnlTop
            //
            resources.ApplyResources(this.xPnlTop, "xPnlTop");
            this.xPnlTop.Controls.Add(this.comboBoxCommands);
            this.xPnlTop.Controls.SetChildIndex(this.comboBoxCommands, 0);
            this.xPnlTop.Controls.SetChildIndex(this.xLblFormTitle, 0);
            //
            // panelBottom
            //
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Controls.Add(this.radioButtonCancelQueue);
            this.panelBottom.Controls.Add(this.radioButtonAllNRVehicles);
            this.panelBottom.Controls.Add(this.radioButtonGPRS);
            this.panelBottom.Controls.Add(this.radioButtonSMS);
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.buttonSendCommand);
            this.panelBottom.Name = "panelBottom";
            //
            // radioButtonCancelQueue
            //
            resources.ApplyResources(this.radioButtonCancelQueue, "radioButtonCancelQueue");
            this.radioButtonCancelQueue.Name = "radioButtonCancelQueue";
            this.radioButtonCancelQueue.TabStop = true;
            this.radioButtonCancelQueue.UseVisualStyleBackColor = true;
            //
            // radioButtonAllNRVehicles
            //
            resources.ApplyResources(this.radioButtonAllNRVehicles, "radioButtonAllNRVehicles");
            this.radioButtonAllNRVehicles.Name = "radioButtonAllNRVehicles";
            this.radioButtonAllNRVehicles.TabStop = true;
            this.radioButtonAllNRVehicles.UseVisualStyleBackColor = true;
            //
            // radioButtonGPRS
            //
            resources.ApplyResources(this.radioButtonGPRS, "radioButtonGPRS");
            this.radioButtonGPRS.Name = "radioButtonGPRS";
            this.radioButtonGPRS.TabStop = true;
            this.radioButtonGPRS.UseVisualStyleBackColor = true;
            //
            // radioButtonSMS
            //
            resources.ApplyResources(this.radioButtonSMS, "radioButtonSMS");
            this.radioButtonSMS.Checked = true;
            this.radioButtonSMS.Name = "radioButtonSMS";
            this.radioButtonSMS.TabStop = true;
            this.radioButtonSMS.UseVisualStyleBackColor = true;
            //
            // buttonCancel
            //
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            //
            // buttonSendCommand
            //
            resources.ApplyResources(this.buttonSendCommand, "buttonSendCommand");
            this.buttonSendCommand.Name = "buttonSendCommand";
            this.buttonSendCommand.UseVisualStyleBackColor = true;
            this.buttonSendCommand.Click += new System.EventHandler(this.buttonSendCommand_Click);
            //
            // panelCommandSyntax
            //
            resources.ApplyResources(this.panelCommandSyntax, "panelCommandSyntax");
            this.panelCommandSyntax.Controls.Add(this.labelCommand);
            this.panelCommandSyntax.Controls.Add(this.textBoxCommand);
            this.panelCommandSyntax.Name = "panelCommandSyntax";
            //
            // labelCommand
            //
            resources.ApplyResources(this.labelCommand, "labelCommand");
            this.labelCommand.Name = "labelCommand";
            //
            // textBoxCommand
            //
            resources.ApplyResources(this.textBoxCommand, "textBoxCommand");
            this.textBoxCommand.Name = "textBoxCommand";
            //
            // propertyGridCommand
            //
            resources.ApplyResources(this.propertyGridCommand, "propertyGridCommand");
            this.propertyGridCommand.Name = "propertyGridCommand";
            this.propertyGridCommand.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGridCommand_PropertyValueChanged);
            //
            // comboBoxCommands
            //
            resources.ApplyResources(this.comboBoxCommands, "comboBoxCommands");
            this.comboBoxCommands.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCommands.FormattingEnabled = true;
            this.comboBoxCommands.Name = "comboBoxCommands";
            this.comboBoxCommands.SelectionChangeCommitted += new System.EventHandler(this.comboBoxCommands_SelectionChangeCommitted);
            //
            // FrmCommand
            //
            this.AcceptButton = this.buttonSendCommand;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.buttonCancel;
            this.MaximizeBox = false;
            this.Name = "FrmCommand";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCommand_FormClosing);
            this.Load += new System.EventHandler(this.FrmCommand_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xPicBoxProcessing)).EndInit();
            this.xPnlFill.ResumeLayout(false);
            this.xPnlTop.ResumeLayout(false);
            this.xPnlTop.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.panelCommandSyntax.ResumeLayout(false);
            this.panelCommandSyntax.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
