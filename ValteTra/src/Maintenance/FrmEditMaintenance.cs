/*
 * Lets the user edit an existing maintenance history record passed to the constructor. On Load,
 * InitializeForm is queued; it copies the record into the controls, then makes three blocking WCF
 * calls to load the branch list, the vehicle's current SIM number and the available SIMs. Each
 * call pumps UI messages while it waits and closes its channel afterwards. Each service is reached
 * through a lazily created channel whose Faulted handler aborts it and clears the field, so the
 * next access builds a new channel. The xUpdate override validates the controls, writes their
 * values back into the same record and sends it with its UID and TStamp to the maintenance history
 * service.
 */
using System;
using System.Windows.Forms;
using DaldaTra;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TFCommonLibrary;
using TFControlsLibrary.ParentForms;
using DaldaTra.MembersManagement;
using DaldaTra.VehiclesManagement;
using DaldaTra.VehiclesManagement.RecentValidLocation;
using DaldaTra.VehiclesManagement.VehicleConfiguration;
using System.ServiceModel;
using DaldaTra.HistoryManagement;
using DaldaTra.GsmOperators;

namespace ValteTra.Forms.Maintenance
{
    public partial class FrmEditMaintenance : FrmUpdateStyle1
    {
        /// <summary>
        /// The record being edited. InitializeForm reads it and xUpdate changes it in place, so
        /// CMaintenanceHistory returns the same instance with any edits applied.
        /// </summary>
        private MaintenanceHistory m_MaintenanceHistory;
        public MaintenanceHistory CMaintenanceHistory
        {
            get { return m_MaintenanceHistory; }
        }

        //proxies  ====================================================================================================================================
        private IBusinessBranchesAsync m_BusinessBranches = null;
        /// <summary>
        /// Builds a channel from Util.BusinessBranchesFactory on first access, or whenever the
        /// field has been reset to null, and hooks Faulted so a broken channel is discarded rather
        /// than reused.
        /// </summary>
        private IBusinessBranchesAsync xBusinessBranches
        {
            get
            {
                if (m_BusinessBranches == null)
                {
                    m_BusinessBranches = Util.BusinessBranchesFactory.CreateChannel();
                    ((ICommunicationObject)m_BusinessBranches).Faulted += new EventHandler(m_BusinessBranches_Faulted);
                }
                return m_BusinessBranches;
            }
        }
        /// <summary>
        /// A faulted WCF channel cannot be closed normally, so the handler unhooks itself, aborts
        /// the channel and clears the field; the next getter access then creates a fresh channel.
        /// </summary>
        private void m_BusinessBranches_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= new EventHandler(m_BusinessBranches_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_BusinessBranches = null;
        }
        private ISimsAsync m_SimsProxy = null;
        /// <summary>
        /// Same lazy-create and discard-on-fault pattern as xBusinessBranches, for the SIM service.
        /// </summary>
        private ISimsAsync SimsProxy
        {
            get
            {
                if (m_SimsProxy == null)
                {
                    m_SimsProxy = Util.SimsFactory.CreateChannel();
                    ((ICommunicationObject)m_SimsProxy).Faulted += new EventHandler(m_SimsProxy_Faulted);
                }
                return m_SimsProxy;
            }
        }
        private void m_SimsProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= new EventHandler(m_SimsProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_SimsProxy = null;
        }

        protected IVehicleConfigurationAsync m_VehicleConfigurationProxy = null;
        /// <summary>
        /// Lazy channel to the vehicle configuration service. The setter assigns the field
        /// directly, so a channel set this way has no Faulted handler attached by this class.
        /// </summary>
        protected IVehicleConfigurationAsync VehicleConfigurationProxy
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
            set { m_VehicleConfigurationProxy = value; }

        }
        /// <summary>
        /// Virtual, so a derived form can change how a faulted configuration channel is handled;
        /// this version aborts it and clears the field.
        /// </summary>
        protected virtual void m_VehicleConfigurationProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= new EventHandler(m_VehicleConfigurationProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_VehicleConfigurationProxy = null;
        }
        protected IVehicleMaintenanceHistoryAsync m_VehicleMaintenanceHistoryProxy = null;
        /// <summary>
        /// Lazy channel to the maintenance history service; xUpdate uses it to send the edited
        /// record.
        /// </summary>
        protected IVehicleMaintenanceHistoryAsync VehicleMaintenanceHistory
        {
            get
            {
                if (m_VehicleMaintenanceHistoryProxy == null)
                {
                    m_VehicleMaintenanceHistoryProxy = Util.VehicleMaintenanceHistoryFactory.CreateChannel();
                    ((ICommunicationObject)m_VehicleMaintenanceHistoryProxy).Faulted += new EventHandler(m_VehicleMaintenanceHistoryProxy_Faulted);
                }
                return m_VehicleMaintenanceHistoryProxy;
            }
            set { m_VehicleMaintenanceHistoryProxy = value; }

        }
        protected virtual void m_VehicleMaintenanceHistoryProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= new EventHandler(m_VehicleMaintenanceHistoryProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_VehicleMaintenanceHistoryProxy = null;
        }
        protected IRecentValidLocationAsync m_RecentValidLocationProxy = null;
        /// <summary>
        /// Lazy channel to the recent valid location service, following the same pattern as the
        /// other proxies.
        /// </summary>
        protected IRecentValidLocationAsync RecentValidLocationProxy
        {
            get
            {
                if (m_RecentValidLocationProxy == null)
                {
                    m_RecentValidLocationProxy = Util.RecentValidLocationFactory.CreateChannel();
                    ((ICommunicationObject)m_RecentValidLocationProxy).Faulted += new EventHandler(m_RecentValidLocationProxy_Faulted);
                }
                return m_RecentValidLocationProxy;
            }
            set { m_RecentValidLocationProxy = value; }

        }
        protected virtual void m_RecentValidLocationProxy_Faulted(object sender, EventArgs args)
        {
            ((ICommunicationObject)sender).Faulted -= new EventHandler(m_RecentValidLocationProxy_Faulted);
            ((ICommunicationObject)sender).Abort();
            m_RecentValidLocationProxy = null;
        }

        /// <summary>
        /// Note and Mechanic return the current text box contents, which may differ from the record
        /// until xUpdate copies them across.
        /// </summary>
        public string Note
        {
            get { return textBoxNote.Text; }
        }
        public string Mechanic
        {
            get { return textBoxMechanic.Text; }
        }

        /// <summary>
        /// mHistory must not be null: InitializeForm dereferences it without checking. langcode is
        /// only passed on to the base form.
        /// </summary>
        public FrmEditMaintenance(string langcode, MaintenanceHistory mHistory)
            : base(langcode)
        {
            InitializeComponent();
            m_MaintenanceHistory = mHistory;
        }

        #region private methods

        /// <summary>
        /// Fills the form from the record and loads the lookup lists. If called off the UI thread,
        /// it posts itself back through BeginInvoke and does no control work on the calling thread.
        /// </summary>
        private void InitializeForm()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(InitializeForm));
            }
            else
            {
                xShowProcessing();

                // For example, RegNo "AB-123" and VehicleID 42 display as "AB-123 (42)".
                textBoxVehicleID.Text = string.Format("{0} ({1})", m_MaintenanceHistory.RegNo, m_MaintenanceHistory.VehicleID);
                // This value from the record is replaced at the sim number step below if that
                // service call succeeds.
                textBoxOldSimNo.Text = m_MaintenanceHistory.OldSimNo;
                textBoxMechanic.Text = m_MaintenanceHistory.Mechanic;
                textBoxCoodinator.Text = m_MaintenanceHistory.CoordinatedBy;
                checkBoxIndoor.Checked = m_MaintenanceHistory.Indoor;
                textBoxLocation.Text = m_MaintenanceHistory.Location;
                textBoxWorkPerformed.Text = m_MaintenanceHistory.WorkPerformed;
                // "0.00" always shows two decimals, so 1234.5 becomes "1234.50". xUpdate parses
                // this text back into the record.
                textBoxWorkCost.Text = m_MaintenanceHistory.WorkCost.ToString("0.00");
                textBoxOdometer.Text = m_MaintenanceHistory.Odometer.ToString("0");
                textBoxNote.Text = m_MaintenanceHistory.Note;

                try
                {
                    // Each service call has its own try block, so a failure loading branches does
                    // not stop the SIM lookups.
                    IAsyncResult xAsyncResult = xBusinessBranches.BeginGetBusinessBranchesList(true, null, null);
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, "branches"));
                    xShowProcessing();
                    // The wait polls every 5 ms and calls DoEvents so the window keeps repainting.
                    // Queued input is also processed, so other handlers on this form can run
                    // before the call completes.
                    while (!xAsyncResult.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xHideProcessing();
                    xSetStatus("Ready.");
                    // The End call throws any service or communication error, and the catch below
                    // reports it. SelectedValue is set only after ValueMember, so it matches on
                    // the list's Key property.
                    ClsListObject[] xListBusinessBrach = xBusinessBranches.EndGetBusinessBranchesList(xAsyncResult);
                    this.comboBoxBranch.DataSource = xListBusinessBrach;
                    this.comboBoxBranch.DisplayMember = "DisplayValue";
                    this.comboBoxBranch.ValueMember = "Key";
                    this.comboBoxBranch.SelectedValue = m_MaintenanceHistory.BranchID;
                }
                catch (Exception ex)
                {
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "branches"));
                    // Failures go to the status bar and the log only; no message box is shown, and
                    // the branch list stays unbound.
                    Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "branches"), ex.Message));
                }
                finally
                {
                    ((ICommunicationObject)xBusinessBranches).Faulted -= new EventHandler(m_BusinessBranches_Faulted);
                    ((ICommunicationObject)xBusinessBranches).Close();
                    // If the Faulted handler has already cleared the field, the getter here
                    // creates a new channel, which is then closed. Clearing the field afterwards
                    // means a later access starts with a new channel.
                    m_BusinessBranches = null;
                }

                try
                {
                    IAsyncResult xAsyncResult = VehicleConfigurationProxy.BeginGetSimNo(m_MaintenanceHistory.VehicleID, null, null);
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, "sim number"));
                    xShowProcessing();
                    while (!xAsyncResult.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xHideProcessing();
                    xSetStatus("Ready.");
                    // Takes the current SIM number from the configuration service instead of the
                    // value stored in the record.
                    textBoxOldSimNo.Text = VehicleConfigurationProxy.EndGetSimNo(xAsyncResult);
                }
                catch (Exception ex)
                {
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "sim number"));
                    Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "sim number"), ex.Message));
                }
                finally
                {
                    ((ICommunicationObject)VehicleConfigurationProxy).Faulted -= new EventHandler(m_VehicleConfigurationProxy_Faulted);
                    ((ICommunicationObject)VehicleConfigurationProxy).Close();
                    m_VehicleConfigurationProxy = null;
                }


                try
                {
                    // Lists SIMs for this vehicle; the record's NewSimNo is then selected by Key.
                    IAsyncResult xAsyncResult = SimsProxy.BeginGetAvailableSims(m_MaintenanceHistory.VehicleID, null, null);
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, "SIM list"));
                    xShowProcessing();
                    while (!xAsyncResult.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xHideProcessing();
                    xSetStatus("Ready.");
                    ClsListObject[] xListSim = SimsProxy.EndGetAvailableSims(xAsyncResult);
                    this.comboBoxNewSimNo.DataSource = xListSim;
                    this.comboBoxNewSimNo.DisplayMember = "DisplayValue";
                    this.comboBoxNewSimNo.ValueMember = "Key";
                    this.comboBoxNewSimNo.SelectedValue = m_MaintenanceHistory.NewSimNo;
                    // The new SIM cannot be changed on this form. This line runs only when the
                    // list loads, so after a failure the combo stays enabled but empty.
                    comboBoxNewSimNo.Enabled = false;
                }
                catch (Exception ex)
                {
                    xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "SIM list"));
                    Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "SIM list"), ex.Message));
                }
                finally
                {
                    ((ICommunicationObject)SimsProxy).Faulted -= new EventHandler(m_SimsProxy_Faulted);
                    ((ICommunicationObject)SimsProxy).Close();
                    m_SimsProxy = null;
                }
            }

            xHideProcessing();
            xSetStatus("Ready.");
        }
        /// <summary>
        /// Checks every field, not just the first failing one, and sets or clears the error icon on
        /// each, so the icons always match the latest check. Returns false if any check fails. An
        /// unexpected exception shows an error box and returns whatever had been decided so far.
        /// </summary>
        private bool isValidForm()
        {
            bool xValid = true;
            try
            {
                #region branch
                // "na" is treated as a "nothing selected" key. Convert.ToString(null) gives "", so
                // a combo with no selection at all passes this check.
                if (Convert.ToString(this.comboBoxBranch.SelectedValue).Equals("na", StringComparison.OrdinalIgnoreCase))
                {
                    xValid = false;
                    xErrorProvider.SetError(comboBoxBranch, "Select branch.");
                }
                else
                    xErrorProvider.SetError(comboBoxBranch, "");
                #endregion

                #region sim
                if (Convert.ToString(this.comboBoxNewSimNo.SelectedValue).Equals("na", StringComparison.OrdinalIgnoreCase))
                {
                    xValid = false;
                    xErrorProvider.SetError(comboBoxNewSimNo, "Select SIM number.");
                }
                else
                    xErrorProvider.SetError(comboBoxNewSimNo, "");
                #endregion

                #region work performed
                if (textBoxWorkPerformed.Text.Trim().Length == 0)
                {
                    xValid = false;
                    // The error icon is attached to the label rather than the text box, so it
                    // appears beside the caption.
                    xErrorProvider.SetError(labelWorkPerformed, "Enter work detail.");
                }
                else
                    xErrorProvider.SetError(labelWorkPerformed, "");
                #endregion

                #region work cost
                if (textBoxWorkCost.Text.Trim().Length == 0)
                {
                    xValid = false;
                    xErrorProvider.SetError(labelWorkCost, "Enter work cost.");
                }
                else
                {
                    bool xValidCost = false;
                    try
                    {
                        // double.Parse uses the current culture and accepts exponents. For
                        // example, "1e3" passes here, but decimal.Parse in xUpdate rejects it, so
                        // the cost is saved as -1.
                        double.Parse(textBoxWorkCost.Text);
                        xValidCost = true;
                    }
                    catch { }
                    if (xValidCost)
                        xErrorProvider.SetError(labelWorkCost, "");
                    else
                    {
                        xValid = false;
                        xErrorProvider.SetError(labelWorkCost, "Enter valid cost value.");
                    }
                }
                #endregion

                #region note
                if (textBoxNote.Text.Trim().Length == 0)
                {
                    xValid = false;
                    xErrorProvider.SetError(labelNote, "Enter maintenance note.");
                }
                else
                    xErrorProvider.SetError(labelNote, "");
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show(TFControlsLibrary.Util.StandardMessages.ErrorOccured, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now, TFControlsLibrary.Util.StandardMessages.ErrorOccured, ex.Message));
            }
            return xValid;
        }

        #endregion

        #region form events

        private void FrmEditMaintenance_Load(object sender, EventArgs e)
        {
            this.BeginInvoke(new TFCommonLibrary.Delegates.dlg_ZeroParamDelgate(InitializeForm));
        }
        #endregion

        #region overriden members
        /// <summary>
        /// Runs the base update first, then saves only when isValidForm passes. On a validation
        /// failure, the error icons are the only feedback.
        /// </summary>
        protected override void xUpdate()
        {
            base.xUpdate();
            try
            {
                if (isValidForm())
                {
                    // -1 marks a cost that could not be parsed or was negative. For example, "-5"
                    // and "1e3" both end up as -1.
                    decimal xCost = -1;
                    try
                    {
                        xCost = decimal.Parse(textBoxWorkCost.Text);
                        xCost = xCost >= 0 ? xCost : -1;
                    }
                    catch { }
                    // The odometer box is read-only and filled with the "0" format, so it normally
                    // round-trips. Text that cannot be parsed as a long, or a negative value, is
                    // stored as -1.
                    long xOdometer = -1;
                    try
                    {
                        xOdometer = long.Parse(textBoxOdometer.Text);
                        xOdometer = xOdometer >= 0 ? xOdometer : -1;
                    }
                    catch { }
                    // The ?? fallback keeps the record's existing value when the combo has no
                    // selection.
                    m_MaintenanceHistory.BranchID = Convert.ToString(this.comboBoxBranch.SelectedValue ?? m_MaintenanceHistory.BranchID);
                    m_MaintenanceHistory.NewSimNo = Convert.ToString(this.comboBoxNewSimNo.SelectedValue ?? m_MaintenanceHistory.NewSimNo);
                    m_MaintenanceHistory.Mechanic = textBoxMechanic.Text;
                    m_MaintenanceHistory.CoordinatedBy = textBoxCoodinator.Text;
                    m_MaintenanceHistory.Indoor = checkBoxIndoor.Checked;
                    m_MaintenanceHistory.WorkPerformed = textBoxWorkPerformed.Text;
                    m_MaintenanceHistory.WorkCost = xCost;
                    m_MaintenanceHistory.Odometer = xOdometer;
                    m_MaintenanceHistory.Note = textBoxNote.Text;

                    // Guid.Parse throws if UID is not a valid GUID, and the outer catch reports
                    // that as a save failure. The record's TStamp is sent with it.
                    IAsyncResult xAsyncResult = VehicleMaintenanceHistory.BeginEditMaintenanceNote(m_MaintenanceHistory, Guid.Parse(m_MaintenanceHistory.UID), m_MaintenanceHistory.TStamp, null, null);
                    while (!xAsyncResult.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    // The service returns true or false. On true, the form closes. On false, the
                    // form stays open, but the record already holds the edited values.
                    if (VehicleMaintenanceHistory.EndEditMaintenanceNote(xAsyncResult))
                    {
                        xSetStatus("Maintenance note updated successfully.");
                        MessageBox.Show("Maintenance note updated successfully.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();
                    }
                    else
                    {
                        xSetStatus("Unable to update maintenance note.");
                        MessageBox.Show("Unable to update maintenance note.", TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers errors from parsing UID and from the service or channel: shows the
                // message, sets the status and logs through Util.Log.
                MessageBox.Show(string.Format("{0} {1}", TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg, ex.Message), TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                xSetStatus("Failed to update maintenance note. Make sure server is running.");
                Util.Log("Failed to update maintenance note. Make sure server is running.", ex);
            }
        }
        #endregion
    }
}
