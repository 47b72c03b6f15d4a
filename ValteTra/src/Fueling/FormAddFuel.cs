/*
 * Loads the latest recorded position, the member's groups and the vehicle record for one vehicle
 * tag, fills the fuel entry fields with them, and on add validates the fields and stores a fuel
 * record through a fuel history service. Each service is reached through a property that creates
 * its channel on first use and drops it when the channel faults, so later reads get a fresh one.
 * xInitializeForm must run before xAdd, because xAdd reads the history times from m_History and
 * the alert settings from m_Vehicle. After a successful save it may queue SMS and send email
 * alerts, then closes the open channels; FormClosing closes whatever channels are still open.
 */
using System;
using System.Windows.Forms;

using TFCommonLibrary;
using TFCommonLibrary.Validators;
using TFCommonLibrary.Delegates;
using TFControlsLibrary.ParentForms;
using TFControlsLibrary.Util;

namespace ValteTra.Forms.Fueling
{
    public partial class FormAddFuel : FrmAddStyle1
    {
        /// <summary>
        /// Latest position record, set only by xInitializeForm; xAdd takes the history and GPS
        /// times from it, so it must be non-null by the time a save is attempted.
        /// </summary>
        DaldaTra.HistoryManagement.History m_History = null;
        /// <summary>
        /// Vehicle record loaded after the history; xAdd uses its driver name, contact numbers,
        /// email address and alert flags, and sends no alerts at all while it is null.
        /// </summary>
        DaldaTra.VehiclesManagement.Vehicles.Vehicle m_Vehicle = null;

        /// <summary>
        /// Backing field for xMemberGroups; null means the next read creates a new channel.
        /// </summary>
        private DaldaTra.MembersManagement.IMemberGroupsAsync m_MemberGroups = null;
        /// <summary>
        /// Creates the groups channel on first read and subscribes the Faulted handler, so a
        /// faulted channel is discarded rather than reused.
        /// </summary>
        private DaldaTra.MembersManagement.IMemberGroupsAsync xMemberGroups
        {
            get
            {
                if (m_MemberGroups == null)
                {
                    // A new channel is made only when the field is null, either at first use or
                    // after the Faulted handler or a finally block has cleared it.
                    m_MemberGroups = ValteTra.Util.GroupsFactory.CreateChannel();
                    m_MemberGroups.Faulted += new EventHandler(m_MemberGroups_Faulted);
                }
                return m_MemberGroups;
            }
        }

        /// <summary>
        /// Aborts the channel that raised the event and clears the field, so the next xMemberGroups
        /// read builds a new channel instead of calling a faulted one.
        /// </summary>
        void m_MemberGroups_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            m_MemberGroups = null;
        }

        /// <summary>
        /// Backing field for xVehiclesWeeklyProxy; xInitializeForm clears it after each use.
        /// </summary>
        protected DaldaTra.HistoryManagement.IVehiclesWeeklyHistoryAsync m_VehiclesWeeklyProxy = null;
        /// <summary>
        /// Lazily created channel for the weekly history service; the setter lets the field be
        /// replaced directly without the Faulted subscription the getter adds.
        /// </summary>
        protected DaldaTra.HistoryManagement.IVehiclesWeeklyHistoryAsync xVehiclesWeeklyProxy
        {
            get
            {
                if (m_VehiclesWeeklyProxy == null)
                {
                    m_VehiclesWeeklyProxy = ValteTra.Util.VehiclesWeeklyHistoryFactory.CreateChannel();
                    m_VehiclesWeeklyProxy.Faulted +=
                        new System.EventHandler(m_VehiclesWeeklyProxy_Faulted);
                }
                return m_VehiclesWeeklyProxy;
            }
            set { m_VehiclesWeeklyProxy = value; }
        }
        /// <summary>
        /// Works on the field rather than the sender: it unsubscribes, aborts and clears it, so
        /// later reads create a new channel.
        /// </summary>
        protected virtual void m_VehiclesWeeklyProxy_Faulted(object sender, EventArgs args)
        {
            m_VehiclesWeeklyProxy.Faulted -=
                new System.EventHandler(m_VehiclesWeeklyProxy_Faulted);

            m_VehiclesWeeklyProxy.Abort();
            m_VehiclesWeeklyProxy = null;
        }

        /// <summary>
        /// Backing field for xFuelHistoryProxy, the channel xAdd uses to store the record.
        /// </summary>
        private DaldaTra.HistoryManagement.IFuelHistoryAsync m_FuelHistoryProxy = null;
        /// <summary>
        /// Creates the fuel history channel on first read and hooks xFuelHistoryProxy_Faulted to
        /// it.
        /// </summary>
        private DaldaTra.HistoryManagement.IFuelHistoryAsync xFuelHistoryProxy
        {
            get
            {
                if (m_FuelHistoryProxy == null)
                {
                    m_FuelHistoryProxy = ValteTra.Util.FuelHistoryFactory.CreateChannel();
                    m_FuelHistoryProxy.Faulted += new EventHandler(xFuelHistoryProxy_Faulted);
                }
                return m_FuelHistoryProxy;
            }
        }

        /// <summary>
        /// Unsubscribes first, then aborts and clears the field, so the handler is never left
        /// attached to a discarded channel.
        /// </summary>
        void xFuelHistoryProxy_Faulted(object sender, EventArgs args)
        {
            m_FuelHistoryProxy.Faulted -= new EventHandler(xFuelHistoryProxy_Faulted);
            m_FuelHistoryProxy.Abort();
            m_FuelHistoryProxy = null;
        }
         /// <summary>
         /// Backing field for xVehiclesProxy; xInitializeForm closes and clears it after loading
         /// the vehicle.
         /// </summary>
         protected DaldaTra.VehiclesManagement.Vehicles.IVehiclesAsync m_VehiclesProxy = null;
        /// <summary>
        /// Lazily created vehicles channel; like the other properties, reading it when the field is
        /// null opens a new one.
        /// </summary>
        protected DaldaTra.VehiclesManagement.Vehicles.IVehiclesAsync xVehiclesProxy
        {
            get
            {
                if (m_VehiclesProxy == null)
                {
                    m_VehiclesProxy = ValteTra.Util.VehiclesFactory.CreateChannel();
                    m_VehiclesProxy.Faulted += new System.EventHandler(m_VehiclesProxy_Faulted);
                }
                return m_VehiclesProxy;
            }
            set { m_VehiclesProxy = value; }
        }
        /// <summary>
        /// Unsubscribes and aborts through the sender, then clears the field so the next read
        /// reconnects.
        /// </summary>
        protected virtual void m_VehiclesProxy_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)sender).Faulted -= new System.EventHandler(m_VehiclesProxy_Faulted);
            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            m_VehiclesProxy = null;
        }

        /// <summary>
        /// Backing field for SmsSentProxy; it stays null unless an SMS alert is queued.
        /// </summary>
        protected DaldaTra.SmsLogs.ISmsSentLogAsync m_SmsSentProxy = null;
        /// <summary>
        /// Creates the SMS log channel on first read; xAdd reads it only when the vehicle has
        /// AutoSMS on.
        /// </summary>
        protected DaldaTra.SmsLogs.ISmsSentLogAsync SmsSentProxy
        {
            get
            {
                if (m_SmsSentProxy == null)
                {
                    m_SmsSentProxy = ValteTra.Util.SmsSentLogFactory.CreateChannel();
                    m_SmsSentProxy.Faulted +=
                        new System.EventHandler(m_SmsSentProxy_Faulted);
                }
                return m_SmsSentProxy;
            }
            set { m_SmsSentProxy = value; }
        }
        /// <summary>
        /// Detaches from and aborts the sending channel and clears the field, so the next SMS gets
        /// a fresh channel.
        /// </summary>
        protected virtual void m_SmsSentProxy_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)sender).Faulted -=
                new System.EventHandler(m_SmsSentProxy_Faulted);

            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            m_SmsSentProxy = null;
        }

        /// <summary>
        /// Backing field for EmailCommunicatorProxy; it stays null unless an email alert is sent.
        /// </summary>
        protected DaldaTra.EmailCommunicator.IEmailCommunicatorAsync m_EmailCommunicatorProxy = null;
        /// <summary>
        /// Creates the email channel on first read; xAdd reads it only when the vehicle has
        /// AutoEmail on.
        /// </summary>
        protected DaldaTra.EmailCommunicator.IEmailCommunicatorAsync EmailCommunicatorProxy
        {
            get
            {
                if (m_EmailCommunicatorProxy == null)
                {
                    m_EmailCommunicatorProxy = ValteTra.Util.EmailCommunicatorFactory.CreateChannel();
                    m_EmailCommunicatorProxy.Faulted +=
                        new System.EventHandler(m_EmailCommunicatorProxy_Faulted);
                }
                return m_EmailCommunicatorProxy;
            }
            set { m_EmailCommunicatorProxy = value; }
        }
        /// <summary>
        /// Detaches from and aborts the faulted email channel and clears the field so a later read
        /// reconnects.
        /// </summary>
        protected virtual void m_EmailCommunicatorProxy_Faulted(object sender, EventArgs args)
        {
            ((System.ServiceModel.ICommunicationObject)sender).Faulted -=
                new System.EventHandler(m_EmailCommunicatorProxy_Faulted);

            ((System.ServiceModel.ICommunicationObject)sender).Abort();
            m_EmailCommunicatorProxy = null;
        }
        
        /// <summary>
        /// Tag passed to the constructor; xInitializeForm reads its VehicleID to fetch the history
        /// and its GroupID to preselect the group.
        /// </summary>
        private DaldaTra.VehiclesManagement.Vehicles.VehicleTag m_VehicleTag = null;
        /// <summary>
        /// Stores the tag only; no service is called here, since loading waits for the Load event.
        /// </summary>
        public FormAddFuel(string lang, DaldaTra.VehiclesManagement.Vehicles.VehicleTag vehicleTag)
            : base(lang)
        {
            // The check runs before InitializeComponent, so with no member profile no controls are
            // built and the form cannot be constructed.
            if (ValteTra.Util.MemberProfile == null)
                throw new Exception(TFControlsLibrary.Util.StandardMessages.YouAreNotAuthorized);

            InitializeComponent();
            
            m_VehicleTag = vehicleTag;
             
        }

        /// <summary>
        /// Loads the form in three service calls: groups, latest history, then the vehicle found in
        /// that history. Each call waits by pumping messages, so the form keeps repainting and
        /// other handlers can run during the wait. A failure in one step sets the status and logs
        /// the error, and the later steps still run.
        /// </summary>
        private void xInitializeForm()
        {
            // If called from another thread, the call is re-posted to the UI thread and this
            // invocation returns, because the code below sets control properties.
            if (InvokeRequired)
            {
                this.BeginInvoke(new dlg_ZeroParamDelgate(xInitializeForm));
                return;
            }
            try
            {
                // The "NA" key passed here is the same value xIsValidForm rejects as "no group
                // chosen", so the list is requested with that placeholder entry.
                IAsyncResult ar1 = xMemberGroups.BeginGetGroupsListByMember(ValteTra.Util.MemberProfile.MemberID, "NA", "Select Group", null, null);
                xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.TryLoadingRecords, "groups"));
                xShowProcessing();
                // Polls every 5 ms until the asynchronous call finishes; Application.DoEvents
                // processes queued window messages between polls.
                while (!ar1.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                xHideProcessing();
                DaldaTra.ClsListObject[] arrGrps = xMemberGroups.EndGetGroupsListByMember(ar1);
                // DataSource is set before DisplayMember and ValueMember; the SelectedValue
                // assignment further down relies on ValueMember being "Key".
                comboBoxBranchGroups.DataSource = arrGrps;
                comboBoxBranchGroups.DisplayMember = "DisplayValue";
                comboBoxBranchGroups.ValueMember = "Key";
            }
            catch (System.Exception ex)
            {
                xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "groups"));
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "groups"), ex.Message));
            }
            finally
            {
                // Runs on both success and failure, so the groups channel is closed and cleared
                // before the history call starts.
                xMemberGroups.Close();
                m_MemberGroups = null;
            }
            
            try
            {
                // Asks for one location record, the most recent, for the tagged vehicle.
                IAsyncResult ar1 = xVehiclesWeeklyProxy.BeginGetLatestHistoryLocations(m_VehicleTag.VehicleID, 1, null, null);
                xShowProcessing();
                while (!ar1.IsCompleted)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                DaldaTra.HistoryManagement.History[] arrHistories = xVehiclesWeeklyProxy.EndGetLatestHistoryLocations(ar1);
                // Only the first element is used; with a null or empty result m_History stays null
                // and every field below keeps its empty value.
                if (arrHistories != null && arrHistories.Length >= 1)
                {
                    m_History = arrHistories[0];
                }

                if (m_History != null)
                {
                    textBoxVehicleID.Text = m_History.VehicleID.ToString();
                    textBoxRegNumber.Text = m_History.RegNo;
                    // Preselects the tag's group by key, overriding the placeholder entry the list
                    // would otherwise show.
                    comboBoxBranchGroups.SelectedValue = m_VehicleTag.GroupID;
                    // Format "00.000000" pads to two integer digits and six decimals, so 5.5 shows
                    // as "05.500000".
                    textBoxLatitude.Text = m_History.Latitude.ToString("00.000000");
                    textBoxLatitudeRegion.Text = m_History.NS;
                    textBoxLongitude.Text = m_History.Longitude.ToString("00.000000");
                    textBoxLongitudeRegion.Text = m_History.EW;
                    textBoxLocation.Text = m_History.Location;
                    textBoxStatus.Text = m_History.Status;
                    // One decimal for speed, so 42.46 shows as "42.5"; the odometer gets none, so
                    // 12345.6 shows as "12346".
                    textBoxSpeed.Text = m_History.Speed.ToString("0.0");
                    textBoxOdometer.Text = m_History.Odometer.ToString("0");
                    
                    try
                    {
                        // Nested inside the history branch because the vehicle ID comes from the
                        // history record; its own try keeps a vehicle failure from hiding the
                        // history already shown.
                        IAsyncResult ar2 = xVehiclesProxy.BeginGetVehicleByID(m_History.VehicleID, null, null);
                        while (!ar2.IsCompleted)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(5);
                        }
                        m_Vehicle = xVehiclesProxy.EndGetVehicleByID(ar2);
                        // When no vehicle is returned the driver field stays empty, which
                        // xIsValidForm then reports, and xAdd sends no alerts.
                        if (m_Vehicle != null)
                        {
                            textBoxDriver.Text = m_Vehicle.DriverName;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "vehicle"));
                        Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "vehicle"), ex.Message));
                    }
                    finally
                    {
                        // Closes and clears the vehicles channel whether or not the lookup
                        // succeeded.
                        xVehiclesProxy.Close();
                        m_VehiclesProxy = null;
                    }
                    
                    // Focus goes to the liters field, because the fields filled above cover
                    // everything but the fuel figures and comments.
                    textBoxFuelLiters.Focus();
                }
            }
            catch (System.Exception ex)
            {
                xSetStatus(string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecordsShortMsg, "history"));
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", System.DateTime.Now.ToLocalTime(), string.Format(TFControlsLibrary.Util.StandardMessages.FaildLoadingRecords, "history"), ex.Message));
            }
            finally
            {
                // Closes and clears the weekly history channel in both the success and failure
                // cases.
                xVehiclesWeeklyProxy.Close();
                m_VehiclesWeeklyProxy = null;
            }
            // Hides the indicator shown again before the history call; the first hide only covered
            // the groups call.
            xHideProcessing();
        }

        /// <summary>
        /// Checks every field without stopping at the first failure, so all invalid fields show an
        /// error icon at once. A valid field has its error reset to "", which clears an icon left
        /// from an earlier failed attempt.
        /// </summary>
        private bool xIsValidForm()
        {
            bool bIsValid = true;
            try
            {
                if (!InputValidator.IsValidDecimalNumber(this.textBoxVehicleID.Text.Trim()))
                {
                    xErrorProvider.SetError(this.textBoxVehicleID, "Enter valid vehicle id.");
                    bIsValid = false;
                }
                else
                {
                    xErrorProvider.SetError(this.textBoxVehicleID, "");
                }

                if (textBoxRegNumber.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(this.textBoxRegNumber, "Enter valid vehicle registration number.");
                    bIsValid = false;
                }
                else
                {
                    xErrorProvider.SetError(this.textBoxRegNumber, "");
                }

                // Convert.ToString turns a null SelectedValue into an empty string, so both the
                // placeholder key "NA" (in any case) and no selection at all are rejected.
                if (Convert.ToString(comboBoxBranchGroups.SelectedValue).ToUpper().Equals("NA") ||
                    Convert.ToString(comboBoxBranchGroups.SelectedValue) == string.Empty)
                {
                    xErrorProvider.SetError(this.comboBoxBranchGroups, "Select a group to proceed.");
                    bIsValid = false;
                }
                else
                {
                    xErrorProvider.SetError(this.comboBoxBranchGroups, "");
                }

                if (!InputValidator.IsValidDecimalNumber(this.textBoxLatitude.Text.Trim()))
                {
                    xErrorProvider.SetError(this.textBoxLatitude, "Enter valid latitude value.");
                    bIsValid = false;
                }
                else
                {
                    xErrorProvider.SetError(this.textBoxLatitude, "");
                }
                // Region fields are only checked for being non-empty; their content is passed on
                // as typed.
                if (textBoxLatitudeRegion.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(this.textBoxLatitudeRegion, "Enter valid latitude region value.");
                    bIsValid = false;
                }
                else
                {
                    xErrorProvider.SetError(this.textBoxLatitudeRegion, "");
                }
                if (!InputValidator.IsValidDecimalNumber(this.textBoxLongitude.Text.Trim()))
                {
                    xErrorProvider.SetError(this.textBoxLongitude, "Enter valid longitude value.");
                    bIsValid = false;
                }
                else
                {
                    xErrorProvider.SetError(this.textBoxLongitude, "");
                }
                if (textBoxLongitudeRegion.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(this.textBoxLongitudeRegion, "Enter valid longitude region value.");
                    bIsValid = false;
                }
                else
                {
                    xErrorProvider.SetError(this.textBoxLongitudeRegion, "");
                }

                if (textBoxLocation.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(this.textBoxLocation, "Enter valid location value.");
                    bIsValid = false;
                }
                else
                {
                    xErrorProvider.SetError(this.textBoxLocation, "");
                }

                if (textBoxStatus.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(this.textBoxStatus, "Enter valid location status value.");
                    bIsValid = false;
                }
                else
                {
                    xErrorProvider.SetError(this.textBoxStatus, "");
                }

                if (!InputValidator.IsValidDecimalNumber(this.textBoxSpeed.Text.Trim()))
                {
                    xErrorProvider.SetError(this.textBoxSpeed, "Enter valid speed value.");
                    bIsValid = false;
                }
                else
                {
                    xErrorProvider.SetError(this.textBoxSpeed, "");
                }

                if (textBoxStatus.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(this.textBoxStatus, "Enter valid location status value.");
                    bIsValid = false;
                }
                else
                {
                    xErrorProvider.SetError(this.textBoxStatus, "");
                }

                if (textBoxOdometer.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(this.textBoxOdometer, "Enter valid location odometer value.");
                    bIsValid = false;
                }
                else
                {
                    xErrorProvider.SetError(this.textBoxOdometer, "");
                }

                if (!InputValidator.IsValidDecimalNumber(this.textBoxFuelLiters.Text.Trim()))
                {
                    xErrorProvider.SetError(this.textBoxFuelLiters, "Enter valid fuel quantity value in liters.");
                    bIsValid = false;
                }
                else
                {
                    xErrorProvider.SetError(this.textBoxFuelLiters, "");
                }

                if (!InputValidator.IsValidDecimalNumber(this.textBoxCostPerLiter.Text.Trim()))
                {
                    xErrorProvider.SetError(this.textBoxCostPerLiter, "Enter valid cost per liter value.");
                    bIsValid = false;
                }
                else
                {
                    xErrorProvider.SetError(this.textBoxCostPerLiter, "");
                }

                if (textBoxDriver.Text.Trim().Length == 0)
                {
                    xErrorProvider.SetError(this.textBoxDriver, "Enter valid driver name text value.");
                    bIsValid = false;
                }
                else
                {
                    xErrorProvider.SetError(this.textBoxDriver, "");
                }

            }
            catch (System.Exception ex)
            {
                // On an unexpected exception the user sees a generic message, and the method
                // returns whatever bIsValid held when the exception was thrown.
                System.Windows.Forms.MessageBox.Show(TFControlsLibrary.Util.StandardMessages.ErrorOccured, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now, TFControlsLibrary.Util.StandardMessages.ErrorOccured, ex.Message));
            }
            return bIsValid;
        }

        /// <summary>
        /// Saves the fuel record, then on success sends the configured alerts, closes the channels
        /// and closes the form. bsuccess is declared outside the try so the catch can tell whether
        /// the record was already stored.
        /// </summary>
        protected override void xAdd()
        {
            base.xAdd();
            bool bsuccess = false;
            try
            {
                if (xIsValidForm())
                {
                    xSetStatus(TFControlsLibrary.Util.StandardMessages.Saving);
                    // The booking time is sent in UTC, while the history and GPS times come
                    // unchanged from m_History, not from any field. Both the group key and its
                    // display text are sent.
                    IAsyncResult ar = xFuelHistoryProxy.BeginAddFuelHistory(
                        this.dateTimePickerBookingTime.Value.ToUniversalTime(),
                        Convert.ToInt64(this.textBoxVehicleID.Text),
                        m_History.HistoryTime,
                        m_History.GPSTime,
                        Convert.ToString(comboBoxBranchGroups.SelectedValue).Trim(),
                        Convert.ToString(comboBoxBranchGroups.Text).Trim(),
                        this.textBoxRegNumber.Text,
                        (float)Convert.ToDouble(textBoxLatitude.Text),
                        textBoxLatitudeRegion.Text,
                        (float)Convert.ToDouble(textBoxLongitude.Text),
                        textBoxLongitudeRegion.Text,
                        textBoxLocation.Text,
                        ((textBoxStatus.Text.Equals("Valid", StringComparison.OrdinalIgnoreCase)) ? "A" : "V"),
                        (float)Convert.ToDouble(textBoxSpeed.Text),
                        (float)Convert.ToDouble(textBoxOdometer.Text),
                        (float)Convert.ToDouble(textBoxFuelLiters.Text),
                        (float)Convert.ToDouble(textBoxCostPerLiter.Text),
                        textBoxDriver.Text,
                        textBoxComments.Text,
                        checkBoxCancelled.Checked,
                        ValteTra.Util.MemberProfile.MemberID,
                        null, null);
                    // Shows the processing picture box directly instead of calling
                    // xShowProcessing.
                    xPicBoxProcessing.Show();
                    while (!ar.IsCompleted)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(5);
                    }
                    xPicBoxProcessing.Hide();

                    // The service result decides the branch; false keeps the form open with a
                    // failure message.
                    bsuccess = xFuelHistoryProxy.EndAddFuelHistory(ar);
                    if (bsuccess)
                    {
                        //Send SMS for auto alerts
                        if (!checkBoxCancelled.Checked && m_Vehicle != null)
                        {
                            // SMS alerts are sent only when AutoSMS is on. An empty Alerts string
                            // sends them unconditionally, and a non-empty one sends them only if
                            // it lists FUELLING.
                            if (m_Vehicle.AutoSMS)
                            {
                                if (m_Vehicle.Alerts.Trim().Length == 0)
                                {
                                    // For example, driver "D", registration "R1", odometer "12346"
                                    // and 40 liters give "Dear D, R1 12346 confirmed fuel
                                    // reporting 40 liters."
                                    string strMsg = string.Format("Dear {0}, {1} {2} confirmed fuel reporting {3} liters.",
                                        m_Vehicle.DriverName,
                                        m_Vehicle.RegNo,
                                        textBoxOdometer.Text,
                                        textBoxFuelLiters.Text);
                                    //Send to first emergency contact cell no.
                                    IAsyncResult arSmsSent = SmsSentProxy.BeginQueueSMS(m_Vehicle.EmgCellNo1,
                                        strMsg, Convert.ToInt64(this.textBoxVehicleID.Text),
                                        this.textBoxRegNumber.Text,
                                        "HIGH",
                                        "Fueling",
                                        null, null, null);
                                    // Each SMS is waited for before the next is queued; an
                                    // exception in either skips the remaining alerts and reaches
                                    // the catch with bsuccess already true.
                                    while (!arSmsSent.IsCompleted)
                                    {
                                        Application.DoEvents();
                                        System.Threading.Thread.Sleep(5);
                                    }
                                    SmsSentProxy.EndQueueSMS(arSmsSent);
                                    //Send to second emergency contact cell no.
                                    IAsyncResult arSmsSent1 = SmsSentProxy.BeginQueueSMS(m_Vehicle.EmgCellNo2,
                                        strMsg, Convert.ToInt64(this.textBoxVehicleID.Text),
                                        this.textBoxRegNumber.Text,
                                        "HIGH",
                                        "Fueling",
                                        null, null, null);
                                    while (!arSmsSent1.IsCompleted)
                                    {
                                        Application.DoEvents();
                                        System.Threading.Thread.Sleep(5);
                                    }
                                    SmsSentProxy.EndQueueSMS(arSmsSent1);
                                }
                                else
                                {
                                    // The alert list is parsed by
                                    // TFCommonLibrary.Util.GetAlertsArray; only a FUELLING entry
                                    // triggers the messages.
                                    foreach (AvlAlarms eAlerts in TFCommonLibrary.Util.GetAlertsArray(m_Vehicle.Alerts))
                                    {
                                        if (eAlerts == AvlAlarms.FUELLING)
                                        {
                                            string strMsg = string.Format("Dear {0}, {1} {2} confirmed fuel reporting {3} liters.",
                                                m_Vehicle.DriverName,
                                                m_Vehicle.RegNo,
                                                textBoxOdometer.Text,
                                                textBoxFuelLiters.Text);
                                            //Send to first emergency contact cell no.
                                            IAsyncResult arSmsSent = SmsSentProxy.BeginQueueSMS(m_Vehicle.EmgCellNo1,
                                                strMsg, Convert.ToInt64(this.textBoxVehicleID.Text),
                                                this.textBoxRegNumber.Text,
                                                "HIGH",
                                                "Fueling",
                                                null, null, null);
                                            while (!arSmsSent.IsCompleted)
                                            {
                                                Application.DoEvents();
                                                System.Threading.Thread.Sleep(5);
                                            }
                                            SmsSentProxy.EndQueueSMS(arSmsSent);
                                            //Send to second emergency contact cell no.
                                            IAsyncResult arSmsSent1 = SmsSentProxy.BeginQueueSMS(m_Vehicle.EmgCellNo2,
                                                strMsg, Convert.ToInt64(this.textBoxVehicleID.Text),
                                                this.textBoxRegNumber.Text,
                                                "HIGH",
                                                "Fueling",
                                                null, null, null);
                                            while (!arSmsSent1.IsCompleted)
                                            {
                                                Application.DoEvents();
                                                System.Threading.Thread.Sleep(5);
                                            }
                                            SmsSentProxy.EndQueueSMS(arSmsSent1);
                                            // Leaves the loop after the first FUELLING entry, so a
                                            // list naming it twice still sends each message once.
                                            break;
                                        }
                                    }
                                }
                            }
                            // Email is checked independently of SMS, so a vehicle with both flags
                            // on gets both kinds of alert.
                            if (m_Vehicle.AutoEmail)
                            {
                                // Same rule as for SMS: an empty EmailAlerts string sends
                                // unconditionally, and otherwise FUELLING must be listed.
                                if (m_Vehicle.EmailAlerts.Trim().Length == 0)
                                {
                                    string strMsg = string.Format("Dear {0}, {1} {2} confirmed fuel reporting {3} liters.",
                                        m_Vehicle.DriverName,
                                        m_Vehicle.RegNo,
                                        textBoxOdometer.Text,
                                        textBoxFuelLiters.Text);
                                    //Send to Email.
                                    IAsyncResult arEmail = EmailCommunicatorProxy.BeginSendEmail(
                                        m_Vehicle.Email, "Fuel Report", strMsg, strMsg,
                                        Convert.ToInt64(this.textBoxVehicleID.Text), null, null);
                                    while (!arEmail.IsCompleted)
                                    {
                                        Application.DoEvents();
                                        System.Threading.Thread.Sleep(5);
                                    }
                                    EmailCommunicatorProxy.EndSendEmail(arEmail);
                                }
                                else
                                {
                                    foreach (AvlAlarms eAlerts in TFCommonLibrary.Util.GetAlertsArray(m_Vehicle.EmailAlerts))
                                    {
                                        if (eAlerts == AvlAlarms.FUELLING)
                                        {
                                            string strMsg = string.Format("Dear {0}, {1} {2} confirmed fuel reporting {3} liters.",
                                        m_Vehicle.DriverName,
                                        m_Vehicle.RegNo,
                                        textBoxOdometer.Text,
                                        textBoxFuelLiters.Text);
                                            //Send to Email.
                                            IAsyncResult arEmail = EmailCommunicatorProxy.BeginSendEmail(
                                                m_Vehicle.Email, "Fuel Report", strMsg, strMsg,
                                        Convert.ToInt64(this.textBoxVehicleID.Text), null, null);
                                            while (!arEmail.IsCompleted)
                                            {
                                                Application.DoEvents();
                                                System.Threading.Thread.Sleep(5);
                                            }
                                            EmailCommunicatorProxy.EndSendEmail(arEmail);
                                            // Stops after the first FUELLING match so only one
                                            // email is sent.
                                            break;
                                        }
                                    }
                                }
                            }
                        } 
                        // Each channel is shut in its own try, so a failure closing one does not
                        // stop the others; every field is cleared so FormClosing skips it
                        // afterwards.
                        try
                        {
                            if (m_VehiclesProxy != null)
                            {
                                m_VehiclesProxy.Faulted -= new System.EventHandler(m_VehiclesProxy_Faulted);
                                m_VehiclesProxy.Close();
                                m_VehiclesProxy = null;
                            }
                        }
                        catch { }
                        try
                        {
                            if (m_SmsSentProxy != null)
                            {
                                m_SmsSentProxy.Faulted -=
                                    new System.EventHandler(m_SmsSentProxy_Faulted);
                                m_SmsSentProxy.Close();
                                m_SmsSentProxy = null;
                            }
                        }
                        catch { }
                        try
                        {
                            if (m_EmailCommunicatorProxy != null)
                            {
                                m_EmailCommunicatorProxy.Faulted -=
                                    new System.EventHandler(m_EmailCommunicatorProxy_Faulted);
                                m_EmailCommunicatorProxy.Close();
                                m_EmailCommunicatorProxy = null;
                            }
                        }
                        catch { }
                        try
                        {
                            if (m_MemberGroups != null)
                            {
                                m_MemberGroups.Faulted -= new EventHandler(m_MemberGroups_Faulted);
                                m_MemberGroups.Close();
                                m_MemberGroups = null;
                            }
                        }
                        catch { }
                        try
                        {
                            if (m_FuelHistoryProxy != null)
                            {
                                m_FuelHistoryProxy.Faulted -= new EventHandler(xFuelHistoryProxy_Faulted);
                                // The fuel history channel is aborted rather than closed, the same
                                // as in FormClosing.
                                m_FuelHistoryProxy.Abort();
                                m_FuelHistoryProxy = null;
                            }
                        }
                        catch { }
                        
                        xSetStatus(TFControlsLibrary.Util.StandardMessages.SavedSuccessfully);
                        System.Windows.Forms.MessageBox.Show(TFControlsLibrary.Util.StandardMessages.SavedSuccessfully, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, System.Windows.Forms.MessageBoxButtons.OK);
                        // The form closes only after a confirmed save and the alert steps have
                        // finished.
                        this.Close();
                    }
                    else
                    {
                        // On a false result the channels stay open; FormClosing shuts them when
                        // the form is eventually closed.
                        xSetStatus(TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg);
                        System.Windows.Forms.MessageBox.Show(TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
            }
            catch (System.Exception ex)
            {
                // Parse errors, service exceptions and a null m_History all end here. The form
                // stays open so the user can correct the entry and retry; the log gets the stack
                // trace rather than the message. If the record was already stored (an alert
                // failed after the save), the status says so and the form closes, so a retry
                // cannot store it twice.
                xSetStatus(bsuccess ? TFControlsLibrary.Util.StandardMessages.SavedSuccessfully : TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg);
                System.Windows.Forms.MessageBox.Show(ex.Message, TFControlsLibrary.Util.Util.DefaultMsgBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format("{0} - {1} - {2}", DateTime.Now.ToLocalTime(), TFControlsLibrary.Util.StandardMessages.FailedToSaveShortMsg, ex.StackTrace));
                if (bsuccess) this.Close();
            }
        }

        /// <summary>
        /// Posts xInitializeForm instead of calling it, so loading starts after this handler
        /// returns, once the message loop processes the call.
        /// </summary>
        private void FormAddFuel_Load(object sender, EventArgs e)
        {
            // The call runs on the UI thread, so the InvokeRequired branch in xInitializeForm is
            // not taken on this path.
            this.BeginInvoke(new dlg_ZeroParamDelgate(xInitializeForm));
        }

        /// <summary>
        /// Each channel that is still open is shut down in its own try block, so one failure does
        /// not leave the rest open. FormClosing also runs after the this.Close() in xAdd, when
        /// these fields are already null and the checks skip them, and after the one in its catch,
        /// which leaves them as the failed alert left them.
        /// </summary>
        private void FormAddFuel_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (m_VehiclesProxy != null)
                {
                    m_VehiclesProxy.Faulted -= new System.EventHandler(m_VehiclesProxy_Faulted);
                    m_VehiclesProxy.Close();
                    m_VehiclesProxy = null;
                }
            }
            catch { }
            try
            {
                if (m_SmsSentProxy != null)
                {
                    m_SmsSentProxy.Faulted -=
                        new System.EventHandler(m_SmsSentProxy_Faulted);
                    m_SmsSentProxy.Close();
                    m_SmsSentProxy = null;
                }
            }
            catch { }
            try
            {
                if (m_EmailCommunicatorProxy != null)
                {
                    m_EmailCommunicatorProxy.Faulted -=
                        new System.EventHandler(m_EmailCommunicatorProxy_Faulted);
                    m_EmailCommunicatorProxy.Close();
                    m_EmailCommunicatorProxy = null;
                }
            }
            catch { }
            try
            {
                if (m_MemberGroups != null)
                {
                    m_MemberGroups.Faulted -= new EventHandler(m_MemberGroups_Faulted);
                    m_MemberGroups.Close();
                    m_MemberGroups = null;
                }
            }
            catch { }
            try
            {
                if (m_FuelHistoryProxy != null)
                {
                    m_FuelHistoryProxy.Faulted -= new EventHandler(xFuelHistoryProxy_Faulted);
                    m_FuelHistoryProxy.Abort();
                    m_FuelHistoryProxy = null;
                }
            }
            catch { }
            // Forces a garbage collection after the channels are released.
            GC.Collect();
        }

        /// <summary>
        /// Fills the read-only total as liters times cost per liter with two decimals, so 40 and
        /// 1.25 give "50.00". It runs only when focus leaves the cost field, so editing liters
        /// afterwards does not update the total.
        /// </summary>
        private void textBoxCostPerLiter_Leave(object sender, EventArgs e)
        {
            try
            {
                // A conversion failure in either field is swallowed and the total keeps its
                // previous text; the total is not among the values sent to AddFuelHistory.
                double dblFuelLiters = Convert.ToDouble(textBoxFuelLiters.Text);
                double dblCostPerLiter = Convert.ToDouble(textBoxCostPerLiter.Text);
                textBoxTotalCost.Text = (dblFuelLiters * dblCostPerLiter).ToString("0.00");
            }
            catch { }
        }

    }
}
